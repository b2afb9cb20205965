/*
 * Plays a named effect on the single effect source; Array.Find gives a null clip when no sound has
 * that name.
 */
using System;
using UnityEngine;

public class SoundManager : MonoBehaviour {
    public static SoundManager instance;
    public AudioSource musicSound, musicNitro, soundEffect;
    public AudioClip[] sounds;

    private void Awake() { instance = this; }

    public void PlayingSound(string name, bool loop)
    {
        soundEffect.clip = Array.Find(sounds, s => s.name == name);
        soundEffect.loop = loop;
        soundEffect.Play();
    }
}
