// Stand-in for the Unity 4 player loop and its static services (Application, Time, Input, PlayerPrefs,
// Debug, AudioSource): it runs the loaded scene's scripts frame by frame. No device is used: a sound,
// an opened URL and a screenshot are printed as a line, and the screenshot is a blank file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		// Lays out a scene's objects by name (example/ does it: scenes are engine files).
		public static Action<string> sceneBuilder;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static string levelToLoad;
		internal static KeyCode? keyDown;

		// The old scene's scripts are disabled as it goes.
		public static void LoadLevel(string name) {
			foreach (MonoBehaviour script in Scripts()) GameObject.SendMessage("OnDisable", script);
			objects.Clear();
			Application.loadedLevelName = name;
			sceneBuilder(name);
			StartScripts();
		}

		// One frame: Start before a script's first Update (for a new scene, at its load), then Update, then coroutines; a level
		// asked for loads after the frame.
		public static void Frame(float deltaTime, KeyCode? key = null) {
			Time.deltaTime = deltaTime;
			keyDown = key;
			StartScripts();
			foreach (MonoBehaviour script in Scripts()) GameObject.SendMessage("Update", script);
			foreach (MonoBehaviour script in Scripts()) script.coroutines.RemoveAll(routine => !routine.MoveNext());
			keyDown = null;
			LoadRequestedLevel();
		}

		public static void Click(GameObject target) {
			StartScripts();
			foreach (string message in new[] { "OnMouseEnter", "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton", "OnMouseExit" }) target.SendMessage(message);
			LoadRequestedLevel();
		}

		// The scripts of active objects.
		private static List<MonoBehaviour> Scripts() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		private static void StartScripts() {
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started)) {
				script.started = true;
				GameObject.SendMessage("Start", script);
			}
		}

		private static void LoadRequestedLevel() {
			string name = levelToLoad;
			levelToLoad = null;
			if (name != null) LoadLevel(name);
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel(string name) {
			Engine.levelToLoad = name;
		}

		public static void OpenURL(string url) {
			Console.WriteLine("open URL: " + url);
		}

		public static void Quit() {
			Engine.quit = true;
		}

		public static void CaptureScreenshot(string filename) {
			File.WriteAllBytes(filename, new byte[0]);
			Console.WriteLine("screenshot: " + filename);
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public enum KeyCode {
		Escape = 27
	}

	public static class Input {
		public static bool GetKeyDown(KeyCode key) {
			return Engine.keyDown == key;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class AudioSource : Component {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Console.WriteLine("sound: " + clip.name);
		}
	}
}
