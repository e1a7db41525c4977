/*
 * Picks a random one-line room description for two kinds of generated structure: a temple, and a
 * crypt or mausoleum. Each method fills a string array with every candidate text, repeating an
 * entry to make it more likely, then returns one element picked uniformly with Unity's
 * Random.Range. Each text is completed by appending results from furniture, trap, door and deity
 * helpers of the same partial class. The deity lookup reads the shared fields structureAlignment1
 * and structureAlignment2, so they must be set before either method runs, and the temple method
 * also rewrites four placeholder slots based on structureAlignment2.
 */
using UnityEngine;

public partial class StructureManager : MonoBehaviour, IGameManager {
	/// <summary>
	/// Returns one temple room description for a room of the given size. chamberSize is never
	/// inspected here; it is only passed unchanged to each furniture helper, so any limits on it
	/// belong to those helpers. The result depends on structureAlignment1 and structureAlignment2
	/// in two ways: through the deity name in 42 of the slots, and, for structureAlignment2 alone,
	/// through the choice between interrogation and torture wording. Managers.Player must be
	/// reachable when this runs, because the deity name is fetched through it while the array is
	/// built.
	/// </summary>
	private string GetTempleChamber(int chamberSize) {
		// A weighted table: each room kind fills a run of identical or near-identical slots, and
		// the run length is its weight, because the final pick is uniform over all slots. The runs
		// add up to 200 slots. For example, Armory has 6 slots, so it is drawn with chance 6/200 =
		// 3%. Central Temple has 20 slots for 10%. Kennel has 2, split into animals and monsters,
		// so each wording has 0.5%. The Latrine and Bath texts have 1 slot each, so each is drawn
		// with chance 1/200.
		string[]
		chamberArray = new[]{
            /*Armory*/
            "Armory filled with Weapons Armor, Battle Banners, and Pennants" + GetMilitaryFurniture(chamberSize),
            "Armory filled with Weapons Armor, Battle Banners, and Pennants" + GetMilitaryFurniture(chamberSize),
            "Armory filled with Weapons Armor, Battle Banners, and Pennants" + GetMilitaryFurniture(chamberSize),
            "Armory filled with Weapons Armor, Battle Banners, and Pennants" + GetMilitaryFurniture(chamberSize),
            "Armory filled with Weapons Armor, Battle Banners, and Pennants" + GetMilitaryFurniture(chamberSize),
            "Armory filled with Weapons Armor, Battle Banners, and Pennants" + GetMilitaryFurniture(chamberSize),
            /*Audience Chamber*/
            "Audience chamber where priests of the temple recieve commoners and low-ranking visitors" + GetSocialFurniture(chamberSize),
            "Audience chamber where priests of the temple recieve commoners and low-ranking visitors" + GetSocialFurniture(chamberSize),
            "Audience chamber where priests of the temple recieve commoners and low-ranking visitors" + GetSocialFurniture(chamberSize),
            "Audience chamber where priests of the temple recieve commoners and low-ranking visitors" + GetSocialFurniture(chamberSize),
            /*Banquet Room*/
            "Banquet room used for celebrations and holy days" + GetSocialFurniture(chamberSize),
            "Banquet room used for celebrations and holy days" + GetSocialFurniture(chamberSize),
            "Banquet room used for celebrations and holy days" + GetSocialFurniture(chamberSize),
            "Banquet room used for celebrations and holy days" + GetSocialFurniture(chamberSize),
            /*Barracks*/
            "Barracks for the temple's military arm" + GetMilitaryFurniture(chamberSize),
            "Barracks for the temple's military arm" + GetMilitaryFurniture(chamberSize),
            "Barracks for the temple's military arm" + GetMilitaryFurniture(chamberSize),
            "Barracks for the temple's hired guards" + GetMilitaryFurniture(chamberSize),
            "Barracks for the temple's hired guards" + GetMilitaryFurniture(chamberSize),
            "Barracks for the temple's hired guards" + GetMilitaryFurniture(chamberSize),
            /*Cells*/
            "Cells where the faithful can sit in quiet contemplation" + GetLivingQuartersFurniture(chamberSize),
            "Cells where the faithful can sit in quiet contemplation" + GetLivingQuartersFurniture(chamberSize),
            "Cells where the faithful can sit in quiet contemplation" + GetLivingQuartersFurniture(chamberSize),
            "Cells where the faithful can sit in quiet contemplation" + GetLivingQuartersFurniture(chamberSize),
            "Cells where the faithful can sit in quiet contemplation" + GetLivingQuartersFurniture(chamberSize),
            "Cells where the faithful can sit in quiet contemplation" + GetLivingQuartersFurniture(chamberSize),
            "Cells where the faithful can sit in quiet contemplation" + GetLivingQuartersFurniture(chamberSize),
            "Cells where the faithful can sit in quiet contemplation" + GetLivingQuartersFurniture(chamberSize),
            /*Central Temple*/
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            "Central Temple dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " built to accommodate rituals" + GetReligiousFurniture(chamberSize),
            /*Chapel*/
            "Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a lesser Diety associated with the temple's major Diety" + GetReligiousFurniture(chamberSize),
            "Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a lesser Diety associated with the temple's major Diety" + GetReligiousFurniture(chamberSize),
            "Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a lesser Diety associated with the temple's major Diety" + GetReligiousFurniture(chamberSize),
            "Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a lesser Diety associated with the temple's major Diety" + GetReligiousFurniture(chamberSize),
            "Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a lesser Diety associated with the temple's major Diety" + GetReligiousFurniture(chamberSize),
            "Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a lesser Diety associated with the temple's major Diety" + GetReligiousFurniture(chamberSize),
            "Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a lesser Diety associated with the temple's major Diety" + GetReligiousFurniture(chamberSize),
            "Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a lesser Diety associated with the temple's major Diety" + GetReligiousFurniture(chamberSize),
            /*Classroom */
            "Classroom used to train initiates and priests" + GetStudyFurniture(chamberSize),
            "Classroom used to train initiates and priests" + GetStudyFurniture(chamberSize),
            "Classroom used to train initiates and priests" + GetStudyFurniture(chamberSize),
            "Classroom used to train initiates and priests" + GetStudyFurniture(chamberSize),
            "Classroom used to train initiates and priests" + GetStudyFurniture(chamberSize),
            "Classroom used to train initiates and priests" + GetStudyFurniture(chamberSize),
            /*Conjuring Room*/
            "Conjuring room, specially sanctified and used to summon extraplanar creatures" + GetReligiousFurniture(chamberSize),
            "Conjuring room, specially sanctified and used to summon extraplanar creatures" + GetReligiousFurniture(chamberSize),
            "Conjuring room, specially sanctified and used to summon extraplanar creatures" + GetReligiousFurniture(chamberSize),
            "Conjuring room, specially sanctified and used to summon extraplanar creatures" + GetReligiousFurniture(chamberSize),
            "Conjuring room, specially sanctified and used to summon extraplanar creatures" + GetReligiousFurniture(chamberSize),
            "Conjuring room, specially sanctified and used to summon extraplanar creatures" + GetReligiousFurniture(chamberSize),
            /*Crypt*/
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            "Trapped Crypt for a high priest, hidden and heavily guarded(" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
            /*Dining Room*/
            "Large Dining room for the temple's servants and lesser priests" + GetSocialFurniture(chamberSize),
            "Large Dining room for the temple's servants and lesser priests" + GetSocialFurniture(chamberSize),
            "Large Dining room for the temple's servants and lesser priests" + GetSocialFurniture(chamberSize),
            "Large Dining room for the temple's servants and lesser priests" + GetSocialFurniture(chamberSize),
            "Small dining room for the temple's high priests" + GetSocialFurniture(chamberSize),
            "Small dining room for the temple's high priests" + GetSocialFurniture(chamberSize),
            /*Divination Room*/
            "Divination room, inscribed with runes and stocked with soothsaying implements" + GetReligiousFurniture(chamberSize),
            "Divination room, inscribed with runes and stocked with soothsaying implements" + GetReligiousFurniture(chamberSize),
            "Divination room, inscribed with runes and stocked with soothsaying implements" + GetReligiousFurniture(chamberSize),
            "Divination room, inscribed with runes and stocked with soothsaying implements" + GetReligiousFurniture(chamberSize),
            "Divination room, inscribed with runes and stocked with soothsaying implements" + GetReligiousFurniture(chamberSize),
            "Divination room, inscribed with runes and stocked with soothsaying implements" + GetReligiousFurniture(chamberSize),
            /*Dormitory*/
            "Dormitory for lesser priests or students" + GetLivingQuartersFurniture(chamberSize),
            "Dormitory for lesser priests or students" + GetLivingQuartersFurniture(chamberSize),
            "Dormitory for lesser priests or students" + GetLivingQuartersFurniture(chamberSize),
            "Dormitory for lesser priests or students" + GetLivingQuartersFurniture(chamberSize),
            "Dormitory for lesser priests or students" + GetLivingQuartersFurniture(chamberSize),
            "Dormitory for lesser priests or students" + GetLivingQuartersFurniture(chamberSize),
            "Dormitory for lesser priests or students" + GetLivingQuartersFurniture(chamberSize),
            "Dormitory for lesser priests or students" + GetLivingQuartersFurniture(chamberSize),
            /*Guardroom*/
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            "Guardroom" + GetMilitaryFurniture(chamberSize),
            /*Kennel*/
            "Kennel for animals associated with " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + GetAnimalFurniture(chamberSize),
            "Kennel for monsters associated with " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + GetAnimalFurniture(chamberSize),
            /*Kitchen*/
            "Kitchen" + GetFoodPrepFurniture(chamberSize),
            "Kitchen" + GetFoodPrepFurniture(chamberSize),
            "Kitchen" + GetFoodPrepFurniture(chamberSize),
            "Kitchen" + GetFoodPrepFurniture(chamberSize),
            "Kitchen" + GetFoodPrepFurniture(chamberSize),
            "Kitchen" + GetFoodPrepFurniture(chamberSize),
            /*Library*/
            "Library, well stocked with religous treatises" + GetStudyFurniture(chamberSize),
            "Library, well stocked with religous treatises" + GetStudyFurniture(chamberSize),
            "Library, well stocked with religous treatises" + GetStudyFurniture(chamberSize),
            "Library, well stocked with religous treatises" + GetStudyFurniture(chamberSize),
            "Library, well stocked with religous treatises" + GetStudyFurniture(chamberSize),
            "Library, well stocked with religous treatises" + GetStudyFurniture(chamberSize),
            "Library, well stocked with religous treatises" + GetStudyFurniture(chamberSize),
            "Library, well stocked with religous treatises" + GetStudyFurniture(chamberSize),
            "Library, well stocked with religous treatises" + GetStudyFurniture(chamberSize),
            "Library, well stocked with religous treatises" + GetStudyFurniture(chamberSize),
            /*Prison*/
            "Prison for captured enemies" + GetMilitaryFurniture(chamberSize),
            "Prison for captured enemies" + GetMilitaryFurniture(chamberSize),
            "Prison for captured enemies" + GetMilitaryFurniture(chamberSize),
            "Prison for captured enemies" + GetMilitaryFurniture(chamberSize),
            "Prison for captured enemies" + GetMilitaryFurniture(chamberSize),
            "Prison for captured enemies" + GetMilitaryFurniture(chamberSize),
            /*Robing Room*/
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            "Robing room for Priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " containing ceremonial outfits and items" + GetReligiousFurniture(chamberSize),
            /* Storage Rooms */
            "Storage holding mundane supplies" + GetStorageFurniture(chamberSize),
            "Storage holding mundane supplies" + GetStorageFurniture(chamberSize),
            "Storage holding mundane supplies" + GetStorageFurniture(chamberSize),
            "Storage holding mundane supplies" + GetStorageFurniture(chamberSize),
            "Storage holding mundane supplies" + GetStorageFurniture(chamberSize),
            "Storage holding mundane supplies" + GetStorageFurniture(chamberSize),
            "Storage holding mundane supplies" + GetStorageFurniture(chamberSize),
            "Storage holding mundane supplies" + GetStorageFurniture(chamberSize),
            "Storage holding mundane supplies" + GetStorageFurniture(chamberSize),
            "Storage holding mundane supplies" + GetStorageFurniture(chamberSize),
            "Heavily trapped Vault holding important relics and cerimonial items(" + GetTrap() + ")" + GetStorageFurniture(chamberSize),
            "Heavily trapped Strong Room holding important relics and cerimonial items(" + GetTrap() + ")" + GetStorageFurniture(chamberSize),
            /* Torture Chamber (or Interrogation)*/
            "",
            "",
            "",
            "",
            /* Trophy Room */
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            "Trophy room where art celebrating key figures and events from mythology is displayed" + GetSocialFurniture(chamberSize),
            /* Water Room (water supply) */
            "Latrine" + GetBathFurniture(chamberSize),
            "Bath" + GetBathFurniture(chamberSize),
            "Well for drinking water, defendable in the case of attack or siege" + GetBathFurniture(chamberSize),
            "Well for drinking water, defendable in the case of attack or siege" + GetBathFurniture(chamberSize),
            "Well for drinking water, defendable in the case of attack or siege" + GetBathFurniture(chamberSize),
            "Well for drinking water, defendable in the case of attack or siege" + GetBathFurniture(chamberSize),
            "Well for drinking water, defendable in the case of attack or siege" + GetBathFurniture(chamberSize),
            "Well for drinking water, defendable in the case of attack or siege" + GetBathFurniture(chamberSize),
            "Well for drinking water, defendable in the case of attack or siege" + GetBathFurniture(chamberSize),
            "Well for drinking water, defendable in the case of attack or siege" + GetBathFurniture(chamberSize),
            /* Workshop */
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize),
            "Workshop for repairing or crafting weapons, religious items, and tools" + GetWorkshopFurniture(chamberSize)};

		//Check Morality
		if (structureAlignment2.Equals("Good") || structureAlignment2.Equals("Neutral")) {
			// The four empty strings of the torture/interrogation block sit at indices 160 to 163,
			// because exactly 160 slots come before them (Armory 6 through Storage 12). These
			// writes use fixed indices. Adding or removing any entry above that block moves the
			// placeholders, so these lines would overwrite other rooms and leave empty strings
			// that could be drawn. string.Equals(string) is ordinal and case-sensitive, so only
			// the exact values Good or Neutral take this branch. A null structureAlignment2 would
			// throw at the Equals call.
			chamberArray[160] = "Interrogation chamber" + GetMilitaryFurniture(chamberSize);
			// Each placeholder slot gets its own furniture call, so the four interrogation strings
			// can differ in their furniture text even though the room wording is the same.
			chamberArray[161] = "Interrogation chamber" + GetMilitaryFurniture(chamberSize);
			chamberArray[162] = "Interrogation chamber" + GetMilitaryFurniture(chamberSize);
			// Index 163 is the last placeholder. Index 164 starts the Trophy room run, which these
			// fixed writes must not reach, so the block stays exactly four slots long.
			chamberArray[163] = "Interrogation chamber" + GetMilitaryFurniture(chamberSize);
		} else {
			// Any structureAlignment2 that is not exactly Good or Neutral lands here. For example,
			// Evil, or good written in lower case, both produce Torture chamber text. The block
			// holds 4 of 200 slots on either branch, so the alignment changes only the wording,
			// not the 2% chance of drawing this room kind. As on the other branch, the four slots
			// each get a separate furniture result.
			chamberArray[160] = "Torture chamber" + GetMilitaryFurniture(chamberSize);
			chamberArray[161] = "Torture chamber" + GetMilitaryFurniture(chamberSize);
			chamberArray[162] = "Torture chamber" + GetMilitaryFurniture(chamberSize);
			// After either branch, every one of the 200 slots starts with fixed room wording. The
			// initializer plus these four writes make exactly 200 furniture helper calls per
			// invocation: 196 from the array and 4 from whichever branch runs.
			chamberArray[163] = "Torture chamber" + GetMilitaryFurniture(chamberSize);
		}
		// Every slot expression was evaluated when the array was built, so each helper has already
		// run for every slot, even though only one string is returned here. That means 200
		// furniture calls, 14 GetTrap calls (12 crypt slots plus the vault and strong room) and 42
		// GetDiety calls per invocation. Changes to those helpers' cost or side effects scale with
		// that count. Unity's integer Random.Range excludes its upper bound, so indices run from 0
		// to Length-1. A draw of 163 returns the last interrogation or torture text, and a draw of
		// 199 returns the last Workshop text.
		return chamberArray[Random.Range(0, chamberArray.Length)];
	}

	//Crypt/Mausoleum
	private string GetTombChamber (int chamberSize) {
		// Returns one room description for a crypt or mausoleum. It is built like the temple
		// version, but has no alignment-dependent slots, so structureAlignment1 and
		// structureAlignment2 only affect the deity name in the chapel and robing room texts. The
		// table has 40 slots, and run length again acts as weight. Crypt for less important
		// burials has 10 slots for 25%. Chapel, Guardroom, Storage and Workshop have 4 each for
		// 10%. The rest have 2 each for 5%, and the false crypt's two slots split into kill and
		// capture wording at 2.5% each. All 40 texts are built before the pick, so GetTrap runs
		// four times and GetDoor twice on every call.
		string [] 
		chamberArray = {
			"Antechamber for those that have come to pay Respect to the Dead or prepare themselves for Burial Rituals" + GetSocialFurniture(chamberSize),
			"Antechamber for those that have come to pay Respect to the Dead or prepare themselves for Burial Rituals" + GetSocialFurniture(chamberSize),
			"Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " to watch over the dead and protect their resting places" + GetReligiousFurniture(chamberSize),
			"Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " to watch over the dead and protect their resting places" + GetReligiousFurniture(chamberSize),
			"Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " to watch over the dead and protect thier resting places" + GetReligiousFurniture(chamberSize),
			"Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " to watch over the dead and protect their resting places" + GetReligiousFurniture(chamberSize),
			"Crypt for less important burials" + GetCryptFurniture(chamberSize),
			"Crypt for less important burials" + GetCryptFurniture(chamberSize),
			"Crypt for less important burials" + GetCryptFurniture(chamberSize),
			"Crypt for less important burials" + GetCryptFurniture(chamberSize),
			"Crypt for less important burials" + GetCryptFurniture(chamberSize),
			"Crypt for less important burials" + GetCryptFurniture(chamberSize),
			"Crypt for less important burials" + GetCryptFurniture(chamberSize),
			"Crypt for less important burials" + GetCryptFurniture(chamberSize),
			"Crypt for less important burials" + GetCryptFurniture(chamberSize),
			"Crypt for less important burials" + GetCryptFurniture(chamberSize),
			"Divination room, used in rituals to contact the dead for guidance" + GetReligiousFurniture(chamberSize),
			"Divination room, used in rituals to contact the dead for guidance" + GetReligiousFurniture(chamberSize),
			"Trapped false crypt designed to kill thieves (" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
			"Trapped false crypt designed to capture thieves (" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
			"Gallery to display the deeds of the deceased through trophies, statues, paintings and so forth" + GetSocialFurniture(chamberSize),
			"Gallery to display the deeds of the deceased through trophies, statues, paintings and so forth" + GetSocialFurniture(chamberSize),
			"Grand crypt for a noble, high priest of some other important figure" + GetCryptFurniture(chamberSize),
			"Grand crypt for a noble, high priest of some other important figure" + GetCryptFurniture(chamberSize),
			"Guardroom, usually guarded by undead or constructs" + GetMilitaryFurniture(chamberSize),
			"Guardroom, usually guarded by undead or constructs" + GetMilitaryFurniture(chamberSize),
			"Guardroom, usually guarded by undead or constructs" + GetMilitaryFurniture(chamberSize),
			"Guardroom, usually guarded by undead or constructs" + GetMilitaryFurniture(chamberSize),
			"Robing room for priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " to prepare for burial rituals" + GetReligiousFurniture(chamberSize),
			"Robing room for priests of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " to prepare for burial rituals" + GetReligiousFurniture(chamberSize),
			"Storage, stocked with tools for maintaining the tomb and preparing the dead for burial" + GetStorageFurniture(chamberSize),
			"Storage, stocked with tools for maintaining the tomb and preparing the dead for burial" + GetStorageFurniture(chamberSize),
			"Storage, stocked with tools for maintaining the tomb and preparing the dead for burial" + GetStorageFurniture(chamberSize),
			"Storage, stocked with tools for maintaining the tomb and preparing the dead for burial" + GetStorageFurniture(chamberSize),
			"Trapped Tomb where the wealthiest and most important folk are interred found behind a secret " + GetDoor() + " (" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
			"Trapped Tomb where the wealthiest and most important folk are interred found behind a secret " + GetDoor() + " (" + GetTrap() + ")" + GetCryptFurniture(chamberSize),
			"Workshop for embalming the dead" + GetWorkshopFurniture(chamberSize),
			"Workshop for embalming the dead" + GetWorkshopFurniture(chamberSize),
			"Workshop for embalming the dead" + GetWorkshopFurniture(chamberSize),
			"Workshop for embalming the dead" + GetWorkshopFurniture(chamberSize)
		};
		// Same exclusive-upper-bound pick as the temple method, giving indices 0 to 39. For
		// example, a draw from 6 to 15 gives a minor crypt, 24 to 27 a guardroom, and 34 or 35 the
		// trapped tomb behind a secret door. The pick reads Length rather than a literal, and
		// nothing here writes to fixed indices, so entries can be added or removed without
		// adjusting other code. Each call builds a fresh array, so one pick never affects the
		// next.
		return chamberArray[Random.Range(0, chamberArray.Length )];
	}
}
