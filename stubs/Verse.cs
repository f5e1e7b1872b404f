// Stand-in for the game's Verse types, which can't be had here: only what the mod and example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RimWorld;
namespace Verse;

public class Thing
{
    public IntVec3 Position; public Rot4 Rotation; public Map Map; public Faction Faction; public int HitPoints;
    public Color DrawColor; public List<object> comps; public ThingOwner holdingOwner;
    public void SetFactionDirect(Faction f) => Faction = f; public void SetColor(Color c) => DrawColor = c;
    public T GetComp<T>() => comps.OfType<T>().FirstOrDefault();
    public virtual void Notify_HauledTo(Pawn hauler, Thing thing, int count) { }
    /// <summary>
    /// In this stub, Destroy only removes the thing from its map's dictionary, unlike the game,
    /// which also despawns it and marks it destroyed.
    /// </summary>
    public virtual void Destroy(DestroyMode mode = DestroyMode.Vanish) => Map?.things.Remove(this);
}

// Every ThingDef in the files of Defs/, read as the game loads a mod's.
public class ThingDef
{
    public Type thingClass; public List<Type> comps; static Dictionary<string, ThingDef> all;
    static Type Find(string name) => typeof(ThingDef).Assembly.GetType(name);
    /// <summary>
    /// An unknown defName throws here, unlike the game, which logs an error and returns null.
    /// </summary>
    public static ThingDef Named(string defName) => (all ??= System.IO.Directory.GetFiles("Defs")
        .SelectMany(f => XDocument.Load(f).Root.Elements("ThingDef")).ToDictionary(e => (string)e.Element("defName"),
        e => new ThingDef { thingClass = Find((string)e.Element("thingClass")), comps = e.Descendants("compClass").Select(c => Find("RimWorld." + c.Value)).ToList() }))[defName];
}

public static class ThingMaker
{
    public static Thing MakeThing(ThingDef def)
    {
        var thing = (Thing)Activator.CreateInstance(def.thingClass);
        thing.comps = def.comps.Select(Activator.CreateInstance).ToList();
        return thing;
    }
}
public static class GenPlace { public static bool TryPlaceThing(Thing thing, IntVec3 cell, Map map, ThingPlaceMode mode) { thing.Position = cell; thing.Map = map; map.things.Add(thing, thing.Rotation); return true; } }
public class ThingOwner : List<Thing> { public bool TryAddOrTransfer(Thing thing, bool canMergeWithExistingStacks) { thing.holdingOwner?.Remove(thing); (thing.holdingOwner = this).Add(thing); return true; } }
// Each spawned thing with the rotation its cells were taken at.
public class Map { public Dictionary<Thing, Rot4> things = new(); }
public class Pawn : Thing { public RaceProperties RaceProps; public Pawn_StoryTracker story; }
public class Corpse : Thing { public Pawn InnerPawn; }
public class RaceProperties { public bool Humanlike; }
public class ColorDef { public Color color; }
public record struct IntVec3(int x, int y, int z);
public struct Color { public float r, g, b, a; }
public enum Rot4 { North, East, South, West }
public enum DestroyMode { Vanish, Deconstruct }
public enum ThingPlaceMode { Direct }
