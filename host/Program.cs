// The console host, a stand-in for the Unity player: loads Main, runs the frames, reads
// commands from standard input and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const string usage = "commands: Fire1 | Fire2 | Fire3 | Horizontal V [N] | Vertical V [N] | wait N | click Method [arg] | map | quit";

    public static void Main(string[] args)
    {
        // The first argument, if given, becomes the save folder, made absolute against the current
        // directory; the second seeds the random numbers so a run can be repeated, and int.Parse
        // throws on a seed that is not a whole number.
        if (args.Length > 0)
            Application.persistentDataPath = Path.GetFullPath(args[0]);
        Directory.CreateDirectory(Application.persistentDataPath);
        if (args.Length > 1)
            UnityEngine.Random.InitState(int.Parse(args[1]));
        Scenes.Register();
        // LoadLevel only marks Main as pending; the Frame after it builds the scene and runs its
        // Start calls, so the first screen printed already shows the menu.
        Application.LoadLevel("Main");
        Frame();
        PrintScreen();
        string line;
        // The loop ends when a script calls Application.Quit during a frame, when standard input
        // runs out, or on the quit command.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            if (words[0] == "quit")
                break;
            if (words[0] == "map")
                PrintMap();
            else if (Run(words))
                PrintScreen();
            else
                Console.WriteLine(usage);
        }
    }

    /// <summary>Runs a command's frames; false for a line that is no command.</summary>
    static bool Run(string[] words)
    {
        string command = words[0];
        // A button release lasts one frame, since Engine.Frame clears input as it ends. For
        // example, Horizontal -0.5 3 holds the axis at -0.5 for three frames and then runs the
        // five idle frames; without the count it holds for one frame. The invariant culture keeps
        // the decimal point a dot on any locale. wait needs its count, and wait 0 still runs the
        // idle frames and any pending load.
        if (words.Length == 1 && (command == "Fire1" || command == "Fire2" || command == "Fire3"))
            Frames(1, () => Input.Release(command));
        else if ((command == "Horizontal" || command == "Vertical") && words.Length >= 2 && words.Length <= 3
            && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value)
            && Count(words, 2, 1, out int frames))
            Frames(frames, () => Input.Hold(command, value));
        else if (command == "wait" && words.Length == 2 && Count(words, 1, 0, out int waited))
            Frames(waited, null);
        else if (command == "click" && words.Length >= 2 && words.Length <= 3)
        {
            // An unknown method gives false, so the usage line is printed and no frame runs.
            if (!Click(words[1], words.Length == 3 ? words[2] : null))
                return false;
            Frames(1, null);
        }
        else
            return false;
        return true;
    }

    static bool Count(string[] words, int index, int fallback, out int count)
    {
        count = fallback;
        // && binds tighter than ||, so a missing word keeps the fallback and passes; otherwise the
        // word must parse as a whole number of at least zero.
        return words.Length <= index || int.TryParse(words[index], out count) && count >= 0;
    }

    /// <summary>A UI button: the scene's GUIManager method, given a string or a scene object by name.</summary>
    static bool Click(string methodName, string arg)
    {
        GUIManager gui = Engine.objects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<GUIManager>()).FirstOrDefault(g => g != null);
        MethodInfo method = typeof(GUIManager).GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance);
        // Only methods declared on GUIManager itself count, so inherited ones such as Invoke or
        // CancelInvoke can't be clicked.
        if (gui == null || method == null || method.DeclaringType != typeof(GUIManager))
            return false;
        ParameterInfo[] parameters = method.GetParameters();
        // Only the first parameter's type is checked. A GameObject parameter gets the first scene
        // object with that name, or null if none matches. Any other parameter gets the argument
        // string, which is null when it was left out.
        object[] values = parameters.Length == 0 ? new object[0]
            : parameters[0].ParameterType == typeof(GameObject) ? new object[] { Engine.objects.FirstOrDefault(go => go.name == arg) }
            : new object[] { arg };
        // DoNotWrapExceptions lets the script's own exception be printed; the click still counts,
        // so its frames run.
        try { method.Invoke(gui, BindingFlags.DoNotWrapExceptions, null, values, null); }
        catch (Exception e) { Console.WriteLine("exception: " + e); }
        return true;
    }

    /// <summary>
    /// The command's frames, then 5 frames without input (the time the scripts' key delay of 0.1 s
    /// expects between two key presses), then frames until a pending scene load is done.
    /// </summary>
    static void Frames(int count, Action input)
    {
        // Example: count 3 runs eight frames and calls input before each of the first three. The
        // input is set again every frame because each frame clears it.
        for (int i = 0; i < count + 5 && !Application.quitRequested; i++)
        {
            if (i < count)
                input?.Invoke();
            Frame();
        }
        // A load asked for during those frames is built at the start of the next one. The cap of
        // ten stops a script that asks for a load every frame from holding the host.
        for (int i = 0; i < 10 && Engine.pendingLoad != null && !Application.quitRequested; i++)
            Frame();
    }

    static void Frame()
    {
        try { Engine.Frame(); }
        catch (Exception e) { Console.WriteLine("exception: " + e); }
    }

    static void PrintScreen()
    {
        List<GameObject> active = Engine.objects.Where(go => go.activeInHierarchy).ToList();
        GameObject camera = active.FirstOrDefault(go => go.GetComponent<Camera>() != null && go.GetComponent<Camera>().enabled);
        Console.WriteLine("== " + Application.loadedLevelName + " == camera: " + (camera == null ? "none" : camera.name));
        // Labels on one row of the screen are printed on one line, left to right.
        foreach (var row in GUI.labels.GroupBy(l => l.position.y))
            Console.WriteLine(string.Concat(row.OrderBy(l => l.position.x).Select(l => l.text)));
        foreach (Text text in active.Select(go => go.GetComponent<Text>()).Where(t => t != null && t.enabled))
            Console.WriteLine(text.text);
        foreach (string clip in AudioSource.TakeStarted())
            Console.WriteLine("sound: " + clip);
    }

    /// <summary>The world around the island, one character a tile; later marks in the legend win.</summary>
    static void PrintMap()
    {
        // A cell keeps the mark that stands further right in the legend: a drone ('D', last) over
        // ground ('#', first) shows D.
        const string legend = "#?THPMoD";
        Dictionary<(int, int), char> cells = new Dictionary<(int, int), char>();
        foreach (GameObject go in Engine.objects.Where(go => go.activeInHierarchy))
        {
            // The drone's name is checked first, then a projectile script, then the tag; an
            // untagged or other object gets a space and is skipped.
            char mark = go.name == "Drone" ? 'D' : go.GetComponent<ProjectileScript>() != null ? 'o'
                : go.tag switch { "Ground" => '#', "Monster" => 'M', "Person" => 'P', "House" => 'H', "Tree" => 'T', "Thing" => '?', _ => ' ' };
            (int, int) cell = (Cell(go.transform.position.x), Cell(go.transform.position.y));
            if (mark != ' ' && (!cells.TryGetValue(cell, out char old) || legend.IndexOf(old) < legend.IndexOf(mark)))
                cells[cell] = mark;
        }
        // The left edge reaches at least Cell(-32) = -20, so the column of x -30, where the barrel
        // stands, is always in view. Right and top add one column and one row of margin, and an
        // empty map falls back to 0.
        int left = Math.Min(Cell(-32), cells.Keys.Select(c => c.Item1).DefaultIfEmpty(0).Min());
        int right = cells.Keys.Select(c => c.Item1).DefaultIfEmpty(0).Max() + 1;
        int top = cells.Keys.Select(c => c.Item2).DefaultIfEmpty(0).Max() + 1;
        for (int y = top; y >= Cell(GameManager.seaLevel); y--)
        {
            char[] line = new char[right - left + 1];
            // An empty cell shows ~ when its height in world units, y times the tile size, is at
            // or below sea level, and . above it.
            for (int x = left; x <= right; x++)
                line[x - left] = cells.TryGetValue((x, y), out char mark) ? mark : y * Scenes.tileSize <= GameManager.seaLevel ? '~' : '.';
            Console.WriteLine(new string(line));
        }
    }

    static int Cell(float v)
    {
        // Math.Round rounds halves to the even number: -30 / 1.6 = -18.75 gives -19, while 0.8 /
        // 1.6 = 0.5 gives 0 and 2.4 / 1.6 = 1.5 gives 2.
        return (int)Math.Round(v / Scenes.tileSize);
    }
}
