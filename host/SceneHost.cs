// Does Unity's part for the one scene, "Menu", and no more: builds the scene in code as Unity
// would load it, calls Start and Update, takes clicks and typed text, and tells what the screen
// shows. A plain stand-in for the engine's player loop, not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneHost
{
    // Fields that the scene shares between scripts, and the one object each stands for.
    static readonly Dictionary<string, string> Shared = new Dictionary<string, string>
    {
        ["mainCamera"] = "mainCamera",
        ["sessionCamera"] = "sessionCamera",
        ["hazardDisplay"] = "hazardPrompt",
        ["soundboardPane"] = "hazardPrompt",
    };

    /// <summary>
    /// Every object of the scene by name: the scripts by their class, the rest as Script.field.
    /// </summary>
    public Dictionary<string, UnityEngine.Object> Objects;
    private MonoBehaviour[] scripts;
    private Dictionary<string, string> lastShown = new Dictionary<string, string>();

    /// <summary>
    /// Loads the scene and tells every value it shows.
    /// </summary>
    public List<string> Start()
    {
        Load();
        return Changes();
    }

    /// <summary>
    /// Runs one command, `click NAME` or `type NAME TEXT`, then one frame, and tells what changed.
    /// </summary>
    public List<string> Run(string line)
    {
        var words = line.Split(' ', 3);
        var target = words.Length > 1 ? Objects.GetValueOrDefault(words[1]) : null;
        if (words[0] == "click" && words.Length == 2)
        {
            if (target is not Button button)
            {
                return new List<string> { $"unknown name: {words[1]}" };
            }
            button.onClick.Invoke();
        }
        else if (words[0] == "type" && words.Length == 3)
        {
            if (target is not TextMeshProUGUI field)
            {
                return new List<string> { $"unknown name: {words[1]}" };
            }
            field.text = words[2];
        }
        else
        {
            return new List<string> { $"unknown command: {line}" };
        }
        return Frame();
    }

    /// <summary>
    /// Calls Update on each script, then carries out a scene load that LoadScene asked for.
    /// </summary>
    private List<string> Frame()
    {
        Call("Update");
        var lines = new List<string>();
        foreach (var (name, source) in Objects.Where(o => o.Value is AudioSource))
        {
            var played = ((AudioSource)source).played;
            lines.AddRange(played.Select(clip => $"{name}: played {clip.name}"));
            played.Clear();
        }
        var scene = SceneManager.requested;
        SceneManager.requested = null;
        if (scene == "Menu")
        {
            Load();
            lines.Add("scene: Menu loaded");
        }
        else if (scene != null)
        {
            lines.Add($"scene: {scene} is not in the build");
        }
        lines.AddRange(Changes());
        return lines;
    }

    /// <summary>
    /// What the screen shows: each text, image, shown or hidden object and camera by name.
    /// </summary>
    public Dictionary<string, string> Shown()
    {
        var shown = new Dictionary<string, string>();
        foreach (var (name, o) in Objects)
        {
            switch (o)
            {
                case TextMeshProUGUI text:
                    shown[name] = text.text;
                    break;
                case Image image:
                    shown[name] = image.sprite?.name ?? "none";
                    break;
                case GameObject gameObject:
                    shown[name] = gameObject.activeSelf ? "shown" : "hidden";
                    break;
                case Camera camera:
                    shown[name] = $"{camera.transform.position} {(camera.enabled ? "rendering" : "not rendering")}";
                    break;
            }
        }
        return shown;
    }

    private List<string> Changes()
    {
        var shown = Shown();
        var lines = shown.Where(s => !lastShown.TryGetValue(s.Key, out var last) || last != s.Value)
            .Select(s => $"{s.Key}: {s.Value}").ToList();
        lastShown = shown;
        return lines;
    }

    // Builds the scene afresh, wires every field, and starts it with its first frame's Update.
    private void Load()
    {
        scripts = new MonoBehaviour[] { new Back(), new CameraMovement(), new CharManagement(), new SetupManager(), new Soundboard() };
        Objects = scripts.ToDictionary(s => s.GetType().Name, s => (UnityEngine.Object)s);
        foreach (var script in scripts)
        {
            Wire(script, script.GetType().Name);
        }
        Call("Start");
        Call("Update");
    }

    private void Wire(object owner, string prefix)
    {
        foreach (var field in owner.GetType().GetFields())
        {
            var type = field.FieldType;
            var name = Shared.GetValueOrDefault(field.Name, $"{prefix}.{field.Name}");
            if (type == typeof(CharManagement.PlayerInfo))
            {
                var seat = new CharManagement.PlayerInfo();
                field.SetValue(owner, seat);
                Wire(seat, name);
            }
            else if (typeof(MonoBehaviour).IsAssignableFrom(type))
            {
                field.SetValue(owner, scripts.First(type.IsInstanceOfType));
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                if (!Objects.TryGetValue(name, out var o))
                {
                    o = (UnityEngine.Object)Activator.CreateInstance(type);
                    o.name = field.Name;
                    Objects[name] = o;
                }
                field.SetValue(owner, o);
            }
        }
    }

    // Unity calls Start and Update by name, private or not.
    private void Call(string method)
    {
        foreach (var script in scripts)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }
}
