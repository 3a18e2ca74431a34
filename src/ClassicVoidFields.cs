/*
 * Makes the "arena" stage play like a normal stage when the server loads it. Harmony patches are
 * applied only while that scene is current, and they are removed on every scene change. While
 * patched, the scene director spends no interactable credit and fog damage ramps slowly. The
 * completion portal spawners are replaced by a void portal placed at a fixed point. The run
 * stopwatch advances only while a null ward is active and a player is alive.
 */
using BepInEx;
using HarmonyLib;
using RoR2;
using System;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Networking;

namespace Prototype
{
    [BepInPlugin(identifier, "ClassicVoidFields", version)]
    public class ClassicVoidFields : BaseUnityPlugin
    {
        public const string identifier = "prototype.arena.classic";
        public const string version = "0.1.0";

        /// <summary>
        /// Set by the NullWard Active enter and exit prefixes and read by UpdateStopwatch; it is
        /// static because the patch methods are static.
        /// </summary>
        private static Boolean timerEnabled;

        private void Awake()
        {
            Harmony harmony = null;
            SceneCatalog.onMostRecentSceneDefChanged += (SceneDef stage) =>
            {
                // Unpatching first on every scene change stops patches from stacking or lingering
                // outside the arena; harmony is null before the first patch.
                harmony?.UnpatchSelf();
                // Only the server patches, so clients keep the game's own behavior.
                if (NetworkServer.active && stage.baseSceneName == "arena")
                {
                    // Proper spawn time.
                    stage.sceneType = SceneType.Stage;
                    // We don't want to mess up release for players, so we patch properly here.
                    harmony = Harmony.CreateAndPatchAll(GetType());
                }
            };
        }

        [HarmonyPatch(typeof(SceneDirector), nameof(SceneDirector.PopulateScene))]
        [HarmonyPrefix]
        private static void AdjustInteractableCredit(SceneDirector __instance)
        {
            // We don't consider interactables here.
            __instance.interactableCredit = 0;
        }

        [HarmonyPatch(typeof(FogDamageController), nameof(FogDamageController.Start))]
        [HarmonyPostfix]
        private static void IncreaseDamageOverTime(FogDamageController __instance)
        {
            // Slow ramp up.
            __instance.healthFractionPerSecond = 0.01f;
            // Damage starts at 1% of health per second, and this coefficient sets how fast that
            // grows.
            __instance.healthFractionRampCoefficientPerSecond = 0.1f;
        }

        [HarmonyPatch(typeof(ArenaMissionController), nameof(ArenaMissionController.OnEnable))]
        [HarmonyPrefix]
        private static void RemovePortal(ArenaMissionController __instance)
        {
            // We don't want the blue portal to spawn.
            __instance.completionPortalSpawners = new PortalSpawner[0];
        }

        [HarmonyPatch(typeof(ArenaMissionController.MissionCompleted), nameof(ArenaMissionController.MissionCompleted.OnEnter))]
        [HarmonyPrefix]
        private static void OpenPortal()
        {
            // Loads the prefab synchronously and spawns it on the network so clients see the
            // portal too.
            NetworkServer.Spawn(UnityEngine.Object.Instantiate(
                Addressables.LoadAssetAsync<GameObject>("RoR2/DLC1/PortalVoid/PortalVoid.prefab").WaitForCompletion(),
                new Vector3(-75, 37.5f, 210),
                Quaternion.Euler(0, -150, 0)));
        }

        [HarmonyPatch(typeof(Run), nameof(Run.ShouldUpdateRunStopwatch))]
        [HarmonyPrefix]
        private static Boolean UpdateStopwatch(Run __instance, ref Boolean __result)
        {
            __result = timerEnabled && __instance.livingPlayerCount > 0;
            // Returning false skips the original method, so __result alone decides; for example,
            // with the timer enabled but zero living players, the clock stays stopped.
            return false;
        }

        [HarmonyPatch(typeof(EntityStates.Missions.Arena.NullWard.Active), nameof(EntityStates.Missions.Arena.NullWard.Active.OnEnter))]
        [HarmonyPrefix]
        private static void OnEnter()
        {
            timerEnabled = true;
        }

        [HarmonyPatch(typeof(EntityStates.Missions.Arena.NullWard.Active), nameof(EntityStates.Missions.Arena.NullWard.Active.OnExit))]
        [HarmonyPrefix]
        private static void OnExit()
        {
            timerEnabled = false;
        }
    }
}
