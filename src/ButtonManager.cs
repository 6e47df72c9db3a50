/*
 * Drives the menu and game buttons. A press shrinks the sprite by 0.1, sets the Animator's
 * isTouched flag and plays the button sound, and a release restores the size recorded in Start. A
 * completed click runs an action chosen by the GameObject's name. Actions load scenes, start the
 * round on the object named GameManager, take a screenshot, or open external pages, most of them
 * after logging a Google Analytics event through the object named GAv3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class ButtonManager : MonoBehaviour {
	private Animator animator;

	private float originScaleX;
	private float originScaleY;
	public bool isScaleAble = true;
	private float DURATION = 0.1f;

	private AudioClip clickSound;

	// Use this for initialization
	void Start () {
		this.animator = gameObject.GetComponent<Animator>();

		originScaleX = this.transform.localScale.x;
		originScaleY = this.transform.localScale.y;
	}

	/// <summary>
	/// Mathf.Lerp clamps the factor at 1, so the target scale is reached after DURATION seconds and
	/// held until the factor reaches 2.
	/// </summary>
	IEnumerator Scale(Vector2 initialScale, Vector2 targetScale)
	{
		for (float i = 0f; i < 2; i += Time.deltaTime * (1f / DURATION))
		{
			float fx = Mathf.Lerp(initialScale.x, targetScale.x, i);
			float fy = Mathf.Lerp(initialScale.y, targetScale.y, i);
			gameObject.transform.localScale = new Vector3(fx, fy, transform.localScale.z);
			yield return null;
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Buttons shrink where body parts grow; OnMouseUp must reverse the same 0.1 offset.
	/// </summary>
	void OnMouseDown()
	{
		if (animator != null) animator.SetBool("isTouched", true);

		if (isScaleAble)
		{
			StartCoroutine(Scale(new Vector2(originScaleX, originScaleY), new Vector2(originScaleX - 0.1f, originScaleY - 0.1f)));
		}

		SoundEffectsHelper.Instance.MakeButtonSound ();
	}
	void OnMouseEnter() { if (animator != null) animator.SetBool("isTouched", true); }
	void OnMouseExit() { if (animator != null) animator.SetBool("isTouched", false); }
	/// <summary>
	/// Unity calls this on every release, even off the button, so the size is restored whether or
	/// not the click counts.
	/// </summary>
	void OnMouseUp() { 
		if (animator != null) animator.SetBool("isTouched", false);
		if (isScaleAble)
		{
			StartCoroutine(Scale(new Vector2(originScaleX - 0.1f, originScaleY - 0.1f), new Vector2(originScaleX, originScaleY)));
		}


	}

	/// <summary>
	/// Unity calls this only when the release happens over the same collider that was pressed, so
	/// dragging off a button cancels its action. The switch matches the GameObject's name exactly,
	/// so renaming a button in the scene stops its action; a name with no case only clears the
	/// touch flag.
	/// </summary>
	void OnMouseUpAsButton(){
		if (animator != null) animator.SetBool("isTouched", false);
		switch(this.gameObject.name){
		// Starts the round on the scene's GameManager, then hides this button so the round cannot
		// be started twice.
		case "Tutorial" :
			GameManager gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
			gameManager.StartGame();
			this.gameObject.SetActive(false);
			break;
		case "Retry":
			// Retry goes through the info scene rather than loading the game scene directly.
			Application.LoadLevel("info");
			break;
		case "home":
			Application.LoadLevel("start");
			break;
		case "screenshot":
			// Needs objects named ScreenshotTaker and GAv3 in the current scene for these lookups
			// to succeed.
			GameObject ssManager = GameObject.Find("ScreenshotTaker");
			Screenshot script = ssManager.GetComponent<Screenshot>();
			script.takeScreenshot();
			//send analytics log action screenshot
			GoogleAnalyticsV3 googleAnalytics = GameObject.Find ("GAv3").GetComponent<GoogleAnalyticsV3> ();
			googleAnalytics.LogEvent (new EventHitBuilder ()
			                          .SetEventCategory ("result")
			                          .SetEventAction ("screenshot"));
			break;
		case "start":
			Application.LoadLevel("game");
			break;
		// The link cases log their event first and open the page afterwards.
		case "fb-review":
			//send analytics log action Review App
			GoogleAnalyticsV3 googleAnalyticsReview = GameObject.Find ("GAv3").GetComponent<GoogleAnalyticsV3> ();
			googleAnalyticsReview.LogEvent (new EventHitBuilder ()
			                                .SetEventCategory ("start")
			                                .SetEventAction ("fb click"));
			Application.OpenURL("https://www.facebook.com/ixdeza.interactive");
			
			break;
		case "twit-review":
			GoogleAnalyticsV3 googleAnalyticsTwit = GameObject.Find ("GAv3").GetComponent<GoogleAnalyticsV3> ();
			googleAnalyticsTwit.LogEvent (new EventHitBuilder ()
			                                .SetEventCategory ("start")
			                                .SetEventAction ("twit click"));
			Application.OpenURL("https://twitter.com/ixdezagames");
			
			break;
		case "recomine":
			GoogleAnalyticsV3 googleAnalyticsR = GameObject.Find ("GAv3").GetComponent<GoogleAnalyticsV3> ();
			googleAnalyticsR.LogEvent (new EventHitBuilder ()
			                                .SetEventCategory ("start")
			                                .SetEventAction ("recomine click"));
			Application.OpenURL("http://recomine.com/us/sakitnyadimana");

			break;
		case "gplay":
			GoogleAnalyticsV3 googleAnalyticsGplay = GameObject.Find ("GAv3").GetComponent<GoogleAnalyticsV3> ();
			googleAnalyticsGplay.LogEvent (new EventHitBuilder ()
			                                .SetEventCategory ("start")
			                                .SetEventAction ("gplay click"));
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixdeza.sakitdokter");
			
			break;

		case "credit":
			Application.LoadLevel("credit");
			break;
		// Here the page opens before the event is logged, and the event goes under the result
		// category instead of start.
		case "masukan":
			Application.OpenURL("http://bit.ly/sakitnyadokterform");

			//send analytics log action Masukan
			GoogleAnalyticsV3 googleAnalyticsFeedback = GameObject.Find ("GAv3").GetComponent<GoogleAnalyticsV3> ();
			googleAnalyticsFeedback.LogEvent (new EventHitBuilder ()
			                              .SetEventCategory ("result")
			                              .SetEventAction ("masukan"));
			break;
		// Opens the page with no analytics event.
		case "promo":
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ixdeza.sakitnya");
			break;
		}
	}

}
