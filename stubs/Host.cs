// Plain stand-in for BepInEx, Unity, the game and the two HarmonyX members that Lib.Harmony lacks.
using System;
using System.Collections.Generic;

namespace BepInEx
{
    public class BaseUnityPlugin;

    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }
}

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Unlike Unity's GameObject, which keeps position and rotation on its Transform and prints
        /// as its name and type, this stub holds them on the object and prints them.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
            new() { name = original.name + "(Clone)", position = position, rotation = rotation };
    }

    public class GameObject : Object
    {
        public Vector3 position;
        public Quaternion rotation;

        public override string ToString() => $"{name} at {position} with rotation {rotation.angles}";
    }

    public record struct Vector3(float x, float y, float z)
    {
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public record struct Quaternion(Vector3 angles)
    {
        public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
    }
}

namespace UnityEngine.AddressableAssets
{
    public static class Addressables
    {
        /// <summary>
        /// Unlike Addressables, which loads the asset behind the key, this returns an already
        /// completed handle to a new object named after the key.
        /// </summary>
        public static AsyncOperationHandle<T> LoadAssetAsync<T>(object key) where T : Object, new() =>
            new(new T { name = key.ToString() });
    }

    public record struct AsyncOperationHandle<T>(T Result)
    {
        public T WaitForCompletion() => Result;
    }
}

namespace UnityEngine.Networking
{
    public static class NetworkServer
    {
        public static bool active;
        public static readonly List<GameObject> spawned = [];

        public static void Spawn(GameObject obj) => spawned.Add(obj);
    }
}

namespace RoR2
{
    public enum SceneType
    {
        Intermission,
        Stage
    }

    public class SceneDef
    {
        public string baseSceneName;
        public SceneType sceneType;
    }

    public static class SceneCatalog
    {
        public static Action<SceneDef> onMostRecentSceneDefChanged;
    }

    public class SceneDirector
    {
        public int interactableCredit;

        public void PopulateScene()
        {
        }
    }

    public class FogDamageController
    {
        public float healthFractionPerSecond;
        public float healthFractionRampCoefficientPerSecond;

        public void Start()
        {
        }
    }

    public class PortalSpawner;

    public class ArenaMissionController
    {
        public PortalSpawner[] completionPortalSpawners;

        public void OnEnable()
        {
        }

        public class MissionCompleted
        {
            public void OnEnter()
            {
            }
        }
    }

    public class Run
    {
        public int livingPlayerCount;

        public bool ShouldUpdateRunStopwatch() => livingPlayerCount > 0;
    }
}

namespace EntityStates.Missions.Arena.NullWard
{
    public class Active
    {
        public void OnEnter()
        {
        }

        public void OnExit()
        {
        }
    }
}

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        extension(Harmony harmony)
        {
            public static Harmony CreateAndPatchAll(Type type)
            {
                // A unique Id, so that UnpatchSelf removes only these patches.
                Harmony created = new(Guid.NewGuid().ToString());
                created.CreateClassProcessor(type).Patch();
                return created;
            }

            public void UnpatchSelf() => harmony.UnpatchAll(harmony.Id);
        }
    }
}
