/*
 * Allows one heavy vehicle at a time through a static flag: later ones destroy themselves in
 * Start, and the slot frees when the holder leaves view behind the player or is destroyed.
 */
using UnityEngine;

public class JustOneHeavyVechileOnScene : MonoBehaviour {
    public static bool isHeavyVechileOnScene;
    bool holdsSlot;

    void Start() {
        if (isHeavyVechileOnScene) {
            Destroy(gameObject);
        } else {
            isHeavyVechileOnScene = holdsSlot = true;
        }
    }

    private void OnBecameInvisible() {
        // The slot is released only when the player's z is past this vehicle; the flag clears at
        // once, although the object lasts one more second.
        if (playerBIKEControl.thisPosition.z>transform.position.z) {
            Destroy(gameObject, 1);
            isHeavyVechileOnScene = holdsSlot = false;
        }
    }

    void OnDestroy() {
        // Only the holder clears the flag, so a duplicate destroyed in Start leaves it set.
        if (holdsSlot) isHeavyVechileOnScene = false;
    }
}
