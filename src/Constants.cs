/*
 * Reads the Music and Sound preferences; an unset key counts as on.
 */
using UnityEngine;

public class Constants {

	public static bool isMusicOn() {
		return PlayerPrefs.GetInt("Music", 1) == 1;
	}

	public static bool isSoundOn() {
		return PlayerPrefs.GetInt("Sound", 1) == 1;
	}
}
