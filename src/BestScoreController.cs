/*
 * Shows the saved money and best distance, picks the copa sprite from the best distance, and loads
 * the Menu scene on Escape or onOk.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BestScoreController : MonoBehaviour {


	public Image copa;
	public static int hito1=1000;
	public static int hito2 = 2000;

	public Sprite oro;
	public Sprite plata;
	public Sprite bronce;

	public Text totalCoins;
	public Text bestScore;


	// Use this for initialization
	void Start () {
	
		totalCoins.text = string.Empty + PlayerPrefs.GetInt ("money", 0);
		bestScore.text = PlayerPrefs.GetFloat ("BestDistance", 0) + " m";

		// Below hito1 (1000) gives bronce, 1000 up to below hito2 (2000) gives plata, 2000 or more
		// gives oro; a best of 1500 shows plata.
		if (PlayerPrefs.GetFloat ("BestDistance", 0) < hito1) {
			copa.sprite = bronce;
		} else if (PlayerPrefs.GetFloat ("BestDistance", 0) >= hito1 && PlayerPrefs.GetFloat ("BestDistance", 0) < hito2) {
			copa.sprite = plata;
		} else {
			copa.sprite = oro;
		}
	}
	
	// Update is called once per frame
	void Update () {
	 	
		if (Input.GetKeyUp (KeyCode.Escape)) {
			SceneManager.LoadScene("Menu");
		}
	}


	public void onOk() {

		SceneManager.LoadScene ("Menu");
	}

}
