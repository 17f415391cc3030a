using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Opens a scene the example builds, on a new game, and plays it with a player's commands.</summary>
public abstract class Play
{
    protected Play()
    {
        Console.SetError(TextWriter.Null);
    }

    /// <summary>A new game with these saved keys, then the scene's first frame.</summary>
    protected static void Open(string scene, params (string key, object value)[] saved)
    {
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in saved)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetString(key, (string)value);
        }
        Program.Open(scene);
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Program.Do(command);
    }

    /// <summary>What the commands print.</summary>
    protected static string Output(params string[] commands)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { Do(commands); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static GameObject Go(string name) => Program.Find(name);
    protected static bool Active(string name) => Go(name).activeInHierarchy;
    protected static string Text(string name) => Go(name).guiText != null ? Go(name).guiText.text : Go(name).GetComponent<UILabel>().text;
    protected static string Clip(string name) => Go(name).animation.playing;
    /// <summary>A bar's value: its width is that percent of 300.</summary>
    protected static float Bar(string name) => (float)Math.Round(Go(name).transform.localScale.x / 3, 3);
    protected static string Yesterday => DateTime.Now.AddDays(-1).ToString();
}
