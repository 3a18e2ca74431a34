// Stand-in for the two HarmonyX members that the plug-in calls and Lib.Harmony lacks,
// handed on to Lib.Harmony.
using System;

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        extension(Harmony harmony)
        {
            public static Harmony CreateAndPatchAll(Type type)
            {
                // Its own Id, so that UnpatchSelf removes only this instance's patches.
                Harmony created = new Harmony(Guid.NewGuid().ToString());
                created.CreateClassProcessor(type).Patch();
                return created;
            }

            public void UnpatchSelf()
            {
                harmony.UnpatchAll(harmony.Id);
            }
        }
    }
}
