// Small working replacement for iTween: RotateTo and MoveTo reach the target in the given seconds.
using UnityEngine;

public class iTween : MonoBehaviour {
	bool rotate;
	Vector3 from, to;
	float start, time;

	public static void RotateTo (GameObject target, Vector3 angles, float time) {
		Add (target, true, angles, time);
	}

	public static void MoveTo (GameObject target, Vector3 position, float time) {
		Add (target, false, position, time);
	}

	static void Add (GameObject target, bool rotate, Vector3 to, float time) {
		iTween tween = target.AddComponent<iTween> ();
		tween.rotate = rotate;
		tween.from = rotate ? target.transform.eulerAngles : target.transform.position;
		tween.to = to;
		tween.start = Time.time;
		tween.time = time;
	}

	void Update () {
		if (enabled) {
			enabled = Time.time < start + time;
			// Interpolates linearly, while the real iTween eases by default.
			Vector3 v = enabled ? Vector3.Lerp (from, to, (Time.time - start) / time) : to;
			if (rotate) {
				transform.eulerAngles = v;
			} else {
				transform.position = v;
			}
		}
	}
}
