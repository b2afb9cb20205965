/*
 * Holds a curve value that ResetCurve sets back to zero.
 */
using UnityEngine;

public class SettingMaterial : MonoBehaviour {
    public static SettingMaterial instance;
    public float curve;

    private void Awake() { instance = this; }

    public void ResetCurve() { curve = 0; }
}
