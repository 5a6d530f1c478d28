// The start: plays the Unity engine's part for the scripts in src/. It loads the menu, then runs one input line a step
// (README.md lists them) until the input ends or Application.Quit is called.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        Begin();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    internal static void Begin()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Begin(Scenes.Build);
    }

    internal static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "frames":
                var keys = words.Skip(2).Where(w => w != "Mouse0").Select(Enum.Parse<KeyCode>).ToList();
                for (int i = 0; i < int.Parse(words[1]) && !Engine.quit; i++)
                {
                    Engine.Frame(keys, words.Contains("Mouse0"));
                }
                break;
            case "mouse":
                Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
                break;
            case "press":
                var button = GameObject.Find(words[1])?.GetComponent<Button>();
                if (button == null)
                {
                    Console.WriteLine("no shown button: " + words[1]);
                    break;
                }
                button.onClick();
                Engine.Frame(new KeyCode[0], false);
                break;
            case "look":
                foreach (var shown in Engine.objects.Where(o => o.activeInHierarchy))
                {
                    Console.WriteLine(Look(shown));
                }
                break;
            default:
                Console.WriteLine("unknown line: " + line);
                break;
        }
    }

    static string Look(GameObject shown)
    {
        var p = shown.transform.position;
        var text = $"{shown.name} {shown.tag} ({p.x:0.##}, {p.y:0.##}, {p.z:0.##})";
        if ((shown.GetComponent<SpriteRenderer>()?.color ?? shown.GetComponent<Image>()?.color) is Color c)
        {
            text += $" colour ({c.r:0.##}, {c.g:0.##}, {c.b:0.##}, {c.a:0.##})";
        }
        var animator = shown.GetComponent<Animator>();
        if (animator)
        {
            text += " " + string.Join(" ", animator.bools.Where(b => b.Value).Select(b => b.Key));
        }
        return text;
    }
}
