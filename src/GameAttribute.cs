/*
 * State of the current run: flags, lives and bills collected; Pause only sets its flag.
 */
using UnityEngine;

public class GameAttribute : MonoBehaviour {
    public static GameAttribute gameAttribute;
    public bool isPlaying, pause, suspended;
    public int life, bill;

    private void Awake() { gameAttribute = this; }

    public void Pause() { pause = true; }
}
