/*
 * Keeps one reachable manager: the getter adds a new component when none is recorded, and Awake,
 * which runs inside AddComponent, stores it before the getter returns it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UnityManager : MonoBehaviour {

	static UnityManager active;

	// The scene's manager, made on first use.
	public static UnityManager GetActiveUnityManager {
		get {
			if (active == null) {
				new GameObject ("UnityManager").AddComponent<UnityManager> ();
			}
			return active;
		}
	}

	void Awake () {
		active = this;
	}

	public void LoadSceneMute (string sceneName) {
		SceneManager.LoadScene (sceneName);
	}
}
