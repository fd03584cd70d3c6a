using System.Linq;
using RimWorld;
using Verse;
using Xunit;

namespace ZalriRen
{
    public class JobTests
    {
        private static Map MapWith(bool home, params float[] energies)
        {
            Map map = new Map { IsPlayerHome = home };
            map.listerBuildings.allBuildingsColonist.Add(new Building());
            foreach (float energy in energies)
            {
                Building battery = new Building();
                battery.comps.Add(new CompPowerBattery { StoredEnergy = energy });
                map.listerBuildings.allBuildingsColonist.Add(battery);
            }

            return map;
        }

        [Fact]
        public void UsableBatteriesHoldMoreThan50()
        {
            Building usable = IncidentWorker_SSShortCircuit.UsableBatteries(MapWith(true, 50, 51)).Single();
            Assert.Equal(51, usable.TryGetComp<CompPowerBattery>().StoredEnergy);
        }
    }
}
