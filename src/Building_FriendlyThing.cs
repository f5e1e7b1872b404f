/*
 * Furniture that stores a body but can't be opened, and is swapped for a fresh copy whenever
 * something is hauled in. Notify_HauledTo makes a new piece from the subclass's target, copies
 * faction, hit points and quality, moves the hauled thing into it and may start art. It then
 * destroys the old piece and places the new one at the saved cell, map and rotation. Destroy
 * clears the container before the base destroy runs.
 */
using RimWorld;
using Verse;

namespace FriendlyArmchair
{
    //Name a little bit missleading, as it is no sarcophagus
    public abstract class Building_FriendlyThing : Building_Sarcophagus
    {
        public override bool CanOpen => false;
        public abstract ThingDef target { get; }

        public override void Destroy(DestroyMode mode = DestroyMode.Vanish)
        {
            innerContainer.Clear();
            base.Destroy(mode);
        }
        public override void Notify_HauledTo(Pawn hauler, Thing thing, int count)
        {
            base.Notify_HauledTo(hauler, thing, count);
            //store position, now as it will get destroyed
            var pos = Position;
            var rot = Rotation;
            var map = Map;
            //make new and tranfer ownership and hp
            Building_FriendlyThing built = (Building_FriendlyThing)ThingMaker.MakeThing(target);
            built.SetFactionDirect(Faction);
            built.HitPoints = HitPoints;
            // Both the old and the new piece must carry a CompQuality, or this line fails.
            built.GetComp<CompQuality>().SetQuality(GetComp<CompQuality>().Quality, ArtGenerationContext.Colony);
            //move host
            built.innerContainer.TryAddOrTransfer(thing, true);

            //make art if hauled by a humanlike
            var comp = built.GetComp<CompArt>();
            // Art starts only on an inactive art comp with a humanlike hauler, and the corpse's
            // pawn becomes its subject.
            if (comp != null && !comp.Active && hauler.RaceProps.Humanlike)
            {
                comp.JustCreatedBy(hauler);
                comp.InitializeArt(built.Corpse.InnerPawn);
            }

            //We have to destroy this first else PlaceThing will throw an error for object already there
            Destroy();
            //override rotation with prior rotation, before placing, as the cells it takes follow it
            built.Rotation = rot;
            GenPlace.TryPlaceThing(built, pos, map, ThingPlaceMode.Direct);

            // The colour is set after placement, and only when the deceased has a favourite
            // colour.
            if (built.Corpse.InnerPawn.story.favoriteColor != null)
                built.SetColor(built.Corpse.InnerPawn.story.favoriteColor.color);
        }
    }
}
