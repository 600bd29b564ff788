using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It builds and loads the scene, then reads lines from standard
/// input: `click OBJECT METHOD [ARG]`, `wait SECONDS` and `show`.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene.Build();
        Scene.Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + line);
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "click":
                // What a Button's OnClick or an animation event does: the object is reached whether
                // it is shown or hidden.
                GameObject target = Engine.objects.Find(go => go.name == words[1]);
                if (target == null)
                {
                    Console.WriteLine("error: no object named " + words[1]);
                    return;
                }
                object arg = null;
                if (words.Length > 3)
                {
                    arg = double.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number : words[3];
                }
                target.SendMessage(words[2], arg);
                break;
            case "wait":
                Scene.Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "show":
                foreach (GameObject go in Engine.objects)
                {
                    if (go.transform.parent == null)
                    {
                        Show(go, 0);
                    }
                }
                break;
            default:
                Console.WriteLine("error: unknown command " + words[0]);
                break;
        }
    }

    /// <summary>
    /// The stand-in for the screen: the active objects, indented by hierarchy, with each Text's
    /// text, each Image's sprite, each Animator's state and the player's counters.
    /// </summary>
    static void Show(GameObject go, int depth)
    {
        if (!go.activeSelf)
        {
            return;
        }
        string line = new string(' ', depth * 2) + go.name;
        GameManager gameManager = go.GetComponent<GameManager>();
        if (gameManager != null)
        {
            // The counters that the HUD shows.
            line += " gold " + gameManager.GetTextUnit(gameManager.Profit) + ", gems " + gameManager.GetTextUnit(gameManager.Gem)
                + ", seeds " + gameManager.GetTextUnit(gameManager.Seed);
        }
        Text text = go.GetComponent<Text>();
        Image image = go.GetComponent<Image>();
        Animator animator = go.GetComponent<Animator>();
        if (text != null)
        {
            line += " \"" + text.text + "\"";
        }
        if (image != null)
        {
            line += " [" + (image.sprite == null ? "-" : image.sprite.name) + "]";
        }
        if (animator != null)
        {
            line += " <" + animator + ">";
        }
        Console.WriteLine(line);
        for (int i = 0; i < go.transform.childCount; i++)
        {
            Show(go.transform.GetChild(i).gameObject, depth + 1);
        }
    }
}
