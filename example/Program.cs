// The console host: it does the Unity engine's part for the scripts in src/. It builds their three
// scenes in code, laid out as the editor would hold them with each object named after the field it
// fills, runs frames, and turns each typed line into a click, a released key or typing.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    private static bool quit;

    static Program()
    {
        Application.quitting += () => quit = true;
        SceneManager.Scenes["MainScreenScene"] = MainScreenScene;
        SceneManager.Scenes["OptionsScene"] = OptionsScene;
        SceneManager.Scenes["GameScene"] = GameScene;
    }

    public static void Main()
    {
        Start();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Enter(line);
        }
    }

    /// <summary>
    /// Opens the main menu, as the game does when it starts.
    /// </summary>
    public static void Start()
    {
        quit = false;
        SceneManager.LoadScene("MainScreenScene");
        RunFrames();
    }

    /// <summary>
    /// A line that names a button of the scene clicks it; Space or Escape releases that key; any
    /// other line is typed into the scene's input field. Returns false once the game has quit.
    /// </summary>
    public static bool Enter(string line)
    {
        line = line.Trim();
        GameObject target = GameObject.Find(line);
        Button button = target ? target.GetComponent<Button>() : null;
        if (button)
        {
            button.onClick.Invoke();
        }
        else if (Enum.IsDefined(typeof(KeyCode), line))
        {
            Input.Released = Enum.Parse<KeyCode>(line);
        }
        else
        {
            foreach (InputField field in Components<InputField>())
            {
                field.text = line;
            }
        }
        if (quit)
        {
            return false;
        }
        RunFrames();
        return true;
    }

    /// <summary>
    /// Runs frames until no scene load is pending, then prints the scene: its name, its buttons and
    /// each enabled text.
    /// </summary>
    private static void RunFrames()
    {
        do
        {
            SceneManager.RunFrame();
        }
        while (SceneManager.LoadPending);
        Console.WriteLine("== " + SceneManager.ActiveScene + " ==");
        Console.WriteLine("buttons: " + string.Join(", ", Components<Button>().Select(button => button.name)));
        foreach (Text label in Components<Text>().Where(label => label.enabled))
        {
            Console.WriteLine(label.name + ": " + label.text);
        }
    }

    private static IEnumerable<T> Components<T>() where T : Component
    {
        return GameObject.Live.Select(obj => obj.GetComponent<T>()).Where(component => component != null);
    }

    private static void MainScreenScene()
    {
        new GameObject("GameEngine").AddComponent<GameEngine>();
        new GameObject("MainMenu").AddComponent<MainMenu>();
        NewButton("BStart");
        NewButton("BOptions");
        NewButton("BExit");
    }

    private static void OptionsScene()
    {
        Options options = new GameObject("Options").AddComponent<Options>();
        options.BLPlayers = NewButton("BLPlayers");
        options.BHPlayers = NewButton("BHPlayers");
        options.BLDifficulty = NewButton("BLDifficulty");
        options.BHDifficulty = NewButton("BHDifficulty");
        options.BAccept = NewButton("BAccept");
        options.BCancel = NewButton("BCancel");
        options.Players = NewText("Players", "");
        options.Difficulty = NewText("Difficulty", "");
    }

    private static void GameScene()
    {
        Player player = new GameObject("Player").AddComponent<Player>();
        player.infoText = NewText("infoText", "");
        player.statText = NewText("statText", "");
        player.errorText = NewText("errorText", "Неверный ввод");
        player.checkButton = NewButton("checkButton");
        player.IFNumber = new GameObject("IFNumber").AddComponent<InputField>();
        player.img = new GameObject("img").AddComponent<Image>();
    }

    private static Button NewButton(string name)
    {
        return new GameObject(name).AddComponent<Button>();
    }

    private static Text NewText(string name, string text)
    {
        Text label = new GameObject(name).AddComponent<Text>();
        label.text = text;
        return label;
    }
}
