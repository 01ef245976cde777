// The host's part: builds the scene as the editor would and plays typed lines.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    public static GameObject player;
    public static WindowManager window;
    static Button startButton, retryButton;
    static TMP_Text time;

    static void Main()
    {
        // Builds once, then for every input line until end of input (ReadLine gives null) prints
        // the status that Do returns.
        for (Build(); Console.ReadLine() is string line;)
        {
            Console.WriteLine(Do(line));
        }
    }

    public static void Build()
    {
        // Clears the scene first, so Build can be called again for a fresh game, as the test
        // constructor does.
        PlayerLoop.LoadScene();
        new GameObject("ground").Add(new BoxCollider { size = new(100, 0.1f, 100) });
        player = new GameObject("player");
        player.transform.position = new(0, 1.06f, 4.9f);
        player.AddComponent<CapsuleCollider>();
        player.Add(new movment { rb = player.AddComponent<Rigidbody>() });
        startButton = new GameObject("start").AddComponent<Button>();
        retryButton = new GameObject("retry").AddComponent<Button>();
        // The bomb stays inactive, so it gets no frame messages or collisions itself; it is handed
        // to the spawner as bombi.
        var bomb = new GameObject("bomb");
        bomb.SetActive(false);
        bomb.AddComponent<BoxCollider>();
        bomb.Add(new AudioSource { clip = new AudioClip() });
        bomb.Add(new bombforce { rb = bomb.AddComponent<Rigidbody>(), button = retryButton });
        var timer = new GameObject("timer");
        // The time field keeps this text component so Do can report the timer, and both buttons
        // are shared by reference with the spawner and retry scripts.
        timer.Add(new text { mytext = time = timer.AddComponent<TMP_Text>(), character = player, button = startButton, retrybutton = retryButton });
        new GameObject("spawner").Add(new NewMonoBehaviourScript { character = player, bombi = bomb, fall = new GameObject("fall"), Knopf = startButton.gameObject, button = startButton, retrybutton = retryButton });
        new GameObject("retry").Add(new retry { button = retryButton });
        window = new GameObject("window").AddComponent<WindowManager>();
        new GameObject("path").AddComponent<ShowPath>();
        // Runs one deltaTime of the loop, so each script's Start has run before the first typed
        // line.
        PlayerLoop.Run(Time.deltaTime);
    }

    public static string Do(string line)
    {
        // Splits on single spaces; a line that matches no case, or whose numbers fail to parse,
        // changes nothing but still gets the status.
        switch (line.Split(' '))
        {
            case ["start"] when !startButton.gameObject.destroyed:
                startButton.onClick.Invoke();
                break;
            case ["retry"] when retryButton.gameObject.activeSelf:
                retryButton.onClick.Invoke();
                break;
            case ["move", var x, var y] when float.TryParse(x, out var right) && float.TryParse(y, out var forward):
                // For "move 3 4" the movment script gets a context whose value is Vector2(3, 4),
                // with performed left false.
                player.GetComponent<movment>().Onkkooe(new(value: new Vector2(right, forward)));
                break;
            case ["fullscreen"]:
                window.Input1(new(true));
                break;
            case ["wait", var s] when float.TryParse(s, out var seconds):
                PlayerLoop.Run(seconds);
                break;
        }
        // Counts only active objects tagged bombclone, and shows the player's position only while
        // it is active.
        return $"time {time.text} player {(player.activeSelf ? player.transform.position : "hidden")} bombs {GameObject.FindGameObjectsWithTag("bombclone").Length} retry {(retryButton.gameObject.activeSelf ? "shown" : "hidden")} screen {Screen.width}x{Screen.height} {(Screen.fullScreen ? "full screen" : "windowed")}";
    }
}
