// The start's commands: a player's input, typed one a line, as Unity would deliver it to the scripts.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Commands
{
    /// <summary>Registers the scenes by the names the scripts load, in build order, and loads Main.</summary>
    public static void Start()
    {
        Engine.Scenes = new (string, Action)[] { ("Main", Scenes.MainScene), ("LevelSelection", Scenes.LevelSelectionScene), ("GamePlay", Scenes.GamePlayScene) };
        Engine.Load("Main");
        Engine.Frame();
    }

    /// <summary>Carries out one command; an action is followed by one frame, and by the new scene's
    /// first frame when it loads one.</summary>
    public static void Do(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = w.FirstOrDefault(), name = w.Length == 2 ? w[1] : null;
        float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToArray();
        bool numbers = n.All(float.IsFinite);
        GameObject target = Engine.Objects.FirstOrDefault(g => g.name == name);
        GameObject car = GameObject.FindGameObjectWithTag("Player1");
        switch (command)
        {
            case null:
                return;
            case "wait" when n.Length == 1 && numbers && n[0] >= 0:
                Engine.Run(n[0]);
                return;
            case "show" when w.Length == 1:
                Console.WriteLine("scene " + Application.loadedLevelName + ", time scale " + Time.timeScale + ", audio paused " + AudioListener.pause);
                Console.WriteLine("active: " + string.Join(", ", Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.name)));
                return;
            case "show" when target != null:
                Console.WriteLine(target.name + ": " + (target.activeInHierarchy ? "active" : "inactive") + " at " + target.transform.position
                    + string.Concat(target.GetComponents<Component>().Skip(1).Select(c => "; " + c)));
                return;
            case "prefs":
                foreach (var p in PlayerPrefs.All) Console.WriteLine(p.Key + " = " + p.Value);
                return;
            case "click" when Click(name):
                break;
            case "drive" when n.Length == 2 && numbers && car != null:
                car.transform.position = new Vector3(n[0], car.transform.position.y, n[1]);
                break;
            case "trigger" when target != null && car != null:
                target.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
                break;
            case "hit" when target != null && car != null:
                target.SendMessage("OnCollisionEnter", new Collision(GameObject.FindGameObjectWithTag("Player")));
                break;
            case "key" when name != null:
                Input.Press(name);
                break;
            case "fire" when n.Length == 2 && numbers:
                Input.Click(new Vector3(n[0], n[1], 0));
                break;
            default:
                Console.WriteLine("unknown command or name: " + line);
                return;
        }
        if (Engine.Frame()) Engine.Frame();
    }

    // A button press: the public method of that name on an active, enabled script of the scene.
    static bool Click(string method)
    {
        var script = Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>())
            .FirstOrDefault(s => s.enabled && s.GetType().GetMethod(method ?? "", Type.EmptyTypes)?.DeclaringType == s.GetType());
        if (script == null) return false;
        Engine.Call(script, method);
        return true;
    }
}
