/*
 * Builds the game's objects without an engine and drives them from text commands. Load resets the
 * scene, reads saved prefs, adds one object per component (each Awake runs as it is added), wires
 * their references and fills GUIControllerGP's fields with named parts. It then runs frames until
 * every Start and coroutine is done. Main feeds each input line to Command and prints the visible
 * panels and labels afterwards.
 */
using System;
using System.Linq;
using AlleTro;
using I2.Loc;
using UnityEngine;

public static class Scene
{
    public static void Load(string path)
    {
        // Clearing first lets Load run again, as each test does, without objects, pending Starts
        // or coroutines left from an earlier scene.
        MonoBehaviour.Clear();
        PlayerPrefs.Load(path);
        Add<GameAttribute>();
        Add<PatternSystem>();
        Add<SettingMaterial>();
        Add<ShopCharacter>();
        Add<DailyReward>();
        Add<DailyMission>();
        Add<Missions>().languageSource = new LanguageSource(AppContext.BaseDirectory + "I2Languages.csv");
        var sound = Add<SoundManager>();
        sound.musicSound = new AudioSource();
        sound.musicNitro = new AudioSource();
        sound.soundEffect = new AudioSource();
        sound.sounds = new[] { new AudioClip { name = "UseItem" } };
        Add<GameController>().playerController = Add<PlayerController>();
        Add<GUICallbacks>().bridge = Add<Bridge>();
        var gui = Add<GUIControllerGP>();
        // Array fields get three parts named after the field plus an index, e.g. buyCoinsButtons1,
        // which Tap later finds by name. GameObject and UILabel fields get one part named like the
        // field, and any other field is left unset.
        foreach(var field in typeof(GUIControllerGP).GetFields())
        {
            var type = field.FieldType.GetElementType();
            if(type != null)
            {
                var row = Array.CreateInstance(type, 3);
                for(int i = 0; i < 3; i++)
                {
                    row.SetValue(Part(type, field.Name + i), i);
                }
                field.SetValue(gui, row);
            }
            else if(field.FieldType == typeof(GameObject) || field.FieldType == typeof(UILabel))
            {
                field.SetValue(gui, Part(field.FieldType, field.Name));
            }
        }
        // Runs only after every field is filled, because Start methods such as
        // GUIControllerGP.Start write to those parts.
        while(MonoBehaviour.Frame()) { }
    }

    public static void Tap(string handler, string button)
    {
        UIButton.current = GameObject.Find(button)?.GetComponent<UIButton>() ?? new GameObject(button ?? handler).AddComponent<UIButton>();
        typeof(GUICallbacks).GetMethod(handler).Invoke(GUICallbacks.instance, null);
        while(MonoBehaviour.Frame()) { }
    }

    public static string Screen() { return string.Join(" ", GameObject.all.Where(p => p.activeSelf && typeof(GUIControllerGP).GetField(p.name)?.FieldType == typeof(GameObject)).Select(p => p.name)); }

    private static object Part(Type type, string name)
    {
        var part = new GameObject(name);
        // GameObject parts start hidden so that Screen lists only opened panels; every part that
        // is not a label also carries a UIButton, panels included.
        part.SetActive(type != typeof(GameObject));
        object component = type == typeof(UILabel) ? part.AddComponent<UILabel>() : part.AddComponent<UIButton>();
        return type == typeof(GameObject) ? part : component;
    }

    private static T Add<T>() where T : MonoBehaviour, new() { return new GameObject(typeof(T).Name).AddComponent<T>(); }

    public static void Command(string line)
    {
        var words = line.Split(' ');
        if(line == "yes" || line == "no")
        {
            Dialog.current?.Answer(line == "yes");
        }
        else if(line == "ok")
        {
            Message.current?.Answer();
        }
        else if(line.StartsWith("car "))
        {
            ShopCharacter.instance.currentCar = int.Parse(line.Substring(4));
        }
        else if(typeof(GUICallbacks).GetMethod(words[0])?.DeclaringType == typeof(GUICallbacks))
        {
            Tap(words[0], words.ElementAtOrDefault(1));
        }
        else if(line != "")
        {
            Console.WriteLine("no button " + line);
        }
    }

    public static void Main(string[] args)
    {
        Load(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
        // Starting with an empty line prints the first screen before any input; end of input ends
        // the loop, and then prefs are written.
        for(var line = ""; line != null; line = Console.ReadLine())
        {
            Command(line);
            Console.WriteLine("screen: " + Screen());
            Console.WriteLine("labels: " + string.Join(" ", GameObject.all.Select(o => o.GetComponent<UILabel>()).Where(l => l?.text != null).Select(l => l.gameObject.name + "=" + l.text)));
        }
        PlayerPrefs.Save();
    }
}
