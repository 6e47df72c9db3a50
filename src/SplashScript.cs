using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Waits about two seconds after start, then loads the "start" scene; ad networks are asked to
/// cache during that wait.
/// </summary>
public class SplashScript : MonoBehaviour {

	// Use this for initialization
	float timer;

	void Start () {
		timer = 0.0f;
		
		// set seed
		UnityEngine.Random.seed = (int)System.DateTime.Now.Ticks;
		
		//request AdBuddiz
		AdManager.Instance.LoadAds();
		
		// AdBuddiz log level and publisher keys are set before CacheAds so the cache request uses
		// them.
		AdBuddizBinding.SetLogLevel(AdBuddizBinding.ABLogLevel.Info);
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ANDROID_PUBLISHER_KEY");
		AdBuddizBinding.SetIOSPublisherKey("TEST_PUBLISHER_KEY_IOS");
		AdBuddizBinding.CacheAds();

		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	// Update is called once per frame
	void Update () {
		// Checked before adding deltaTime, so the load fires on the first frame after the timer
		// passes 2.
		if (timer > 2)
		{
			Application.LoadLevel("start");
		}
		
		timer += Time.deltaTime;
	}
}
