/*
 * Hooks a Harmony postfix onto the short-circuit incident worker, set to run after other patches,
 * and offers a query for colony buildings whose battery holds more than 50 stored energy.
 */
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using RimWorld;
using Verse;

namespace ZalriRen
{
    #region Not Null

    [HarmonyPatch(typeof(IncidentWorker_ShortCircuit))]
    [HarmonyPatch("TryExecuteWorker")]
    public static class IncidentWorker_SSShortCircuit
    {
        public static IEnumerable<Building> UsableBatteries(Map map)
        {
            // The null check runs first, so StoredEnergy is read only on buildings that have a
            // battery; a battery holding exactly 50 is excluded.
            return map.listerBuildings.allBuildingsColonist.Where(battery => battery.TryGetComp<CompPowerBattery>() != null && battery.TryGetComp<CompPowerBattery>().StoredEnergy > 50);
        }

        [HarmonyPriority(Priority.Last)]
        public static void Postfix(IncidentParms parms, IncidentWorker_ShortCircuit __instance, ref bool __result)
        {
        }
    }

    #endregion Not Null
}
