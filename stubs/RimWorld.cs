// Stand-in for the game's RimWorld types, which can't be had here: only what the mod and example call.
using System.Linq;
using Verse;
namespace RimWorld;

public class Building_Sarcophagus : Thing
{
    public ThingOwner innerContainer = new();
    public virtual bool CanOpen => true;
    public Corpse Corpse => innerContainer.OfType<Corpse>().FirstOrDefault();
}

public class CompQuality { public QualityCategory Quality; public void SetQuality(QualityCategory q, ArtGenerationContext source) => Quality = q; }

// Active once it has a subject.
public class CompArt
{
    public Pawn author; public Thing subject; public bool Active => subject != null;
    public void JustCreatedBy(Pawn pawn) => author = pawn; public void InitializeArt(Thing relatedThing) => subject = relatedThing;
}

public class Faction { }
public class Pawn_StoryTracker { public ColorDef favoriteColor; }
// Not 0, so a quality never copied shows.
public enum QualityCategory { Excellent = 1 }
public enum ArtGenerationContext { Colony }
