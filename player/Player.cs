// Does the Unity player's part for this game and no more: it builds the three scenes in code (blank texts, no art),
// loads them by name, calls each script's Start once and Update every frame at 60 frames a second,
// turns a line typed on the console into a left-button release, and prints what the scene shows.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static GameObject root;
    static bool started;
    static string shown;
    static int clicks;
    static volatile bool inputEnded;

    static void Main()
    {
        new Thread(ReadClicks) { IsBackground = true }.Start();
        SceneManager.LoadScene("Menu");
        Stopwatch clock = Stopwatch.StartNew();
        // Runs until input has ended and every counted click has been played, so piped input still
        // gets all its lines replayed before exit.
        while (!inputEnded || clicks > 0)
        {
            // One release per frame: lines typed together become releases on successive frames.
            // Only this thread decrements, so the count never drops below zero.
            bool click = clicks > 0;
            if (click)
                Interlocked.Decrement(ref clicks);
            // The measured length of the frame before, sleep included. The first frame gets close
            // to zero.
            Time.deltaTime = (float)clock.Elapsed.TotalSeconds;
            clock.Restart();
            Frame(click);
            Thread.Sleep(1000 / 60);
        }
    }

    static void ReadClicks()
    {
        while (Console.ReadLine() != null)
            Interlocked.Increment(ref clicks);
        inputEnded = true;
    }

    public static void Load(string name)
    {
        // Cleared before any script runs, so a LoadScene call made during this frame's Update is
        // loaded at the start of the next frame.
        SceneManager.sceneToLoad = null;
        started = false;
        shown = "";
        Console.WriteLine("Scene: " + name);
        root = new GameObject();
        if (name == "Menu")
            root.AddComponent<MenuController>();
        else if (name == "Game")
        {
            root.AddComponent<Image>();
            root.children.Add(new GameObject());
            root.children[0].AddComponent<Text>();
            root.AddComponent<GameController>();
        }
        else if (name == "GameOver")
        {
            root.AddComponent<Text>();
            root.AddComponent<GameOverController>();
        }
    }

    public static void Frame(bool leftButtonUp)
    {
        if (SceneManager.sceneToLoad != null)
            Load(SceneManager.sceneToLoad);
        Input.leftButtonUp = leftButtonUp;
        // In a scene's first frame each component's Start runs just before its own Update, in the
        // order the components were added.
        foreach (Component component in root.components)
        {
            if (!started)
                Call(component, "Start");
            Call(component, "Update");
        }
        started = true;
        Image image = root.GetComponent<Image>();
        // With no Text the ?. gives null and the line is just the colour word, or "" in Menu. Only
        // changes are printed.
        string now = (image == null ? "" : image.color == Color.black ? "black " : "white ") + root.GetComponentInChildren<Text>()?.text.Trim();
        if (now != shown)
            Console.WriteLine(shown = now);
    }

    static void Call(Component component, string method)
    {
        // Only non-public instance methods are found. A public Start or Update is never called,
        // and a missing one is skipped.
        component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}
