// Does Unity's part for CameraScript: lays out the scene it expects, calls Start() once and
// Update() every frame, and turns typed commands into key presses, clicks and slider moves.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    // Each section's name, start x (Section1X to Section6X) and card count (the sliders' maxValue).
    private static readonly (string name, int start, int count)[] Sections =
    {
        ("Element", 0, 60), ("Monoatomic", 900, 22), ("Monatomic", 1230, 15),
        ("VariableCharge", 1455, 14), ("Polyatomic", 1665, 36), ("StrongAcid", 2205, 7)
    };

    /// <summary>
    /// Builds the scene in the order Start needs: cards, then the camera with its script, then its
    /// UI fields and slider ranges, and only then Start.
    /// </summary>
    public static CameraScript BuildScene()
    {
        GameObject.NewScene();
        foreach (var section in Sections)
        {
            for (int number = 1; number <= section.count; number++)
            {
                // Cards sit 15 apart at y 1 and are named section plus number, so Polyatomic3
                // lands at 1665 + 2 × 15 = 1695.
                new GameObject(section.name + number).transform.position = new Vector3(section.start + 15 * (number - 1), 1, 0);
            }
        }
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 1, -10);
        CameraScript script = camera.AddComponent<CameraScript>();
        // Each public field whose type derives from Component gets its own object named after the
        // field, which is how Click and the slider command find names such as Button2 or slider1.
        foreach (FieldInfo field in typeof(CameraScript).GetFields())
        {
            if (field.FieldType.IsSubclassOf(typeof(Component)))
            {
                field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
            }
        }
        SetSlider(script.slider1, 0, 60, 60);
        SetSlider(script.slider2, 0, 60, 0);
        SetSlider(script.slider3, 1, 3, 1);
        Call(script, "Start");
        return script;
    }

    // One frame: the key (or none) is down while Update() runs.
    public static void Frame(CameraScript camera, string key)
    {
        Input.SetFrame(key);
        Call(camera, "Update");
    }

    // A click: the button fires.
    public static void Click(string button)
    {
        GameObject.Find(button).GetComponent<Button>().onClick.Invoke();
    }

    public static void Main()
    {
        CameraScript camera = BuildScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A line is read as "click Name", "SliderName value" or a single key; any other word
            // count only runs the empty frame below.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "click")
            {
                Click(words[1]);
            }
            else if (words.Length == 2)
            {
                // An unknown name throws a NullReferenceException, and a non-number makes
                // float.Parse throw; either one ends the program.
                GameObject.Find(words[0]).GetComponent<Slider>().value = float.Parse(words[1]);
            }
            else if (words.Length == 1)
            {
                Frame(camera, words[0]);
            }
            // Every line ends with an empty frame, like the tests' Press, so the texts are up to
            // date before they are printed.
            Frame(camera, null);
            Vector3 position = camera.transform.position;
            Console.WriteLine(camera.Section + " at (" + position.x + ", " + position.y + ", " + position.z + ") | "
                + camera.cardNumberText.text + " | " + camera.text3.text + " | high " + camera.text1.text + " | low " + camera.text2.text);
            List<GameObject> cards = new List<GameObject>();
            GameObject card;
            // Numbers are tried from 1 until one is missing; sorting by x then prints the
            // section's cards in on-screen order, which makes a shuffle visible.
            for (int number = 1; (card = GameObject.Find(camera.Section + number)) != null; number++)
            {
                cards.Add(card);
            }
            cards.Sort((a, b) => a.transform.position.x.CompareTo(b.transform.position.x));
            Console.WriteLine(string.Join(" ", cards.ConvertAll(card => card.name)));
        }
    }

    private static void SetSlider(Slider slider, float min, float max, float value)
    {
        // The range goes before the value because each set clamps: setting 60 while the max is
        // still the default 1 would store 1.
        slider.minValue = min;
        slider.maxValue = max;
        slider.value = value;
    }

    private static void Call(CameraScript camera, string method)
    {
        // Only non-public instance methods match these flags, so a public Start or Update would
        // come back null and the call would throw.
        typeof(CameraScript).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(camera, null);
    }
}
