// The start: does the engine's part (builds the scene, calls Start and Update, runs the clock) and
// no more. First argument: the level name; each later one is a step (see README.md).
using System;
using UnityEngine;

var status = Scene.Build(args.Length > 0 ? args[0] : "");
Console.WriteLine("start: life " + status.life + ", stamina " + status.stamina);
for (int i = 1; i < args.Length; i++) {
    var step = args[i].Split(':');
    switch (step[0]) {
        case "damage": status.Damage(float.Parse(step[1])); break;
        case "cover": status.Covered(); break;
        case "uncover": status.Uncovered(); break;
        case "tire": status.StartCoroutine(status.LoseStamina(float.Parse(step[1]))); break;
        case "wait": Scene.Play(status, float.Parse(step[1])); break;
        default: Console.WriteLine("unknown step: " + args[i]); continue;
    }
    Console.WriteLine(args[i] + ": life " + status.life + ", stamina " + status.stamina);
}

public static class Scene
{
    // The LevelManager object, and a fighter with playerStatus, its sibling scripts and an enemy.
    public static playerStatus Build(string level) {
        new GameObject { tag = "LevelManager" }.AddComponent<LevelManager>();
        var fighter = new GameObject();
        fighter.AddComponent<playerAnimation>();
        fighter.AddComponent<playerCombat>();
        fighter.AddComponent<playerMovement>();
        var status = fighter.AddComponent<playerStatus>();
        status.enemy = new GameObject();
        MadLevelManager.MadLevel.currentLevelName = level;
        status.Start();
        return status;
    }

    // Plays the seconds as frames at 60 a second: the clock, then Update.
    public static void Play(playerStatus status, float seconds) {
        for (int frame = 0; frame < seconds * 60; frame++) {
            Time.Frame(1f / 60);
            status.Update();
        }
    }
}
