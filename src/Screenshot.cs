/*
 * Writes a capture of the screen to screenshot.png when takeScreenshot is called.
 */
using UnityEngine;

public class Screenshot : MonoBehaviour {
	public void takeScreenshot () {
		Application.CaptureScreenshot("screenshot.png");
	}
}
