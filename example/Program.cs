// The start: does Unity's part and no more. It lays out each scene's objects in code (scenes are
// engine files), begins at splash, runs typed commands and prints what is on screen after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Fixed length of every simulated frame; the wait command turns its seconds into a count of
	/// these frames.
	/// </summary>
	public const float FrameTime = 0.02f;

	/// <summary>
	/// sceneBuilder must be set before the first LoadLevel so that splash gets its objects; the
	/// loop stops when a frame sets Engine.quit or when input ends and ReadLine returns null.
	/// </summary>
	public static void Main() {
		Engine.sceneBuilder = Build;
		Engine.LoadLevel("splash");
		PrintScreen();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Command(line);
			PrintScreen();
		}
	}

	// click NAME, key escape, wait SECONDS
	public static void Command(string line) {
		// Only the first two words count; an empty line leaves words[0] empty, so it falls through
		// to the usage message.
		string[] words = line.Trim().Split(' ');
		string argument = words.Length > 1 ? words[1] : "";
		// A name that GameObject.Find does not return is not clicked and falls through to the
		// usage message.
		if (words[0] == "click" && GameObject.Find(argument) != null) {
			Engine.Click(GameObject.Find(argument));
		} else if (words[0] == "key" && argument == "escape") {
			Engine.Frame(FrameTime, KeyCode.Escape);
		} else if (words[0] == "wait") {
			// The invariant culture makes "0.6" parse with a dot under any locale. Rounding keeps
			// float error from dropping a frame: 0.6 / 0.02f gives about 30.0000007, which rounds
			// to 30, and wait 2.1 gives 105 frames. A missing or non-numeric argument makes
			// double.Parse throw.
			int frames = (int)Math.Round(double.Parse(argument, CultureInfo.InvariantCulture) / FrameTime);
			for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame(FrameTime);
		} else {
			Console.WriteLine("commands: click NAME (of an active object), key escape, wait SECONDS");
		}
	}

	/// <summary>
	/// Prints the scene name, then the names of active objects that carry ButtonManager or
	/// BodyPartScript, then each active non-empty TextMesh, all in Engine.objects order.
	/// </summary>
	static void PrintScreen() {
		Console.WriteLine("scene: " + Application.loadedLevelName);
		var active = Engine.objects.Where(o => o.activeInHierarchy).ToList();
		Console.WriteLine("click: " + string.Join(", ", active.Where(o => o.GetComponent<ButtonManager>() != null || o.GetComponent<BodyPartScript>() != null).Select(o => o.name)));
		foreach (GameObject o in active) {
			TextMesh text = o.GetComponent<TextMesh>();
			// A text with no Renderer always prints; only texts given one in Build, here
			// namaPartText, can be hidden by disabling that renderer.
			if (text != null && text.text != "" && (text.renderer == null || text.renderer.enabled)) Console.WriteLine("text: " + text.text);
		}
	}

	/// <summary>
	/// Engine calls this with each level name, and a name with no case, such as the tests' empty
	/// scene, creates no objects. The fields set here are how each scene's scripts reach their
	/// texts, analytics and sprites.
	/// </summary>
	public static void Build(string scene) {
		switch (scene) {
		case "splash":
			new GameObject("Splash").AddComponent<SplashScript>();
			break;
		case "start":
			StartScript start = new GameObject("StartScript").AddComponent<StartScript>();
			start.reviewText = Text("reviewText");
			start.posterText = Text("posterText");
			start.googleAnalytics = Analytics();
			Buttons("start", "credit", "fb-review", "twit-review", "recomine", "gplay");
			break;
		case "game":
			GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
			game.googleAnalytics = Analytics();
			Buttons("Tutorial");
			game.muka = BodyParts(game, "muka", "mata", "hidung", "telinga", "mulut", "pipi");
			game.badan = BodyParts(game, "badan", "kepala", "dada", "perut", "tangan", "kaki");
			game.sakitText = Text("sakitText");
			game.namaPartText = Text("namaPartText");
			game.namaPartText.AddComponent<Renderer>();
			game.namaPartText.AddComponent<InfoTextScript>();
			game.scoreText = Text("scoreText");
			game.scoreText.GetComponent<TextMesh>().text = "0";
			game.viaText = Text("viaText");
			game.quizCount = Text("quizCount");
			game.disiniSprite = new GameObject("disini");
			game.disiniSprite.AddComponent<Renderer>();
			game.disiniSprite.AddComponent<InfoTextScript>();
			game.timerBar = new GameObject("timerBar");
			break;
		case "result":
			Analytics();
			new GameObject("ScreenshotTaker").AddComponent<Screenshot>();
			Buttons("Retry", "home", "screenshot", "masukan", "promo");
			break;
		case "info":
			Buttons("start");
			break;
		case "credit":
			Buttons("home");
			break;
		}
	}

	static GameObject Text(string name) {
		GameObject text = new GameObject(name);
		text.AddComponent<TextMesh>();
		return text;
	}

	static GoogleAnalyticsV3 Analytics() {
		return new GameObject("GAv3").AddComponent<GoogleAnalyticsV3>();
	}

	// Each scene with buttons holds the sound effects; the clips are blank placeholders.
	static void Buttons(params string[] names) {
		SoundEffectsHelper sounds = new GameObject("SoundEffectsHelper").AddComponent<SoundEffectsHelper>();
		sounds.buttonSound = new AudioClip { name = "button" };
		sounds.correctSound = new AudioClip { name = "correct" };
		sounds.wrongSound = new AudioClip { name = "wrong" };
		foreach (string name in names) {
			GameObject button = new GameObject(name);
			button.AddComponent<Animator>();
			// The object's name is what click NAME matches, and its ButtonManager is what makes
			// PrintScreen list it as clickable.
			button.AddComponent<ButtonManager>();
		}
	}

	/// <summary>
	/// Each part's bodyPartName equals its object name, so the name that is clicked and the name
	/// the part reports are the same.
	/// </summary>
	static GameObject BodyParts(GameManager game, string name, params string[] parts) {
		GameObject whole = new GameObject(name);
		foreach (string part in parts) {
			GameObject bodyPart = new GameObject(part);
			bodyPart.transform.parent = whole.transform;
			bodyPart.AddComponent<Animator>();
			BodyPartScript script = bodyPart.AddComponent<BodyPartScript>();
			script.gameManagerObject = game.gameObject;
			script.bodyPartName = part;
			bodyPart.AddComponent<BodyPartAnimator>();
		}
		return whole;
	}
}
