/*
 * Each Update copies the position into the static thisPosition and saves it as BestDistance
 * whenever its z beats the stored value.
 */
using UnityEngine;

public class playerBIKEControl : MonoBehaviour {

	public static Vector3 thisPosition;

	void Update () {
		thisPosition = transform.position;
		if (thisPosition.z > PlayerPrefs.GetFloat ("BestDistance", 0)) {
			PlayerPrefs.SetFloat ("BestDistance", thisPosition.z);
			PlayerPrefs.Save ();
		}
	}
}
