using UnityEngine;

public class DisiniScript : MonoBehaviour {
	private float timer;
	public float blinkTime = 0.7f;

	// Use this for initialization
	void Start () {
		transform.renderer.enabled =false;
	}
	
	// Update is called once per frame
	void Update () {
		// The timer advances only while shown and Show does not reset it, so a repeat tap does not
		// extend the blink.
		if (transform.renderer.enabled) {
			if (timer > blinkTime) {
				transform.renderer.enabled = false;
				timer = 0;
			}
			timer+= Time.deltaTime; 
		}
	}

	public void Show(){
		transform.renderer.enabled = true;
	}
}
