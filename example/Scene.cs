/*
 * Builds five root objects (sound manager, game manager, player car, finish line and rate dialog)
 * and fills in their public fields. It then sends Awake to each and prints the rate panel state.
 * Handle turns each typed line into one call: SetParts on the car, OnTriggerEnter on the finish
 * line, PlaySound on the sound manager, or a rate dialog button. The panel state is printed again
 * after every line, so the output shows whether a launch or an answer changed it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part: loads the scene with blank placeholder art, sends Awake once the fields
/// are set, and delivers each typed line as the engine's event.
/// </summary>
public class Scene
{
    public SoundManager soundManager;
    public BodyPartController car;
    public GameObject finishLine;
    public RateDialog rateDialog;
    Dictionary<string, Action> buttons;

    public Scene(string packageName = "com.example.cargame", string developerName = "Example Studio")
    {
        GameObject sounds = new GameObject("SoundManager");
        sounds.AddComponent<AudioSource>();
        soundManager = sounds.AddComponent<SoundManager>();
        foreach (string name in new[] { "Applause", "Horn" })
            soundManager.gameSounds.Add(new SoundManager.GameSounds { soundName = name, sound = new AudioClip { name = name } });

        GameObject game = new GameObject("GameManager");
        GameManager gameManager = game.AddComponent<GameManager>();
        // Each wheel gets two meshes indexed by rim, such as Rim0FL and Rim1FL, so index 1 pairs
        // Rim1FL with wheelMaterial's Rim1.
        gameManager.wheelFL = Meshes("FL");
        gameManager.wheelFR = Meshes("FR");
        gameManager.wheelRL = Meshes("RL");
        gameManager.wheelRR = Meshes("RR");
        gameManager.wheelMaterial = new[] { new Material { name = "Rim0" }, new Material { name = "Rim1" } };

        GameObject carObject = new GameObject("Car");
        // Only the car root carries the Player tag, and its parts and wheels are its children, so
        // their transform.root is this object.
        carObject.tag = "Player";
        car = carObject.AddComponent<BodyPartController>();
        car.front = Parts("Front", carObject);
        car.hood = Parts("Hood", carObject);
        car.rear = Parts("Rear", carObject);
        car.spoiler = Parts("Spoiler", carObject);
        car.FL = Wheel("FL", carObject);
        car.FR = Wheel("FR", carObject);
        car.RL = Wheel("RL", carObject);
        car.RR = Wheel("RR", carObject);

        finishLine = new GameObject("FinishLine");
        finishLine.AddComponent<ApplauseScript>();

        GameObject rate = new GameObject("RateDialog");
        rateDialog = rate.AddComponent<RateDialog>();
        rateDialog.RatePanel = new GameObject("RatePanel");
        rateDialog.packageName = packageName;
        rateDialog.developerName = developerName;
        buttons = new Dictionary<string, Action> {
            { "yes", rateDialog.ClickYes }, { "no", rateDialog.ClickNo }, { "later", rateDialog.ClickRemindMeLater },
            { "reset", rateDialog.Reset }, { "share", rateDialog.Share }, { "more", rateDialog.MoreGames }, { "rate", rateDialog.RateUs } };

        // Awake goes out only after every object is wired, and in this order, so
        // GameManager.instance is already set when the car and later objects receive theirs.
        foreach (GameObject loaded in new[] { sounds, game, carObject, finishLine, rate })
            loaded.SendMessage("Awake");
        PrintPanel();
    }

    static Mesh[] Meshes(string wheel)
    {
        return new[] { new Mesh { name = "Rim0" + wheel }, new Mesh { name = "Rim1" + wheel } };
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    static GameObject[] Parts(string group, GameObject carObject)
    {
        return Enumerable.Range(0, 3).Select(i => Child(group + i, carObject)).ToArray();
    }

    static MeshFilter Wheel(string name, GameObject carObject)
    {
        // The wheel needs both components on one object, because PrintCar reads the mesh from the
        // filter and the material from the renderer beside it.
        GameObject wheel = Child("Wheel" + name, carObject);
        wheel.AddComponent<MeshRenderer>();
        return wheel.AddComponent<MeshFilter>();
    }

    public void Handle(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int[] numbers = new int[5];
        try
        {
            // All five numbers must parse, and All stops at the first failure, so a bad number
            // makes the line fall through to the usage message.
            if (words.Length == 6 && words[0] == "parts" && Enumerable.Range(0, 5).All(i => int.TryParse(words[i + 1], out numbers[i])))
            {
                // The arguments are front, hood, rear, spoiler and wheel, matching "parts F H R S
                // W"; for example, "parts 1 0 2 1 1" leaves Front1, Hood0, Rear2 and Spoiler1
                // active and rim 1 on every wheel.
                car.SetParts(numbers[0], numbers[1], numbers[2], numbers[3], numbers[4]);
                PrintCar();
            }
            else if (words.Length == 2 && words[0] == "enter")
            {
                GameObject other = new GameObject(words[1]);
                other.tag = words[1];
                // The tag is set only on the new root, while the collider sits on its child
                // "<TAG>Body", whose own tag stays Untagged, so the typed tag is reached through
                // transform.root.
                finishLine.SendMessage("OnTriggerEnter", Child(words[1] + "Body", other).AddComponent<Collider>());
            }
            else if (words.Length == 3 && words[0] == "sound" && (words[2] == "2d" || words[2] == "3d"))
                soundManager.PlaySound(words[1], words[2] == "2d");
            else if (words.Length == 1 && buttons.ContainsKey(words[0]))
                buttons[words[0]]();
            else
                Console.WriteLine("commands: parts F H R S W | enter TAG | sound NAME 2d|3d | yes | no | later | reset | share | more | rate");
        }
        catch (Exception e)
        {
            // An exception from any handler is printed as its type and message instead of ending
            // the input loop, and the panel line below still prints.
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
        PrintPanel();
    }

    void PrintCar()
    {
        // Lists only parts whose activeSelf is true, in group order front, hood, rear, spoiler,
        // each group by index.
        GameObject[] parts = car.front.Concat(car.hood).Concat(car.rear).Concat(car.spoiler).Where(part => part.activeSelf).ToArray();
        Console.WriteLine("active parts: " + string.Join(" ", parts.Select(part => part.name)));
        foreach (MeshFilter wheel in new[] { car.FL, car.FR, car.RL, car.RR })
            Console.WriteLine(wheel.gameObject.name + ": mesh " + wheel.mesh.name + ", material " + wheel.GetComponent<MeshRenderer>().material.name);
    }

    void PrintPanel()
    {
        Console.WriteLine("rate panel " + (rateDialog.RatePanel.activeSelf ? "shown" : "hidden"));
    }
}
