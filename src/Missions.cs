/*
 * Holds the three mission levels and the language source; Start loads the levels from saved prefs.
 */
using I2.Loc;
using UnityEngine;

public class Missions : MonoBehaviour {
    public static Missions instance;
    public LanguageSource languageSource;
    public int[] missionLevel = new int[3];

    private void Awake() { instance = this; }

    private void Start() { GameData.LoadMissionsAttributes(); }

    public LanguageSource GetLanguageSource() { return languageSource; }
}
