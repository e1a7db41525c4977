/*
 * Builds random text descriptions of room interiors for five kinds of room: workshop, religious,
 * arcane, social and storage. Each kind has a furniture method that takes a chamber size and
 * appends a random number of newline-prefixed lines to the lead ". Interior contains: ", one
 * furniture name per line. Many entries add a phrase from a container-objects, container-liquids
 * or surface-objects helper of the same kind, and the surface helpers can call the liquids helper,
 * so one line can nest picks two levels deep. Religious wording depends on the class fields
 * structureAlignment1 and structureAlignment2, and names come from Managers.NPC and
 * Managers.Player. All rolls use UnityEngine.Random, so each call spends a varying number of draws
 * from its shared state.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using Debug   = UnityEngine.Debug;
using Object  = UnityEngine.Object;
using Random  = UnityEngine.Random;

public partial class StructureManager : MonoBehaviour, IGameManager {

    /// <summary>
    /// Returns the workshop interior text: the fixed lead followed by one "\n"-prefixed line per
    /// pick. The pick count is chamberSize plus a roll in [0, chamberSize), so chamberSize 3 gives
    /// 3, 4 or 5 lines. Picks are drawn with replacement, so the same furniture can show up on
    /// several lines.
    /// </summary>
    string GetWorkshopFurniture(int chamberSize) {
        string contents;
        // The draw below uses furniture.Length, so the size must equal the highest index filled
        // plus one; an index past 53 throws, and an unfilled slot would be picked as null and
        // joined as empty text.
        string[] furniture = new string[54];
        contents = ". Interior contains: ";
        // Unity's integer Random.Range excludes its maximum, so Range(0, chamberSize) yields 0 to
        // chamberSize - 1 before chamberSize is added.
        int itemCount = UnityEngine.Random.Range(0, chamberSize) + chamberSize;
        int x;
        // The whole table is refilled on every pass, so each entry's nested contents are rolled
        // again each time and two "Desk" lines can list different items. Building all 54 entries
        // per pass also spends many random draws, although only one entry is kept.
        for (x = 0; x < itemCount; x++) {
            furniture[0] = "10 Gallon Firkin(Small Cask)" + GetWorkshopContainerObjects();
            furniture[1] = "20 Gallon Keg(Small Barrel)" + GetWorkshopContainerObjects();
            furniture[2] = "40 Gallon Barrel" + GetWorkshopContainerObjects();
            furniture[3] = "40 Gallon Cask" + GetWorkshopContainerObjects();
            furniture[4] = "65 Gallon Hogshead(Large Cask)" + GetWorkshopContainerObjects();
            furniture[5] = "105 Gallon Pipe(Large Cask)" + GetWorkshopContainerObjects();
            furniture[6] = "Armchair" + GetWorkshopObjects();
            furniture[7] = "Bench" + GetWorkshopObjects();
            furniture[8] = "Blanket";
            furniture[9] = "Box" + GetWorkshopContainerObjects();
            furniture[10] = "Cabinet" + GetWorkshopContainerObjects();
            furniture[11] = "Crate" + GetWorkshopContainerObjects();
            furniture[12] = "Cupboard" + GetWorkshopContainerObjects();
            furniture[13] = "Desk" + GetWorkshopObjects();
            furniture[14] = "Divan";
            furniture[15] = "Fireplace with Mantle" + GetWorkshopObjects();
            furniture[16] = "Fireplace and Wood";
            furniture[17] = "Furnace";
            furniture[18] = "High Stool" + GetWorkshopObjects();
            furniture[19] = "Large Box" + GetWorkshopContainerObjects();
            furniture[20] = "Large Chest" + GetWorkshopContainerObjects();
            furniture[21] = "Large Table" + GetWorkshopObjects();
            furniture[22] = "Lectern" + GetWorkshopObjects();
            furniture[23] = "Loom";
            furniture[24] = "Mat";
            furniture[25] = "Mattress" + GetWorkshopObjects();
            furniture[26] = "Medium Chest" + GetWorkshopContainerObjects();
            furniture[27] = "Medium Rug";
            furniture[28] = "Normal Stool" + GetWorkshopObjects();
            furniture[29] = "Padded Chair" + GetWorkshopObjects();
            furniture[30] = "Pallet" + GetWorkshopObjects();
            furniture[31] = "Plain Chair" + GetWorkshopObjects();
            furniture[32] = "Round Table" + GetWorkshopObjects();
            furniture[33] = "Rushes";
            furniture[34] = "Shelf" + GetWorkshopObjects();
            furniture[35] = "Small Table" + GetWorkshopObjects();
            furniture[36] = "Stand" + GetWorkshopObjects();
            furniture[37] = "Stool" + GetWorkshopObjects();
            furniture[38] = "Tank" + GetWorkshopContainerLiquids();
            furniture[39] = "Trestle Table" + GetWorkshopObjects();
            furniture[40] = "Trunk" + GetWorkshopContainerObjects();
            furniture[41] = "Workbench" + GetWorkshopObjects();
            furniture[42] = "Cot" + GetWorkshopObjects();
            furniture[43] = "Anvil";
            furniture[44] = "Forge";
            furniture[45] = "Crucible";
            furniture[46] = "Tanning Rack";
            furniture[47] = "Tanning Vat" + GetWorkshopContainerLiquids();
            furniture[48] = "Alchemist Lab";
            furniture[49] = "Partially Completed Project";
            furniture[50] = "Tool Rack" + GetWorkshopObjects();
            furniture[51] = "Tool Chest" + GetWorkshopContainerObjects();
            furniture[52] = "Broom Closet" + GetWorkshopContainerObjects();
            furniture[53] = "Vise" + GetWorkshopObjects();
            // Range(0, 54) gives an index from 0 to 53. Each line starts with "\n", so the first
            // item appears on a new line after the lead text.
            contents = contents + "\n" + furniture[UnityEngine.Random.Range(0, furniture.Length)];
        }
        return contents;
    }
    /// <summary>
    /// Returns a phrase such as " Packed with Ore" that is appended directly after a container
    /// name; the leading space comes from the quantity string. Quantity and item are independent
    /// uniform rolls, giving 5 × 11 = 55 possible phrases.
    /// </summary>
    string GetWorkshopContainerObjects () {
        string[] items = new string[11];
        string[] quantity = new string[]{ " Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with " };
        items[0] = "Paints";
        items[1] = "Chisels";
        items[2] = "Paint Brushes";
        items[3] = "Lathes";
        items[4] = "Clamps";
        items[5] = "Wood Shavings";
        items[6] = "Hammers";
        items[7] = "Pliers";
        items[8] = "Ore";
        items[9] = "Tongs";
        items[10] = "Metal Ingots";
        return quantity[UnityEngine.Random.Range(0, quantity.Length)] + items[UnityEngine.Random.Range(0, items.Length)];
    }
    /// <summary>
    /// Liquid phrase for tanks, vats and the mugs, cups and bottles of GetWorkshopObjects. Water
    /// fills 11 of the 15 slots, so it comes up 11/15 of the time, and Paint, Paint Thinner, Acid
    /// and Salt Water each come up 1/15.
    /// </summary>
    string GetWorkshopContainerLiquids() {
        string[] items = new string[15];
        string[] quantity = new string[]{ " with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with " };
        // The repeated "Water" entries are the weighting: adding or removing one changes every
        // other liquid's odds.
        items[0] = "Water";
        items[1] = "Water";
        items[2] = "Water";
        items[3] = "Water";
        items[4] = "Water";
        items[5] = "Water";
        items[6] = "Water";
        items[7] = "Water";
        items[8] = "Water";
        items[9] = "Water";
        items[10] = "Water";
        items[11] = "Paint";
        items[12] = "Paint Thinner";
        items[13] = "Acid";
        items[14] = "Salt Water";
        return quantity[UnityEngine.Random.Range(0, quantity.Length)] + items[UnityEngine.Random.Range(0, items.Length)];
    }
    /// <summary>
    /// Returns a surface phrase such as " with A Key on it." for furniture that holds things, or
    /// string.Empty when nothing is rolled, which leaves the furniture name on its own.
    /// </summary>
    string GetWorkshopObjects () {
        string[] items = new string[17];
        string result = string.Empty;
        string item1 = string.Empty;
        string item2 = string.Empty;
        string item3 = string.Empty;
        int itemCount;
        int x;
        // Yields 0 to 3; with 0 the loop does not run and the final switch falls through to the
        // empty result.
        itemCount = UnityEngine.Random.Range(0, 4);
        // The table is rebuilt on each pass, so the mug, cup and bottle entries roll a new liquid,
        // and the text and schematic entries call GetNPCName again, even when another slot is the
        // one picked.
        for (x = 0; x < itemCount; x++) {
            items[0] = "A Lathe";
            items[1] = "A Hammer";
            items[2] = "Tongs";
            items[3] = "An Instructional Text by " + Managers.NPC.GetNPCName();
            items[4] = "A Schematic by " + Managers.NPC.GetNPCName();
            items[5] = "A Clamp";
            items[6] = "A Paint Brush";
            items[7] = "A Chisel";
            items[8] = "A Cleaning Brush";
            items[9] = "A Mug" + GetWorkshopContainerLiquids();
            items[10] = "A Cup" + GetWorkshopContainerLiquids();
            items[11] = "A Plate";
            items[12] = "A Candle";
            items[13] = "An Apron";
            items[14] = "A Tools Catalog";
            items[15] = "A Bottle" + GetWorkshopContainerLiquids();
            items[16] = "A Key";
            // Pass x fills its own slot: x is 0, 1 or 2 because itemCount is at most 3, so every
            // rolled item lands in item1, item2 or item3.
            switch (x) {
                case 0:
                    item1 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                case 1:
                    item2 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                case 2:
                    item3 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
            }
        }
        // Joins the picks in English list style: 2 gives " with A Hammer and A Key on it.", 3
        // gives " with A Lathe, A Clamp and A Candle on it.". Picks can repeat, so "A Key and A
        // Key" is possible.
        switch (itemCount) {
            case 1:
                return " with " + item1 + " on it.";
            case 2:
                return " with " + item1 + " and " + item2 + " on it.";
            case 3:
                return " with " + item1 + ", " + item2 + " and " + item3 + " on it.";
        }
        return result;
    }

    /// <summary>
    /// Religious interior text, built the same way as the workshop version from a 52-entry table.
    /// The altar, idol and shrine entries name a deity from Managers.Player.GetDiety using the
    /// structure's two alignment fields.
    /// </summary>
    string GetReligiousFurniture(int chamberSize) {
        string result;
        string[] furniture = new string[52];
        result = ". Interior contains: ";
        // chamberSize 2 gives 2 or 3 lines; chamberSize 1 always gives exactly 1, because Range(0,
        // 1) can only return 0.
        int itemCount = UnityEngine.Random.Range(0, chamberSize) + chamberSize;
        int x;
        // The table is refilled on each pass, so GetDiety runs for each deity entry and every
        // container and surface helper runs again before the single pick.
        for (x = 0; x < itemCount; x++) {
            furniture[0] = "10 Gallon Firkin(Small Cask)" + GetReligiousContainerObjects();
            // Entries 1, 8, 22 and 42 all call GetDiety with the same two fields.
            furniture[1] = "Altar to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            furniture[2] = "Armchair" + GetReligiousObjects();
            furniture[3] = "Armoire" + GetReligiousContainerObjects();
            furniture[4] = "Bench" + GetReligiousObjects();
            furniture[5] = "Blanket";
            furniture[6] = "Box" + GetReligiousContainerObjects();
            furniture[7] = "Cabinet" + GetReligiousContainerObjects();
            furniture[8] = "Cloth Covered Alter to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            furniture[9] = "Couch" + GetReligiousObjects();
            furniture[10] = "Cupboard" + GetReligiousContainerObjects();
            furniture[11] = "Cushion";
            furniture[12] = "Decanter" + GetReligiousContainerLiquids();
            furniture[13] = "Desk" + GetReligiousObjects();
            furniture[14] = "Divan" + GetReligiousObjects();
            furniture[15] = "Fireplace with Mantle" + GetReligiousObjects();
            furniture[16] = "Fireplace and Wood";
            furniture[17] = "Font";
            furniture[18] = "High Stool" + GetReligiousObjects();
            furniture[19] = "Kneeling Bench";
            furniture[20] = "Large Carpet";
            furniture[21] = "Large Chest" + GetReligiousContainerObjects();
            furniture[22] = "Large Idol of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            furniture[23] = "Lectern" + GetReligiousObjects();
            furniture[24] = "Low Table" + GetReligiousObjects();
            furniture[25] = "Mat";
            furniture[26] = "Medium Chest" + GetReligiousContainerObjects();
            furniture[27] = "Medium Rug";
            furniture[28] = "Normal Stool" + GetReligiousObjects();
            furniture[29] = "Padded Chair" + GetReligiousObjects();
            furniture[30] = "Pallet" + GetReligiousObjects();
            furniture[31] = "Pedestal" + GetReligiousObjects();
            furniture[32] = "Pentacle";
            furniture[33] = "Pentagram";
            furniture[34] = "Pews" + GetReligiousObjects();
            furniture[35] = "Pillow";
            furniture[36] = "Plain Chair" + GetReligiousObjects();
            furniture[37] = "Prayer Rug";
            furniture[38] = "Pulpit" + GetReligiousObjects();
            furniture[39] = "Round Table" + GetReligiousObjects();
            furniture[40] = "Rushes";
            furniture[41] = "Shelf" + GetReligiousObjects();
            furniture[42] = "Shrine to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            furniture[43] = "Side Chairs" + GetReligiousObjects();
            furniture[44] = "Small Table" + GetReligiousObjects();
            furniture[45] = "Sofa" + GetReligiousObjects();
            furniture[46] = "Stand" + GetReligiousObjects();
            furniture[47] = "Statue of a famous High Priest";
            furniture[48] = "Stool";
            furniture[49] = "Trunk" + GetReligiousContainerObjects();
            furniture[50] = "Wardrobe" + GetReligiousContainerObjects();
            furniture[51] = "Bookshelf";
            // Picks with replacement from indexes 0 to 51, so several altars or shrines can appear
            // in one room.
            result = result + "\n" + furniture[UnityEngine.Random.Range(0, furniture.Length)];
        }
        return result;
    }
    
    /// <summary>
    /// Religious container phrase built from 5 quantities and 12 items. The first eight items are
    /// fixed, and the last four depend on structureAlignment2.
    /// </summary>
    string GetReligiousContainerObjects () {
        string[] items = new string[12];
        string[] quantity = new string[]{ " Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with " };
        items[0] = "Prayer Books";
        items[1] = "Incense";
        items[2] = "Robes";
        items[3] = "Mantles";
        items[4] = "Scrolls";
        items[5] = "Writing Supplies";
        items[6] = "Art Supplies";
        items[7] = "Prayer Mats";
        // Only the exact strings "Good" and "Neutral" choose the bells-and-hymns set, because
        // string.Equals is ordinal and case-sensitive; any other value, such as "good" or "Evil",
        // gives the skulls-and-torture set. structureAlignment2 must be non-null here, since
        // Equals is called on it.
        if (structureAlignment2.Equals("Good") || structureAlignment2.Equals("Neutral")) {
            items[8] = "Bells";
            items[9] = "Chimes";
            items[10] = "Hymn Books";
            items[11] = "Paintings";
        }
        else {
            items[8] = "Torture Tools";
            items[9] = "Skulls";
            items[10] = "Finger Bones";
            items[11] = "Chant Books";
        }
        return quantity[UnityEngine.Random.Range(0, quantity.Length)] + items[UnityEngine.Random.Range(0, items.Length)];
    }
    /// <summary>
    /// Religious liquid phrase: Water has 11/15 odds, Wine 2/15, and the last two slots, 2/15
    /// together, are Holy Water or Blood depending on alignment.
    /// </summary>
    string GetReligiousContainerLiquids() {
        string[] items = new string[15];
        string[] quantity = new string[]{ " with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with " };
        items[0] = "Water";
        items[1] = "Water";
        items[2] = "Water";
        items[3] = "Water";
        items[4] = "Water";
        items[5] = "Water";
        items[6] = "Water";
        items[7] = "Water";
        items[8] = "Water";
        items[9] = "Water";
        items[10] = "Water";
        items[11] = "Wine";
        items[12] = "Wine";
        // This is the same exact, case-sensitive test on structureAlignment2 as in the container
        // helper, so the liquids and the container items of one structure always match in tone.
        if (structureAlignment2.Equals("Good") || structureAlignment2.Equals("Neutral")) {
            items[13] = "Holy Water";
            items[14] = "Holy Water";
        }
        else {
            items[13] = "Blood";
            items[14] = "Blood";
        }
        return quantity[UnityEngine.Random.Range(0, quantity.Length)] + items[UnityEngine.Random.Range(0, items.Length)];
    }
    
    /// <summary>
    /// Religious surface phrase: 0 to 3 picks from a 15-entry table, joined like the workshop
    /// version and returning empty when 0 is rolled.
    /// </summary>
    string GetReligiousObjects () {
        string[] items = new string[15];
        string result      = string.Empty;
        string item1 = string.Empty;
        string item2 = string.Empty;
        string item3 = string.Empty;
        int itemCount;
        int x;
        itemCount = UnityEngine.Random.Range(0, 4);
        // The table is rebuilt on each pass, so the NPC name, liquid and deity entries are
        // recomputed for every item slot.
        for (x = 0; x < itemCount; x++) {
            items[0] = "A Prayer Book";
            items[1] = "A Mantle";
            items[2] = "Robes";
            items[3] = "A Religious Text by " + Managers.NPC.GetNPCName();
            items[4] = "A Member Report by " + Managers.NPC.GetNPCName();
            items[5] = "An Incense Burner";
            items[6] = "A Painting";
            items[7] = "A Mug" + GetReligiousContainerLiquids();
            items[8] = "A Cup" + GetReligiousContainerLiquids();
            items[9] = "A Plate";
            items[10] = "A Candle";
            items[11] = "A Bottle" + GetReligiousContainerLiquids();
            items[12] = "A Key";
            items[13] = "A Prayer Mat";
            // Slots 13 and 14 are set by alignment. For "Good" or "Neutral", "A Prayer Book" sits
            // at both 0 and 14, so it is drawn 2/15 of the time; otherwise slots 13 and 14 give a
            // skull or an unholy symbol.
            if (structureAlignment2.Equals("Good") || structureAlignment2.Equals("Neutral")) {
                // GetDiety is called on each pass for this slot, whether or not it is picked.
                items[13] = "Holy Symbol of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
                items[14] = "A Prayer Book";
            }
            else {
                items[13] = "Skull";
                items[14] = "Unholy Symbol of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            }
            switch (x) {
                case 0:
                    item1 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                case 1:
                    item2 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                case 2:
                    item3 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
            }
        }
        // itemCount 0 reaches no case, so the method returns result, which is still string.Empty.
        switch (itemCount) {
            case 1:
                return " with " + item1 + " on it.";
            case 2:
                return " with " + item1 + " and " + item2 + " on it.";
            case 3:
                return " with " + item1 + ", " + item2 + " and " + item3 + " on it.";
        }
        return result;
    }

    /// <summary>
    /// Arcane interior text from a 50-entry table with no alignment dependence. Most seating and
    /// tables carry arcane surface items, and the chests and wardrobes carry arcane container
    /// contents.
    /// </summary>
    string GetArcaneFurniture(int chamberSize) {
        string[] furniture = new string[50];
        string result = ". Interior contains: ";
        // chamberSize 4 gives 4 to 7 lines.
        int itemCount = UnityEngine.Random.Range(0, chamberSize) + chamberSize;
        int x;

        // The table is refilled each pass, so each decorated entry rolls its contents again, and
        // GetArcaneObjects can run its own NPC name lookups many times per line.
        for (x = 0; x < itemCount; x++) {
            furniture[0] = "10 Gallon Firkin(Small Cask)" + GetArcaneContainerObjects();
            furniture[1] = "20 Gallon Keg(Small Barrel)" + GetArcaneContainerObjects();
            furniture[2] = "Armchair" + GetArcaneObjects();
            furniture[3] = "Bench" + GetArcaneObjects();
            furniture[4] = "Blanket";
            furniture[5] = "Box" + GetArcaneContainerObjects();
            furniture[6] = "Cabinet" + GetArcaneContainerObjects();
            furniture[7] = "Cage" + GetArcaneObjects();
            furniture[8] = "Couch" + GetArcaneObjects();
            furniture[9] = "Cupboard" + GetArcaneContainerObjects();
            furniture[10] = "Cushion";
            furniture[11] = "Decanter" + GetArcaneContainerLiquids();
            furniture[12] = "Desk" + GetArcaneObjects();
            furniture[13] = "Divan" + GetArcaneObjects();
            furniture[14] = "Fireplace with Mantle" + GetArcaneObjects();
            furniture[15] = "Fireplace and Wood";
            furniture[16] = "Furnace";
            furniture[17] = "High Stool" + GetArcaneObjects();
            furniture[18] = "Large Carpet";
            furniture[19] = "Large Chest" + GetArcaneContainerObjects();
            furniture[20] = "Large Table" + GetArcaneObjects();
            furniture[21] = "Lectern" + GetArcaneObjects();
            furniture[22] = "Magic Circle" + GetArcaneObjects();
            furniture[23] = "Mattress" + GetArcaneObjects();
            furniture[24] = "Mat";
            furniture[25] = "Medium Chest" + GetArcaneContainerObjects();
            furniture[26] = "Medium Rug";
            furniture[27] = "Normal Stool";
            furniture[28] = "Padded Chair" + GetArcaneObjects();
            furniture[29] = "Pallet" + GetArcaneObjects();
            furniture[30] = "Pedestal" + GetArcaneObjects();
            furniture[31] = "Pentacle" + GetArcaneObjects();
            furniture[32] = "Pentagram" + GetArcaneObjects();
            furniture[33] = "Pillow";
            furniture[34] = "Plain Chair" + GetArcaneObjects();
            furniture[35] = "Round Table" + GetArcaneObjects();
            furniture[36] = "Rushes";
            furniture[37] = "Shelf" + GetArcaneObjects();
            furniture[38] = "Small Table" + GetArcaneObjects();
            furniture[39] = "Sofa" + GetArcaneObjects();
            furniture[40] = "Stand" + GetArcaneObjects();
            furniture[41] = "Statue of a famous Mage";
            furniture[42] = "Stool";
            furniture[43] = "Tank" + GetArcaneContainerLiquids();
            furniture[44] = "Trestle Table" + GetArcaneObjects();
            furniture[45] = "Trunk" + GetArcaneContainerObjects();
            furniture[46] = "Wardrobe" + GetArcaneContainerObjects();
            furniture[47] = "Workbench" + GetArcaneObjects();
            furniture[48] = "Bookshelf";
            furniture[49] = "Mirror";
            // The index is 0 to 49, covering every slot filled above.
            result = result + "\n" + furniture[UnityEngine.Random.Range(0, furniture.Length)];
        }

        return result;
    }
    /// <summary>
    /// Arcane container phrase: 5 quantities × 8 items, each chosen uniformly and independently.
    /// </summary>
    string GetArcaneContainerObjects() {
        string[] items = new string[8];
        string[] quantity = new string[]{ " Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with " };
        items[0] = "Scrolls";
        items[1] = "Reference Books";
        items[2] = "Beakers";
        items[3] = "Flasks";
        items[4] = "Alchemical Supplies";
        items[5] = "Arcane Components";
        items[6] = "Writing Supplies";
        items[7] = "Robes";
        return quantity[UnityEngine.Random.Range(0, quantity.Length)] + items[UnityEngine.Random.Range(0, items.Length)];
    }
    /// <summary>
    /// Arcane liquid phrase for decanters, tanks and the vessels in GetArcaneObjects. Water fills
    /// 10 of the 16 slots for 10/16 odds, and each of the six other liquids has 1/16.
    /// </summary>
    string GetArcaneContainerLiquids() {
        string[] items = new string[16];
        string[] quantity = new string[]{ " with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with " };
        items[0] = "Water";
        items[1] = "Water";
        items[2] = "Water";
        items[3] = "Water";
        items[4] = "Water";
        items[5] = "Water";
        items[6] = "Water";
        items[7] = "Water";
        items[8] = "Water";
        items[9] = "Water";
        items[10] = "Blood";
        items[11] = "Wine";
        items[12] = "Acid";
        items[13] = "Alchemist's Fire";
        items[14] = "Strange Liquid";
        items[15] = "Odorous Liquid";
        return quantity[UnityEngine.Random.Range(0, quantity.Length)] + items[UnityEngine.Random.Range(0, items.Length)];
    }
    /// <summary>
    /// Arcane surface phrase: 0 to 3 picks from 20 entries, joined the same way as the other room
    /// types, or empty when 0 is rolled.
    /// </summary>
    string GetArcaneObjects() {
        string[] items = new string[20];
        string result = string.Empty;
        string item1 = string.Empty;
        string item2 = string.Empty;
        string item3 = string.Empty;
        int itemCount;
        int x;
        itemCount = UnityEngine.Random.Range(0, 4);

        // Each pass rebuilds all 20 entries, so the five vessel entries each roll a liquid and
        // slots 9, 10 and 19 make four GetNPCName calls per pass.
        for (x = 0; x < itemCount; x++) {
            items[0] = "A Mug" + GetArcaneContainerLiquids();
            items[1] = "A Cup" + GetArcaneContainerLiquids();
            items[2] = "A Plate";
            items[3] = "A Candle";
            items[4] = "A Bottle" + GetArcaneContainerLiquids();
            items[5] = "A Key";
            items[6] = "A Beaker" + GetArcaneContainerLiquids();
            items[7] = "A Flask" + GetArcaneContainerLiquids();
            items[8] = "A Staff";
            items[9] = Managers.NPC.GetNPCName() + "'s Spell Book";
            items[10] = "A Reference Book by " + Managers.NPC.GetNPCName();
            items[11] = "illegible Writings";
            items[12] = "An Orb";
            items[13] = "A Crystal Ball";
            items[14] = "A Mirror";
            items[15] = "A Crystal";
            items[16] = "A Wand";
            items[17] = "Raw Crystals";
            items[18] = "An Amphorous Mass";
            // The two names come from separate GetNPCName calls.
            items[19] = "A Planar Contract between " + Managers.NPC.GetNPCName() + " and " + Managers.NPC.GetNPCName();
            
            // Only passes 0 to 2 occur because itemCount is at most 3, so each pass stores its
            // roll in its own slot.
            switch (x) {
                case 0:
                    item1 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                case 1:
                    item2 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                case 2:
                    item3 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
            }
        }
        // Example: itemCount 2 with picks 8 and 16 yields " with A Staff and A Wand on it.".
        switch (itemCount) {
            case 1:
                return " with " + item1 + " on it.";
            case 2:
                return " with " + item1 + " and " + item2 + " on it.";
            case 3:
                return " with " + item1 + ", " + item2 + " and " + item3 + " on it.";
        }
        return result;
    }

    /// <summary>
    /// Social interior text from a 47-entry table, built the same way as the other room types. The
    /// idol and shrine entries call GetDiety with the alignment fields, and the rest use the social
    /// helpers.
    /// </summary>
    string GetSocialFurniture(int chamberSize) {
        string[] furniture = new string[47];
        string result = ". Interior contains: ";
        // chamberSize 5 gives 5 to 9 lines.
        int itemCount = UnityEngine.Random.Range(0, chamberSize) + chamberSize;
        int x;

        // The table is rebuilt on each pass, so each line's nested contents are rolled fresh and
        // the two deity entries call GetDiety every time.
        for (x = 0; x < itemCount; x++) {
            furniture[0] = "10 Gallon Firkin(Small Cask)" + GetSocialContainerObjects();
            furniture[1] = "Armchair" + GetSocialObjects();
            furniture[2] = "Bench" + GetSocialObjects();
            furniture[3] = "Blanket";
            furniture[4] = "Box" + GetSocialContainerObjects();
            furniture[5] = "Cabinet" + GetSocialContainerObjects();
            furniture[6] = "Pillars";
            furniture[7] = "Couch" + GetSocialObjects();
            furniture[8] = "Cupboard" + GetSocialContainerObjects();
            furniture[9] = "Cushion";
            furniture[10] = "Decanter" + GetSocialContainerLiquids();
            furniture[11] = "Desk" + GetSocialObjects();
            furniture[12] = "Divan" + GetSocialObjects();
            furniture[13] = "Fireplace with Mantle" + GetSocialObjects();
            furniture[14] = "Fireplace and Wood";
            furniture[15] = "Fountain";
            furniture[16] = "High Stool" + GetSocialObjects();
            furniture[17] = "Large Carpet";
            furniture[18] = "Large Chest" + GetSocialContainerObjects();
            furniture[19] = "Large Idol of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            furniture[20] = "Large Table" + GetSocialObjects();
            furniture[21] = "Long Table" + GetSocialObjects();
            furniture[22] = "Low Table" + GetSocialObjects();
            furniture[23] = "Mat";
            furniture[24] = "Medium Chest" + GetSocialContainerObjects();
            furniture[25] = "Medium Rug";
            furniture[26] = "Normal Stool" + GetSocialObjects();
            furniture[27] = "Padded Chair" + GetSocialObjects();
            furniture[28] = "Pedestal" + GetSocialObjects();
            furniture[29] = "Pews";
            furniture[30] = "Columns";
            furniture[31] = "Pillow";
            furniture[32] = "Plain Chair" + GetSocialObjects();
            furniture[33] = "Pulpit" + GetSocialObjects();
            furniture[34] = "Round Table" + GetSocialObjects();
            furniture[35] = "Rushes";
            furniture[36] = "Shelf" + GetSocialObjects();
            furniture[37] = "Shrine to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            furniture[38] = "Side Chairs" + GetSocialObjects();
            furniture[39] = "Small Table" + GetSocialObjects();
            furniture[40] = "Sofa" + GetSocialObjects();
            furniture[41] = "Stand" + GetSocialObjects();
            furniture[42] = "Statue of a famous Politician ";
            furniture[43] = "Stool";
            furniture[44] = "Throne" + GetSocialObjects();
            furniture[45] = "Bookshelf";
            furniture[46] = "Mirror";
            // The index is 0 to 46, matching the 47-entry table.
            result = result + "\n" + furniture[UnityEngine.Random.Range(0, furniture.Length)];
        }

        return result;
    }

    /// <summary>
    /// Social container phrase: 5 quantities × 10 pastime items, drawn independently.
    /// </summary>
    string GetSocialContainerObjects() {
        string[] items = new string[10];
        string[] quantity = new string[]{ " Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with " };
        items[0] = "Croquet Sets";
        items[1] = "Billiard Sets";
        items[2] = "Chess Sets";
        items[3] = "Checkers Sets";
        items[4] = "Poems";
        items[5] = "Novels";
        items[6] = "Tea Sets";
        items[7] = "Knitting Materials";
        items[8] = "Cross Stich Materials";
        items[9] = "Crochet Materials";
        return quantity[UnityEngine.Random.Range(0, quantity.Length)] + items[UnityEngine.Random.Range(0, items.Length)];
    }
    /// <summary>
    /// Social liquid phrase: Water has 10/16 odds, Wine 2/16, and Fine Wine, Liquour, Tea and
    /// Coffee 1/16 each.
    /// </summary>
    string GetSocialContainerLiquids() {
        string[] items = new string[16];
        string[] quantity = new string[]{ " with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with " };
        items[0] = "Water";
        items[1] = "Water";
        items[2] = "Water";
        items[3] = "Water";
        items[4] = "Water";
        items[5] = "Water";
        items[6] = "Water";
        items[7] = "Water";
        items[8] = "Water";
        items[9] = "Water";
        items[10] = "Wine";
        items[11] = "Wine";
        items[12] = "Fine Wine";
        items[13] = "Liquour";
        items[14] = "Tea";
        items[15] = "Coffee";
        return quantity[UnityEngine.Random.Range(0, quantity.Length)] + items[UnityEngine.Random.Range(0, items.Length)];
    }

    /// <summary>
    /// Social surface phrase: 0 to 3 picks from 17 entries, returned as " with … on it." or as
    /// empty text.
    /// </summary>
    string GetSocialObjects () {
        string[] items = new string[17];
        string result = string.Empty;
        string item1 = string.Empty;
        string item2 = string.Empty;
        string item3 = string.Empty;
        int itemCount;
        int x;
        itemCount = UnityEngine.Random.Range(0, 4);

        // Rebuilding per pass rolls new liquids for the mug, cup and bottle slots and calls
        // GetNPCName twice, for the poem and novel slots.
        for (x = 0; x < itemCount; x++) {
            items[0] = "A Mug" + GetSocialContainerLiquids();
            items[1] = "A Cup" + GetSocialContainerLiquids();
            items[2] = "A Plate";
            items[3] = "A Candle";
            items[4] = "A Bottle" + GetSocialContainerLiquids();
            items[5] = "A Key";
            items[6] = "A Croquet Mallet";
            items[7] = "A Croquet Ball";
            items[8] = "A Billiard Stick";
            items[9] = "A Billiard Ball";
            items[10] = "A Poem by " + Managers.NPC.GetNPCName();
            items[11] = "A Novel by " + Managers.NPC.GetNPCName();
            items[12] = "A Tea Cup";
            items[13] = "A Wine Glass";
            items[14] = "A Tea Pot";
            items[15] = "A Tea Tray";
            items[16] = "A Refreshment Plate";
            // Passes 0, 1 and 2 fill item1, item2 and item3 in that order.
            switch (x) {
                case 0:
                    item1 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                case 1:
                    item2 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                case 2:
                    item3 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
            }
        }
        // itemCount 1 gives " with A Tea Pot on it."-style text; 0 falls through to the empty
        // result.
        switch (itemCount) {
            case 1:
                return " with " + item1 + " on it.";
            case 2:
                return " with " + item1 + " and " + item2 + " on it.";
            case 3:
                return " with " + item1 + ", " + item2 + " and " + item3 + " on it.";
        }
        return result;
    }

    /// <summary>
    /// Storage interior text from a 50-entry table of bare names. Only the idol entry builds extra
    /// text, by calling GetDiety, so apart from that call each line needs just one index draw.
    /// </summary>
    string GetStorageFurniture(int chamberSize) {
        string[] furniture = new string[50];
        string result = ". Interior contains: ";
        // chamberSize 3 gives 3 to 5 lines, the same formula as the other room types.
        int itemCount = UnityEngine.Random.Range(0, chamberSize) + chamberSize;
        int x;

        // The table is still refilled on each pass, so GetDiety runs once per line even when the
        // idol is not picked.
        for (x = 0; x < itemCount; x++) {
            furniture[0] = "10 Gallon Firkin(Small Cask)";
            furniture[1] = "20 Gallon Keg(Small Barrel)";
            furniture[2] = "40 Gallon Barrel";
            furniture[3] = "40 Gallon Cask";
            furniture[4] = "65 Gallon Hogshead(Large Cask)";
            furniture[5] = "105 Gallon Pipe(Large Cask)";
            furniture[6] = "125 Gallon Butt(Huge Cask)";
            furniture[7] = "250 Gallon Tun(Huge Cask)";
            furniture[8] = "Blanket";
            furniture[9] = "Box";
            furniture[10] = "Buffet Cabinet";
            furniture[11] = "Cabinet";
            furniture[12] = "Cage";
            furniture[13] = "Cauldron";
            furniture[14] = "Crate";
            furniture[15] = "Decanter";
            furniture[16] = "Cupboard";
            furniture[17] = "Desk";
            furniture[18] = "Hamper";
            furniture[19] = "High Stool";
            furniture[20] = "Large Box";
            furniture[21] = "Large Chest";
            furniture[22] = "Large Idol of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            furniture[23] = "Large Table";
            furniture[24] = "Long Table";
            furniture[25] = "Mat";
            furniture[26] = "Mattress";
            furniture[27] = "Medium Chest";
            furniture[28] = "Normal Stool";
            furniture[29] = "Pallet";
            furniture[30] = "Plain Chair";
            furniture[31] = "Quilt";
            furniture[32] = "Round Table";
            furniture[33] = "Rushes";
            furniture[34] = "Shelf";
            furniture[35] = "Small Table";
            furniture[36] = "Sofa";
            furniture[37] = "Stand";
            furniture[38] = "Statue of Someone Famous";
            furniture[39] = "Stool";
            furniture[40] = "Tank";
            furniture[41] = "Throne";
            furniture[42] = "Trestle Table";
            furniture[43] = "Trunk";
            furniture[44] = "Wardrobe";
            furniture[45] = "Bookshelf";
            furniture[46] = "Cot";
            furniture[47] = "Wine Rack";
            furniture[48] = "Broom Closet";
            furniture[49] = "Mirror";
            // The index is 0 to 49, covering every filled slot.
            result = result + "\n" + furniture[UnityEngine.Random.Range(0, furniture.Length)];
        }

        return result;
    }
    /// <summary>
    /// Storage container phrase: 5 quantities × 10 vessel items, drawn uniformly and independently.
    /// </summary>
    string GetStorageContainerObjects() {
        string[] items = new string[10];
        string[] quantity = new string[]{ " Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with " };
        items[0] = "Pottery";
        items[1] = "Clay Dishes";
        items[2] = "Casks";
        items[3] = "Barrels";
        items[4] = "Kegs";
        items[5] = "Tuns";
        items[6] = "Flagons";
        items[7] = "Buttlers";
        items[8] = "Amphoras";
        items[9] = "Pails";
        return quantity[UnityEngine.Random.Range(0, quantity.Length)] + items[UnityEngine.Random.Range(0, items.Length)];
    }
    /// <summary>
    /// Every one of the ten slots holds "Water", so the liquid is always Water and only the
    /// quantity wording varies among 5 outcomes.
    /// </summary>
    string GetStorageContainerLiquids() {
        string[] items = new string[10];
        string[] quantity = new string[]{ " with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with " };
        items[0] = "Water";
        items[1] = "Water";
        items[2] = "Water";
        items[3] = "Water";
        items[4] = "Water";
        items[5] = "Water";
        items[6] = "Water";
        items[7] = "Water";
        items[8] = "Water";
        items[9] = "Water";
        return quantity[UnityEngine.Random.Range(0, quantity.Length)] + items[UnityEngine.Random.Range(0, items.Length)];
    }
    /// <summary>
    /// Storeroom surface items, 0 to 3 of them, joined in the same way as the other room types,
    /// each drawn from the six items of the table.
    /// </summary>
    string GetStorageObjects() {
        string[] items = new string[6];
        string result = string.Empty;
        string item1 = string.Empty;
        string item2 = string.Empty;
        string item3 = string.Empty;
        int itemCount;
        int x;
        // 0 to 3 items; 0 skips the loop and the method returns string.Empty.
        itemCount = UnityEngine.Random.Range(0, 4);

        // Rebuilt on each pass, so the mug, cup and bottle slots each roll a fresh water quantity
        // before the pick.
        for (x = 0; x < itemCount; x++) {
            items[0] = "A Mug" + GetStorageContainerLiquids();
            items[1] = "A Cup" + GetStorageContainerLiquids();
            items[2] = "A Plate";
            items[3] = "A Candle";
            items[4] = "A Bottle" + GetStorageContainerLiquids();
            items[5] = "A Key";
            // Pass x writes only its own slot; x never exceeds 2, since itemCount is at most 3.
            switch (x) {
                case 0:
                    item1 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                case 1:
                    item2 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                case 2:
                    item3 = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
            }
        }
        // Example: itemCount 3 with picks 5, 3 and 5 gives " with A Key, A Candle and A Key on
        // it.", because picks can repeat.
        switch (itemCount) {
            case 1:
                return " with " + item1 + " on it.";
            case 2:
                return " with " + item1 + " and " + item2 + " on it.";
            case 3:
                return " with " + item1 + ", " + item2 + " and " + item3 + " on it.";
        }
        return result;
    }
}
