// The host's part: runs the engine's frame loop over the scene and takes typed commands as the user's
// clicks, typing and keys, printing what the screen shows. Program.Main reads the commands from stdin.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Host
{
    /// <summary>
    /// Collects everything captured by Capture across calls until Flush returns and empties it, so
    /// what the constructor prints waits for the first Run or Frame to pick it up.
    /// </summary>
    readonly StringBuilder pending = new StringBuilder();
    /// <summary>
    /// The toast text Frames last saw, or null while the toast is hidden; comparing against it
    /// prints a toast once when it appears or changes, not on every frame.
    /// </summary>
    string toastShown;

    public bool Quit { get; private set; }

    // Builds the scene (portal mode when clientApp is false) and runs its first frames.
    public Host(bool clientApp)
    {
        // Building runs inside Capture, so whatever the scripts print during Awake, OnEnable and
        // the first frames lands in pending instead of the console.
        Capture(() => { Scene.Build(clientApp); Frames(0.2); });
    }

    // Runs one command line; returns what it printed (with what the frames printed meanwhile).
    public string Run(string commandLine)
    {
        Capture(() =>
        {
            // Call uses MethodInfo.Invoke, which wraps the script's exception in
            // TargetInvocationException; unwrapping it logs the script's own error. A command
            // missing a required word throws IndexOutOfRangeException, which is logged here too.
            try { Execute(commandLine.Trim()); }
            catch (TargetInvocationException e) { Log(e.InnerException); }
            catch (Exception e) { Log(e); }
            // Frames always run after the command, even a failed one, so listeners, coroutines and
            // toasts it started advance for about 0.2 s before the output is returned.
            Frames(0.2);
        });
        return Flush();
    }

    // Runs one idle frame; returns what it printed.
    public string Frame()
    {
        // With zero seconds Frames runs exactly one frame, because the loop checks the clock only
        // after a frame has run.
        Capture(() => Frames(0));
        return Flush();
    }

    // As Unity logs an exception: type: message, then the script's frames.
    static void Log(Exception e)
    {
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
        // The trace is cut at the first frame that comes from reflection or from Host, so only the
        // script's frames are printed.
        foreach (string frame in (e.StackTrace ?? "").Split('\n').TakeWhile(f => !f.Contains("System.Reflection.") && !f.Contains(" Host.")))
            Console.WriteLine(frame.TrimEnd());
    }

    void Execute(string line)
    {
        // Words are split on spaces with empty entries dropped; a blank line or one starting with
        // '#' does nothing.
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        // rest is the line from the second word onward, keeping its original spacing. The search
        // starts after the first word so a repeat of the second word inside the first can't match;
        // "type  Name  a b" gives "Name  a b".
        string rest = words.Length > 1 ? line.Substring(line.IndexOf(words[1], words[0].Length, StringComparison.Ordinal)) : "";
        switch (words[0])
        {
            // The argument is whatever follows the target, trimmed; it is null when there is no
            // third word, and Call then looks for a method without parameters.
            case "call": Call(words[1], words.Length > 2 ? rest.Substring(words[1].Length).Trim() : null); break;
            // Exactly one separator after the name is skipped, so "type Field a b" sets "a b", and
            // any further leading spaces stay in the text; without text the field is cleared.
            case "type": Element<InputField>(words[1]).text = words.Length > 2 ? rest.Substring(words[1].Length + 1) : ""; break;
            case "set": SetValue(Scene.Find(words[1]) ?? throw new ArgumentException("no element " + words[1]), words[2]); break;
            case "click": Click(words.Skip(1).ToArray(), PointerEventData.InputButton.Left); break;
            case "rclick": Click(words.Skip(1).ToArray(), PointerEventData.InputButton.Right); break;
            // The key name is parsed case-insensitively into a KeyCode and passed to one frame; a
            // false result means the player stopped, and |= keeps Quit set once it has been set.
            case "key": Quit |= !PlayerLoop.RunFrame((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true)); break;
            // Invariant culture, so "0.5" is read the same way under every locale.
            case "wait": Frames(double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture)); break;
            case "show": Show(); break;
            case "print": Console.WriteLine(Print(Scene.Find(words[1]) ?? throw new ArgumentException("no element " + words[1]))); break;
            case "quit": Quit = true; break;
            default: Console.WriteLine("unknown command: " + words[0]); break;
        }
    }

    // call Component.Method [argument]: on the main object's component, else on an active object holding it.
    void Call(string target, string argument)
    {
        // The target is split at its first dot, so it must contain one: "GameController.Quit"
        // gives type GameController and method Quit.
        string typeName = target.Substring(0, target.IndexOf('.')), methodName = target.Substring(target.IndexOf('.') + 1);
        Type type = Scene.TypeNamed(typeName) ?? throw new ArgumentException("no component " + typeName);
        // Main is tried first, then every active object under Root depth first; the first object
        // carrying the component wins, because Component returns null where it is missing.
        Component component = new[] { Scene.Main }.Concat(Shown(Scene.Root)).Select(o => Component(o, type)).FirstOrDefault(c => c != null)
            ?? throw new ArgumentException("no active " + typeName);
        int count = argument == null ? 0 : 1;
        // The argument count picks the overload: the first public instance method of that name
        // with exactly zero or one parameters.
        MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == count)
            ?? throw new ArgumentException("no method " + target + " with " + count + " argument(s)");
        // The text argument is converted to the parameter's type by Parse.
        object[] args = count == 0 ? new object[0] : new[] { Parse(argument, method.GetParameters()[0].ParameterType) };
        object result = method.Invoke(component, args);
        // An IEnumerator result is started as a coroutine on the component, so methods written as
        // coroutines run over the following frames; any other non-null result is printed.
        if (result is System.Collections.IEnumerator routine)
            ((MonoBehaviour)component).StartCoroutine(routine);
        else if (result != null)
            Console.WriteLine(result);
    }

    static object Parse(string text, Type type)
    {
        // For bool, "1", "true" and "on" in any case are true and every other text is false.
        if (type == typeof(bool))
            return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase) || text.Equals("on", StringComparison.OrdinalIgnoreCase);
        // Enums are parsed case-insensitively.
        if (type.IsEnum)
            return Enum.Parse(type, text, true);
        // Every other type goes through Convert.ChangeType in invariant culture; a text that fails
        // to convert throws, and Run logs it.
        return Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    static T Element<T>(string name) where T : Component
    {
        GameObject go = Scene.Find(name) ?? throw new ArgumentException("no element " + name);
        // Both failures throw ArgumentException, which Run prints as the command's error.
        return go.GetComponent<T>() ?? throw new ArgumentException(name + " has no " + typeof(T).Name);
    }

    static void SetValue(GameObject go, string value)
    {
        // The value is matched case-insensitively against the option names recorded in
        // Scene.Options. If the dropdown has none, or no option matches, it is read as an index:
        // with options {"http","https"}, "HTTPS" gives 1 and "0" gives 0.
        if (go.GetComponent<Dropdown>() is Dropdown dropdown)
            dropdown.value = Scene.Options.TryGetValue(dropdown, out string[] options) && Array.FindIndex(options, o => o.Equals(value, StringComparison.OrdinalIgnoreCase)) is int i && i >= 0 ? i : int.Parse(value);
        else if (go.GetComponent<Toggle>() is Toggle toggle)
            toggle.isOn = (bool)Parse(value, typeof(bool));
        else if (go.GetComponent<Slider>() is Slider slider)
            slider.value = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        else
            throw new ArgumentException(go.name + " is no dropdown, toggle or slider");
    }

    // click TEXT [N]: the N-th shown clickable whose texts contain TEXT (else whose name is TEXT).
    void Click(string[] words, PointerEventData.InputButton button)
    {
        // A trailing number is read as N only when more words come before it, so "click 3" looks
        // for the text "3" and "click Play 2" picks the second match for "Play".
        int n = 1;
        if (words.Length > 1 && int.TryParse(words[words.Length - 1], out n))
            words = words.Take(words.Length - 1).ToArray();
        else
            n = 1;
        string text = string.Join(" ", words);
        // Clickables are the active objects under the canvas that carry a Button, a Toggle or any
        // pointer-click handler, in depth-first order; that order decides N.
        List<GameObject> clickable = Shown(Scene.Canvas).Where(o => o.GetComponent<Button>() != null || o.GetComponent<Toggle>() != null || o.GetComponent<IPointerClickHandler>() != null).ToList();
        // Matching is a case-insensitive substring search in the joined shown texts of each
        // clickable. Exact names are tried only when no text matches.
        List<GameObject> matches = clickable.Where(o => Texts(o).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        if (matches.Count == 0)
            matches = clickable.Where(o => o.name.Equals(text, StringComparison.OrdinalIgnoreCase)).ToList();
        if (matches.Count < n)
        {
            // Nothing is clicked when there are fewer than N matches; the count found is printed.
            Console.WriteLine("no shown item " + n + " with \"" + text + "\" (" + matches.Count + " found)");
            return;
        }
        GameObject item = matches[n - 1];
        // A pointer-click handler receives both buttons. A right click stops after it, so buttons
        // and toggles react to the left button only.
        item.GetComponent<IPointerClickHandler>()?.OnPointerClick(new PointerEventData(EventSystem.current) { button = button });
        if (button != PointerEventData.InputButton.Left)
            return;
        // A Button's onClick runs only when the button is interactable.
        if (item.GetComponent<Button>() is Button b && b.interactable)
            b.onClick.Invoke();
        if (item.GetComponent<Toggle>() is Toggle t && t.interactable)
            t.isOn = !t.isOn || t.group != null;
    }

    // show: the active panels, each shown list with its items, the toast, the loader, the focused input
    // field and the players.
    void Show()
    {
        // The toast and the loader are left out of the panel list because they get lines of their
        // own below.
        Console.WriteLine("panels: " + string.Join(", ", Children(Scene.Canvas).Where(o => o.activeSelf && o != Scene.Toast && o.name != "LoaderObj").Select(o => o.name)));
        // Only lists active in the hierarchy are printed; their active children are numbered from
        // 1 with their shown texts and marks.
        foreach (Transform list in Scene.Lists.Where(l => l.gameObject.activeInHierarchy))
        {
            List<GameObject> items = Children(list.gameObject).Where(o => o.activeSelf).ToList();
            Console.WriteLine("list " + list.name + ":" + (items.Count == 0 ? " (empty)" : ""));
            for (int i = 0; i < items.Count; i++)
                Console.WriteLine("  " + (i + 1) + ". " + Texts(items[i]) + Marks(items[i]));
        }
        if (Scene.Toast.activeSelf)
            Console.WriteLine("toast: " + Scene.ToastText.text);
        // The loader line is always printed, from Loader.Instance rather than from the scene's
        // fields.
        Console.WriteLine("loader: " + (Loader.Instance.LoaderObj.activeInHierarchy ? "shown" : "hidden"));
        if (EventSystem.current?.currentSelectedGameObject is GameObject focus)
            Console.WriteLine("focus: " + focus.name);
        // Only players with a path are listed; a player counts as playing when it reports at least
        // one audio track.
        foreach (UniversalMediaPlayer player in Scene.Players.Where(p => !string.IsNullOrEmpty(p.Path)))
            Console.WriteLine("player " + player.name + ": " + player.Path + (player.AudioTracks.Length > 0 ? " (playing)" : " (stopped)"));
    }

    static string Marks(GameObject item)
    {
        // Both marks can appear together: " [on]" for a toggle that is on and " [disabled]" for
        // any non-interactable selectable.
        return (item.GetComponent<Toggle>() is Toggle t && t.isOn ? " [on]" : "") + (item.GetComponent<Selectable>() is Selectable s && !s.interactable ? " [disabled]" : "");
    }

    static string Print(GameObject go)
    {
        string text;
        // The first matching kind wins: input field, dropdown, toggle, slider, then plain text.
        if (go.GetComponent<InputField>() is InputField field)
            text = field.text;
        else if (go.GetComponent<Dropdown>() is Dropdown dropdown)
            text = dropdown.value + (Scene.Options.TryGetValue(dropdown, out string[] o) && dropdown.value < o.Length ? " (" + o[dropdown.value] + ")" : "");
        else if (go.GetComponent<Toggle>() is Toggle toggle)
            text = toggle.isOn ? "on" : "off";
        else if (go.GetComponent<Slider>() is Slider slider)
            text = slider.value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        else
            text = go.GetComponent<Text>()?.text ?? Texts(go, false);
        // " (hidden)" is added when the element is not active in the hierarchy, so hidden values
        // can still be inspected.
        return text + (go.activeInHierarchy ? "" : " (hidden)");
    }

    // ---- the frame loop and output ----

    void Frames(double seconds)
    {
        // At least one frame always runs. A frame that returns false sets Quit and ends the loop
        // after its toast check.
        Stopwatch clock = Stopwatch.StartNew();
        do
        {
            if (!PlayerLoop.RunFrame())
                Quit = true;
            // The toast is printed when it appears or its text changes. Resetting toastShown to
            // null while it is hidden makes the same text print again when it reappears.
            string toast = Scene.Toast.activeSelf ? Scene.ToastText.text : null;
            if (toast != null && toast != toastShown)
                Console.WriteLine("toast: " + toast);
            toastShown = toast;
            if (Quit || clock.Elapsed.TotalSeconds >= seconds)
                break;
            // Sleeping 15 ms between frames keeps real time moving, so waits measured by the
            // scripts' clocks also advance; the Stopwatch, not a frame count, bounds the loop.
            Thread.Sleep(15);
        } while (true);
    }

    void Capture(Action action)
    {
        // Out and Error go to one writer, so errors appear in order with the rest of the output.
        TextWriter output = Console.Out, error = Console.Error;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        Console.SetError(writer);
        // The finally block restores the console and keeps the captured text even when the action
        // throws.
        try { action(); }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
            pending.Append(writer);
        }
    }

    string Flush()
    {
        // Returns everything captured since the last Flush and empties the buffer.
        string text = pending.ToString();
        pending.Clear();
        return text;
    }

    // ---- the hierarchy ----

    static IEnumerable<GameObject> Children(GameObject go)
    {
        // Only the direct children, in transform order.
        for (int i = 0; i < go.transform.childCount; i++)
            yield return go.transform.GetChild(i).gameObject;
    }

    // The active objects under go (go included), depth first.
    static IEnumerable<GameObject> Shown(GameObject go)
    {
        // An inactive object ends its branch, so nothing under a hidden panel is yielded.
        if (!go.activeInHierarchy)
            yield break;
        yield return go;
        // The children are copied to a list before recursing. The enumeration is lazy, and the
        // copy keeps the index loop in Children steady if the hierarchy changes while a caller
        // walks it.
        foreach (GameObject child in Children(go).ToList())
            foreach (GameObject o in Shown(child))
                yield return o;
    }

    // The non-empty texts under go (the active ones only, unless shownOnly is false), joined with " | ",
    // each on one line.
    static string Texts(GameObject go, bool shownOnly = true)
    {
        IEnumerable<GameObject> all = shownOnly ? Shown(go) : Descendants(go);
        // Each Text with content is taken; carriage returns are removed and line feeds become
        // spaces, so each item stays on one output line.
        return string.Join(" | ", all.Select(o => o.GetComponent<Text>()).Where(t => t != null && t.text.Length > 0).Select(t => t.text.Replace("\r", "").Replace("\n", " ")));
    }

    static IEnumerable<GameObject> Descendants(GameObject go)
    {
        // Includes go itself and inactive objects, depth first.
        return new[] { go }.Concat(Children(go).SelectMany(Descendants));
    }

    static Component Component(GameObject go, Type type)
    {
        // Calls the generic GetComponent<T> for a type known only at run time; the result is null
        // when the object lacks the component.
        return (Component)typeof(GameObject).GetMethod("GetComponent", Type.EmptyTypes).MakeGenericMethod(type).Invoke(go, null);
    }
}

public static class Program
{
    // Example.exe [--portal] [--data DIR]: runs the player and reads commands from stdin, one a line.
    public static int Main(string[] args)
    {
        // Client mode is the default; "--portal" anywhere in the arguments switches to portal
        // mode.
        bool clientApp = !args.Contains("--portal");
        int data = Array.IndexOf(args, "--data");
        // The data path is set only when a value follows "--data", and before the host builds the
        // scene, so the scripts see it from the start.
        if (data >= 0 && data + 1 < args.Length)
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.GetFullPath(args[data + 1]));
        Host host = new Host(clientApp);
        // The empty command does nothing itself, but it runs the usual frames and prints what the
        // build printed.
        Console.Write(host.Run(""));
        BlockingCollection<string> lines = new BlockingCollection<string>();
        // Stdin is read on a background thread so frames keep running while no input arrives.
        // CompleteAdding at end of input lets the loop below finish, and IsBackground keeps the
        // thread from holding the process open.
        new Thread(() => { string l; while ((l = Console.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
        // IsCompleted becomes true only after adding has ended and every queued line is taken, so
        // lines read before end of input are still run.
        while (!host.Quit && !lines.IsCompleted)
        {
            // The wait for a line is at most 15 ms; when none comes, an idle frame keeps the scene
            // updating between commands.
            if (lines.TryTake(out string line, 15))
            {
                // Each command is echoed with "> " before its output, so a transcript shows which
                // output belongs to which command.
                Console.WriteLine("> " + line);
                Console.Write(host.Run(line));
            }
            else
                Console.Write(host.Frame());
        }
        // The exit code is 0 whether the run ended by quit or by end of input.
        return 0;
    }
}
