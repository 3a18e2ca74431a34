/*
 * Checks that playing "arena" on the server changes the Outcome fields, while other stages and
 * client play keep the defaults.
 */
using RoR2;
using UnityEngine.Networking;
using Xunit;

public class ArenaTests
{
    // Loaded once for the whole run, as BepInEx does.
    static ArenaTests()
    {
        Host.Load();
    }

    public ArenaTests()
    {
        // xUnit builds a new instance for each test, so this resets the static flag that a test
        // may clear.
        NetworkServer.active = true;
    }

    [Fact]
    public void OnlyTheArenaOnTheServerIsPatched()
    {
        Assert.Equal(SceneType.Stage, Host.Play("arena").SceneType);
        Outcome other = Host.Play("golemplains");
        Assert.Equal(200, other.Credit);
        NetworkServer.active = false;
        // Record equality compares Spawned by reference, so this passes only when neither play
        // spawned anything.
        Assert.Equal(other with { Stage = "arena" }, Host.Play("arena"));
    }

    [Fact]
    public void ArenaHasNoInteractableCredit()
    {
        Assert.Equal(0, Host.Play("arena").Credit);
    }

    [Fact]
    public void ArenaFogRampsSlowly()
    {
        Assert.Equal((0.01f, 0.1f), Host.Play("arena").Fog);
    }

    [Fact]
    public void ArenaOpensTheVoidPortalInsteadOfTheBlueOne()
    {
        Outcome arena = Host.Play("arena");
        Assert.Equal(0, arena.PortalSpawners);
        Assert.Equal("RoR2/DLC1/PortalVoid/PortalVoid.prefab(Clone) at (-75, 37.5, 210) with rotation (0, -150, 0)",
            arena.Spawned.ToString());
    }

    [Fact]
    public void StopwatchRunsOnlyWhileTheWardIsActiveAndAPlayerLives()
    {
        Assert.Equal((false, true, false), Host.Play("arena").Stopwatch);
    }
}
