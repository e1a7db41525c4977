/*
 * Builds a one-line text description of a randomly chosen room for three kinds of generated
 * structure: a mine, a planar portal complex and a sewer. Each private method fills a string array
 * in which a room type appears as many times as its weight, then picks one slot uniformly with
 * Unity's Random.Range, so repeated entries act as odds. Most entries append a furnishing phrase
 * from a category helper on the same partial class, passing chamberSize through unchanged. The
 * mine and portal tables also read the shared structureAlignment1 and structureAlignment2 fields.
 * The portal method calls Equals on structureAlignment2, so that field must be non-null and set
 * for the current structure before that method runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class StructureManager : MonoBehaviour, IGameManager {
/// <summary>
/// Returns one room description for a mine, weighted by repetition across 60 slots. For example,
/// the Depleted Lode line fills 14 slots, so it comes up with odds 14/60, about 23%. The Active
/// Lode line fills 4 slots (about 7%), while the Manager's bedroom and the Vault fill one slot each
/// (1/60). Lode entries carry no furniture suffix, so they come back as plain text. chamberSize is
/// never used directly here; it is only forwarded to the furniture helpers.
/// </summary>
private string GetMineChamber (int chamberSize)
{
// Every element is built when the array is created, so every furniture helper and GetDiety call in
// this initializer runs on every call, even though only one string is returned. Each chapel slot
// makes its own GetDiety call and each living-quarters slot its own furniture call, so repeated
// room names do not share one generated suffix. Adding or removing a repeated line changes that
// room's odds against the new total length.
string[] chamberTemplate = new string[] {
    "Barracks for Miners"+GetLivingQuartersFurniture(chamberSize),
    "Barracks for Miners"+GetLivingQuartersFurniture(chamberSize),
    "Barracks for Miners"+GetLivingQuartersFurniture(chamberSize),
    "Barracks for Miners"+GetLivingQuartersFurniture(chamberSize),
    "Barracks for Miners"+GetLivingQuartersFurniture(chamberSize),
    "Barracks for Miners"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for a Supervisor"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for a Supervisor"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for the Manager"+GetLivingQuartersFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a patron Deity of Miners"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a patron Deity of Miners"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a patron Deity of Miners"+GetReligiousFurniture(chamberSize),
    "Cistern providing drinking water for miners"+GetBathFurniture(chamberSize),
    "Cistern providing drinking water for miners"+GetBathFurniture(chamberSize),
    "Cistern providing drinking water for miners"+GetBathFurniture(chamberSize),
    "Guardroom"+GetMilitaryFurniture(chamberSize),
    "Guardroom"+GetMilitaryFurniture(chamberSize),
    "Guardroom"+GetMilitaryFurniture(chamberSize),
    "Guardroom"+GetMilitaryFurniture(chamberSize),
    "Guardroom"+GetMilitaryFurniture(chamberSize),
    "Guardroom"+GetMilitaryFurniture(chamberSize),
    "Kitchen used to feed workers"+GetFoodPrepFurniture(chamberSize),
    "Kitchen used to feed workers"+GetFoodPrepFurniture(chamberSize),
    "Kitchen used to feed workers"+GetFoodPrepFurniture(chamberSize),
    "Laboratory used to conduct tests on strange minerals extracted from the Mine"+GetArcaneFurniture(chamberSize),
    "Laboratory used to conduct tests on strange minerals extracted from the Mine"+GetArcaneFurniture(chamberSize),
    "Laboratory used to conduct tests on strange minerals extracted from the Mine"+GetArcaneFurniture(chamberSize),
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Depleted Lode where Metal Ore was Mined",
    "Active Lode where Metal Ore is Mined",
    "Active Lode where Metal Ore is Mined",
    "Active Lode where Metal Ore is Mined",
    "Active Lode where Metal Ore is Mined",
    "Office used by a Mine Supervisor"+GetStudyFurniture(chamberSize),
    "Office used by a Mine Supervisor"+GetStudyFurniture(chamberSize),
    "Office used by a Mine Supervisor"+GetStudyFurniture(chamberSize),
    "Smithy for Repairing damaged Tools"+GetWorkshopFurniture(chamberSize),
    "Smithy for Repairing damaged Tools"+GetWorkshopFurniture(chamberSize),
    "Smithy for Repairing damaged Tools"+GetWorkshopFurniture(chamberSize),
    "Storage for tools and other equipment"+GetStorageFurniture(chamberSize),
    "Storage for tools and other equipment"+GetStorageFurniture(chamberSize),
    "Storage for tools and other equipment"+GetStorageFurniture(chamberSize),
    "Storage for tools and other equipment"+GetStorageFurniture(chamberSize),
    "Storage for tools and other equipment"+GetStorageFurniture(chamberSize),
    "Storage for tools and other equipment"+GetStorageFurniture(chamberSize),
    "Strong Room used to store ore for transport to the surface"+GetStorageFurniture(chamberSize),
    "Strong Room used to store ore for transport to the surface"+GetStorageFurniture(chamberSize),
    "Vault used to store ore for transport to the surface"+GetStorageFurniture(chamberSize)};
// Unity's integer overload of Random.Range excludes the upper bound, so the index runs from 0 to
// Length-1. Every slot, duplicates included, has the same chance; with 60 slots each slot has a
// 1/60 chance.
return chamberTemplate[Random.Range(0,chamberTemplate.Length)];
}

/// <summary>
/// Returns one room description for a guarded planar portal complex from a 200-slot weighted table.
/// Slots 186 and 187 are written after the array is built, based on structureAlignment2. Inserting
/// or removing entries before them shifts those positions, so the hard-coded indices below must be
/// updated with any change to the layout.
/// </summary>
private string GetPlanarPortalChamber (int chamberSize)
{
// Twelve destination names used by the planar junction rooms. Each junction entry draws its own
// index while the array is built, so the three inactive entries and the active one can each name a
// different plane, each with 1/12 odds.
string[] planes = new string[] {"Mechanus","Abyss","Elemental Plane of Air","Elemental Plane of Water","Elemental Plane of Earth","Elemental Plane of Fire","Astral","Feywild","Hades","Hell","Limbo","Shadowfell"};
// Odds come from repetition over 200 slots. The guards' Barracks line fills 18 slots (9%), the
// Guardroom 16 (8%), the Chapel 14 (7%) and the Dining Room 12 (6%). The Active Planar Junction,
// the Strong Room and the Vault get one slot each (0.5%). The two null entries sit at indices 186
// and 187 and are replaced below before any pick. As in the mine table, every helper, GetDiety and
// planes lookup in this initializer runs on each call, not just the one for the chosen slot.
string[] chamberTemplate = new string[] {
    "Decorated Foyer"+GetSocialFurniture(chamberSize),
    "Decorated Foyer"+GetSocialFurniture(chamberSize),
    "Decorated Antechamber"+GetSocialFurniture(chamberSize),
    "Decorated Foyer"+GetSocialFurniture(chamberSize),
    "Decorated Foyer"+GetSocialFurniture(chamberSize),
    "Decorated Antechamber"+GetSocialFurniture(chamberSize),
    "Armory used by the portal's guardians"+GetMilitaryFurniture(chamberSize),
    "Armory used by the portal's guardians"+GetMilitaryFurniture(chamberSize),
    "Armory used by the portal's guardians"+GetMilitaryFurniture(chamberSize),
    "Armory used by the portal's guardians"+GetMilitaryFurniture(chamberSize),
    "Armory used by the portal's guardians"+GetMilitaryFurniture(chamberSize),
    "Armory used by the portal's guardians"+GetMilitaryFurniture(chamberSize),
    "Armory used by the portal's guardians"+GetMilitaryFurniture(chamberSize),
    "Armory used by the portal's guardians"+GetMilitaryFurniture(chamberSize),
    "Armory used by the portal's guardians"+GetMilitaryFurniture(chamberSize),
    "Armory used by the portal's guardians"+GetMilitaryFurniture(chamberSize),
    "Audience Chamber for recieving Guests"+GetSocialFurniture(chamberSize),
    "Audience Chamber for recieving Guests"+GetSocialFurniture(chamberSize),
    "Audience Chamber for recieving Guests"+GetSocialFurniture(chamberSize),
    "Audience Chamber for recieving Guests"+GetSocialFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Barracks used by the portal's guards"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for use by the high-ranking members of the order that guards the portal"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for use by the high-ranking members of the order that guards the portal"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for use by the high-ranking members of the order that guards the portal"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for use by the high-ranking members of the order that guards the portal"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for use by the high-ranking members of the order that guards the portal"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for use by the high-ranking members of the order that guards the portal"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for use by the high-ranking members of the order that guards the portal"+GetLivingQuartersFurniture(chamberSize),
    "Bedroom for use by the high-ranking members of the order that guards the portal"+GetLivingQuartersFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Chapel dedicated to "+Managers.Player.GetDiety(structureAlignment1, structureAlignment2)+" a Diety related to the portal and its defenders"+GetReligiousFurniture(chamberSize),
    "Cistern providing fresh water"+GetBathFurniture(chamberSize),
    "Cistern providing fresh water"+GetBathFurniture(chamberSize),
    "Cistern providing fresh water"+GetBathFurniture(chamberSize),
    "Cistern providing fresh water"+GetBathFurniture(chamberSize),
    "Cistern providing fresh water"+GetBathFurniture(chamberSize),
    "Cistern providing fresh water"+GetBathFurniture(chamberSize),
    "Cistern providing fresh water"+GetBathFurniture(chamberSize),
    "Cistern providing fresh water"+GetBathFurniture(chamberSize),
    "Cistern providing fresh water"+GetBathFurniture(chamberSize),
    "Cistern providing fresh water"+GetBathFurniture(chamberSize),
    "Classroom for use of initiates learning about the portal's secrets"+GetStudyFurniture(chamberSize),
    "Classroom for use of initiates learning about the portal's secrets"+GetStudyFurniture(chamberSize),
    "Classroom for use of initiates learning about the portal's secrets"+GetStudyFurniture(chamberSize),
    "Classroom for use of initiates learning about the portal's secrets"+GetStudyFurniture(chamberSize),
    "Classroom for use of initiates learning about the portal's secrets"+GetStudyFurniture(chamberSize),
    "Classroom for use of initiates learning about the portal's secrets"+GetStudyFurniture(chamberSize),
    "Conjuring room for summoning creatures used to investigate or defend the portal"+GetArcaneFurniture(chamberSize),
    "Conjuring room for summoning creatures used to investigate or defend the portal"+GetArcaneFurniture(chamberSize),
    "Crypt where the remains of those that died guarding the portal are kept"+GetCryptFurniture(chamberSize),
    "Crypt where the remains of those that died guarding the portal are kept"+GetCryptFurniture(chamberSize),
    "Crypt where the remains of those that died guarding the portal are kept"+GetCryptFurniture(chamberSize),
    "Crypt where the remains of those that died guarding the portal are kept"+GetCryptFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Dining Room"+GetFoodPrepFurniture(chamberSize),
    "Divination room used to investigate the portal and events tied to it"+GetArcaneFurniture(chamberSize),
    "Divination room used to investigate the portal and events tied to it"+GetArcaneFurniture(chamberSize),
    "Divination room used to investigate the portal and events tied to it"+GetArcaneFurniture(chamberSize),
    "Divination room used to investigate the portal and events tied to it"+GetArcaneFurniture(chamberSize),
    "Divination room used to investigate the portal and events tied to it"+GetArcaneFurniture(chamberSize),
    "Divination room used to investigate the portal and events tied to it"+GetArcaneFurniture(chamberSize),
    "Dormitory for visitors and guards"+GetLivingQuartersFurniture(chamberSize),
    "Dormitory for visitors and guards"+GetLivingQuartersFurniture(chamberSize),
    "Dormitory for visitors and guards"+GetLivingQuartersFurniture(chamberSize),
    "Dormitory for visitors and guards"+GetLivingQuartersFurniture(chamberSize),
    "Dormitory for visitors and guards"+GetLivingQuartersFurniture(chamberSize),
    "Dormitory for visitors and guards"+GetLivingQuartersFurniture(chamberSize),
    "Dormitory for visitors and guards"+GetLivingQuartersFurniture(chamberSize),
    "Dormitory for visitors and guards"+GetLivingQuartersFurniture(chamberSize),
    "Dormitory for visitors and guards"+GetLivingQuartersFurniture(chamberSize),
    "Dormitory for visitors and guards"+GetLivingQuartersFurniture(chamberSize),
    "Entry Room"+GetSocialFurniture(chamberSize),
    "Vestibule"+GetSocialFurniture(chamberSize),
    "Entry Room"+GetSocialFurniture(chamberSize),
    "Vestibule"+GetSocialFurniture(chamberSize),
    "Gallery for displaying trophies and objects related to the portal and those that guard it"+GetSocialFurniture(chamberSize),
    "Gallery for displaying trophies and objects related to the portal and those that guard it"+GetSocialFurniture(chamberSize),
    "Gallery for displaying trophies and objects related to the portal and those that guard it"+GetSocialFurniture(chamberSize),
    "Gallery for displaying trophies and objects related to the portal and those that guard it"+GetSocialFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Guardroom to protect or watch over the portal"+GetMilitaryFurniture(chamberSize),
    "Kitchen"+GetFoodPrepFurniture(chamberSize),
    "Kitchen"+GetFoodPrepFurniture(chamberSize),
    "Kitchen"+GetFoodPrepFurniture(chamberSize),
    "Kitchen"+GetFoodPrepFurniture(chamberSize),
    "Kitchen"+GetFoodPrepFurniture(chamberSize),
    "Kitchen"+GetFoodPrepFurniture(chamberSize),
    "Kitchen"+GetFoodPrepFurniture(chamberSize),
    "Kitchen"+GetFoodPrepFurniture(chamberSize),
    "Kitchen"+GetFoodPrepFurniture(chamberSize),
    "Kitchen"+GetFoodPrepFurniture(chamberSize),
    "Labrotory for conducting experiments relating to the portal and the creatures that emerge from it"+GetArcaneFurniture(chamberSize),
    "Labrotory for conducting experiments relating to the portal and the creatures that emerge from it"+GetArcaneFurniture(chamberSize),
    "Labrotory for conducting experiments relating to the portal and the creatures that emerge from it"+GetArcaneFurniture(chamberSize),
    "Labrotory for conducting experiments relating to the portal and the creatures that emerge from it"+GetArcaneFurniture(chamberSize),
    "Labrotory for conducting experiments relating to the portal and the creatures that emerge from it"+GetArcaneFurniture(chamberSize),
    "Labrotory for conducting experiments relating to the portal and the creatures that emerge from it"+GetArcaneFurniture(chamberSize),
    "Labrotory for conducting experiments relating to the portal and the creatures that emerge from it"+GetArcaneFurniture(chamberSize),
    "Labrotory for conducting experiments relating to the portal and the creatures that emerge from it"+GetArcaneFurniture(chamberSize),
    "Labrotory for conducting experiments relating to the portal and the creatures that emerge from it"+GetArcaneFurniture(chamberSize),
    "Labrotory for conducting experiments relating to the portal and the creatures that emerge from it"+GetArcaneFurniture(chamberSize),
    "Library holding books about the portal's history"+GetStudyFurniture(chamberSize),
    "Library holding books about the portal's history"+GetStudyFurniture(chamberSize),
    "Library holding books about the portal's history"+GetStudyFurniture(chamberSize),
    "Library holding books about the portal's history"+GetStudyFurniture(chamberSize),
    "Library holding books about the portal's history"+GetStudyFurniture(chamberSize),
    "Library holding books about the portal's history"+GetStudyFurniture(chamberSize),
    "Prison for holding captives that emerge from the portal"+GetMilitaryFurniture(chamberSize),
    "Prison for holding creatures that emerge from the portal"+GetMilitaryFurniture(chamberSize),
    "Pen for holding captives that emerge from the portal"+GetAnimalFurniture(chamberSize),
    "Pen for holding or creatures that emerge from the portal"+GetAnimalFurniture(chamberSize),
    "Prison for holding creatures that emerge from the portal"+GetMilitaryFurniture(chamberSize),
    "Prison for holding captives that emerge from the portal"+GetMilitaryFurniture(chamberSize),
    "Prison for holding creatures that emerge from the portal"+GetMilitaryFurniture(chamberSize),
    "Pen for holding captives that emerge from the portal"+GetAnimalFurniture(chamberSize),
    "Pen for holding or creatures that emerge from the portal"+GetAnimalFurniture(chamberSize),
    "Prison for holding creatures that emerge from the portal"+GetMilitaryFurniture(chamberSize),
    "Inactive Planar Junction to "+planes[Random.Range(0,planes.Length)]+", where the gate once stood"+GetArcaneFurniture(chamberSize),
    "Inactive Planar Junction to "+planes[Random.Range(0,planes.Length)]+", where the gate once stood"+GetArcaneFurniture(chamberSize),
    "Inactive Planar Junction to "+planes[Random.Range(0,planes.Length)]+", where the gate once stood"+GetArcaneFurniture(chamberSize),
    "Active Planar Junction to "+planes[Random.Range(0,planes.Length)]+GetArcaneFurniture(chamberSize),
    "Storage"+GetStorageFurniture(chamberSize),
    "Storage"+GetStorageFurniture(chamberSize),
    "Storage"+GetStorageFurniture(chamberSize),
    "Storage"+GetStorageFurniture(chamberSize),
    "Storage"+GetStorageFurniture(chamberSize),
    "Storage"+GetStorageFurniture(chamberSize),
    "Strong Room for guarding valuable treasure connected to the portal"+GetStorageFurniture(chamberSize),
    "Vault for guarding funds used to pay the planar gate's guardians"+GetStorageFurniture(chamberSize),
    "Study"+GetStudyFurniture(chamberSize),
    "Study"+GetStudyFurniture(chamberSize),
    "Study"+GetStudyFurniture(chamberSize),
    "Study"+GetStudyFurniture(chamberSize),
    null,
    null,
    "Latrine"+GetBathFurniture(chamberSize),
    "Latrine"+GetBathFurniture(chamberSize),
    "Latrine"+GetBathFurniture(chamberSize),
    "Latrine"+GetBathFurniture(chamberSize),
    "Bath"+GetBathFurniture(chamberSize),
    "Bath"+GetBathFurniture(chamberSize),
    "Bath"+GetBathFurniture(chamberSize),
    "Bath"+GetBathFurniture(chamberSize),
    "Workshop for constructing tools and gear needed to study the portal"+GetWorkshopFurniture(chamberSize),
    "Workshop for constructing tools and gear needed to study the portal"+GetWorkshopFurniture(chamberSize),
    "Workshop for constructing tools and gear needed to study the portal"+GetWorkshopFurniture(chamberSize),
    "Workshop for constructing tools and gear needed to study the portal"+GetWorkshopFurniture(chamberSize)
};
// A second alignment of Good or Neutral gives interrogation rooms. Any other value of
// structureAlignment2 takes the else branch and gives torture chambers. Both branches fill both
// former null slots, so whichever variant applies has 2/200 (1%) odds of being picked.
// structureAlignment1 plays no part in this choice; it only reaches GetDiety in the chapel
// entries.
if(structureAlignment2.Equals("Good") || structureAlignment2.Equals("Neutral")){
	// Each of the two slots gets its own GetMilitaryFurniture call, so the two copies of this room
	// each carry a separately generated suffix, just like the repeated entries in the initializer.
	chamberTemplate[186] = "Interrogation chamber"+GetMilitaryFurniture(chamberSize);
	chamberTemplate[187] = "Interrogation chamber"+GetMilitaryFurniture(chamberSize);
}else{
		// Reached for every value of structureAlignment2 other than the two checked above. It
		// writes the same indices 186 and 187, so the table ends with 200 non-null strings
		// whichever branch runs. Each entry in the array is either a literal or a concatenation,
		// and a concatenation always yields a string.
		chamberTemplate[186] = "Torture Chamber"+GetMilitaryFurniture(chamberSize);
		chamberTemplate[187] = "Torture Chamber"+GetMilitaryFurniture(chamberSize);
}
// The pick happens only after the if/else has replaced both null slots, so a null is never
// returned. Because the upper bound is exclusive, the index covers all 200 slots, 0 through 199,
// uniformly.
return chamberTemplate[Random.Range(0,chamberTemplate.Length)];
}

/// <summary>
/// Returns one sewer room description from a 20-slot table. Only the last three entries take a
/// furniture suffix, and no alignment field is read. The result therefore depends only on
/// chamberSize, through GetWorkshopFurniture, and on Unity's random state.
/// </summary>
private string GetSewerChamber (int chamberSize)
{
// The weights by repetition are: channel 5/20 (25%), inflow 5/20 (25%), drainage 4/20 (20%),
// filter 3/20 (15%), access hole 2/20 (10%) and valve room 1/20 (5%). GetWorkshopFurniture is
// called three times while the array is built, whichever entry ends up picked. The first 17
// entries are fixed text.
string[] chamberTemplate = new string[] {"Channel where sewage is transported out","Channel where sewage is transported out","Channel where sewage is transported out","Channel where sewage is transported out","Channel where sewage is transported out","Sewer inflow where sewage first enters the channels","Sewer inflow where sewage first enters the channels","Sewer inflow where sewage first enters the channels","Sewer inflow where sewage first enters the channels","Sewer inflow where sewage first enters the channels","Sewer drainage where the sewage leaves the sewer","Sewer drainage where the sewage leaves the sewer","Sewer drainage where the sewage leaves the sewer","Sewer drainage where the sewage leaves the sewer","Sewer filter, large grate to filter out large obstructions","Sewer filter, large grate to filter out large obstructions","Sewer filter, large grate to filter out large obstructions","Access hole where workers can perform maintenance"+GetWorkshopFurniture(chamberSize),"Access hole where workers can perform maintenance"+GetWorkshopFurniture(chamberSize),"Valve room where the flow can be changed or stopped to perform maintenance"+GetWorkshopFurniture(chamberSize)};
// Same exclusive-upper-bound pick as the other two methods; the index runs from 0 to 19, and each
// slot has a 1/20 chance.
return chamberTemplate[Random.Range(0,chamberTemplate.Length)];
}
}
