/*
 * Each Update moves the bike forward along z by speed per second, until StopCar sets speed to
 * zero.
 */
using UnityEngine;

public class trafficBike : MonoBehaviour {

	public bool isDead;
	public float speed = 20f;

	void Update () {
		transform.position += new Vector3 (0, 0, speed * Time.deltaTime);
	}

	void StopCar () {
		speed = 0;
	}
}
