/// <summary>
/// One question: the ache shown (sakitName), who sent it (creator) and the body part that hurts
/// (partName), which must equal that part's bodyPartName.
/// </summary>
public class Quiz {
	public string sakitName;
	public string partName;
	public string creator;

	public Quiz(string sakitName, string partName, string creator){
		this.sakitName = sakitName;
		this.partName = partName;
		this.creator = creator;
	}
}
