// Plain stand-in for the plug-in's host: BepInEx, Unity and the game (RoR2, EntityStates),
// with only the members that the plug-in uses. The game's own logic is not rebuilt.
using System;
using System.Collections.Generic;

namespace BepInEx
{
    public class BaseUnityPlugin
    {
    }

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

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return new GameObject { name = original.name + "(Clone)", position = position, rotation = rotation };
        }
    }

    public class GameObject : Object
    {
        public Vector3 position;
        public Quaternion rotation;

        public override string ToString()
        {
            return $"{name} at {position} with rotation {rotation}";
        }
    }

    public record struct Vector3(float x, float y, float z)
    {
        public override string ToString()
        {
            return $"({x}, {y}, {z})";
        }
    }

    // Keeps the Euler angles that it is given.
    public record struct Quaternion(Vector3 angles)
    {
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion(new Vector3(x, y, z));
        }

        public override string ToString()
        {
            return angles.ToString();
        }
    }
}

namespace UnityEngine.AddressableAssets
{
    public static class Addressables
    {
        // The prefab's art is not written: a blank placeholder named by the key.
        public static AsyncOperationHandle<T> LoadAssetAsync<T>(object key) where T : Object, new()
        {
            return new AsyncOperationHandle<T>(new T { name = key.ToString() });
        }
    }

    public record struct AsyncOperationHandle<T>(T Result)
    {
        public T WaitForCompletion()
        {
            return Result;
        }
    }
}

namespace UnityEngine.Networking
{
    public static class NetworkServer
    {
        public static bool active;
        public static readonly List<GameObject> spawned = new List<GameObject>();

        public static void Spawn(GameObject obj)
        {
            spawned.Add(obj);
        }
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

    public class PortalSpawner
    {
    }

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

        public bool ShouldUpdateRunStopwatch()
        {
            return livingPlayerCount > 0;
        }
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
