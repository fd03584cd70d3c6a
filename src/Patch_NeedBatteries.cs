using System.Collections.Generic;
using HarmonyLib;
using RimWorld;
using Verse;

namespace ZalriRen
{
    #region Not Null

    [HarmonyPatch(typeof(Alert_NeedBatteries))]
    [HarmonyPatch("NeedBatteries")]
    internal static class Patch_NeedBatteries
    {
        /// <summary>
        /// Tests to see if it's valid to fire the alert
        /// </summary>
        /// <param name="map"> The map we are concerned with. </param>
        /// <returns> True if we should fire the NeedBatteries alert, False otherwise </returns>
        private static bool ShouldFireNeedBatteries(Map map)
        {
            List<Building> allBuildingsColonist = map.listerBuildings.allBuildingsColonist;
            // Any single battery, even uncharged, suppresses the alert; an empty building list
            // returns true.
            for (int i = 0; i < allBuildingsColonist.Count; i++)
            {
                CompPowerBattery battery = allBuildingsColonist[i].TryGetComp<CompPowerBattery>();
                if (battery != null)
                {
                    return false;
                }
            }

            return true;
        }

        public static void Postfix(Map map, ref bool __result)
        {
            if (__result)
            {
                // Can only turn an alert off, never on: a false result from the original stays
                // false, and non-home maps never fire.
                __result = map.IsPlayerHome && ShouldFireNeedBatteries(map);
            }
        }
    }
    #endregion

}
