/*
 * Drives the example's scene builder and command parser, then checks the results through found
 * objects' texts, PlayerPrefs, GameManager state and the console output captured for each test.
 * Each test loads a scene with Load and feeds further commands with Run, so all timing is counted
 * in frames of Program.FrameTime. Engine, PlayerPrefs and Random are static and shared, so every
 * test first resets what it depends on, such as sceneBuilder, quit, saved scores or the random
 * seed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test lays out the example's scenes and types the example's commands.
public class GameTests {
	private readonly StringWriter output = new StringWriter();

	public GameTests() {
		// Output goes to this test's own writer, so InOrder sees only what this test printed.
		Console.SetOut(output);
		Engine.sceneBuilder = Program.Build;
		// quit is reset because an earlier test may have ended with the game quitting.
		Engine.quit = false;
	}

	static void Load(string scene, params string[] commands) {
		Engine.LoadLevel(scene);
		Run(commands);
	}

	static void Run(params string[] commands) {
		foreach (string command in commands) Program.Command(command);
	}

	static string Text(string name) {
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	static GameManager Game() {
		return GameObject.Find("GameManager").GetComponent<GameManager>();
	}

	static string RightPart() {
		// requiredPart is private, so it is read by reflection; the Quiz's partName is the body
		// part that the current question wants.
		FieldInfo requiredPart = typeof(GameManager).GetField("requiredPart", BindingFlags.Instance | BindingFlags.NonPublic);
		return ((Quiz)requiredPart.GetValue(Game())).partName;
	}

	static GameObject ShownPart(Func<string, bool> which) {
		// First throws if no active body part matches.
		return Engine.objects.First(o => o.activeInHierarchy && o.GetComponent<BodyPartScript>() != null && which(o.name));
	}

	/// <summary>
	/// Each line is searched for after the end of the previous match, so the lines must appear in
	/// this order without overlapping, though other output may sit between them.
	/// </summary>
	void InOrder(params string[] lines) {
		string printed = output.ToString();
		int at = 0;
		foreach (string line in lines) {
			at = printed.IndexOf(line, at);
			Assert.True(at >= 0, "not printed in order: " + line);
			at += line.Length;
		}
	}

	[Fact]
	public void SplashCachesAdsAndLoadsStartOnceMoreThanTwoSecondsHavePassed() {
		// wait 2 runs 100 frames, which is not yet more than two seconds; the 5 frames of wait 0.1
		// cross that point.
		Load("splash", "wait 2");
		Assert.Equal("splash", Application.loadedLevelName);
		InOrder("AdMob interstitial: loaded", "AdBuddiz: log level Info", "AdBuddiz: ad cached", "Chartboost: interstitial cached");
		Run("wait 0.1");
		Assert.Equal("start", Application.loadedLevelName);
	}

	[Fact]
	public void StartScreenAlternatesAdNetworksAndFallsBackToChartboost() {
		// wasChartboost starts at 0 so that the alternation begins from a known network.
		PlayerPrefs.SetInt("wasChartboost", 0);
		Load("splash", "wait 2.1", "click credit", "click home", "click credit", "click home");
		InOrder("GA screen: start screen", "AdBuddiz: ad shown", "Chartboost: interstitial shown",
			"AdBuddiz: failed to show ad", "Chartboost: interstitial shown");
		// Splitting on the line and subtracting one counts its occurrences, which must be exactly
		// two showings.
		Assert.Equal(2, output.ToString().Split("Chartboost: interstitial shown").Length - 1);
		Assert.Equal(1, PlayerPrefs.GetInt("wasChartboost", 0));
	}

	[Fact]
	public void StartScreenShowsAWrappedQuotedReviewAndChangesItAfterReviewTime() {
		// A fixed seed makes the review picks repeatable; because ReviewDatabase picks each review
		// independently, the later NotEqual holds only for a seed whose next pick differs.
		UnityEngine.Random.seed = 2;
		Load("start");
		string review = Text("reviewText");
		Assert.Matches("^\"[^\"]+\"$", review);
		Assert.Contains("\n", review);
		// Every wrapped line, with its quotes stripped, holds 1 to 35 characters.
		Assert.All(review.Split('\n'), line => Assert.InRange(line.Trim('"').Length, 1, 35));
		Assert.Matches("^kata .+:$", Text("posterText"));
		Run("wait 2");
		Assert.Equal(review, Text("reviewText"));
		Run("wait 0.1");
		Assert.NotEqual(review, Text("reviewText"));
	}

	[Fact]
	public void EscapeLeavesTheRoundAndQuitsFromTheStartScreen() {
		Load("game", "click Tutorial", "key escape");
		Assert.Equal("start", Application.loadedLevelName);
		Run("key escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ClosedInterstitialIsDestroyedAndAFreshOneRequested() {
		AdManager.Instance.LoadAds();
		Assert.True(AdManager.Instance.IsAdsLoaded());
		AdManager.Instance.ShowInterstitial();
		InOrder("shown", "AdMob interstitial: closed", "AdMob interstitial: loaded");
		Assert.True(AdManager.Instance.IsAdsLoaded());
		AdManager.Instance.DestroyAds();
		Assert.False(AdManager.Instance.IsAdsLoaded());
	}

	[Fact]
	public void RightPartScoresAndWrongPartEndsTheRoundWithScoresSaved() {
		// bestscore is cleared first so that a score of 1 counts as a new best.
		PlayerPrefs.SetInt("bestscore", 0);
		Load("game");
		Assert.Equal("ada 10 pertanyaan lhoo", Text("quizCount"));
		Run("click Tutorial");
		Assert.Null(GameObject.Find("quizCount"));
		Assert.NotEqual("", Text("sakitText"));
		Assert.StartsWith("via ", Text("viaText"));
		string right = RightPart();
		Run("click " + right);
		Assert.Equal(right, Text("namaPartText"));
		Assert.Equal("1", Text("scoreText"));
		Assert.Equal(GameManager.STATE_WAIT, Game().GameState);
		Run("wait 0.6");
		Assert.Equal(GameManager.STATE_PLAY, Game().GameState);
		string wrong = RightPart();
		// Clicking any shown part other than the wanted one ends the round; the scene stays game
		// through 0.4 seconds and becomes result after 0.2 more.
		Run("click " + ShownPart(name => name != wrong).name, "wait 0.4");
		Assert.Equal("game", Application.loadedLevelName);
		Run("wait 0.2");
		Assert.Equal("result", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("bestscore", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("score", 0));
		InOrder("sound: correct", "sound: wrong", "GA event: GameOver best_score new best score 1", "GA event: GameOver score player score 1");
	}

	[Fact]
	public void RoundLeftAloneEndsWhenTheTimeRunsOut() {
		Load("game", "click Tutorial", "wait 4.9");
		Assert.Equal(GameManager.STATE_PLAY, Game().GameState);
		Run("wait 0.2");
		Assert.Equal(GameManager.STATE_GAMEOVER, Game().GameState);
		Assert.Contains("sound: wrong", output.ToString());
	}

	[Fact]
	public void TimeLimitShortensAtScoreFiveAndTen() {
		Load("game", "click Tutorial");
		for (int score = 1; score <= 10; score++) {
			Run("click " + RightPart(), "wait 0.6");
			// Expected limit: 5 seconds below score 5, 4 seconds from 5 to 9, and 3 seconds at 10.
			Assert.Equal(score < 5 ? 5f : score < 10 ? 4f : 3f, Game().gameTime);
		}
		// Waiting 2.8 seconds and then 0.3 more brackets the end of the 3-second round.
		Run("wait 2.8");
		Assert.Equal(GameManager.STATE_PLAY, Game().GameState);
		Run("wait 0.3");
		Assert.Equal(GameManager.STATE_GAMEOVER, Game().GameState);
	}

	[Fact]
	public void BodyPartGrowsOnPressAndGoesBackOnRelease() {
		Load("game", "click Tutorial");
		GameObject part = ShownPart(name => name == RightPart());
		part.SendMessage("OnMouseDown");
		Run("wait 0.3");
		// Scales are compared to 3 decimal places.
		Assert.Equal(1.1f, part.transform.localScale.x, 3);
		part.SendMessage("OnMouseUp");
		Run("wait 0.3");
		Assert.Equal(1f, part.transform.localScale.x, 3);
	}

	[Fact]
	public void DisiniIsHiddenAtStartShownOnATapAndHiddenAgainAfterBlinkTime() {
		Load("game");
		Renderer disini = GameObject.Find("disini").GetComponent<Renderer>();
		Assert.False(disini.enabled);
		Run("click Tutorial");
		Run("click " + RightPart(), "wait 0.6");
		Assert.True(disini.enabled);
		Run("wait 0.2");
		Assert.False(disini.enabled);
	}

	[Fact]
	public void MenuButtonsShrinkOnPressAndOpenTheirScenes() {
		Load("result");
		GameObject retry = GameObject.Find("Retry");
		retry.SendMessage("OnMouseDown");
		Run("wait 0.3");
		Assert.Equal(0.9f, retry.transform.localScale.x, 3);
		Assert.Contains("sound: button", output.ToString());
		Run("click Retry");
		Assert.Equal("info", Application.loadedLevelName);
		Run("click start");
		Assert.Equal("game", Application.loadedLevelName);
		Load("result", "click home", "click credit");
		Assert.Equal("credit", Application.loadedLevelName);
		Run("click home", "click fb-review");
		Assert.Equal("start", Application.loadedLevelName);
		InOrder("GA event: start fb click", "open URL: https://www.facebook.com/");
	}

	[Fact]
	public void ScreenshotButtonCapturesTheScreenAndLogsIt() {
		File.Delete("screenshot.png");
		Load("result", "click screenshot");
		Assert.True(File.Exists("screenshot.png"));
		InOrder("screenshot: screenshot.png", "GA event: result screenshot");
	}

	[Fact]
	public void TestArraySwapsItsListsWhenTheFirstEmpties() {
		// The empty scene has no case in Build, so it starts with nothing and TestArray is added
		// by hand; wait 0.14 runs 7 frames.
		Load("empty");
		new GameObject("TestArray").AddComponent<TestArray>();
		Run("wait 0.14");
		InOrder("a:1 array count:6", "a:6 array count:1", "array habis, ganti ke trash yang ke 1", "a:1 array count:6");
	}
}
