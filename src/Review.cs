/// <summary>
/// A player's review shown on the start screen, with who posted it.
/// </summary>
public class Review {
	public string reviewText;
	public string poster;

	public Review(string reviewText, string poster){
		this.reviewText = reviewText;
		this.poster = poster;
	}
}
