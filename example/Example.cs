/*
 * Builds a player-home map from command-line battery charges, then prints the battery alert
 * result, the usable battery count and the short-circuit incident's outcome.
 */
#:project ../src/ZalriRen.csproj
#:property PublishAot=false
// Does the game's part: starts the mod and runs a home map through it.
using System.Runtime.CompilerServices;
using RimWorld;
using Verse;
using ZalriRen;

// Forces the HarmonyPatches static constructor to run before any patched game code is called.
RuntimeHelpers.RunClassConstructor(typeof(HarmonyPatches).TypeHandle);
Map map = new() { IsPlayerHome = true };
// Adds one building with no components alongside the batteries.
map.listerBuildings.allBuildingsColonist.Add(new());
// Each argument becomes a building with one battery of that stored energy; float.Parse throws on
// non-numeric input.
map.listerBuildings.allBuildingsColonist.AddRange(args.Select(energy => new Building { comps = { new CompPowerBattery { StoredEnergy = float.Parse(energy) } } }));

Console.WriteLine(new Alert_NeedBatteries().NeedBatteries(map));
Console.WriteLine(IncidentWorker_SSShortCircuit.UsableBatteries(map).Count());
Console.WriteLine(new IncidentWorker_ShortCircuit().TryExecuteWorker(new() { target = map }));
