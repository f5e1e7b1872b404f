/*
 * Small armchair variant: hauling a body in rebuilds it as a new FriendlySmallArmchair.
 */
using Verse;

namespace FriendlyArmchair
{
    public class Building_FriendlySmallArmchair : Building_FriendlyThing
    {
        public override ThingDef target => ThingDef.Named("FriendlySmallArmchair");
    }
}
