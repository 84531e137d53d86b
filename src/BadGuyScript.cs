/*
 * When an object whose name contains "Player" enters this trigger, plays the crash sound, silences
 * boost audio and tweens this object over and away.
 */
using UnityEngine;

public class BadGuyScript : MonoBehaviour {

	

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider c) {

		if (c.name.Contains ("Player")) {
			SoundController.Static.PlayBIKECrashSound ();
			SoundController.Static.boostAudioControl.enabled = false;
			// Integer Random.Range(-1, 2) returns -1, 0 or 1, so the yaw is -25, 0 or 25 degrees.
			iTween.RotateTo (this.gameObject, new Vector3 (90, Random.Range(-1, 2)*25, 0), 1);
			this.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionY;
			iTween.MoveTo (this.gameObject, this.gameObject.transform.position+new Vector3(10,0,40), 2);

		}
	}


}
