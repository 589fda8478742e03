/*
 * Plays the click clip when Sound is on; Replay reloads the current scene by name.
 */
using UnityEngine;

public class BaseUI : MonoBehaviour {

	public AudioClip clickClip;

	public void SoundPlay() {
		if (Constants.isSoundOn()) {
			audio.PlayOneShot(clickClip);
		}
	}

	public void Replay() {
		Application.LoadLevel(Application.loadedLevelName);
	}
}
