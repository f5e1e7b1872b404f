/*
 * Builds a sarcophagus from the def named by the first argument, with a faction, 80 hit points,
 * excellent quality and an east rotation, places it on a new map and puts a corpse inside. It
 * calls Notify_HauledTo as a hauling pawn would, prints what the map then holds, and deconstructs
 * it. The arguments "animal" and "colourless" make the hauler not humanlike and leave the dead
 * pawn without a favourite colour.
 */
#:project ../src/FriendlyArmchair.csproj
#:property NoWarn=NU1702
// Plays the game's part: a pawn hauls a corpse in.
using RimWorld;
using Verse;

var old = (Building_Sarcophagus)ThingMaker.MakeThing(ThingDef.Named(args[0]));
old.SetFactionDirect(new Faction());
old.HitPoints = 80;
old.GetComp<CompQuality>().SetQuality(QualityCategory.Excellent, ArtGenerationContext.Colony);
var map = new Map();
old.Rotation = Rot4.East;
GenPlace.TryPlaceThing(old, new(3, 0, 5), map, ThingPlaceMode.Direct);
var hauler = new Pawn { RaceProps = new() { Humanlike = !args.Contains("animal") } };
var dead = new Pawn { story = new() { favoriteColor = args.Contains("colourless") ? null : new() { color = new() { r = 1, a = 1 } } } };
var corpse = new Corpse { InnerPawn = dead };
old.innerContainer.TryAddOrTransfer(corpse, true);
old.Notify_HauledTo(hauler, corpse, 1);
// Single throws unless exactly one thing is on the map, whether that is the old sarcophagus or one
// that replaced it.
var now = (Building_Sarcophagus)map.things.Keys.Single();
var art = now.GetComp<CompArt>();
Console.WriteLine($"{now.GetType().Name} new {now != old} {now.Position} {now.Rotation} {map.things[now]} {now.HitPoints} "
    + $"{now.GetComp<CompQuality>().Quality} faction {now.Faction == old.Faction} corpse {now.Corpse == corpse} "
    + $"art {art.author == hauler && art.subject == dead} red {now.DrawColor.r} CanOpen {now.CanOpen}");
now.Destroy(DestroyMode.Deconstruct);
Console.WriteLine($"{map.things.Count} on map, {now.innerContainer.Count} inside");
