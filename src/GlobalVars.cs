/*
 * Static fields shared across scenes: the chosen bike index, plus sound and vibration toggles.
 */
using UnityEngine;

public class GlobalVars : MonoBehaviour {
	public static int motoElegida;
    public static bool sound = true;
    public static bool vib = true;
}
