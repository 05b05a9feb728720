// Does Unity's part for the AiueoScript scene and no more: builds the scene as its inspector
// would, calls Start, then takes one user action a line from standard input and prints what the
// screen shows after each. The engine under it is the stand-in in stubs/.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// BuildScene serves both Main and the tests, so the scene they drive is built the same way.
/// </summary>
public static class Host
{
    /// <summary>
    /// After each action, Main compares the loaded scene with this name. Any handler that loads
    /// another scene ends the loop.
    /// </summary>
    public const string SceneName = "AiueoScene";

    /// <summary>
    /// Main calls these by reflection, as public methods without parameters, when an input word
    /// matches one exactly. Any other word tries the toggle, Slider and wait cases in turn.
    /// </summary>
    private static readonly string[] handlers =
    {
        "PushStepButton", "PushAutoButton", "PushChangeButton", "PushOptionButton1", "PushOptionButton2",
        "PushGameButton", "PushBackButton", "PushRandom", "PushSound", "ButtonAllON", "ButtonAllOFF"
    };

    /// <summary>
    /// Builds the scene: the objects that Start finds by name, the public fields as the inspector
    /// fills them, each toggle's onValueChanged wired to its page's count method, then Start.
    /// </summary>
    public static AiueoScript BuildScene()
    {
        // Loading first empties the object list and stops every coroutine. Objects and loops from
        // an earlier build therefore can't be found or resumed.
        SceneManager.LoadScene(SceneName);
        AiueoScript script = new GameObject("AiueoScript").AddComponent<AiueoScript>();

        Slider slider = new GameObject("Slider").AddComponent<Slider>();
        // Set before any handler is attached, so this first change from 0 calls nothing.
        slider.value = 1.0f;
        // The new value is dropped, and SliderChange is called without an argument.
        slider.onValueChanged += value => script.SliderChange();
        // Made under the name ImagePic and not assigned to any field here, though PrintScreen
        // reads script.ImagePic.
        new GameObject("ImagePic").AddComponent<Image>();

        script.Counter = WithText("Counter", "");
        script.SpdTm = WithText("SpdTm", "");
        script.Message = WithText("Message", "");
        script.AutoButton = new GameObject("AutoButton");
        // Parented so that GetComponentInChildren, which follows transform.parent links, finds
        // this label from the button.
        WithText("Text", "AUTO").transform.parent = script.AutoButton.transform;
        script.ChangeButton = new GameObject("ChangeButton");
        WithText("Text", "カタカナへ").transform.parent = script.ChangeButton.transform;
        script.RandomButton = new GameObject("RandomButton");
        script.RandomButton.AddComponent<Image>();
        script.SoundButton = new GameObject("SoundButton");
        script.SoundButton.AddComponent<Image>();
        script.panelPages = new GameObject("panelPages");

        // GetFields with no flags returns public fields only. Each public Toggle field gets a new
        // object named after the field.
        foreach (FieldInfo field in typeof(AiueoScript).GetFields())
        {
            if (field.FieldType == typeof(Toggle))
            {
                Toggle toggle = new GameObject(field.Name).AddComponent<Toggle>();
                // The digit test comes first, so toggleHi15 goes to PushToggle3Button, ktoggleKa
                // to PushToggle2Button and toggleA to PushToggleButton.
                if (char.IsDigit(field.Name[field.Name.Length - 1]))
                {
                    toggle.onValueChanged += on => script.PushToggle3Button();
                }
                else if (field.Name.StartsWith("ktoggle"))
                {
                    toggle.onValueChanged += on => script.PushToggle2Button();
                }
                else
                {
                    toggle.onValueChanged += on => script.PushToggleButton();
                }
                // Assigned off, so the wiring raises nothing until a value actually changes.
                field.SetValue(script, toggle);
            }
        }

        // The art is not in the repository: named blank placeholders stand in for it.
        script.masa = new Sprite { name = "masa" };
        script.soundON = new Sprite { name = "soundON" };
        script.soundOFF = new Sprite { name = "soundOFF" };
        script.randomON = new Sprite { name = "randomON" };
        script.randomOFF = new Sprite { name = "randomOFF" };
        // 104 clips, Clip0 to Clip103, matching the "104 left" that all-on gives.
        for (int i = 0; i < 104; i++)
        {
            script.audioClip.Add(new AudioClip { name = "Clip" + i });
        }

        // Start is private and runs last, after every field is filled and every toggle wired.
        // Anything it ticks is counted at once, as the opening "5 left" shows.
        typeof(AiueoScript).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
        return script;
    }

    /// <summary>
    /// Returns the holder and not the Text, since the script's fields hold GameObjects.
    /// </summary>
    private static GameObject WithText(string name, string text)
    {
        GameObject holder = new GameObject(name);
        holder.AddComponent<Text>().text = text;
        return holder;
    }

    public static void Main()
    {
        AiueoScript script = BuildScene();
        PrintScreen(script);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Blank or all-space lines give no words and are skipped without echo.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + line);
            FieldInfo field = typeof(AiueoScript).GetField(words[0]);
            if (Array.IndexOf(handlers, words[0]) >= 0)
            {
                typeof(AiueoScript).GetMethod(words[0]).Invoke(script, null);
            }
            else if (field != null && field.FieldType == typeof(Toggle))
            {
                Toggle toggle = (Toggle)field.GetValue(script);
                // Flipping always changes the value, so the wired count method always runs.
                toggle.isOn = !toggle.isOn;
            }
            else if (words[0] == "Slider" && words.Length == 2)
            {
                // A value equal to the current one raises nothing. A malformed number throws, and
                // the loop ends. The invariant culture reads "0.5" the same in any locale.
                GameObject.Find("Slider").GetComponent<Slider>().value = float.Parse(words[1], CultureInfo.InvariantCulture);
            }
            else if (words[0] == "wait" && words.Length == 2)
            {
                // "wait 2.5" resumes, earliest first, each coroutine whose wait ends within those
                // 2.5 s.
                UnityEngine.Time.Pass(double.Parse(words[1], CultureInfo.InvariantCulture));
            }
            else
            {
                Console.WriteLine("unknown action: " + line);
                continue;
            }

            // A handler may load another scene, and the game button loads "GameScene". Main then
            // prints the handed-over selection and stops.
            if (SceneManager.loadedScene != SceneName)
            {
                // The other scenes are not in this project: show what they would read, and end.
                Console.WriteLine("scene loaded: " + SceneManager.loadedScene + ", numE " + AiueoScript.numE);
                string cards = "";
                for (int i = 0; i < AiueoScript.numE; i++)
                {
                    // jgKana 0 prints " Hi" and anything else " Ka", followed by the index. jgKana
                    // {0,1} with dspNo {5,30} prints "cards: Hi5 Ka30".
                    cards += (AiueoScript.jgKana[i] == 0 ? " Hi" : " Ka") + AiueoScript.dspNo[i];
                }
                Console.WriteLine("cards:" + cards);
                return;
            }
            PrintScreen(script);
        }
    }

    private static void PrintScreen(AiueoScript script)
    {
        Sprite card = script.ImagePic.sprite;
        Text message = script.Message.GetComponent<Text>();
        AudioSource audio = script.gameObject.GetComponent<AudioSource>();
        Console.WriteLine("card " + (card == null ? "(none)" : card.name)
            + " | " + script.Counter.GetComponent<Text>().text
            + " | speed " + script.SpdTm.GetComponent<Text>().text
            + " | " + script.AutoButton.GetComponentInChildren<Text>().text
            + " | " + script.ChangeButton.GetComponentInChildren<Text>().text
            + " | " + script.RandomButton.GetComponent<Image>().sprite.name
            + " | " + script.SoundButton.GetComponent<Image>().sprite.name
            + " | pages x " + script.panelPages.transform.localPosition.x);
        // Red wins when r exceeds b, as with the prompt's (1,0,0,1). Newlines become " / " to keep
        // the message on one line.
        Console.WriteLine((message.color.r > message.color.b ? "message (red): " : "message: ") + message.text.Replace("\n", " / "));
        string sounds = "";
        foreach (AudioClip clip in audio.played)
        {
            sounds += " " + clip.name;
        }
        // Cleared after printing, so each screen lists only the clips played since the previous
        // one.
        audio.played.Clear();
        Console.WriteLine("sounds:" + (sounds == "" ? " -" : sounds));
    }
}
