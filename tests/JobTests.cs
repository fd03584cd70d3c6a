/*
 * Tests the mod's patched behaviour against the stubbed game classes. The static constructor
 * applies the Harmony patches before any test runs. MapWith builds each map from one building
 * without components plus one battery building per given energy.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using HarmonyLib;
using RimWorld;
using Verse;
using Xunit;

namespace ZalriRen
{
    public class JobTests
    {
        /// <summary>
        /// Nothing here runs startup constructors, so this triggers the patching explicitly.
        /// </summary>
        static JobTests() => RuntimeHelpers.RunClassConstructor(typeof(HarmonyPatches).TypeHandle);

        private static Map MapWith(bool home, params float[] energies)
        {
            Map map = new() { IsPlayerHome = home };
            // This building has no components, so each map also exercises the null result of
            // TryGetComp.
            map.listerBuildings.allBuildingsColonist.Add(new());
            map.listerBuildings.allBuildingsColonist.AddRange(energies.Select(energy => new Building { comps = { new CompPowerBattery { StoredEnergy = energy } } }));
            return map;
        }

        [Fact]
        public void UsableBatteriesHoldMoreThan50()
        {
            // Of 50, 51 and the componentless building, only 51 should remain, and Single fails on
            // any other count.
            Assert.Equal(51, IncidentWorker_SSShortCircuit.UsableBatteries(MapWith(true, 50, 51)).Single().TryGetComp<CompPowerBattery>().StoredEnergy);
        }

        [Fact]
        public void AlertOnlyOnHomeMapWithoutBattery()
        {
            Alert_NeedBatteries alert = new();
            Assert.True(alert.NeedBatteries(MapWith(true)));
            Assert.False(alert.NeedBatteries(MapWith(true, 0)));
            Assert.False(alert.NeedBatteries(MapWith(false)));
            Assert.False(alert.NeedBatteries(new() { IsPlayerHome = true }));
        }

        [Fact]
        public void ShortCircuitKeepsResult()
        {
            IncidentWorker_ShortCircuit worker = new();
            Assert.True(worker.TryExecuteWorker(new() { target = MapWith(true, 1) }));
            Assert.False(worker.TryExecuteWorker(new() { target = MapWith(true) }));
            // Exactly one postfix should exist, at Priority.Last.
            Assert.Equal(Priority.Last, Harmony.GetPatchInfo(typeof(IncidentWorker_ShortCircuit).GetMethod("TryExecuteWorker")).Postfixes.Single().priority);
        }
    }
}
