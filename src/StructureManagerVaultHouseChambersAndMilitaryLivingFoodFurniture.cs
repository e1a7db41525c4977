/*
 * Builds random text descriptions of chambers for a treasure vault and a house, together with the
 * military, living-quarters and food-preparation furnishings placed in them. A chamber picker
 * fills a fixed table of room descriptions, each ending in text from a furniture builder, then
 * returns one entry chosen by a uniform roll on the table's length, so how many slots share a text
 * sets its odds. Each furniture builder takes chamberSize, picks between chamberSize and twice
 * chamberSize minus one pieces, and may add items lying on a piece or a fill phrase for a
 * container from smaller generators. Those generators pull names from Managers.NPC and deities
 * from Managers.Player, and both alignment fields of the class are read here. Nothing in these
 * methods writes to a field.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class StructureManager : MonoBehaviour, IGameManager
{
	/// <summary>
	/// Returns one treasure-vault room description. The 40-slot table works as the probability
	/// table: a room's chance is its slot count over 40. Guardrooms (slots 10 to 17) come up 8
	/// times in 40, or 20%, barracks 4 in 40, and each duplicated pair 2 in 40. Every entry's
	/// furniture text is generated up front, including for the rooms that are not picked.
	/// </summary>
	private string GetTreasureVaultChamber(int chamberSize)
	{
		// The length 40 must equal the highest filled slot plus one. A larger array would leave
		// null slots that the final roll could return, and a smaller one would throw on the
		// assignments.
		string[] results = new string[40];

		results[0] = "Antechamber for visiting dignitaries" + GetSocialFurniture (chamberSize);
		results [1] = "Antechamber for visiting dignitaries" + GetSocialFurniture (chamberSize);
		results [2] = "Armory containing mundane and magic gear used by the treasure vault's guards" + GetMilitaryFurniture (chamberSize);
		results [3] = "Armory containing mundane and magic gear used by the treasure vault's guards" + GetMilitaryFurniture (chamberSize);
		results [4] = "Barracks for guards" + GetLivingQuartersFurniture (chamberSize);
		results [5] = "Barracks for guards" + GetLivingQuartersFurniture (chamberSize);
		results [6] = "Barracks for guards" + GetLivingQuartersFurniture (chamberSize);
		results [7] = "Barracks for guards" + GetLivingQuartersFurniture (chamberSize);
		results [8] = "Cistern for providing fresh water" + GetBathFurniture (chamberSize);
		results [9] = "Cistern for providing fresh water" + GetBathFurniture (chamberSize);
		results [10] = "Guardroom to protect against intruders" + GetMilitaryFurniture (chamberSize);
		results [11] = "Guardroom to protect against intruders" + GetMilitaryFurniture (chamberSize);
		results [12] = "Guardroom to protect against intruders" + GetMilitaryFurniture (chamberSize);
		results [13] = "Guardroom to protect against intruders" + GetMilitaryFurniture (chamberSize);
		results [14] = "Guardroom to protect against intruders" + GetMilitaryFurniture (chamberSize);
		results [15] = "Guardroom to protect against intruders" + GetMilitaryFurniture (chamberSize);
		results [16] = "Guardroom to protect against intruders" + GetMilitaryFurniture (chamberSize);
		results [17] = "Guardroom to protect against intruders" + GetMilitaryFurniture (chamberSize);
		results [18] = "Kennel for trained beasts used to guard the treasure vault" + GetAnimalFurniture (chamberSize);
		results [19] = "Kennel for trained beasts used to guard the treasure vault" + GetAnimalFurniture (chamberSize);
		results [20] = "Kitchen for feeding the guards" + GetFoodPrepFurniture (chamberSize);
		results [21] = "Kitchen for feeding the guards" + GetFoodPrepFurniture (chamberSize);
		results [22] = "Watch room that allows guards to observe those who approach the dungeon" + GetMilitaryFurniture (chamberSize);
		results [23] = "Watch room that allows guards to observe those who approach the dungeon" + GetMilitaryFurniture (chamberSize);
		results [24] = "Prison for holding captured intruders" + GetMilitaryFurniture (chamberSize);
		results [25] = "Prison for holding captured intruders" + GetMilitaryFurniture (chamberSize);
		// The four strong room and vault entries differ only in the secret or locked wording
		// before the GetDoor text, so each combination has a 1-in-40 chance. The storage furniture
		// text follows directly after the door text.
		results [26] = "Strong room for guarding the treasure hidden in the dungeon found only behind a secret " + GetDoor () + GetStorageFurniture (chamberSize);
		results [27] = "Strong room for guarding the treasure hidden in the dungeon found only behind a locked " + GetDoor () + GetStorageFurniture (chamberSize);
		results [28] = "Vault for guarding the treasure hidden in the dungeon found only behind a secret " + GetDoor () + GetStorageFurniture (chamberSize);
		results [29] = "Vault for guarding the treasure hidden in the dungeon found only behind a locked " + GetDoor () + GetStorageFurniture (chamberSize);

		// Slots 32 to 39 hold traps, four worded to kill and four to capture, so a trap comes up 8
		// times in 40 with even odds between the two wordings. A trap gets no furniture, only the
		// GetTrap text inside parentheses. Slots 30 and 31 are skipped here and filled by the
		// alignment check below.
		results [32] = "Trap designed to kill creatures that enter the dungeon (" + GetTrap () + ")";
		results [33] = "Trap designed to capture creatures that enter the dungeon (" + GetTrap () + ")";
		results [34] = "Trap designed to capture creatures that enter the dungeon (" + GetTrap () + ")";
		results [35] = "Trap designed to kill creatures that enter the dungeon (" + GetTrap () + ")";
		results [36] = "Trap designed to kill creatures that enter the dungeon (" + GetTrap () + ")";
		results [37] = "Trap designed to capture creatures that enter the dungeon (" + GetTrap () + ")";
		results [38] = "Trap designed to capture creatures that enter the dungeon (" + GetTrap () + ")";
		results [39] = "Trap designed to kill creatures that enter the dungeon (" + GetTrap () + ")";

		// Only the exact strings Good and Neutral give the interrogation wording. Any other value
		// of structureAlignment2, including a difference in case, gives the torture wording.
		// Equals is called on the field itself, so the field has to hold a string before this
		// method runs. Both branches fill slots 30 and 31, which keeps the table full either way.
		if (structureAlignment2.Equals ("Good") || structureAlignment2.Equals ("Neutral")) {
			results [30] = "Interrogation chamber for extracting information from captured intruders" + GetMilitaryFurniture (chamberSize);
			results [31] = "Interrogation chamber for extracting information from captured intruders" + GetMilitaryFurniture (chamberSize);
		} else {
			results [30] = "Torture chamber for extracting information from captured intruders" + GetMilitaryFurniture (chamberSize);
			results [31] = "Torture chamber for extracting information from captured intruders" + GetMilitaryFurniture (chamberSize);
		}

		// The upper bound is exclusive, so the roll runs from 0 to 39 and covers every slot.
		return results[Random.Range(0, results.Length)];
	}

		/// <summary>
		/// Returns one room description for a house. Bedrooms hold 12 of the 35 slots (0 to 9, 17
		/// and 19), about 34%, and kitchens hold 5, so a bedroom is the most likely single result.
		/// The slot numbers are not in order of room name, so a new entry needs a free index and a
		/// matching change to the array size.
		/// </summary>
		private string GetHouseChamber(int chamberSize)
	{
		string[] results = new string[35];
		// Slots 26 and 34 each draw a pen from this array separately, giving pens 2 chances in 35
		// in total. The two draws can land on different pens, but only one slot is ever returned.
		string[] animalPen = new string[7];

		// Each count is Random.Range with an exclusive upper bound plus an offset. Chickens get 0
		// to 9 plus 3, so 3 to 12. Goats get 1 to 3, cows, donkeys and oxen 1 to 2, pigs 1 to 6
		// and geese 1 to 8. The parentheses make the addition numeric. Without them the roll and
		// the offset would be joined as text, so a roll of 5 would read 53 instead of 8.
		animalPen [0] = "Coop with " + (Random.Range (0,10) + 3) + " Chickens in it";
		animalPen [1] = "Goat Pen with " + (Random.Range (0,3) + 1) + " Goats in it";
		animalPen [2] = "Stable with " + (Random.Range (0,2) + 1) + " Cows in it";
		animalPen [3] = "Stable with " + (Random.Range (0,2) + 1) + " Donkeys in it";
		animalPen [4] = "Pig Sty with " + (Random.Range (0,6) + 1) + " Pigs in it";
		animalPen [5] = "Coop with " + (Random.Range (0,8) + 1) + " Geese in it";
		animalPen [6] = "Stable with " + (Random.Range (0,2) + 1) + " Oxen in it";

		results [0] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [1] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [2] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [3] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [4] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [5] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [6] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [7] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [8] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [9] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [17] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [19] = "Bedroom" + GetLivingQuartersFurniture (chamberSize);
		results [10] = "Cistern providing drinking water" + GetBathFurniture (chamberSize);
		results [11] = "Dining Room" + GetFoodPrepFurniture (chamberSize);
		results [12] = "Dining Room" + GetFoodPrepFurniture (chamberSize);
		results [13] = "Kennel" + GetAnimalFurniture (chamberSize);
		results [14] = "Kitchen" + GetFoodPrepFurniture (chamberSize);
		results [15] = "Kitchen" + GetFoodPrepFurniture (chamberSize);
		results [16] = "Kitchen" + GetFoodPrepFurniture (chamberSize);
		results [24] = "Kitchen" + GetFoodPrepFurniture (chamberSize);
		results [32] = "Kitchen" + GetFoodPrepFurniture (chamberSize);
		results [18] = "Library" + GetStudyFurniture (chamberSize);
		results [20] = "Lounge" + GetSocialFurniture (chamberSize);
		results [21] = "Pantry" + GetFoodPrepFurniture (chamberSize);
		results [22] = "Pantry" + GetFoodPrepFurniture (chamberSize);
		results [23] = "Wine Cellar" + GetStorageFurniture (chamberSize);
		results [25] = "Sitting room" + GetSocialFurniture (chamberSize);
		// The pen text is followed by animal furniture like any other room, so chamberSize still
		// decides how many furnishings it gets.
		results [26] = animalPen [Random.Range (0, animalPen.Length) ] + GetAnimalFurniture (chamberSize);
		results [34] = animalPen [Random.Range (0, animalPen.Length) ] + GetAnimalFurniture (chamberSize);
		results [27] = "Storage for mundane goods and supplies" + GetStorageFurniture (chamberSize);
		results [28] = "Storage for mundane goods and supplies" + GetStorageFurniture (chamberSize);
		results [29] = "Study, including a writing desk" + GetStudyFurniture (chamberSize);
		results [30] = "Latrine" + GetBathFurniture (chamberSize);
		results [31] = "Latrine" + GetBathFurniture (chamberSize);
		results [33] = "Bath" + GetBathFurniture (chamberSize);

		// The roll is uniform over the array length, so the index range follows from the size
		// given when the array is created. Every slot from 0 to 34 is filled above, in no
		// particular order.
		return results[Random.Range(0, results.Length)];
	}

	/// <summary>
	/// Builds the furniture list for military rooms. The piece count is chamberSize plus a roll
	/// from 0 to chamberSize minus 1, so a chamberSize of 3 gives 3, 4 or 5 pieces. With a
	/// chamberSize of 0, Random.Range(0, 0) returns 0, the loop does not run and only the lead-in
	/// text comes back.
	/// </summary>
	private string GetMilitaryFurniture(int chamberSize)
	{
		string[] results = new string[40];

		// The lead-in starts with a period so it closes the room name it is appended to. For
		// example, Guardroom to protect against intruders. Interior contains: is followed by one
		// line per piece.
		string furnitureText = ". Interior contains: ";
		int numberOfItems = Random.Range ( 0, chamberSize ) + chamberSize;

		// The whole table is rebuilt on every pass, so all 40 entries call their nested generators
		// each time and each piece picked gets freshly rolled contents and names. Picks are
		// independent, so the same piece can appear more than once in a room.
		for (int i = 0; i < numberOfItems; i++) {
			results[0] = "A 10 Gallon Firkin(Small Cask)" + GetMilitaryContainerObjects ();
			results[1] = "A 20 Gallon Keg(Small Barrel)" + GetMilitaryContainerObjects ();
			results[2] = "A 40 Gallon Barrel" + GetMilitaryContainerObjects ();
			results[3] = "A 40 Gallon Cask" + GetMilitaryContainerObjects ();
			results[4] = "An Armchair" + GetMilitaryObjects ();
			results[5] = "An Armoire" + GetMilitaryContainerObjects ();
			results[6] = "A Bench" + GetMilitaryObjects ();
			results[7] = "A Hammock";
			results[8] = "A Box" + GetMilitaryContainerObjects ();
			results[9] = "A Bunks" + GetMilitaryObjects ();
			results[10] = "A Cabinet" + GetMilitaryObjects ();
			results[11] = "A Cupboard" + GetMilitaryObjects ();
			results[12] = "A Desk" + GetMilitaryObjects ();
			results[13] = "A Divan" + GetMilitaryObjects ();
			results[14] = "A Fireplace with Mantle";
			results[15] = "A Fireplace and Wood";
			results[16] = "A High Stool" + GetMilitaryObjects ();
			results[17] = "A Large Chest" + GetMilitaryContainerObjects ();
			results[18] = "A Large Table" + GetMilitaryObjects ();
			results[19] = "A Mat";
			results[20] = "A Mattress" + GetMilitaryObjects ();
			results[21] = "A Medium Chest" + GetMilitaryContainerObjects ();
			results[22] = "A Medium Rug";
			results[23] = "A Normal Stool" + GetMilitaryObjects ();
			results[24] = "A Padded Chair" + GetMilitaryObjects ();
			results[25] = "A Pallet" + GetMilitaryObjects ();
			results[26] = "A Plain Chair" + GetMilitaryObjects ();
			results[27] = "A Round Table" + GetMilitaryObjects ();
			results[28] = "A Rushes";
			results[29] = "A Shelf" + GetMilitaryObjects ();
			// The shrine's deity comes from the player manager using both alignment fields, so
			// those fields shape this text as well as the room choice in the vault table.
			results[30] = "A Shrine to " + Managers.Player.GetDiety ( structureAlignment1, structureAlignment2 );
			results[31] = "A Small Table" + GetMilitaryObjects ();
			results[32] = "A Stand" + GetMilitaryObjects ();
			results[33] = "A Statue of a famous Military General";
			results[34] = "A Stool";
			results[35] = "A Trunk" + GetMilitaryContainerObjects ();
			results[36] = "A Wardrobe" + GetMilitaryContainerObjects ();
			results[37] = "A Weapon Rack" + GetMilitaryObjects ();
			results[38] = "An Armor Rack" + GetMilitaryObjects ();
			results[39] = "A Cot" + GetMilitaryObjects ();

			// Each pick is prefixed with a newline, so the result is the lead-in followed by one
			// line per piece, with no trailing newline.
			furnitureText += "\n" + results [Random.Range (0, results.Length )];
		}

		return furnitureText;
	}

	/// <summary>
	/// Produces a fill phrase for a container, such as Packed with Arrows, by pairing one of five
	/// fill levels with one of 25 contents. The two rolls are independent, so any level can go with
	/// any content. Writing Supplies holds two slots, so it comes up 2 times in 25, against 1 for
	/// every other item.
	/// </summary>
	private string GetMilitaryContainerObjects()
	{
		string[] results = new string[25];
		string[] quantity = new string[] {" Filled with a Few "," Partially Full of "," Full of "," Mostly Full of "," Packed with "};

		results[0] = "Bullets";
		results[1] = "Darts";
		results[2] = "Arrows";
		results[3] = "Bolts";			
		results[4] = "Bandages";
		results[5] = "Boots";
		results[6] = "Uniforms";
		results[7] = "Blankets";
		results[8] = "Helmets";
		results[9] = "Military Books";
		results[10] = "Lanterns";
		results[11] = "Manacles";
		results[12] = "Waterskins";
		results[13] = "Trail Rations";
		results[14] = "Paper";
		results[15] = "Parchment";
		results[16] = "Writing Supplies";
		results[17] = "Writing Supplies";
		results[18] = "Rags";
		results[19] = "Rope";
		results[20] = "Chains";
		results[21] = "Scrolls";
		results[22] = "Whetstones";
		results[23] = "Mess kits";
		results[24] = "Maps";

		// The leading space in each fill level separates the phrase from the container name it is
		// appended to, as in A Box Full of Rope.
		return quantity[Random.Range(0, quantity.Length)] + results[Random.Range(0, results.Length)];
	}

	/// <summary>
	/// Fill phrase for liquid containers. Water takes 11 of the 15 slots, so about 73% of mugs,
	/// cups and bottles hold water. Beer, Liquor, Ink and Lantern Oil each come up 1 time in 15.
	/// </summary>
	private string GetMilitaryContainerLiquids()
	{
		string[] results = new string[15];
		string[] quantity = new string[] {" with a Little bit of "," Partially Full of "," Full of "," Mostly Full of "," Overflowing with "};

		results[0] = "Water";
		results[1] = "Water";
		results[2] = "Water";
		results[3] = "Water";
		results[4] = "Water";
		results[5] = "Water";
		results[6] = "Water";
		results[7] = "Water";
		results[8] = "Water";
		results[9] = "Water";
		results[10] = "Water";
		results[11] = "Beer";
		results[12] = "Liquor";
		results[13] = "Ink";
		results[14] = "Lantern Oil";

		return quantity[Random.Range(0, quantity.Length)] + results[Random.Range(0, results.Length)];
	}

	/// <summary>
	/// Returns zero to three items lying on a piece of furniture, as text to append to its name.
	/// itemCount is drawn from 0 to 3, and a 0 gives an empty string, so the furniture line ends
	/// with no suffix. Each item is drawn separately, so the same item can be listed twice.
	/// </summary>
	private string GetMilitaryObjects()
	{
		string[] results = new string[43];

		string firstItem = string.Empty;
		string SecondItem = string.Empty;
		string ThirdItem = string.Empty;
		int itemCount = Random.Range (0, 4);

		// The table is rebuilt on each pass, so each slot filled also gets newly generated NPC
		// names and liquid phrases.
		for (int i = 0; i < itemCount; i++) {

			results[0] = "A Dagger";
			results[1] = "A Short Sword";
			results[2] = "A Handaxe";
			// Each NPC name in the table comes from its own call to the NPC manager, so a contract
			// or a letter with two names makes two separate calls.
			results[3] = "A Military Book by " + Managers.NPC.GetNPCName ();
			results[4] = "A Report signed by " + Managers.NPC.GetNPCName ();
			results[5] = "A Map";
			results[6] = "An Arrow";
			results[7] = "A Bolt";
			results[8] = "A Dart";
			results[9] = "A Bullet";
			results[10] = "An Ink Pot";
			results[11] = "A Quill";
			results[12] = "A Piece of Parchment";
			results[13] = "A Piece of Paper";
			results[14] = "The Guard Rotaion";
			results[15] = "The Guard Positions";
			results[16] = "A Mug" + GetMilitaryContainerLiquids ();
			results[17] = "A Cup" + GetMilitaryContainerLiquids ();
			results[18] = "A Plate";
			results[19] = "A Mess Kit";
			results[20] = "A Bandage";
			results[21] = "A Candle";
			results[22] = "A Lantern";
			results[23] = "Manacles";
			results[24] = "Rope";
			results[25] = "A Whetstone";
			results[26] = "A Signal Whistle";
			results[27] = "A Signal Horn";
			results[28] = "A Weapons Catalog";
			results[29] = "An Armor Catalog";
			results[30] = "A Contract between " + Managers.NPC.GetNPCName () + " and " + Managers.NPC.GetNPCName ();
			results[31] = "A Letter from " + Managers.NPC.GetNPCName () + " to " + Managers.NPC.GetNPCName ();
			results[32] = "A Novel by " + Managers.NPC.GetNPCName ();
			results[33] = Managers.NPC.GetNPCName () + "'s Last Will and Testament";
			results[34] = "A Bottle" + GetMilitaryContainerLiquids ();
			results[35] = "A Hourglass";
			results[36] = "Dice";
			results[37] = "Cards";
			results[38] = "A Key";
			results[39] = "A Knife";
			results[40] = Managers.NPC.GetNPCName () + "'s Diary";
			results[41] = "A Smoking Pipe";
			results[42] = "An Animal Skull";

			// Only three slots exist, which matches the upper bound of 4 on itemCount. Raising that
			// bound without adding slots would drop the extra items silently.
			if (i == 0)
				firstItem = results [Random.Range (0, results.Length)];
			else if (i == 1)
				SecondItem = results [Random.Range (0, results.Length)];
			else if (i == 2)
				ThirdItem = results [Random.Range (0, results.Length)];
		}
		// itemCount is always the number of slots that were filled, so each case joins only
		// assigned strings.
		switch (itemCount) {
		case 1:
			return " with " + firstItem + " on it.";
		case 2:
			return " with " + firstItem + " and " + SecondItem + " on it.";
		// For three items, the first two are joined with a comma and the last with and, as in with
		// A Map, A Key and Dice on it.
		case 3:
			return " with " + firstItem + ", " + SecondItem + " and " + ThirdItem + " on it.";
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// Builds the furniture list for living quarters, using the same piece count as the military
	/// builder: chamberSize to twice chamberSize minus 1. Each entry carries one of four kinds of
	/// suffix. It may have none, an item-on-top phrase, a container fill phrase or, for the
	/// decanter, a liquid phrase. Picks are independent, so a room can list the same piece more
	/// than once.
	/// </summary>
	private string GetLivingQuartersFurniture(int chamberSize)
	{
		string[] results = new string[53];
		// This builder starts from an empty string and adds the lead-in on the next line, which
		// gives the same shape as the other two builders.
		string resultString = string.Empty;

		int numberOfItems = Random.Range ( 0, chamberSize ) + chamberSize;
		resultString += ". Interior contains: ";
		// As in the military builder, all 53 entries are rebuilt on each pass. Every nested
		// generator and shrine deity lookup therefore runs for every entry, even though only one
		// is kept.
		for (int i = 0; i < numberOfItems; i++)
		{
		results[0] = "A 10 Gallon Firkin(Small Cask)" + GetLivingQuartersContainerObjects ();
		results[1] = "An Armchair" + GetLivingQuartersObjects ();
		results[2] = "An Armoire" + GetLivingQuartersContainerObjects ();
		results[3] = "A Bed" + GetLivingQuartersObjects ();
		results[4] = "A Bench" + GetLivingQuartersObjects ();
		results[5] = "A Hammock";
		results[6] = "A Box" + GetLivingQuartersContainerObjects ();
		results[7] = "A Bunks" + GetLivingQuartersObjects ();
		results[8] = "A Cabinet" + GetLivingQuartersContainerObjects ();
		results[9] = "A Chest of Drawers" + GetLivingQuartersContainerObjects ();
		results[10] = "A Couch" + GetLivingQuartersObjects ();
		results[11] = "A Cupboard" + GetLivingQuartersContainerObjects ();
		results[12] = "A Cushion";
		// The decanter is the only piece here given a liquid phrase directly. Mugs, cups, bottles
		// and wine glasses get theirs through the item-on-top generator.
		results[13] = "A Decanter" + GetLivingQuartersContainerLiquids ();
		results[14] = "A Desk" + GetLivingQuartersObjects ();
		results[15] = "A Divan" + GetLivingQuartersObjects ();
		results[16] = "A Fireplace with Mantle" + GetLivingQuartersObjects ();
		results[17] = "A Fireplace and Wood";
		results[18] = "A Hamper" + GetLivingQuartersContainerObjects ();
		results[19] = "A High Stool" + GetLivingQuartersObjects ();
		results[20] = "A Large Carpet";
		results[21] = "A Large Chest" + GetLivingQuartersContainerObjects ();
		results[22] = "A Mat";
		results[23] = "A Mattress" + GetLivingQuartersObjects ();
		results[24] = "A Medium Chest" + GetLivingQuartersContainerObjects ();
		results[25] = "A Medium Rug";
		results[26] = "A Normal Stool";
		results[27] = "A Padded Chair" + GetLivingQuartersObjects ();
		results[28] = "A Pallet" + GetLivingQuartersObjects ();
		results[29] = "A Pedestal" + GetLivingQuartersObjects ();
		results[30] = "A Pillow";
		results[31] = "A Plain Chair" + GetLivingQuartersObjects ();
		results[32] = "A Prayer Rug";
		results[33] = "A Mirror";
		results[34] = "A Round Table";
		results[35] = "A Rushes";
		results[36] = "A Screen";
		results[37] = "A Shelf" + GetLivingQuartersObjects ();
		results[38] = "A Shrine to " + Managers.Player.GetDiety ( structureAlignment1, structureAlignment2 );
		results[39] = "A Small Table" + GetLivingQuartersObjects ();
		results[40] = "A Sofa" + GetLivingQuartersObjects ();
		results[41] = "A Stand" + GetLivingQuartersObjects ();
		results[42] = "A Stool";
		results[43] = "A Trunk" + GetLivingQuartersContainerObjects ();
		results[44] = "A Tub";
		results[45] = "A Wardrobe" + GetLivingQuartersContainerObjects ();
		results[46] = "A Wash Basin";

		results [47] = "A Bookshelf";
		results [48] = "A Canopy Bed" + GetLivingQuartersObjects ();
		results [49] = "A Four-Poster Bed" + GetLivingQuartersObjects ();
		results [50] = "A Half-Trestle Bed" + GetLivingQuartersObjects ();
			results[51] = "A Feather Bed" + GetLivingQuartersObjects ();
			results[52] = "A Cot" + GetLivingQuartersObjects ();

			// The array length of 53 sets the roll range. An added entry must also raise the size
			// given when the array is created, or its assignment throws.
			resultString += "\n" + results [Random.Range (0, results.Length)];
		}
			return resultString;
	}

	/// <summary>
	/// Fill phrase for living-quarters containers. Blankets (slots 4 and 7) and Writing Supplies
	/// (16 and 17) each hold two of the 30 slots, so each comes up 2 times in 30. Every other entry
	/// comes up once.
	/// </summary>
	private string GetLivingQuartersContainerObjects()
	{
		string[] results = new string[30];
		string[] quantity = new string[] {" Filled with a Few "," Partially Full of "," Full of "," Mostly Full of "," Packed with "};

		results[0] = "Books";
		results[1] = "Candles";
		results[2] = "Mens Common Clothes";
		results[3] = "Mens Shoes";			
		results[4] = "Blankets";
		results[5] = "Boots";
		results[6] = "Quilts";
		results[7] = "Blankets";
		results[8] = "Pillows";
		results[9] = "Cushions";
		results[10] = "Painting Supplies";
		results[11] = "Sewing Supplies";
		results[12] = "Dried Flowers";
		results[13] = "Mens Formal Clothes";
		results[14] = "Paper";
		results[15] = "Parchment";
		results[16] = "Writing Supplies";
		results[17] = "Writing Supplies";
		results[18] = "Mens Riding Clothes";
		results[19] = "Mens Underwear";
		results[20] = "Womens Common Clothes";
		results[21] = "Scrolls";
		results[22] = "Womens Dresses";
		results[23] = "Womens Underwear";
		results[24] = "Womens Riding Clothes";
		results[25] = "Linens";
		results[26] = "Silks";
		results[27] = "Womens Cosmetics";
		results[28] = "Wool";
		results[29] = "Qulting Supplies";

		return quantity[Random.Range(0, quantity.Length)] + results[Random.Range(0, results.Length)];
	}

	/// <summary>
	/// Liquid fill phrase for living quarters. Of the 19 slots, Water holds 11, Beer, Liquor and
	/// Wine hold 2 each, and Ink and Lantern Oil hold 1 each. Water therefore appears 11 times in
	/// 19, about 58%.
	/// </summary>
	private string GetLivingQuartersContainerLiquids()
	{
		string[] results = new string[19];
		string[] quantity = new string[] {" with a Little bit of "," Partially Full of "," Full of "," Mostly Full of "," Overflowing with "};

		results[0] = "Water";
		results[1] = "Water";
		results[2] = "Water";
		results[3] = "Water";
		results[4] = "Water";
		results[5] = "Water";
		results[6] = "Water";
		results[7] = "Water";
		results[8] = "Water";
		results[9] = "Water";
		results[10] = "Water";
		results[11] = "Beer";
		results[12] = "Liquor";
		results[13] = "Ink";
		results[14] = "Lantern Oil";
		results[15] = "Beer";
		results[16] = "Liquor";
		results[17] = "Wine";
		results[18] = "Wine";

		return quantity[Random.Range(0, quantity.Length)] + results[Random.Range(0, results.Length)];
	}

	/// <summary>
	/// This has the same shape as the military item generator: zero to three items, joined into a
	/// with ... on it. phrase, or an empty string. Repeated entries weight the draw. A Novel by (32
	/// and 36), the diary (40 and 42) and A Wine Glass (43 and 44) each hold two of the 47 slots.
	/// </summary>
	private string GetLivingQuartersObjects()
	{
		string[] results = new string[47];

		string firstItem = string.Empty;
		string SecondItem = string.Empty;
		string ThirdItem = string.Empty;
		int itemCount = Random.Range (0, 4);

		for (int i = 0; i < itemCount; i++) {

			results[0] = "A Shirt";
			results[1] = "Pants";
			results[2] = "A Skirt";
			results[3] = "A Book on Fashion by " + Managers.NPC.GetNPCName ();
			results[4] = "A Report signed by " + Managers.NPC.GetNPCName ();
			results[5] = "A Map";
			results[6] = "A Dress";
			results[7] = "Shoes";
			results[8] = "Boots";
			results[9] = "A Cloak";
			results[10] = "An Ink Pot";
			results[11] = "A Quill";
			results[12] = "A Piece of Parchment";
			results[13] = "A Piece of Paper";
			results[14] = "A Quilt";
			results[15] = "A Blanket";
			results[16] = "A Mug" + GetLivingQuartersContainerLiquids ();
			results[17] = "A Cup" + GetLivingQuartersContainerLiquids ();
			results[18] = "A Plate";
			results[19] = "Mens Underwear";
			results[20] = "Womens Underwear";
			results[21] = "A Candle";
			results[22] = "A Lantern";
			results[23] = "Socks";
			results[24] = "Riding Leathers";
			results[25] = "Paint";
			results[26] = "Thread";
			results[27] = "Needle";
			results[28] = "Cross Stitch Frame";
			results[29] = "Yarn";
			results[30] = "A Contract between " + Managers.NPC.GetNPCName () + " and " + Managers.NPC.GetNPCName ();
			results[31] = "A Letter from " + Managers.NPC.GetNPCName () + " to " + Managers.NPC.GetNPCName ();
			results[32] = "A Novel by " + Managers.NPC.GetNPCName ();
			results[33] = Managers.NPC.GetNPCName () + "'s Last Will and Testament";
			results[34] = "A Bottle" + GetLivingQuartersContainerLiquids ();
			results[35] = "A Hourglass";
			results[36] = "A Novel by " + Managers.NPC.GetNPCName ();
			results[37] = "Crochet Hook";
			results[38] = "A Key";
			results[39] = "A Knife";
			results[40] = Managers.NPC.GetNPCName () + "'s Diary";
			results[41] = "A Smoking Pipe";
			results[42] = Managers.NPC.GetNPCName () + "'s Diary";

			// Wine glasses, like mugs, cups and bottles, run the living-quarters liquid generator
			// when the table is built. A glass can therefore come out with any liquid in that
			// table, Ink and Lantern Oil included.
			results [43] = "A Wine Glass" + GetLivingQuartersContainerLiquids ();
			results [44] = "A Wine Glass" + GetLivingQuartersContainerLiquids ();
			results [45] = "A Formal Shirt";
			results [46] = "Formal Pants";

			if (i == 0)
				firstItem = results [Random.Range (0, results.Length)];
			else if (i == 1)
				SecondItem = results [Random.Range (0, results.Length)];
			else if (i == 2)
				ThirdItem = results [Random.Range (0, results.Length)];
		}
		// This case count stays in step with the bound on itemCount above.
		switch (itemCount) {
		case 1:
			return " with " + firstItem + " on it.";
		case 2:
			return " with " + firstItem + " and " + SecondItem + " on it.";
		case 3:
			return " with " + firstItem + ", " + SecondItem + " and " + ThirdItem + " on it.";
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// Builds the furniture list for kitchens, dining rooms and pantries. It uses the same piece
	/// count rule as the other builders, so a chamberSize of 2 gives 2 or 3 pieces. Entries here
	/// have no leading article, so a line reads Oven rather than A Oven. Casks, boxes and cupboards
	/// get a dry-goods fill phrase, while the cauldron and decanter get a liquid one.
	/// </summary>
	private string GetFoodPrepFurniture(int chamberSize)
	{
		string[] results = new string[43];
		string furnitureText = ". Interior contains: ";

		// Integer Random.Range excludes its upper bound, so the extra count stays below
		// chamberSize and the total never reaches twice chamberSize.
		int numberOfItems = Random.Range ( 0, chamberSize ) + chamberSize;
		for (int i = 0; i < numberOfItems; i++) {

			results[0] = "10 Gallon Firkin(Small Cask)" + GetFoodPrepContainerObjects ();
			results[1] = "20 Gallon Keg(Small Barrel)" + GetFoodPrepContainerObjects ();
			results[2] = "40 Gallon Barrel" + GetFoodPrepContainerObjects ();
			results[3] = "40 Gallon Cask" + GetFoodPrepContainerObjects ();
			results[4] = "65 Gallon Hogshead(Large Cask)" + GetFoodPrepContainerObjects ();
			results[5] = "105 Gallon Pipe(Large Cask)" + GetFoodPrepContainerObjects ();
			results[6] = "Armchair" + GetFoodPrepObjects ();
			results[7] = "Bench" + GetFoodPrepObjects ();
			results[8] = "Box" + GetFoodPrepContainerObjects ();
			results[9] = "Buffet Cabinet" + GetFoodPrepContainerObjects ();
			results[10] = "Cabinet" + GetFoodPrepContainerObjects ();
			results[11] = "Cauldron" + GetFoodPrepContainerLiquids ();
			results[12] = "Crate" + GetFoodPrepContainerObjects ();
			results[13] = "Cupboard" + GetFoodPrepContainerObjects ();
			results[14] = "Decanter" + GetFoodPrepContainerLiquids ();
			results[15] = "Divan" + GetFoodPrepObjects ();
			results[16] = "Fireplace with Mantle" + GetFoodPrepObjects ();
			results[17] = "Fireplace and Wood";
			results[18] = "High Stool" + GetFoodPrepObjects ();
			results[19] = "Large Box" + GetFoodPrepContainerObjects ();
			results[20] = "Large Table" + GetFoodPrepObjects ();
			results[21] = "Lectern" + GetFoodPrepObjects ();
			results[22] = "Long Table" + GetFoodPrepObjects ();
			results[23] = "Low Table" + GetFoodPrepObjects ();
			results[24] = "Mat";
			results[25] = "Medium Rug";
			results[26] = "Normal Stool" + GetFoodPrepObjects ();
			results[27] = "Padded Chair" + GetFoodPrepObjects ();
			results[28] = "Pallet" + GetFoodPrepObjects ();
			results[29] = "Plain Chair" + GetFoodPrepObjects ();
			results[30] = "Round Table" + GetFoodPrepObjects ();
			results[31] = "Rushes";
			results[32] = "Shelf" + GetFoodPrepObjects ();
			results[33] = "Sideboard" + GetFoodPrepObjects ();
			results[34] = "Small Table" + GetFoodPrepObjects ();
			results[35] = "Stand" + GetFoodPrepObjects ();
			results[36] = "Stool";
			results[37] = "Wash Basin";
			results[38] = "Dining Table" + GetFoodPrepObjects ();
			results[39] = "Oven";
			results[40] = "Stove";
			results[41] = "Wine Rack";
			results[42] = "Broom Closet";

			furnitureText += "\n" + results [Random.Range (0, results.Length )];
		}
		return furnitureText;
	}

	/// <summary>
	/// Fill phrase for food-preparation containers. Cutlery, Flatware and Dishes each hold two of
	/// the 27 slots, so each comes up 2 times in 27, against 1 for every other entry.
	/// </summary>
	private string GetFoodPrepContainerObjects()
	{
		string[] results = new string[27];
		string[] quantity = new string[] {" Filled with a Few "," Partially Full of "," Full of "," Mostly Full of "," Packed with "};

		results[0] = "Onions";
		results[1] = "Potatoes";
		results[2] = "Dried Beans";
		results[3] = "Flour";			
		results[4] = "Cutlery";
		results[5] = "Cookbooks";
		results[6] = "Carrots";
		results[7] = "Butter";
		results[8] = "Cheese";
		results[9] = "Ham";
		results[10] = "Flatware";
		results[11] = "Dishes";
		results[12] = "Dishes";
		results[13] = "Cutlery";
		results[14] = "Flatware";
		results[15] = "China";
		results[16] = "Sugar";
		results[17] = "Aprons";
		results[18] = "Cleaning Rags";
		results[19] = "Pots and Pans";
		results[20] = "Cornmeal";
		results[21] = "Oats";
		results[22] = "Barley";
		results[23] = "Wheat";
		results[24] = "Salt";
		results[25] = "Rice";
		results[26] = "Coffee Beans";

		return quantity[Random.Range(0, quantity.Length)] + results[Random.Range(0, results.Length)];
	}

	/// <summary>
	/// Water holds 11 of the 15 slots and Cooking Oil holds 2, leaving Honey and Milk 1 each. A
	/// cauldron therefore holds water about 73% of the time, at any of the five fill levels.
	/// </summary>
	private string GetFoodPrepContainerLiquids()
	{
		string[] results = new string[15];
		string[] quantity = new string[] {" with a Little bit of "," Partially Full of "," Full of "," Mostly Full of "," Overflowing with "};

		results[0] = "Water";
		results[1] = "Water";
		results[2] = "Water";
		results[3] = "Water";
		results[4] = "Water";
		results[5] = "Water";
		results[6] = "Water";
		results[7] = "Water";
		results[8] = "Water";
		results[9] = "Water";
		results[10] = "Water";
		results[11] = "Honey";
		results[12] = "Cooking Oil";
		results[13] = "Milk";
		results[14] = "Cooking Oil";

		return quantity[Random.Range(0, quantity.Length)] + results[Random.Range(0, results.Length)];
	}

	/// <summary>
	/// Items for the top of kitchen furniture, drawn from a 17-entry table. As in the other item
	/// generators, an itemCount of 0 to 3 gives either an empty string or a with ... on it. phrase,
	/// and each item is rolled separately.
	/// </summary>
	private string GetFoodPrepObjects()
	{
		string[] results = new string[17];

		string firstItem = string.Empty;
		string SecondItem = string.Empty;
		string ThirdItem = string.Empty;
		int itemCount = Random.Range (0, 4);

		for (int i = 0; i < itemCount; i++) {

			results[0] = "A Cleaver";
			results[1] = "A Paring Knife";
			results[2] = "A Stir Stick";
			results[3] = "A Cookbook by " + Managers.NPC.GetNPCName ();
			results[4] = "A Ingredient Inventory signed by " + Managers.NPC.GetNPCName ();	
			results[5] = "A Spoon";
			results[6] = "A Spatula";
			results[7] = "A Funnel";
			results[8] = "A Fillet Knife";
			results[9] = "A Mug" + GetFoodPrepContainerLiquids ();
			results[10] = "A Cup" + GetFoodPrepContainerLiquids ();
			results[11] = "A Plate";
			results[12] = "A Candle";
			results[13] = "A Whetstone";
			results[14] = "A Cookware Catalog";
			results[15] = "A Bottle" + GetFoodPrepContainerLiquids ();
			results[16] = "A Key";


			if (i == 0)
				firstItem = results [Random.Range (0, results.Length)];
			else if (i == 1)
				SecondItem = results [Random.Range (0, results.Length)];
			else if (i == 2)
				ThirdItem = results [Random.Range (0, results.Length)];
		}
		// The switch has to cover every value itemCount can take. A 0 falls to the default and
		// returns an empty string, so a plain piece of furniture gets no suffix.
		switch (itemCount) {
		case 1:
			return " with " + firstItem + " on it.";
		case 2:
			return " with " + firstItem + " and " + SecondItem + " on it.";
		case 3:
			return " with " + firstItem + ", " + SecondItem + " and " + ThirdItem + " on it.";
		default:
			return string.Empty;
		}
	}
}
