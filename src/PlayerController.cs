/*
 * Timed power-ups: each activation sets an end time of Time.time plus its duration, and the
 * power-up is active while Time.time stays below that end. Activating again restarts the duration
 * from now.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
    public float impulseTime = 5, shieldTime = 10, fullMultiplyTime = 10;
    private float impulseEnd, shieldEnd, fullMultiplyEnd;

    public void Impulse() { impulseEnd = Time.time + impulseTime; }
    public void Shield() { shieldEnd = Time.time + shieldTime; }
    public void FullMultiply() { fullMultiplyEnd = Time.time + fullMultiplyTime; }
    public bool IsImpulseActive() { return Time.time < impulseEnd; }
    public bool IsShieldActive() { return Time.time < shieldEnd; }
    public bool IsFullMultiplyActive() { return Time.time < fullMultiplyEnd; }
}
