// The host example: does Unity's part. It registers the scenes, opens FirstScene, runs frames and passes on
// the player's clicks and drags, one command a line on standard input (see the README).
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        // Reading stops at end of input, or as soon as Command returns false because of quit or
        // because the game has ended.
        while ((line = Console.ReadLine()) != null && Typed(line)) { }
    }

    // a command that can't be read (a word or number missing or wrong) gets the usage, and the game goes on
    static bool Typed(string line)
    {
        // Only a bad or missing word or number, or a wrong argument count, is caught here. Any
        // other exception from a command ends the program.
        try
        {
            return Command(line);
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is OverflowException || e is TargetParameterCountException)
        {
            Console.WriteLine(usage);
            return true;
        }
    }

    const string usage = "commands: click <Method> [n], drag <x> <y>, release, wait <seconds>, show, prefs, quit";

    /// <summary>A new game: the scenes registered and FirstScene open.</summary>
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene("FirstScene");
        // One frame is run so FirstScene is up before the first command is read.
        Engine.Frame();
    }

    /// <summary>Runs one command; false once the game has ended.</summary>
    public static bool Command(string line)
    {
        // Runs of spaces make no empty words. A blank line leaves w empty and falls to case "".
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.Length == 0 ? "" : w[0])
        {
            // the scenes' numbered buttons are the fighters', 0 to 15
            case "click" when w.Length > 2 && (uint)int.Parse(w[2]) >= Scenes.characters.Length:
                // The cast to uint turns a negative number into a large one, so -1 fails this
                // bound just as 16 does.
                Console.WriteLine("no button for " + w[1] + " " + w[2] + " in " + SceneManager.GetActiveScene().name);
                break;
            case "click":
                // Without a number the method is invoked with no arguments. A method that wants
                // one throws TargetParameterCountException, which Typed answers with the usage.
                Click(w[1], w.Length > 2 ? new object[] { int.Parse(w[2]) } : null);
                Engine.Frame();
                break;
            case "drag" when JoyStick.instance == null:
            case "release" when JoyStick.instance == null:
                Console.WriteLine("no joystick in " + SceneManager.GetActiveScene().name);
                break;
            case "drag":
                Vector2 centre = JoyStick.instance.transform.position;
                // x and y count in joystick radii from its centre: "drag 1 0" puts the touch one
                // radius right of the centre.
                var touch = new PointerEventData { position = centre + new Vector2(Number(w[1]), Number(w[2])) * JoyStick.instance.radius };
                // A press is sent before the drag, so every drag command acts as a fresh touch.
                JoyStick.instance.OnPointerDown(touch);
                JoyStick.instance.OnDrag(touch);
                Engine.Frame();
                break;
            case "release":
                JoyStick.instance.OnPointerUp(new PointerEventData());
                Engine.Frame();
                break;
            case "wait":
                Engine.Run(Number(w[1]));
                break;
            case "show":
                Show();
                break;
            case "prefs":
                foreach (var p in PlayerPrefs.All()) Console.WriteLine(p.Key + " = " + p.Value);
                break;
            case "quit":
                return false;
            case "":
                break;
            default:
                Console.WriteLine(usage);
                break;
        }
        // Besides quit, any command ends the loop once the engine reports that the game has quit.
        return !Engine.quit;
    }

    /// <summary>
    /// InvariantCulture makes "0.5" parse the same whatever the host's locale.
    /// </summary>
    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    // a button press: the public method of that name on the active scene's behaviour that has it
    static void Click(string method, object[] args)
    {
        // ToArray walks a copy, so a clicked method that creates or destroys objects doesn't
        // change the sequence being walked.
        foreach (GameObject g in Engine.objects.ToArray())
            foreach (MonoBehaviour m in g.GetComponents<MonoBehaviour>())
            {
                // DeclaredOnly leaves out public methods inherited from MonoBehaviour, so only a
                // behaviour's own methods act as buttons.
                MethodInfo mi = m.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                // A behaviour on an object that isn't running is passed over. The first running
                // match is the only one invoked.
                if (mi == null || !g.running) continue;
                mi.Invoke(m, args);
                return;
            }
        Console.WriteLine("no button for " + method + " in " + SceneManager.GetActiveScene().name);
    }

    static void Show()
    {
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        foreach (GameObject g in Engine.objects)
        {
            if (!g.running) continue;
            string line = "  " + g.name;
            if (g.GetComponent<Image>() is Image image)
                line += (image.sprite == null ? "" : " sprite=" + image.sprite.name) + (image.fillAmount < 1 ? " fill=" + image.fillAmount.ToString("0.00") : "");
            if (g.GetComponent<Text>() is Text text) line += " text=\"" + text.text + "\"";
            if (g.GetComponent<Button>() is Button button) line += button.interactable ? " interactable" : " not-interactable";
            if (g.GetComponent<Rigidbody2D>() != null) line += " at " + (Vector2)g.transform.position;
            if (g.GetComponent<AudioSource>() is AudioSource audio && audio.isPlaying) line += " plays " + audio.clip.name;
            Console.WriteLine(line);
        }
    }
}
