/*
 * Menu navigation: Escape returns to Inicio, and each button loads one named scene; onStart loads
 * Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuController : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape)){
			SceneManager.LoadScene("Inicio");
		}
	}
	public void onStart() {
		SceneManager.LoadScene("Menu");
	}
	public void onNewGame() {
		SceneManager.LoadScene("MotoSelect");
	}
	public void onSettings() {
		SceneManager.LoadScene("Settings");
	}
	public void onBestScore() {
		SceneManager.LoadScene("BestScore");
	}
}
