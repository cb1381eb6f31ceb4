using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part, done as Unity does it: a GameObject with the start behaviour Main, then each
/// frame Start (once), Update and OnGUI on every live MonoBehaviour. Input comes from standard
/// input, one command a line: wait N, press KEY, release KEY (a KeyCode name), touch X Y, untouch
/// (mouse button 0 at screen pixel X,Y from the top left), show (the last frame's draw log).
/// </summary>
public static class Host
{
    private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public static void Main()
    {
        new GameObject("Main").AddComponent<global::Main>();
        Run(Console.In, Console.Out);
    }

    public static void Run(TextReader input, TextWriter output)
    {
        string line;
        while (!Application.quitRequested && (line = input.ReadLine()) != null)
        {
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#"))
                continue;
            switch (w[0])
            {
                case "wait":
                    for (int i = int.Parse(w[1]); i > 0 && !Application.quitRequested; i--)
                        Frame();
                    break;
                case "press":
                case "release":
                    Input.SetKey(Enum.Parse<KeyCode>(w[1]), w[0] == "press");
                    break;
                case "touch":
                    Input.mousePosition = new Vector3(int.Parse(w[1]), Screen.height - int.Parse(w[2]), 0);
                    Input.SetMouseButton(0, true);
                    break;
                case "untouch":
                    Input.SetMouseButton(0, false);
                    break;
                case "show":
                    output.WriteLine("frame " + GameCanvas.gameTick);
                    foreach (string entry in GUI.log)
                        output.WriteLine(entry);
                    break;
                default:
                    output.WriteLine("unknown command: " + line);
                    break;
            }
        }
    }

    /// <summary>One frame: Start where not yet called, Update, then OnGUI, on each live behaviour.</summary>
    public static void Frame()
    {
        foreach (MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        {
            if (mb.enabled && started.Add(mb))
                call(mb, "Start");
        }
        foreach (MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        {
            if (mb.enabled)
                call(mb, "Update");
        }
        GUI.log.Clear();
        foreach (MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        {
            if (mb.enabled)
                call(mb, "OnGUI");
        }
        Input.EndFrame();
    }

    private static void call(MonoBehaviour mb, string name)
    {
        MethodInfo m = mb.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        m?.Invoke(mb, null);
    }
}
