using UnityEngine;

/// <summary>
/// Each scene with buttons holds one; Instance is the one of the loaded scene.
/// </summary>
public class SoundEffectsHelper : MonoBehaviour {
	public static SoundEffectsHelper Instance;

	public AudioClip buttonSound;
	public AudioClip correctSound;
	public AudioClip wrongSound;

	void Awake () {
		Instance = this;
	}

	public void MakeButtonSound () {
		MakeSound(buttonSound);
	}

	public void MakeCorrectSound () {
		MakeSound(correctSound);
	}

	public void MakeWrongSound () {
		MakeSound(wrongSound);
	}

	private void MakeSound (AudioClip clip) {
		AudioSource.PlayClipAtPoint(clip, transform.position);
	}
}
