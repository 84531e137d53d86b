/*
 * When a live traffic bike whose name starts with "BadGuy" enters this trigger, stops it, tweens
 * it aside, disables its collider, marks it dead, destroys it after 1.5 seconds and saves 50 more
 * money and one more hit to PlayerPrefs.
 */
using UnityEngine;

public class BalaScript : MonoBehaviour {

	Transform thisTrans;
	public float rotateDir = 0f;

	// Use this for initialization
	void Start () {
		thisTrans = transform;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnEnable() {
		// Integer Random.Range(-4, 4) returns -4 to 3, so only 1, 2 or 3 (3 of 8 values) give 1;
		// it is picked again on each enable.
		if(Random.Range(-4, 4) > 0) {
			rotateDir = 1;
		}
		else

			rotateDir = -1;
	}


    void OnCollisionEnter(Collision incomingCollision)
	{
	}

	void OnTriggerEnter(Collider other) {
		Debug.Log ("Bala --> " + other.name);
		GameObject hitObject = other.gameObject;
		// The isDead check keeps a bike that was already hit from scoring again during the 1.5
		// seconds before it is destroyed.
		if (other.name.StartsWith ("BadGuy") && !hitObject.GetComponent<trafficBike> ().isDead) {
			SoundController.Static.PlayBIKECrashSound ();
			SoundController.Static.boostAudioControl.enabled = false;
			hitObject.SendMessage("StopCar", SendMessageOptions.DontRequireReceiver);
			iTween.RotateTo (hitObject, new Vector3 (90, Random.Range(-1, 2)*25, 0), 1);
			iTween.RotateTo (hitObject, new Vector3 (0, 45, 90), 1);
			// Pushes the bike 10 units along x from this object's position, the side set by
			// rotateDir.
			iTween.MoveTo (hitObject, thisTrans.position+new Vector3(10*rotateDir,0,0), 1);
			hitObject.GetComponent<BoxCollider> ().enabled = false;
			hitObject.GetComponent<trafficBike> ().isDead = true;
			Destroy (hitObject, 1.5f);
			int totalCoins = PlayerPrefs.GetInt ("money", 0);
			PlayerPrefs.SetInt ("money", totalCoins + 50);
			PlayerPrefs.Save ();
			Debug.Log ("DOY PUNTO EN BalaScript");

			int hits = PlayerPrefs.GetInt ("hits", 0);
			PlayerPrefs.SetInt ("hits", hits + 1);
			PlayerPrefs.Save ();
		}
	}

}
