using UnityEngine;

/// <summary>
/// DisiniScript's blink, with a text: Show(text) puts the text on the TextMesh and shows it.
/// </summary>
public class InfoTextScript : DisiniScript {
	public void Show(string text){
		GetComponent<TextMesh>().text = text;
		Show();
	}
}
