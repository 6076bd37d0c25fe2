// The start: does the host's part that Unity does for the game. It registers the scenes, loads
// "Splash", then plays from commands typed on standard input until their end or until the game
// quits. An optional argument names a file that keeps PlayerPrefs between runs.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // Sets the invariant culture for this thread and for new ones, so float text uses a dot
        // both when Number parses commands and when Describe or game scripts format values.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        if (args.Length > 0) Host.UsePrefsFile(args[0]);
        Scenes.Register();
        Host.Load("Splash");
        string line;
        // The quit flag is checked before each read, so a command that quits the game ends the
        // loop without waiting for more input; end of input also ends it.
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // Runs of spaces give no empty words, so a blank or all-space line yields zero words
            // and is skipped.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Only bad numbers and missing arguments are caught and reported; any other exception
            // leaves Main.
            try { if (words.Length > 0) Run(words); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine("bad arguments: " + line); }
        }
        // Prefs are saved once, after the loop, however it ended.
        PlayerPrefs.Save();
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>
    /// Prints a notice and returns null when Find gives nothing, so every caller must check for
    /// null.
    /// </summary>
    static GameObject Active(string name)
    {
        var g = GameObject.Find(name);
        if (g == null) Console.WriteLine("no active object " + name);
        return g;
    }

    public static void Run(string[] w)
    {
        // The words after the command are rejoined with single spaces, so multi-word names such as
        // "Main Camera" work, but repeated spaces inside a name are lost.
        string rest = string.Join(" ", w.Skip(1));
        switch (w[0])
        {
            case "load": Host.Load(rest); break;
            case "wait": Host.Run(Number(w[1])); break;
            // The key goes down and up with a Host.Step after each, so the press and the release
            // fall in separate steps.
            case "key":
                Host.Key(rest, true); Host.Step();
                Host.Key(rest, false); Host.Step();
                break;
            case "hold": Host.Key(rest, true); break;
            case "release": Host.Key(rest, false); break;
            case "axis": Host.Axis(w[1], Number(w[2])); break;
            case "tilt": Host.Tilt(new Vector3(Number(w[1]), Number(w[2]), Number(w[3]))); break;
            case "drag": Drag(Number(w[1]), Number(w[2]), Number(w[3]), Number(w[4])); break;
            // The fourth word and any after it form one string argument; with only three words the
            // argument is null.
            case "click": Click(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
            case "slide":
                var slider = Active(w[1])?.GetComponent<Slider>();
                if (slider != null) slider.value = Number(w[2]);
                break;
            case "gui": Host.PressGui(rest); Host.Step(); break;
            case "hit":
                var a = Active(w[1]);
                // The second name is looked up only when the first was found, so a missing first
                // object gives a single message.
                var b = a == null ? null : Active(w[2]);
                // The contact point passed is the second object's position.
                if (b != null) Host.Collide(a, b, b.transform.position);
                break;
            case "screen":
                foreach (var g in Host.ActiveObjects()) Console.WriteLine(Describe(g));
                break;
            case "prefs":
                foreach (var p in Host.Prefs) Console.WriteLine(p.Key + " = " + p.Value);
                break;
            default: Console.WriteLine("unknown command " + w[0]); break;
        }
    }

    // A one-finger swipe: press at the first point, move to the second over a few frames, release.
    static void Drag(float x1, float y1, float x2, float y2)
    {
        Host.Mouse(x1, y1, true);
        Host.Step();
        // Five evenly spaced moves follow the press; for example, from (0,0) to (100,50) the
        // finger goes to (20,10), (40,20), (60,30), (80,40) and (100,50), then releases at
        // (100,50), making seven steps in all.
        for (int i = 1; i <= 5; i++)
        {
            Host.Mouse(x1 + (x2 - x1) * i / 5f, y1 + (y2 - y1) * i / 5f, true);
            Host.Step();
        }
        Host.Mouse(x2, y2, false);
        Host.Step();
    }

    // What a UI button wired to the method does: calls it on the component of the object that has it.
    static void Click(string name, string method, string arg)
    {
        var g = Active(name);
        if (g == null) return;
        // Searches the public methods (GetMethods with no flags) of every MonoBehaviour on the
        // object, in component order, and takes the first instance method with this name and at
        // most one parameter.
        var found = g.GetComponents<MonoBehaviour>().SelectMany(c => c.GetType().GetMethods().Select(m => (c, m)))
            .FirstOrDefault(x => x.m.Name == method && !x.m.IsStatic && x.m.GetParameters().Length <= 1);
        // FirstOrDefault gives the default tuple when nothing matches, so a null method means none
        // was found.
        if (found.m == null) { Console.WriteLine("no method " + method + " on " + name); return; }
        // A one-parameter method receives arg as a string, or null when no argument was typed.
        try { found.m.Invoke(found.c, found.m.GetParameters().Length == 0 ? null : new object[] { arg }); }
        catch (System.Reflection.TargetInvocationException e) { Console.WriteLine("[error] " + e.InnerException.Message); }
    }

    static string Describe(GameObject g)
    {
        var text = g.GetComponent<Text>();
        var image = g.GetComponent<Image>();
        var slider = g.GetComponent<Slider>();
        // Text takes priority over Slider, and Slider over Image; for example, a slider at 0.333
        // prints ": 0.33" and an Image at fill 0.5 prints ": fill 0.5". Newlines become spaces, so
        // each object stays on one output line.
        return g.name + (text != null ? ": " + text.text.Replace("\n", " ")
            : slider != null ? ": " + slider.value.ToString("0.##")
            : image != null ? ": fill " + image.fillAmount.ToString("0.##") : "");
    }
}
