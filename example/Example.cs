// The start: does the Unity host's part for the game's scripts. It builds the four scenes that the Unity
// editor would hold, sets the scripts' public fields as a scene does, runs frames through the stand-in
// engine (stubs/UnityEngine) and presses buttons by name. Sprites are blank placeholders named after
// what they show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// Words that build a scene; "multi" has no branch of its own in Build and is built by its
    /// final else.
    /// </summary>
    static readonly string[] scenes = { "select", "shop", "fight", "multi" };
    /// <summary>
    /// Print shows only those of these keys that are stored, so an unset key is left out rather
    /// than shown as 0.
    /// </summary>
    static readonly string[] keys = { "pla1", "pla11", "pla111", "buy", "golddd" };
    /// <summary>
    /// The current scene's scripts in the order Build made them; Apply and Press search them in
    /// this order, so the first script that declares the field or method wins.
    /// </summary>
    static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    /// <summary>
    /// Null until the first scene is built; until then Main runs no frames and words only change
    /// prefs, tags or static fields.
    /// </summary>
    static string scene;

    /// <summary>Takes the words in order; once a scene is built, runs 3 s of frames after each and prints the scene.</summary>
    public static void Main(string[] words)
    {
        foreach (string word in words)
        {
            Apply(word);
            if (scene != null)
            {
                // Three seconds at 0.02 s a frame is 150 frames.
                Engine.Run(3);
                Console.WriteLine("after " + word + ", scene " + scene + ":");
                Print();
            }
        }
    }

    /// <summary>
    /// A scene's name builds it; name=number moves the object tagged name to x, else sets a script's
    /// static field, else stores a PlayerPrefs int; any other word presses the button wired to that method.
    /// </summary>
    public static void Apply(string word)
    {
        // IndexOf gives -1 when there is no '=' and 0 when the word starts with one, so "=5" is
        // pressed as a button rather than set.
        int equals = word.IndexOf('=');
        if (scenes.Contains(word))
        {
            Build(word);
        }
        else if (equals > 0)
        {
            string name = word.Substring(0, equals);
            // Parsed with the invariant culture so "0.5" reads the same everywhere; text that is
            // not a number throws FormatException.
            float value = float.Parse(word.Substring(equals + 1), CultureInfo.InvariantCulture);
            var tagged = GameObject.FindGameObjectWithTag(name);
            // The tag check wins over the field. In the multi scene "Mau=-1" moves the marker
            // tagged Mau; in the fight scene nothing active carries that tag, so the same word
            // sets the static HealthPla.Mau.
            var field = scripts.Select(s => s.GetType().GetField(name, BindingFlags.Public | BindingFlags.Static)).FirstOrDefault(f => f != null);
            if (tagged != null)
            {
                var position = tagged.transform.position;
                tagged.transform.position = new Vector3(value, position.y, position.z);
            }
            else if (field != null)
            {
                // Converting a float to an int field rounds to the nearest whole number, with
                // halves going to the even one.
                field.SetValue(null, Convert.ChangeType(value, field.FieldType));
            }
            else
            {
                // The cast truncates toward zero, so "golddd=2.9" stores 2.
                PlayerPrefs.SetInt(name, (int)value);
            }
        }
        else
        {
            Press(word);
        }
    }

    static void Press(string method)
    {
        var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
        // DeclaredOnly keeps inherited parameterless methods such as GetType or ToString from
        // matching every script; Type.EmptyTypes limits the search to methods that take no
        // arguments.
        var button = scripts.Select(s => (script: s, handler: s.GetType().GetMethod(method, flags, Type.EmptyTypes))).FirstOrDefault(b => b.handler != null);
        // FirstOrDefault on the tuple gives the default pair, whose handler is null, when no
        // script has the method.
        if (button.handler == null)
        {
            Console.Error.WriteLine("no button for " + method + " in this scene");
            return;
        }
        try
        {
            button.handler.Invoke(button.script, null);
        }
        catch (TargetInvocationException e)
        {
            // A throwing handler is logged like an engine message, and a scene load it requested
            // before throwing is still carried out below.
            Engine.Log(e.InnerException);
        }
        // LoadScene only clears the engine and records the name, so the new scene is built here;
        // the next word then finds the new scene's scripts, as VeMain leading to PlayerPossi in
        // the tests shows.
        if (SceneManager.requested != null)
        {
            Build(SceneManager.requested);
        }
    }

    static void Build(string name)
    {
        // Only the scene's objects, coroutines and buttons go; PlayerPrefs, the scripts' static
        // fields, Screen size and the volume carry over into the next scene.
        Engine.Clear();
        // Cleared so a later Press does not rebuild the same scene again.
        SceneManager.requested = null;
        scripts.Clear();
        scene = name;
        if (name == "select")
        {
            var possi = Script<PlayerPossi>("PlayerPossi");
            possi.n = 2;
            possi.k = new int[46];
            possi.ui = Art("locked");
            possi.spi = Enumerable.Range(1, 46).Select(i => Art("pirate" + i)).ToArray();
            // Slots are numbered from 1, so slot8 starts with spi[7], the sprite named pirate8.
            possi.Pirat = possi.spi.Select((sprite, i) => Picture("slot" + (i + 1), sprite)).ToArray();
        }
        else if (name == "shop")
        {
            Script<Goldd>("Goldd").score = Label("score");
            Script<ShopBu>("ShopBu");
            var shop = Script<SelectToBuy>("SelectToBuy");
            shop.Anhh = Picture("Anhh", null);
            shop.Gia = Label("Gia");
            shop.Buyyy = Panel("Buyyy", true);
            shop.Tho = Panel("Tho", true);
            shop.Kodu = Panel("Kodu", false);
            shop.spi = Enumerable.Range(1, 50).Select(i => Art("pirate" + i)).ToArray();
            // Entry i costs 1000 × (i + 1): index 7 holds pirate8 at 8000, index 2 holds pirate3
            // at 3000.
            shop.GiaCa = Enumerable.Range(1, 50).Select(i => 1000 * i).ToArray();
        }
        else if (name == "fight")
        {
            // Screen is static, so this size stays after leaving the fight scene until something
            // sets it again.
            Screen.width = 1920;
            Screen.height = 1080;
            var fight = Script<FightWanted>("FightWanted");
            // Each set of 46 prefabs gets its own z (-1, -2, 0); only the fighters carry the tag
            // "pla", which their copies keep, so "pla=3" moves the spawned fighter.
            fight.play = Prefabs("fighter", "pla", -1);
            fight.playy = Prefabs("extra", "Untagged", -2);
            fight.Contr = Prefabs("controls", "Untagged", 0);
            fight.Sum = new GameObject("Sum").transform;
            fight.Sum.position = new Vector3(10, -2, 0);
            Script<CameraMove>("Camera").transform.position = new Vector3(0, 0, -10);
            Script<EndFight>("EndFight").thoat = Panel("thoat", false);
            Script<HealthPla>("HealthPla").MauBegin = 100;
            Script<UII>("UII");
        }
        else
        {
            var result = Script<ResMulti>("ResMulti");
            result.Hwin = Panel("Hwin", false);
            result.Jwin = Panel("Jwin", false);
            result.thoat = Panel("thoat", false);
            foreach (string tag in new[] { "Mau", "Mau1" })
            {
                var marker = Panel(tag, true);
                marker.tag = tag;
                marker.transform.position = new Vector3(1, 0, 0);
            }
            var pause = Script<PauMulti>("PauMulti");
            pause.tenn = "select";
            pause.PauMeenu = Panel("PauMeenu", false);
            pause.gameObject.AddComponent<NetworkView>();
        }
    }

    static T Script<T>(string name) where T : MonoBehaviour, new()
    {
        // The GameObject constructor puts the object into the scene, so the script gets Start on
        // the next frame; Engine sends messages in the order objects were created here.
        var script = new GameObject(name).AddComponent<T>();
        scripts.Add(script);
        return script;
    }

    static Sprite Art(string name) => new Sprite { name = name };

    static GameObject Panel(string name, bool shown)
    {
        var panel = new GameObject(name);
        // A hidden object's scripts get no messages and tag searches skip it.
        panel.SetActive(shown);
        return panel;
    }

    static GameObject Picture(string name, Sprite sprite)
    {
        var picture = new GameObject(name);
        picture.AddComponent<Image>().sprite = sprite;
        return picture;
    }

    static GameObject Label(string name)
    {
        var label = new GameObject(name);
        label.AddComponent<Text>();
        return label;
    }

    /// <summary>46 prefabs, number i at (i, -4, z).</summary>
    static GameObject[] Prefabs(string name, string tag, float z) => Enumerable.Range(1, 46).Select(i =>
    {
        // Engine.Prefab takes the object out of the scene, so Print does not list it and tag
        // searches never find it; only its copies appear.
        var prefab = Engine.Prefab(name + i);
        prefab.tag = tag;
        // x is the prefab's number, so prefab 5 sits at (5, -4, z).
        prefab.transform.position = new Vector3(i, -4, z);
        return prefab;
    }).ToArray();

    /// <summary>A line for each object: name, shown or hidden, x, and its text or sprite; then the buttons drawn, the volume and the stored choices and gold.</summary>
    static void Print()
    {
        foreach (var o in Engine.objects)
        {
            var text = o.GetComponent<Text>();
            var image = o.GetComponent<Image>();
            // An object with a Text shows its text even if it also has an Image; a null sprite
            // prints as "none".
            string shows = text != null ? " \"" + text.text + "\"" : image != null ? " sprite " + (image.sprite?.name ?? "none") : "";
            Console.WriteLine(FormattableString.Invariant($"  {o.name} {(o.activeSelf ? "shown" : "hidden")} x={o.transform.position.x}{shows}"));
        }
        // Engine clears the list before each frame's OnGUI, so these are the buttons of the last
        // frame only.
        foreach (var (rect, label) in GUI.buttons)
        {
            Console.WriteLine(FormattableString.Invariant($"  button \"{label}\" at {rect.x}, {rect.y}, {rect.width}x{rect.height}"));
        }
        Console.WriteLine(FormattableString.Invariant($"  volume {AudioListener.volume}"));
        Console.WriteLine("  prefs" + string.Concat(keys.Where(PlayerPrefs.HasKey).Select(key => " " + key + "=" + PlayerPrefs.GetInt(key))));
    }
}
