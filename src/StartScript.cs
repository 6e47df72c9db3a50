using UnityEngine;
using System;
using ChartboostSDK;

public class StartScript : MonoBehaviour {
	
	public GameObject reviewText;
	public GameObject posterText;
	public GoogleAnalyticsV3 googleAnalytics;
	
	public ReviewDatabase reviewDatabase;
	
	float reviewTimer;
	public float reviewTime = 2f;
	
	void Start () {
		googleAnalytics.LogScreen("start screen");

		// Key "wasChartboost" persists across launches; 0 means AdBuddiz shows next, 1 means
		// Chartboost does.
		int wasChartBoost = PlayerPrefs.GetInt("wasChartboost",0);
		if(wasChartBoost == 0)
		{
			AdBuddizBinding.ShowAd();	
			wasChartBoost = 1;
		}
		else
		{
			Chartboost.showInterstitial(CBLocation.Default);
			wasChartBoost = 0;
		}

		// Stores the flipped value so the next visit uses the other network.
		PlayerPrefs.SetInt("wasChartboost",wasChartBoost);
		
		reviewDatabase = new ReviewDatabase();
		SetReview();
		reviewTimer = 0f;
	}

	/// <summary>
	/// Subscribes on enable, unsubscribes on disable; if AdBuddiz fails to show, Chartboost is shown instead.
	/// </summary>
	void OnEnable(){
		AdBuddizManager.didFailToShowAd += DidFailToShowAd;
	}

	void OnDisable(){
		AdBuddizManager.didFailToShowAd -= DidFailToShowAd;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		
		// A new random review replaces the current one every reviewTime seconds.
		if(reviewTimer > reviewTime)
		{
			SetReview();
			reviewTimer = 0f;
			
		}
			
		reviewTimer += Time.deltaTime;
	}
	
	void SetReview()
	{
		Review newReview = reviewDatabase.GetRandomReview();
		string resolvedText;
		// Wraps review text at 35 characters per line before it goes to the TextMesh.
		resolvedText = ResolveTextSize(newReview.reviewText , 35);
		
		//resize if the text is too long
		
		reviewText.GetComponent<TextMesh>().text = "\"" + resolvedText + "\"";
        posterText.GetComponent<TextMesh>().text = "kata " + newReview.poster + ":";
	}
	
	/// <summary>
	/// Greedy word wrap: words join with spaces until adding one would exceed lineLength. A word
	/// longer than lineLength still gets its own line.
	/// </summary>
	string ResolveTextSize(string input , int lineLength){
		
		//split the input into individual words
		string[] words = input.Split(' ');
		
		string result = string.Empty;        
		string temp = string.Empty;
		
		foreach (string s in words)
		{
			//concat the word with the temp string
			string test = temp + " " + s;            
			if (test.Length > lineLength)
			{                
				//if it overflows the max character, save the result now, then empty the temp for next line                
				result = result + temp + "\n";                
				temp = s;            
			}            
			else            
			{                
				//append to temp string                
				temp = test;            
			}        
		}
		//don't forget to write the rest of the temp to the result
		result = result + temp;
		// Drops the leading space added before the first word; if the first word alone overflows,
		// this removes the leading newline instead.
		return result.Substring(1 , result.Length - 1);
		
	}
	
	void DidFailToShowAd(string adBuddizError){

        Chartboost.showInterstitial(CBLocation.Default);
	}
}
