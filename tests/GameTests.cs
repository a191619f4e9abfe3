/*
 * Runs the whole program on scripted commands and checks the lines it prints. Play feeds the
 * commands through a redirected console, resets the static enemy count, and invokes the program's
 * entry point with one null argument. Each printed line lists the object names, turns and enemies,
 * then the ball's position, velocity and gravity when a ball exists.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Expected state line just after a game starts: three turns, two enemies, and the ball listed
    /// last.
    /// </summary>
    const string Game = "manager brick enemy1 enemy2 ball turns 3 enemies 2";

    static string Play(string commands)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(commands));
        Console.SetOut(output);
        // EnemiesLeft is static, so without this reset a count from an earlier test would carry
        // into this run.
        GameManager.EnemiesLeft = 0;
        typeof(GameManager).Assembly.EntryPoint.Invoke(null, new object[1]);
        return output.ToString();
    }

    [Fact]
    public void StartGame()
    {
        // One click runs ten frames and loads Game; the ball is then expected to be still, with
        // gravity 0.
        Assert.Equal(Game + " at (-8.25, 0.1) velocity (0, 0) gravity 0\n", Play("click"));
    }

    [Fact]
    public void AimWithinRadiusTwo()
    {
        Assert.EndsWith("at (-10.25, 0.1) velocity (0, 0) gravity 0\n", Play("click\ndrag -10.75 0.1"));
    }

    [Fact]
    public void LaunchEndsAiming()
    {
        Assert.EndsWith("at (-10.25, 0.1) velocity (10, 0) gravity 1\n", Play("click\ndrag -10.25 0.1\nrelease\ndrag -9.25 0.1"));
    }

    [Fact]
    public void HitAtTenBreaksBrick()
    {
        Assert.Contains("manager enemy1", Play("click\ndrag -10.25 0.1\nrelease\nhit brick"));
    }

    [Fact]
    public void HitAtFiveKillsEnemyNotBrick()
    {
        Assert.Contains("manager brick enemy1 ball turns 2 enemies 1", Play("click\ndrag -9.15 0.1\nrelease\nhit enemy1\nwait 3\ndrag -9.25 0.1\nrelease\nhit brick\nhit enemy2"));
        var hit = new Collision2D { relativeVelocity = new(5, 0) };
        GameObject.scene[2].SendMessage("OnCollisionEnter2D", hit);
        GameObject.scene[2].SendMessage("OnCollisionEnter2D", hit);
        Assert.Equal(0, GameManager.EnemiesLeft);
    }

    [Fact]
    public void TurnsEndUntilGameOverThenNextGameStarts()
    {
        var output = Play("click\nrelease\nwait 5\nrelease\nhit brick\nwait 3\nrelease\nwait 5\nclick");
        Assert.Contains("ball turns 2 enemies 2 at (-8.25, 0.1) velocity (0, 0) gravity 0", output);
        Assert.Contains("GAME OVER\n" + Game, output);
    }

    [Fact]
    public void KillingBothEnemiesWins()
    {
        Assert.EndsWith("result start turns 3 enemies 0 YOU WIN\n", Play("click\ndrag -10.25 0.1\nrelease\nhit enemy1\nhit enemy2"));
    }
}
