/*
 * These tests feed typed commands to the example and capture what it prints by redirecting the
 * console. They check the printed lines and the static objects that Example leaves behind.
 */
using System;
using System.IO;
using Xunit;

public class GameTests
{
    static StringWriter screen;

    /// <summary>
    /// Each call starts a fresh screen and a reloaded scene. screen stays set afterwards, so frames
    /// run later still write into it.
    /// </summary>
    static string Play(string commands)
    {
        screen = new StringWriter();
        Console.SetOut(screen);
        Example.Play(new StringReader(commands));
        return screen.ToString();
    }

    [Fact]
    public void KeysRollTheBallTheCameraFollowsAndPickUpsTurn()
    {
        Assert.Contains("ball (0.00, 0.00, 5.10) camera (0.00, 10.00, -4.90) pick-up (15.00, 30.00, 45.00)", Play("w 50"));
    }

    [Fact]
    public void PickUpIsTakenOutAndScores()
    {
        Assert.Contains("plays point\nScore: 1\n", Play("d 30"));
        Assert.False(Example.pickUp.activeSelf);
    }

    [Fact]
    public void AllEightPickUpsWin()
    {
        Assert.Contains("YOU WIN! Tap to Restart!", Play("d 100"));
    }

    [Fact]
    public void WallAtZeroEndsTheGameAndKeysStop()
    {
        Assert.Contains("GAME OVER! Tap to Restart!", Play("a 60\nd 200"));
        Assert.True(Example.ball.transform.position.x < -4);
        Play("d 100");
        // This puts the ball inside the wall and runs one more frame. Its output lands in the same
        // screen as the d 100 run.
        Example.ball.transform.position.x = -9;
        UnityEngine.Engine.Frame();
        Assert.DoesNotContain("GAME", screen.ToString());
    }

    [Fact]
    public void WallPlaysPointAudio()
    {
        Assert.Contains("plays point", Play("a 60"));
    }

    [Fact]
    public void ClickRestartsOnlyAfterTheGameEnds()
    {
        string[] lines = Play("a 5\nclick\na 100\nclick").Split('\n');
        Assert.StartsWith("ball (-0.08", lines[3]);
        // Indexes count back from the end, after the last click.
        Assert.Equal("Score: 0", lines[^3]);
        Assert.StartsWith("ball (0.00, 0.00, 0.00)", lines[^2]);
    }

    [Fact]
    public void QuitStopsTheCommands()
    {
        // The quit ends the run before the w line is read.
        Assert.DoesNotContain("Score", Play("quit\nw"));
    }
}
