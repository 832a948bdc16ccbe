// The start example: does Unity's part (loads scene 0, runs the frames in real time) and takes typed lines as a user's input.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// One frame lasts about 33 ms; the loop sleeps whatever part of that the frame and its command
    /// did not use.
    /// </summary>
    const float FrameTime = 1 / 30f;
    /// <summary>
    /// DeclaredOnly makes each lookup see a single class level, so the BaseType walks in Call and
    /// Set visit each member once and also reach private members of base classes.
    /// </summary>
    const BindingFlags Members = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// Filled by the reader thread and drained by the frame loop, one line per frame, without a
    /// lock.
    /// </summary>
    static readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
    /// <summary>
    /// Set only after the last line is queued, so once it is true an empty queue means no more
    /// commands will come.
    /// </summary>
    static volatile bool inputEnded;
    /// <summary>
    /// Target searches these in this order, and the first Component type whose short or full name
    /// matches wins.
    /// </summary>
    static readonly Assembly[] assemblies =
        { typeof(LoadingPanel).Assembly, typeof(GameObject).Assembly, typeof(Facebook.Unity.FB).Assembly };

    static void Main()
    {
        string url = Environment.GetEnvironmentVariable("TRIX_SERVER_URL");
        // A missing or empty variable keeps the built-in server URL.
        if (!string.IsNullOrEmpty(url)) GameConstants.SERVER_URL = url;
        Scenes.Register();
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("[scene] " + scene.buildIndex);
        SceneManager.LoadScene(GameConstants.LOADING_SCENE);

        // A background thread, so the process can end while ReadLine still blocks.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Enqueue(line);
            inputEnded = true;
        }) { IsBackground = true }.Start();

        var clock = System.Diagnostics.Stopwatch.StartNew();
        double last = 0, waitUntil = 0;
        while (true)
        {
            double now = clock.Elapsed.TotalSeconds;
            // The first frame gets the time since the stopwatch started; later frames get the real
            // gap, which grows when a frame overruns.
            EngineLoop.Frame((float)(now - last));
            last = now;
            // At most one command runs per frame, and none until a wait has passed, though frames
            // keep running meanwhile: "wait 1.5" at 10 s holds the next command until 11.5 s. Once
            // input has ended, the queue is empty and any wait has passed, the loop returns, so a
            // trailing wait keeps frames running before the exit.
            if (now >= waitUntil && lines.TryDequeue(out string command))
            {
                Console.WriteLine("> " + command);
                // A null separator array splits at any whitespace; the limit of 2 keeps everything
                // after the verb as one string.
                string[] words = command.Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                string verb = words.Length > 0 ? words[0] : "";
                string rest = words.Length > 1 ? words[1].Trim() : "";
                // Ends at once, even with lines still queued.
                if (verb == "quit") return;
                if (verb == "wait") waitUntil = now + Number(rest);
                else if (verb.Length > 0) Run(verb, rest);
            }
            else if (now >= waitUntil && inputEnded && lines.IsEmpty) return;
            // If the frame and its command took 10 ms, this is (0.0333 - 0.010) * 1000, truncated
            // to 23 ms; an overrun gives a negative value and no sleep.
            int sleep = (int)((FrameTime - (clock.Elapsed.TotalSeconds - now)) * 1000);
            if (sleep > 0) Thread.Sleep(sleep);
        }
    }

    // call <Type>[#n].<Method> [args] | set <Type>[#n].<member> <value> | drag <Type>[#n] <dx> <dy> | dump
    static void Run(string verb, string rest)
    {
        try
        {
            // Only CommandError is reported here, and the loop then goes on.
            switch (verb)
            {
                case "call": Call(rest); break;
                case "set": Set(rest); break;
                case "drag":
                    string[] parts = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length != 3) throw new CommandError("usage: drag <Type>[#n] <dx> <dy>");
                    // The drag applies to the target component's GameObject, with dx and dy parsed
                    // as invariant-culture floats.
                    EngineLoop.Drag(Target(parts[0]).gameObject, Number(parts[1]), Number(parts[2]));
                    break;
                case "dump": Dump(); break;
                default: throw new CommandError("unknown command: " + verb);
            }
        }
        catch (CommandError e)
        {
            Console.WriteLine("error: " + e.Message);
        }
    }

    static void Call(string rest)
    {
        List<string> args = Words(rest);
        if (args.Count == 0) throw new CommandError("usage: call <Type>[#n].<Method> [args]");
        (Component target, string name) = Member(args[0]);
        args.RemoveAt(0);
        var methods = new List<MethodInfo>();
        // Collected from the most derived class upward, so a method declared lower is tried before
        // one of the same name in a base class.
        for (Type t = target.GetType(); t != null; t = t.BaseType)
            methods.AddRange(t.GetMethods(Members).Where(m => m.Name == name));
        if (methods.Count == 0) throw new CommandError("no method " + target.GetType().Name + "." + name);
        // The first method whose parameters accept the words is invoked and the rest are ignored;
        // if none accept them, the error lists each candidate's parameter types.
        foreach (MethodInfo method in methods)
        {
            object[] values = Arguments(method.GetParameters(), args);
            if (values == null) continue;
            object result;
            try { result = method.Invoke(target, values); }
            catch (TargetInvocationException e)
            {
                // An exception thrown inside the called method is logged with its own stack, not
                // reported as a command error.
                Debug.LogException(e.InnerException);
                return;
            }
            // A method returning IEnumerator runs as a coroutine on the target; any other non-void
            // result is printed, with null shown as "= ".
            if (result is IEnumerator routine) ((MonoBehaviour)target).StartCoroutine(routine);
            else if (method.ReturnType != typeof(void)) Console.WriteLine("= " + result);
            return;
        }
        throw new CommandError("bad arguments for " + target.GetType().Name + "." + name + "(" +
            string.Join(", ", methods.Select(m => string.Join(" ", m.GetParameters().Select(p => p.ParameterType.Name)))) + ")");
    }

    // The arguments converted to the parameter types; surplus words join into a last string parameter;
    // null when they do not fit.
    static object[] Arguments(ParameterInfo[] parameters, List<string> args)
    {
        // For (int, string) and the words 3 hello world, this check passes because the last
        // parameter is a string, and the values become 3 and "hello world". For (int) alone, the
        // same words return null.
        if (args.Count > parameters.Length && (parameters.Length == 0 || parameters[parameters.Length - 1].ParameterType != typeof(string)))
            return null;
        var values = new object[parameters.Length];
        for (int i = 0; i < parameters.Length; i++)
        {
            if (i >= args.Count)
            {
                // A missing word takes the parameter's default; without a default the method does
                // not fit.
                if (!parameters[i].HasDefaultValue) return null;
                values[i] = parameters[i].DefaultValue;
                continue;
            }
            string word = i == parameters.Length - 1 ? string.Join(" ", args.Skip(i)) : args[i];
            if (!TryConvert(word, parameters[i].ParameterType, out values[i])) return null;
        }
        return values;
    }

    static void Set(string rest)
    {
        // At most two parts, so the value keeps its inner spaces; Unquote strips only one pair of
        // outer quotes.
        string[] parts = rest.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) throw new CommandError("usage: set <Type>[#n].<member> <value>");
        (Component target, string name) = Member(parts[0]);
        string value = parts.Length > 1 ? Unquote(parts[1]) : "";
        FieldInfo field = null;
        PropertyInfo property = null;
        // The walk stops at the first class level that declares the name, and at that level a
        // field wins over a property.
        for (Type t = target.GetType(); t != null && field == null && property == null; t = t.BaseType)
        {
            field = t.GetField(name, Members);
            property = field == null ? t.GetProperty(name, Members) : null;
        }
        if (field == null && property == null) throw new CommandError("no member " + target.GetType().Name + "." + name);
        Type type = field?.FieldType ?? property.PropertyType;
        // A write-only property gives null here, which skips the control cases below.
        object current = field != null ? field.GetValue(target) : property.CanRead ? property.GetValue(target) : null;
        // A control takes the value as a user's input would, so its events fire.
        switch (current)
        {
            case Text text: text.text = value; return;
            case InputField input: input.text = value; return;
            // The control's value changes, not the member: "set X.toggle true" sets that Toggle's
            // isOn, and the field keeps the same Toggle.
            case Toggle toggle: toggle.isOn = (bool)Convert(value, typeof(bool)); return;
            case Slider slider: slider.value = (float)Convert(value, typeof(float)); return;
        }
        // A control-typed member that is null falls through to here and fails, because TryConvert
        // has no case for that type.
        object converted = Convert(value, type);
        if (field != null) field.SetValue(target, converted);
        else if (property.CanWrite) property.SetValue(target, converted);
        else throw new CommandError(target.GetType().Name + "." + name + " cannot be set");
    }

    static object Convert(string word, Type type)
    {
        if (!TryConvert(word, type, out object value)) throw new CommandError("'" + word + "' is not a " + type.Name);
        return value;
    }

    static bool TryConvert(string word, Type type, out object value)
    {
        value = null;
        CultureInfo c = CultureInfo.InvariantCulture;
        try
        {
            // Only these seven types convert; any other parameter type makes a method unfit and
            // makes a set fail.
            if (type == typeof(string)) value = word;
            else if (type.IsEnum) value = Enum.Parse(type, word, true);
            else if (type == typeof(bool)) value = bool.Parse(word);
            else if (type == typeof(int)) value = int.Parse(word, c);
            else if (type == typeof(long)) value = long.Parse(word, c);
            else if (type == typeof(float)) value = float.Parse(word, c);
            else if (type == typeof(double)) value = double.Parse(word, c);
            else return false;
            return true;
        }
        catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
        {
            return false;
        }
    }

    /// <summary>
    /// Trim makes " 2 " valid; the result is always a float.
    /// </summary>
    static float Number(string word) => (float)Convert(word.Trim(), typeof(float));

    // "<Type>[#n].<member>"
    static (Component, string) Member(string spec)
    {
        // The last dot splits, so a full type name keeps its dots: "UnityEngine.UI.Text#1.text"
        // targets Text #1 and the member text.
        int dot = spec.LastIndexOf('.');
        // Rejects a leading dot, which leaves no type, and a trailing dot, which leaves no member.
        if (dot <= 0 || dot == spec.Length - 1) throw new CommandError("expected <Type>[#n].<member>: " + spec);
        return (Target(spec.Substring(0, dot)), spec.Substring(dot + 1));
    }

    // "<Type>[#n]": the n-th (from 0) active instance in hierarchy order: roots in scene order, each depth-first
    // in sibling order.
    static Component Target(string spec)
    {
        string[] parts = spec.Split('#');
        int index = 0;
        // "Button#2" gives index 2 and "Button" gives index 0; "Button#x" and "A#1#2" are
        // rejected, and "Button#-1" parses but fails the range check below.
        if (parts.Length > 2 || parts.Length == 2 && !int.TryParse(parts[1], out index)) throw new CommandError("bad target: " + spec);
        Type type = assemblies.SelectMany(a => a.GetTypes())
            .FirstOrDefault(t => typeof(Component).IsAssignableFrom(t) && (t.Name == parts[0] || t.FullName == parts[0]));
        if (type == null) throw new CommandError("unknown type: " + parts[0]);
        // IsInstanceOfType counts subclasses, so "Text" also matches ArabicText; the index runs
        // over every such component on every active object.
        List<Component> found = Active().SelectMany(go => go.GetComponents<Component>()).Where(type.IsInstanceOfType).ToList();
        if (index < 0 || index >= found.Count) throw new CommandError("no active " + type.Name + " #" + index + " (" + found.Count + " active)");
        return found[index];
    }

    static IEnumerable<GameObject> Active()
    {
        foreach (GameObject root in Resources.FindObjectsOfTypeAll<GameObject>().Where(g => g.transform.parent == null))
            foreach (GameObject go in Active(root))
                yield return go;
    }

    static IEnumerable<GameObject> Active(GameObject go)
    {
        // Stopping at an inactive object skips its whole subtree, so a child that is active itself
        // but sits under an inactive parent is never returned.
        if (!go.activeSelf) yield break;
        yield return go;
        foreach (Transform child in go.transform)
            foreach (GameObject below in Active(child.gameObject))
                yield return below;
    }

    // One line per active object: indent by depth, name, its components (not Transform), its text; a run of
    // same-named siblings without texts shows once, with its count.
    static void Dump()
    {
        var sb = new StringBuilder("[dump] scene " + SceneManager.GetActiveScene().buildIndex + "\n");
        Dump(Resources.FindObjectsOfTypeAll<GameObject>().Where(g => g.transform.parent == null && g.activeSelf).ToList(), 0, sb);
        Console.Write(sb.ToString());
    }

    static void Dump(List<GameObject> objects, int depth, StringBuilder sb)
    {
        for (int i = 0, run; i < objects.Count; i += run)
        {
            GameObject go = objects[i];
            // Same-named siblings merge only while neither the first nor the next one shows text
            // anywhere in its active subtree: three text-free "Slot" siblings print once as "Slot
            // x3", and only the first one's children are listed.
            for (run = 1; i + run < objects.Count && objects[i + run].name == go.name && !Active(go).Any(Shows) && !Active(objects[i + run]).Any(Shows);)
                run++;
            sb.Append(' ', 2 * depth).Append(go.name);
            string[] components = go.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => c.GetType().Name)
                .Where(n => n != go.name).ToArray();
            if (components.Length > 0) sb.Append(" [").Append(string.Join(",", components)).Append(']');
            // Newlines are escaped so each object stays on one dump line.
            if (Shows(go)) sb.Append(" \"").Append(TextOf(go).Replace("\n", "\\n")).Append('"');
            Toggle toggle = go.GetComponent<Toggle>();
            if (toggle != null) sb.Append(toggle.isOn ? " on" : " off");
            if (go.GetComponent<Selectable>() is Selectable selectable && !selectable.interactable) sb.Append(" disabled");
            if (run > 1) sb.Append(" x").Append(run);
            sb.Append('\n');
            Dump(go.transform.Cast<Transform>().Select(t => t.gameObject).Where(g => g.activeSelf).ToList(), depth + 1, sb);
        }
    }

    /// <summary>
    /// A Text wins over an InputField on the same object; the result is null when the object has
    /// neither.
    /// </summary>
    static string TextOf(GameObject go) => go.GetComponent<Text>()?.text ?? go.GetComponent<InputField>()?.text;

    static bool Shows(GameObject go) => !string.IsNullOrEmpty(TextOf(go));

    // Words split at spaces; "double quotes" keep spaces.
    static List<string> Words(string line)
    {
        var words = new List<string>();
        var word = new StringBuilder();
        bool quoted = false, any = false;
        foreach (char ch in line)
        {
            // A quote toggles quoting and counts as content, so "" yields an empty word and ab"c
            // d" yields abc d.
            if (ch == '"') { quoted = !quoted; any = true; }
            else if (char.IsWhiteSpace(ch) && !quoted)
            {
                if (any) words.Add(word.ToString());
                word.Clear();
                any = false;
            }
            else { word.Append(ch); any = true; }
        }
        if (any) words.Add(word.ToString());
        return words;
    }

    /// <summary>
    /// A lone quote, of length 1, is returned unchanged.
    /// </summary>
    static string Unquote(string s) => s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"' ? s.Substring(1, s.Length - 2) : s;

    /// <summary>
    /// Thrown for every usage, lookup and conversion problem; Run prints its message after "error:
    /// ".
    /// </summary>
    class CommandError : Exception
    {
        public CommandError(string message) : base(message) { }
    }
}
