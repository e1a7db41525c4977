/*
 * Turns each typed line into a simulated tap, button click, field text, toggle state, pointer
 * move, Escape key, two-finger pinch or app pause, resume or quit, then runs one engine frame or
 * lets seconds of simulated time pass. Execute snapshots every Text, TextMesh and Animator state
 * before the command and again after it, and reports only the values that are new or differ. Bad
 * arguments raise CommandException, whose message becomes the output instead of a change report.
 * Objects are looked up in the scene's registry first, then among active engine objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The user's side of the start: one typed command a line, turned into what the engine would make
/// of a tap, a button's click or a key, then the frames run. Execute returns the texts that changed
/// and the animator states that moved; Debug.Log lines go to the console as they are logged.
/// </summary>
public class CommandLine
{
    public const string Help =
        "tap <object>                 tap an object (OnMouseDown)\n" +
        "press <object> <method>      click a button: the method of the script on that object\n" +
        "click <object>               click a button made at run time, such as a load-list entry\n" +
        "type <object> <text>         type into an input field (empty text clears it)\n" +
        "toggle <object> on|off       switch a toggle\n" +
        "mouse <x> <y>                move the pointer (screen pixels)\n" +
        "key escape                   press the Escape (back) key\n" +
        "pinch <pixels>               two fingers move apart (or together, negative) for a frame\n" +
        "wait <seconds>               let simulated time pass\n" +
        "pause | resume | quit        the app is sent to the background, comes back, is closed\n" +
        "show <object>                what an object holds now";

    private readonly Scene scene;

    public CommandLine(Scene scene)
    {
        this.scene = scene;
    }

    /// <summary>Carries out one command; returns what changed, or what went wrong.</summary>
    public string Execute(string line)
    {
        // At most two pieces, so everything after the command word stays whole: "press Side Quest
        // X" gives "press" and "Side Quest X", keeping an object name with a space intact.
        string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # do nothing and print nothing, since Program skips
        // empty results.
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return string.Empty;
        }
        string rest = words.Length > 1 ? words[1] : string.Empty;
        // Taken before any input is simulated, so everything the command and its frame change
        // shows up in the report.
        Dictionary<object, string> before = Snapshot();
        try
        {
            switch (words[0])
            {
                case "tap":
                    Engine.Tap(Object(rest));
                    Engine.Frame();
                    break;
                case "press":
                    Press(rest);
                    break;
                case "click":
                    GameObject button = Object(rest);
                    // Makes the button the event system's selected object before its listeners
                    // run, so a listener reading the selection finds this button.
                    EventSystem.current.SetSelectedGameObject(button);
                    button.GetComponent<Button>().onClick.Invoke();
                    Engine.Frame();
                    break;
                case "type":
                    Type(rest);
                    break;
                case "toggle":
                    Toggle(rest);
                    break;
                case "mouse":
                    float[] point = Numbers(rest, 2);
                    // No frame runs here, so the new position only matters to the next command
                    // that runs one.
                    Input.SimulateMousePosition(new Vector3(point[0], point[1], 0));
                    break;
                case "key":
                    if (!rest.Equals("escape", StringComparison.OrdinalIgnoreCase))
                    {
                        return "only the escape key is known";
                    }
                    Input.SimulateKeyDown(KeyCode.Escape);
                    Engine.Frame();
                    break;
                case "pinch":
                    float apart = Numbers(rest, 1)[0];
                    // The first finger holds still at x 400 and the second moves by the given
                    // amount: "pinch 50" puts it at 650 with a delta of 50, widening the gap from
                    // 200 to 250 pixels.
                    Input.SimulateTouches(new Touch { position = new Vector2(400, 500) },
                                          new Touch { position = new Vector2(600 + apart, 500), deltaPosition = new Vector2(apart, 0) });
                    Engine.Frame();
                    break;
                case "wait":
                    Engine.Run(Numbers(rest, 1)[0]);
                    break;
                case "pause":
                    Engine.SendToAll("OnApplicationPause", true);
                    Engine.Frame();
                    break;
                case "resume":
                    Engine.SendToAll("OnApplicationPause", false);
                    Engine.Frame();
                    break;
                case "quit":
                    // After this frame, Changes adds the quit note and Program's read loop stops
                    // on Engine.hasQuit.
                    Application.Quit();
                    Engine.Frame();
                    break;
                case "show":
                    // Returns the description directly, without a change report.
                    return Show(Object(rest));
                case "help":
                    return Help;
                default:
                    return "unknown command: " + words[0] + " (try help)";
            }
        }
        catch (CommandException e)
        {
            return e.Message;
        }
        return Changes(before);
    }

    private GameObject Object(string name)
    {
        // The registry also holds inactive objects; the fallback takes the first active engine
        // object with exactly that name, which reaches copies made at run time.
        GameObject found = scene.Find(name) ?? Engine.AllObjects().FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        if (found == null)
        {
            throw new CommandException("no object named " + name);
        }
        return found;
    }

    private void Press(string rest)
    {
        // Splitting at the last space lets the object name contain spaces: "Side Quest OpenScroll"
        // gives the object "Side Quest" and the method "OpenScroll".
        int split = rest.LastIndexOf(' ');
        if (split < 0)
        {
            throw new CommandException("press <object> <method>");
        }
        GameObject target = Object(rest.Substring(0, split));
        string methodName = rest.Substring(split + 1);
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            // Only public, parameterless instance methods match, and the first script in component
            // order that has one wins.
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public, null, System.Type.EmptyTypes, null);
            if (method != null)
            {
                try
                {
                    method.Invoke(script, null);
                }
                catch (TargetInvocationException e)
                {
                    // An exception thrown inside the script is unwrapped and handed to the engine
                    // to report, and the frame still runs afterwards.
                    Engine.ReportException(e.InnerException);
                }
                Engine.Frame();
                return;
            }
        }
        throw new CommandException(target.name + " has no button method " + methodName);
    }

    private void Type(string rest)
    {
        // Splitting at the first space means the object name cannot hold a space, but the text
        // can: "saveInputField My Town" types "My Town".
        string[] parts = rest.Split(new[] { ' ' }, 2);
        GameObject target = Object(parts[0]);
        string text = parts.Length > 1 ? parts[1] : string.Empty;
        // An InputField takes priority over a plain Text on the same object.
        if (target.GetComponent<InputField>() != null)
        {
            target.GetComponent<InputField>().text = text;
        }
        else if (target.GetComponent<Text>() != null)
        {
            target.GetComponent<Text>().text = text;
        }
        else
        {
            throw new CommandException(target.name + " takes no typing");
        }
        Engine.Frame();
    }

    private void Toggle(string rest)
    {
        int split = rest.LastIndexOf(' ');
        string state = split < 0 ? string.Empty : rest.Substring(split + 1);
        // Rejecting here also covers a missing space, which would otherwise make the Substring
        // below fail with a length of -1.
        if (state != "on" && state != "off")
        {
            throw new CommandException("toggle <object> on|off");
        }
        Toggle toggle = Object(rest.Substring(0, split)).GetComponent<Toggle>();
        if (toggle == null)
        {
            throw new CommandException(rest.Substring(0, split) + " is no toggle");
        }
        toggle.isOn = state == "on";
        Engine.Frame();
    }

    private static float[] Numbers(string rest, int count)
    {
        string[] parts = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        var numbers = new float[count];
        for (int i = 0; i < count; i++)
        {
            // Parsed with the invariant culture, so "1.5" reads the same under every locale; words
            // beyond count are ignored, and too few or non-numeric words fail.
            if (i >= parts.Length || !float.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
            {
                throw new CommandException("expected " + count + " number(s)");
            }
        }
        return numbers;
    }

    /// <summary>Every text and animator state in the scene, to tell what a command changed.</summary>
    private static Dictionary<object, string> Snapshot()
    {
        // Keyed by the component itself rather than its name, so two objects with the same name
        // are tracked separately.
        var texts = new Dictionary<object, string>();
        foreach (GameObject gameObject in Engine.AllObjects())
        {
            foreach (Component component in gameObject.GetComponents<Component>())
            {
                string value = Value(component);
                if (value != null)
                {
                    texts[component] = value;
                }
            }
        }
        return texts;
    }

    private static string Value(Component component)
    {
        switch (component)
        {
            case Text text:
                return text.text;
            case TextMesh textMesh:
                return textMesh.text;
            case Animator animator:
                // The brackets set an animator's state apart from an ordinary text in the report.
                return "[" + animator.stateName + "]";
            default:
                return null;
        }
    }

    private static string Changes(Dictionary<object, string> before)
    {
        var changes = new StringBuilder();
        foreach (var pair in Snapshot())
        {
            // A component with no earlier value, such as one on a newly made copy, counts as
            // changed; components gone after the command are never reported.
            if (!before.TryGetValue(pair.Key, out string old) || old != pair.Value)
            {
                changes.AppendLine(((Component)pair.Key).name + ": " + pair.Value);
            }
        }
        if (Engine.hasQuit)
        {
            changes.AppendLine("(the app has quit)");
        }
        // TrimEnd drops the last line break, so a command that changes nothing returns an empty
        // string.
        return changes.ToString().TrimEnd();
    }

    private static string Show(GameObject target)
    {
        var shown = new StringBuilder(target.name + (target.activeInHierarchy ? " (shown)" : " (hidden)"));
        shown.Append(" at " + target.transform.localPosition + ", scale " + target.transform.localScale);
        // The true argument includes inactive children, so hidden parts of the object are listed
        // too.
        foreach (Component component in target.GetComponentsInChildren<Component>(true))
        {
            string value = Value(component);
            // These types get no value from Value, so their state is described here instead.
            if (component is Toggle toggle)
            {
                value = toggle.isOn ? "on" : "off";
            }
            else if (component is InputField field)
            {
                value = "\"" + field.text + "\"";
            }
            else if (component is Image image)
            {
                value = image.sprite == null ? "no picture" : "picture " + image.sprite.name;
            }
            else if (component is ScrollRect scroll)
            {
                value = "scrolled to " + scroll.normalizedPosition;
            }
            if (value != null)
            {
                // component.name is the name of the object holding the component, so each line
                // shows its owner and the component's type.
                shown.Append("\n  " + component.name + " " + component.GetType().Name + ": " + value);
            }
        }
        return shown.ToString();
    }

    /// <summary>
    /// Signals a malformed command or a missing target; Execute turns its message into the
    /// command's output.
    /// </summary>
    private class CommandException : Exception
    {
        public CommandException(string message) : base(message)
        {
        }
    }
}
