// Does the part of BepInEx and the game.
using EntityStates.Missions.Arena.NullWard;
using Prototype;
using RoR2;
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Networking;

// Invokes the ClassicVoidFields plug-in's private Awake, then plays each stage name given on the
// command line through Host.Play and prints the resulting Outcome. The static NetworkServer fields
// carry the server flag and the spawned list across these steps.
Host.Load();
// With no arguments FirstOrDefault gives null, so the host acts as server. A leading "--client"
// makes it a client, and the loop skips that flag: "--client arena" plays only arena.
NetworkServer.active = args.FirstOrDefault() != "--client";
foreach (string name in args.Skip(NetworkServer.active ? 0 : 1))
{
    Console.WriteLine(Host.Play(name));
}

public static class Host
{
    public static void Load()
    {
        // Unity calls Awake on each plug-in that BepInEx creates.
        typeof(ClassicVoidFields).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new ClassicVoidFields(), null);
    }

    public static Outcome Play(string name)
    {
        SceneDef stage = new() { baseSceneName = name };
        // The delegate is invoked directly, so this throws NullReferenceException if nothing has
        // assigned it.
        SceneCatalog.onMostRecentSceneDefChanged(stage);
        SceneDirector director = new() { interactableCredit = 200 };
        director.PopulateScene();
        FogDamageController fog = new();
        fog.Start();
        ArenaMissionController mission = new() { completionPortalSpawners = [new()] };
        mission.OnEnable();
        Run run = new() { livingPlayerCount = 1 };
        Active ward = new();
        // Samples the stopwatch three times: before the ward enters, while it is active, and after
        // the last player dies. The stub alone yields (true, true, false).
        bool before = run.ShouldUpdateRunStopwatch();
        ward.OnEnter();
        bool active = run.ShouldUpdateRunStopwatch();
        run.livingPlayerCount = 0;
        bool dead = run.ShouldUpdateRunStopwatch();
        ward.OnExit();
        // Cleared so that FirstOrDefault below sees only what MissionCompleted spawns, not objects
        // left over from earlier plays.
        NetworkServer.spawned.Clear();
        new ArenaMissionController.MissionCompleted().OnEnter();
        return new(name, stage.sceneType, director.interactableCredit,
            (fog.healthFractionPerSecond, fog.healthFractionRampCoefficientPerSecond),
            mission.completionPortalSpawners.Length, (before, active, dead), NetworkServer.spawned.FirstOrDefault());
    }
}

public record Outcome(string Stage, SceneType SceneType, int Credit, (float, float) Fog, int PortalSpawners,
    (bool, bool, bool) Stopwatch, GameObject Spawned);
