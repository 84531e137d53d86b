/*
 * When the scene wakes, copies the saved sound and vibration flags into GlobalVars; starting loads
 * the Menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InicioController : MonoBehaviour {
	void Awake() {
		// A missing key reads as 1, so both settings default to on.
		if (PlayerPrefs.GetInt ("sound", 1) == 1)
			GlobalVars.sound = true;
		else
			GlobalVars.sound = false;
		if (PlayerPrefs.GetInt ("vib", 1) == 1)
			GlobalVars.vib = true;
		else
			GlobalVars.vib = false;
	}
	public void onStart() {
		SceneManager.LoadScene("Menu");
	}
}
