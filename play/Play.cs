// The console program that does the part of Unity's player: it builds the two levels and runs frames from typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Play
{
    /// <summary>
    /// Each typed line is one command; reading stops at end of input or once Application.Quit sets
    /// Host.quit.
    /// </summary>
    public static void Main() {
        Load(0);
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            Handle(line);
        }
    }
    /// <summary>
    /// Host.Load calls Host.levels to build the level after clearing the scene, so it is set first;
    /// the tests call this without Main.
    /// </summary>
    public static void Load(int level) {
        Host.levels = Build;
        Host.Load(level);
    }
    /// <summary>
    /// GameObject.Find sees only active objects, so naming a hidden one sends enter and exit to the
    /// unknown-command message.
    /// </summary>
    public static void Handle(string line) {
        var words = line.Trim().Split(' ');
        var target = words.Length > 1 ? GameObject.Find(words[1]) : null;
        var player = GameObject.Find("Player");
        double seconds;
        // Each key runs one frame in which Input.GetKeyDown is true for that name only.
        if (new[] { "1", "2", "3", "e", "f" }.Contains(words[0]))
        {
            Host.Frame(words[0]);
        }
        else if (words[0] == "wait" && words.Length > 1 && double.TryParse(words[1], CultureInfo.InvariantCulture, out seconds))
        {
            // Seconds become rounded frames at 60 per second with no key down: wait 2.9 runs 174
            // frames, wait 0.01 runs 1, and wait 0 runs none, leaving time still.
            for (int i = 0; i < Math.Round(seconds * 60); i++)
            {
                Host.Frame(null);
            }
        }
        else if ((words[0] == "enter" || words[0] == "exit") && target != null && player != null)
        {
            // The Player's Collider is always the one entering or leaving.
            Host.Trigger(target, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", player.GetComponent<Collider>());
        }
        else if (words[0] == "look")
        {
            // Light intensity shows to two decimals, and rotation shows in whole degrees from
            // identity unless it is exactly identity.
            foreach (var obj in Host.scene.Where(o => o.activeSelf))
            {
                var light = obj.GetComponent<Light>();
                var rotation = obj.transform.localRotation;
                Console.WriteLine("  " + obj.name + (light == null ? "" : ", intensity " + light.intensity.ToString("0.00"))
                    + (rotation.Equals(Quaternion.identity) ? "" : ", rotation " + Quaternion.Angle(Quaternion.identity, rotation).ToString("0")));
            }
        }
        else
        {
            Console.WriteLine("Unknown command or object here: " + line);
        }
    }
    /// <summary>
    /// Level 0 is the menu and any other number the house; Add's flag is whether the object starts
    /// active.
    /// </summary>
    static void Build(int level) {
        if (level == 0)
        {
            Add("BeginGame", true).AddComponent<LoadLevel>();
            Add("QuitGame", true).AddComponent<Quitgame>();
            Add("GameName", true);
            Add("Loop1", true);
            Add("Glass", false).AddComponent<guidance>();
            Add("Step2", false).AddComponent<Step2Menu>();
            Add("Part3", false).AddComponent<Step3Menu>();
            foreach (var name in new[] { "BlackScreen", "VolumeIns", "Press3", "Insturctions", "GameLogo", "AudioCredits", "DevelopedBy" })
            {
                Add(name, false);
            }
        }
        else
        {
            var player = Add("Player", true);
            player.tag = "Player";
            player.AddComponent<Collider>();
            player.AddComponent<LockCurser>();
            player.AddComponent<HideCursor>();
            Add("Pickup", true).AddComponent<FlashLightPickup>();
            Add("GUITextObject", false).AddComponent<Text>();
            Add("FlashLight", false).AddComponent<Flashlight>();
            Add("FlashLightLight", true).AddComponent<Light>().intensity = 7;
            Add("Door", true).AddComponent<DoorAnimator>();
            var lamp = Add("Lights", true);
            lamp.AddComponent<Light>();
            lamp.AddComponent<Lightingintensity>();
            Add("NextTrigger", false).AddComponent<boxreactions>();
            Add("LoopTrigger", true).AddComponent<PrevLoop>();
            foreach (var name in new[] { "FakeBoxes", "OldDoor", "OldLamp", "OfficeChair", "Blocker", "NewDoor", "OldLoop" })
            {
                Add(name, true);
            }
            foreach (var name in new[] { "RealBoxes", "BlackAccess", "BranNewBoxes", "DoorBlocker", "NewLamp" })
            {
                Add(name, false);
            }
        }
        // This runs after every object exists, so fields may name objects added later; the public
        // fields declared on each script's own class are filled by type.
        foreach (var obj in Host.scene.ToList())
        {
            foreach (var script in obj.GetComponents<MonoBehaviour>())
            {
                // DeclaredOnly keeps the inherited Component.gameObject field from being set to
                // null by this name lookup.
                foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType == typeof(GameObject))
                    {
                        // A GameObject field gets the first object, hidden or not, with the
                        // field's name, its own object when named Me, or null when no name
                        // matches.
                        field.SetValue(script, field.Name == "Me" ? obj : Host.scene.Find(o => o.name == field.Name));
                    }
                    if (field.FieldType == typeof(AudioClip))
                    {
                        // The clip is named after the field, and the object gets one AudioSource
                        // if it has none, however many clips it holds.
                        field.SetValue(script, new AudioClip { name = field.Name });
                        if (obj.GetComponent<AudioSource>() == null)
                        {
                            obj.AddComponent<AudioSource>();
                        }
                    }
                    if (field.FieldType == typeof(Text))
                    {
                        field.SetValue(script, Host.scene.Find(o => o.name == "GUITextObject").GetComponent<Text>());
                    }
                }
            }
        }
    }
    /// <summary>
    /// The constructor already adds the object to Host.scene as active.
    /// </summary>
    static GameObject Add(string name, bool shown) {
        var obj = new GameObject(name);
        obj.SetActive(shown);
        return obj;
    }
}
