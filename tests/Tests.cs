/*
 * xUnit tests capture console output, build a fresh scene per test in the constructor and drive it
 * with the same typed commands Example.Do accepts, checking the status line and the logged lines.
 * Before each test the constructor moves the player to x 50, away from its built start at (0,
 * 1.06, 4.9). Hit starts a round, waits half a second, puts the player onto the bomb clone and
 * returns the status a second later. Launch instead runs the built program as a separate process
 * with piped input and checks the file it writes.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Example;

public class Tests
{
    readonly StringWriter log = new();

    public Tests()
    {
        // Debug.Log writes to the console, so log collects every logged line that tests count or
        // match.
        System.Console.SetOut(log);
        Build();
        player.transform.position = new(50, 1.06f, 0);
    }

    /// <summary>
    /// Gives null when no active object has the tag and throws when more than one has it, so each
    /// call also asserts there is at most one.
    /// </summary>
    static Transform Find(string tag) => GameObject.FindGameObjectsWithTag(tag).SingleOrDefault()?.transform;

    static string Hit()
    {
        Do("start");
        Do("wait 0.5");
        player.transform.position = Find("bombclone").position;
        return Do("wait 1");
    }

    [Fact]
    public void Launch()
    {
        Process.Start("sh", "-c \"echo 'wait 0.48\nwait 0.02' | dotnet Program.dll > launch\"").WaitForExit();
        // The input is two waits adding up to half a second; the regex needs only part of the
        // output and checks that the window-moved line follows a status line already showing
        // 1280x720 windowed.
        Assert.Matches($"Sigma\nPersistent Data Path: {Application.persistentDataPath}\n.* retry hidden screen 1280x720 windowed\nwindow moved to 100,100 at 1280x720", File.ReadAllText("launch"));
    }

    [Fact]
    public void FullScreen()
    {
        // default gives a context whose performed flag is false; the next two performed inputs
        // must switch to full screen and back at 1920x1080.
        window.Input1(default);
        Assert.EndsWith("1920x1080 full screen", Do("fullscreen"));
        Assert.EndsWith("1920x1080 windowed", Do("fullscreen"));
    }

    [Fact]
    public void Start()
    {
        Do("start");
        Do("start");
        Vector3 bomb = Find("bombclone").position, marker = Find("fallthingclone").position;
        // A second start must not add a second bomb, or Find would throw; the marker shares the
        // bomb's x and z, the bomb spawns at height 10 and the marker sits at 0.547.
        Assert.Equal((bomb.x, 10, bomb.z, 0.547f), (marker.x, bomb.y, marker.z, marker.y));
        Assert.StartsWith("time 2.99", Do("wait 3"));
        Assert.Equal(3, log.ToString().Split('\n').Count(l => l == "1"));
    }

    [Fact]
    public void Move()
    {
        Do("move 3 4");
        Do("wait 0.5");
        Do("move 0 0");
        // The player ends 3 units along x and 4 along z from (50, 1.06, 0), checked half a second
        // after the zero input.
        Assert.Contains("(53.00, 1.06, 4.00)", Do("wait 0.5"));
        Assert.EndsWith("\n3\n0\n", log.ToString());
    }

    [Fact]
    public void BombLands()
    {
        Do("start");
        Assert.Contains("bombs 0", Do("wait 0.98"));
        Assert.Null(Find("fallthingclone"));
        Assert.EndsWith("playsound\nexplode\n", log.ToString());
        var audio = PlayerLoop.scene.Single(g => g.name == "playaudio").GetComponent<AudioSource>();
        Assert.True(audio.isPlaying && audio.volume == 0.15f && audio.pitch is >= 0.9f and <= 1.2f);
        Do("wait 2.02");
        Assert.DoesNotContain(audio.gameObject, PlayerLoop.scene);
    }

    [Fact]
    public void HitEndsRound()
    {
        var over = Hit();
        Assert.Contains("player hidden bombs 0 retry shown", over);
        Assert.Null(Find("fallthingclone"));
        // Two more seconds change nothing once the round has ended.
        Assert.Equal(over, Do("wait 2"));
    }

    [Fact]
    public void BombsComeFaster()
    {
        Do("wait 15.1");
        Do("start");
        Do("wait 16.2");
        // Seventeen logged values of 0.9, then 0.79999995, which is one float step below 0.8f as
        // .NET prints it.
        Assert.Equal(Enumerable.Repeat("0.9", 17).Append("0.79999995"), log.ToString().Split('\n').Where(l => l.StartsWith("0.")));
    }

    [Fact]
    public void Retry()
    {
        Do("retry");
        Hit();
        // Retry puts the player back at its built start position and hides the retry button again.
        Assert.Contains("player (0.00, 1.06, 4.90) bombs 1 retry hidden", Do("retry"));
        // One frame after retry the timer reads 0.02, so it counts again from zero.
        Assert.StartsWith("time 0.02 ", Do("wait 0.02"));
    }
}
