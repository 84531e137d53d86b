/*
 * Keeps the last awakened instance in Static and plays the crash sound only while GlobalVars.sound
 * is true.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	public static SoundController Static;

	public AudioSource bikeCrashSound;
	public AudioSource boostAudioControl;

	void Awake () {
		Static = this;
	}

	public void PlayBIKECrashSound () {
		if (GlobalVars.sound) {
			bikeCrashSound.Play ();
		}
	}
}
