// Stand-in for the game's assemblies: called members only.
using System.Collections.Generic;
using System.Linq;
using Verse;

namespace Verse
{
    public class StaticConstructorOnStartupAttribute : System.Attribute
    {
    }

    public class ThingComp
    {
    }

    public class Building
    {
        public List<ThingComp> comps = new();

        public T TryGetComp<T>() where T : ThingComp => comps.OfType<T>().FirstOrDefault();
    }

    public class ListerBuildings
    {
        public List<Building> allBuildingsColonist = new();
    }

    public class Map
    {
        public ListerBuildings listerBuildings = new();
        public bool IsPlayerHome { get; set; }
    }
}

namespace RimWorld
{
    public class CompPowerBattery : ThingComp
    {
        public float StoredEnergy { get; set; }
    }

    public class IncidentParms
    {
        public Map target;
    }

    public class Alert_NeedBatteries
    {
        public bool NeedBatteries(Map map) => map.listerBuildings.allBuildingsColonist.Count > 0;
    }

    public class IncidentWorker_ShortCircuit
    {
        /// <summary>
        /// Unlike the game's worker, which also triggers the short circuit, this only reports
        /// whether any colonist battery holds energy.
        /// </summary>
        public bool TryExecuteWorker(IncidentParms parms) => parms.target.listerBuildings.allBuildingsColonist.Any(b => b.TryGetComp<CompPowerBattery>()?.StoredEnergy > 0);
    }
}
