/*
 * Applies every Harmony patch in this assembly when the game starts.
 */
using HarmonyLib;
using Verse;

namespace ZalriRen
{
    [StaticConstructorOnStartup]
    public static class HarmonyPatches
    {
        static HarmonyPatches()
        {
            new Harmony("ZalriRen").PatchAll();
        }
    }
}
