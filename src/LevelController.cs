/*
 * Level selection screen: shows the saved money, and Escape or the back button returns to
 * MotoSelect. Each level button stores a LevelID in PlayerPrefs, swaps the level panel for the
 * loading panel and loads its gameplay scene asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelController : MonoBehaviour {

	public Text money;
	public GameObject loading;
	public GameObject level;

	private int moneyActual;
	/// <summary>
	/// Set once a level load starts, and never cleared here, so going back is blocked while the
	/// async load runs.
	/// </summary>
	private bool loadingB;

	// Use this for initialization
	void Start () {
		moneyActual = PlayerPrefs.GetInt ("money", 0);
		money.text = "" + moneyActual;

		level.SetActive(true);
		loading.SetActive(false);
		loadingB = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape) && !loadingB){
			SceneManager.LoadScene("MotoSelect");
		}
	}

	public void goBack(){
		if (!loadingB){
			SceneManager.LoadScene("MotoSelect");
		}
	}

	public void doLevel1(){
		loadingB = true;
		level.SetActive(false);
		loading.SetActive(true);
        // LevelID 0 goes with highWayGameplay and LevelID 1 with cityGameplay.
        PlayerPrefs.SetInt("LevelID", 0);
        SceneManager.LoadSceneAsync("highWayGameplay");
	}

    public void doLevel2() {
        loadingB = true;
        level.SetActive(false);
        loading.SetActive(true);
        PlayerPrefs.SetInt("LevelID", 1);
        SceneManager.LoadSceneAsync("cityGameplay");
    }
}
