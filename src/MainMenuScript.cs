/*
 * Main menu: each button loads its scene by name through SceneManager, while Escape goes to
 * Principal through UnityManager's LoadSceneMute instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour
{
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape)) {
			UnityManager.GetActiveUnityManager.LoadSceneMute("Principal");
		}
		
		
    }

    public void pressNewGame()
    {
        SceneManager.LoadScene("BikeSelection");
    }

    public void pressControls()
    {
        SceneManager.LoadScene("Controls");
    }

    public void pressSettings()
    {
        SceneManager.LoadScene("Settings");
    }



}
