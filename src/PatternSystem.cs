/*
 * GetLoadingComplete stays false until Start sets it, on the first Frame after the component is
 * added.
 */
using UnityEngine;

public class PatternSystem : MonoBehaviour {
    public static PatternSystem instance;
    private bool loadingComplete;

    private void Awake() { instance = this; }

    private void Start() { loadingComplete = true; }

    public bool GetLoadingComplete() { return loadingComplete; }
}
