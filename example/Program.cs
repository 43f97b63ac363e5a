// The example's text loop: plays the build list from standard input, one command a line, and
// after each prints the scene as a player would see it.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static void Main() => Run(Console.In, Console.Out);

    /// <summary>Starts afresh at the menu, with its scripts started.</summary>
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene(0);
        Engine.Frame();
        Engine.Frame();
    }

    public static void Run(TextReader input, TextWriter output)
    {
        Start();
        output.Write(Describe());
        string line;
        while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
            output.Write(Command(line) ?? Describe());
    }

    /// <summary>Runs one command and its frames (one, or as many as wait takes); returns what was
    /// unknown, or null.</summary>
    public static string Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string first = words.ElementAtOrDefault(1), second = words.ElementAtOrDefault(2);
        bool isNumber = float.TryParse(first, NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
        GameObject one = GameObject.Find(first), other = GameObject.Find(second);
        int frames = 1;
        switch (words.FirstOrDefault())
        {
            case null:
                return null;
            case "press" when Enum.TryParse(first, out KeyCode key):
                Engine.Press(key);
                break;
            case "axis" when isNumber:
                Engine.SetAxis("Horizontal", number);
                break;
            case "wait" when isNumber:
                frames = (int)Math.Round(number / Engine.Step);
                break;
            case "touch" when one != null && other != null:
                Engine.Touch(one, other);
                break;
            case "click" when one != null && Scenes.Clicks.TryGetValue(one, out var click):
                click();
                break;
            default:
                return "unknown command or name: " + line + "\n";
        }
        for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Frame();
        // A scene that has just loaded is shown once its scripts have started.
        if (Time.timeSinceLevelLoad == 0 && !Engine.QuitRequested) Engine.Frame();
        return null;
    }

    /// <summary>The scene, gravity, and each active object with its position, its text and what is switched off.</summary>
    public static string Describe()
    {
        var scene = SceneManager.GetActiveScene();
        var text = new StringBuilder($"== scene {scene.buildIndex} {scene.name}, gravity {Physics.gravity}\n");
        foreach (var g in Engine.Objects)
        {
            text.Append("  ").Append(g.name).Append(' ').Append(g.transform.position);
            foreach (var label in g.GetComponents<Text>().Where(t => t.enabled)) text.Append(" \"").Append(label.text).Append('"');
            var off = g.GetComponents<Component>().Where(c => c is Behaviour b && !b.enabled || c is Collider k && !k.enabled);
            if (off.Any()) text.Append(" off: ").Append(string.Join(", ", off.Select(c => c.GetType().Name)));
            text.AppendLine();
        }
        return text.ToString();
    }
}
