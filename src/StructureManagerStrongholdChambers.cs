/*
 * Builds a random text description of one chamber in a stronghold: a room label followed by
 * furnishing text. A 400-slot table is filled with every candidate description, each label paired
 * with a furnishing helper that suits that kind of room. Every helper gets the same chamberSize.
 * One slot is then drawn uniformly at random and returned, so a room's chance is its slot count
 * out of 400, and repeated entries act as weights. All 400 strings, including the deity and door
 * lookups, are built on every call before the draw, so every helper call in the table runs
 * whichever room is picked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class StructureManager : MonoBehaviour, IGameManager
{
    /// <summary>
    /// Returns one finished description for a chamber of the given size. chamberSize is neither
    /// checked nor changed here. It is only forwarded to each furnishing helper, so its valid range
    /// is whatever those helpers accept. Furnishing helpers are called 400 times per invocation. By
    /// slot count, the social helper runs 88 times, military 84, food preparation 53, storage 53,
    /// study 38, animal 24, living quarters 24, bath 24, crypt 8 and religious 4. The cost and any
    /// side effects of those helpers repeat on every call.
    /// </summary>
    private string GetStrongholdChamber(int chamberSize)
    {
        // The length 400 is the denominator of every chance noted below. It is also the exclusive
        // upper bound of the final draw, because that draw reads mysteries.Length. Each index from
        // 0 to 399 is assigned exactly once below. If the size is raised without new assignments,
        // the extra slots stay null and a draw landing on one returns null. An assignment at index
        // 400 or above throws IndexOutOfRangeException.
        string[] mysteries = new string[400];

        // Antechamber holds slots 0–7, eight of 400, a 2% chance. The label and the helper's text
        // are joined with no space or punctuation added here, so any separator between them comes
        // only from the helper's string. That holds for every entry in the table.
        mysteries[0] = @"Antechamber where Visitors Seeking Access to the Stonghold Wait" + GetSocialFurniture(chamberSize);
        mysteries[1] = @"Antechamber where Visitors Seeking Access to the Stonghold Wait" + GetSocialFurniture(chamberSize);
        mysteries[2] = @"Antechamber where Visitors Seeking Access to the Stonghold Wait" + GetSocialFurniture(chamberSize);
        mysteries[3] = @"Antechamber where Visitors Seeking Access to the Stonghold Wait" + GetSocialFurniture(chamberSize);
        mysteries[4] = @"Antechamber where Visitors Seeking Access to the Stonghold Wait" + GetSocialFurniture(chamberSize);
        mysteries[5] = @"Antechamber where Visitors Seeking Access to the Stonghold Wait" + GetSocialFurniture(chamberSize);
        mysteries[6] = @"Antechamber where Visitors Seeking Access to the Stonghold Wait" + GetSocialFurniture(chamberSize);
        mysteries[7] = @"Antechamber where Visitors Seeking Access to the Stonghold Wait" + GetSocialFurniture(chamberSize);

        // Armory holds slots 8–19, twelve entries, a 3% chance. It shares the military furnishing
        // helper with the guardroom block, giving that helper 84 of the 400 slots, 21% of all
        // results.
        mysteries[8] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[9] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[10] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[11] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[12] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[13] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[14] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[15] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[16] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[17] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[18] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);
        mysteries[19] = @"Armory holding high quality gear and light siege weapons are kept" + GetMilitaryFurniture(chamberSize);

        // Audience chamber holds slots 20–23, four entries, a 1% chance. The social helper used
        // here also furnishes the antechamber, banquet room, gallery, game room, lounge, sitting
        // room, throne room and waiting room.
        mysteries[20] = @"Audience chamber used by the Master of the Stronghold to recieve visitors" + GetSocialFurniture(chamberSize);
        mysteries[21] = @"Audience chamber used by the Master of the Stronghold to recieve visitors" + GetSocialFurniture(chamberSize);
        mysteries[22] = @"Audience chamber used by the Master of the Stronghold to recieve visitors" + GetSocialFurniture(chamberSize);
        mysteries[23] = @"Audience chamber used by the Master of the Stronghold to recieve visitors" + GetSocialFurniture(chamberSize);

        // Aviary takes slots 24–25 and the zoo takes 26–27. Each of these two labels has a 0.5%
        // chance, and both use the animal furnishing helper.
        mysteries[24] = @"Aviary for keeping exotic pets" + GetAnimalFurniture(chamberSize);
        mysteries[25] = @"Aviary for keeping exotic pets" + GetAnimalFurniture(chamberSize);
        // Zoo entries reuse the animal helper with a different label. Its two slots carry the same
        // weight as the aviary's two.
        mysteries[26] = @"Zoo for keeping exotic pets" + GetAnimalFurniture(chamberSize);
        mysteries[27] = @"Zoo for keeping exotic pets" + GetAnimalFurniture(chamberSize);

        // Banquet room holds slots 28–43, sixteen entries, a 4% chance. It is one of the larger
        // social entries.
        mysteries[28] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[29] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[30] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[31] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[32] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[33] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[34] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[35] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[36] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[37] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[38] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[39] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[40] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[41] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[42] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);
        mysteries[43] = @"Banquet room for hosting celebrations and guests" + GetSocialFurniture(chamberSize);

        // Barracks holds slots 44–59, sixteen entries, a 4% chance. The living-quarters helper
        // also furnishes the bedroom and dressing room, for 24 slots in all, 6% of results.
        mysteries[44] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[45] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[46] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[47] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[48] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[49] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[50] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[51] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[52] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[53] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[54] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[55] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[56] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[57] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[58] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);
        mysteries[59] = @"Barracks used by elite guards" + GetLivingQuartersFurniture(chamberSize);

        // Luxurious bath holds slots 60–63, four entries, a 1% chance. It is a separate label from
        // the plain bath near the end of the table, though both use the same bath helper.
        mysteries[60] = @"Luxurious Bath outfitted with a marble floor" + GetBathFurniture(chamberSize);
        mysteries[61] = @"Luxurious Bath outfitted with a marble floor" + GetBathFurniture(chamberSize);
        mysteries[62] = @"Luxurious Bath outfitted with a marble floor" + GetBathFurniture(chamberSize);
        mysteries[63] = @"Luxurious Bath outfitted with a marble floor" + GetBathFurniture(chamberSize);

        // Bedroom holds slots 64–67, four entries, a 1% chance. It is furnished by the
        // living-quarters helper, like the barracks.
        mysteries[64] = @"Bedroom used by the Master or other important guests" + GetLivingQuartersFurniture(chamberSize);
        mysteries[65] = @"Bedroom used by the Master or other important guests" + GetLivingQuartersFurniture(chamberSize);
        mysteries[66] = @"Bedroom used by the Master or other important guests" + GetLivingQuartersFurniture(chamberSize);
        mysteries[67] = @"Bedroom used by the Master or other important guests" + GetLivingQuartersFurniture(chamberSize);

        // Chapel holds slots 68–71, four entries, a 1% chance, and is the only user of the
        // religious helper. GetDiety is called once per chapel entry with the two structure
        // alignment fields, so it runs four times on every invocation even when no chapel is
        // drawn. The returned name sits between two literals whose own spaces frame it. If
        // GetDiety can return different names on separate calls, the four chapel entries need not
        // name the same deity.
        mysteries[68] = @"Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a Diety associated with the Stronghold's Master" + GetReligiousFurniture(chamberSize);
        mysteries[69] = @"Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a Diety associated with the Stronghold's Master" + GetReligiousFurniture(chamberSize);
        mysteries[70] = @"Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a Diety associated with the Stronghold's Master" + GetReligiousFurniture(chamberSize);
        mysteries[71] = @"Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " a Diety associated with the Stronghold's Master" + GetReligiousFurniture(chamberSize);

        // Cistern holds slots 72–83, twelve entries, a 3% chance. It is furnished by the bath
        // helper, as are the luxurious bath, latrine and plain bath.
        mysteries[72] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[73] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[74] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[75] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[76] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[77] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[78] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[79] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[80] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[81] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[82] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);
        mysteries[83] = @"Cistern providing drinking water" + GetBathFurniture(chamberSize);

        // Dining room holds slots 84–95, twelve entries, a 3% chance. The food-preparation helper
        // also serves the kitchen and pantry, for 53 slots in all, 13.25% of results.
        mysteries[84] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[85] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[86] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[87] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[88] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[89] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[90] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[91] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[92] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[93] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[94] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);
        mysteries[95] = @"Dining Room for intimate gatherings or informal meals" + GetFoodPrepFurniture(chamberSize);

        // Dressing room holds slots 96–99, four entries, a 1% chance. It is furnished by the
        // living-quarters helper.
        mysteries[96] = @"Dressing Room featuring a number of wardrobes" + GetLivingQuartersFurniture(chamberSize);
        mysteries[97] = @"Dressing Room featuring a number of wardrobes" + GetLivingQuartersFurniture(chamberSize);
        mysteries[98] = @"Dressing Room featuring a number of wardrobes" + GetLivingQuartersFurniture(chamberSize);
        mysteries[99] = @"Dressing Room featuring a number of wardrobes" + GetLivingQuartersFurniture(chamberSize);

        // Gallery holds slots 100–111, twelve entries, a 3% chance. It is furnished by the social
        // helper.
        mysteries[100] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[101] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[102] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[103] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[104] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[105] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[106] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[107] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[108] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[109] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[110] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);
        mysteries[111] = @"Gallery for the display of expensive works of art and trophies" + GetSocialFurniture(chamberSize);

        // Game room holds slots 112–123, twelve entries, a 3% chance. It is furnished by the
        // social helper.
        mysteries[112] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[113] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[114] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[115] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[116] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[117] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[118] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[119] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[120] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[121] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[122] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[123] = @"Game room used to entertain guests" + GetSocialFurniture(chamberSize);

        // Guardroom holds slots 124–195, seventy-two entries, an 18% chance, the most likely
        // single result. To change its weight, lines must be added or removed and every later
        // index renumbered so the indices still run 0–399 without gaps. Otherwise the array length
        // must change with them.
        mysteries[124] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[125] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[126] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[127] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[128] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[129] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[130] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[131] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[132] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[133] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[134] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[135] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[136] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[137] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[138] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[139] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[140] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[141] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[142] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[143] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[144] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[145] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[146] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[147] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[148] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[149] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[150] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[151] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[152] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[153] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[154] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[155] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[156] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[157] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[158] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[159] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[160] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[161] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[162] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[163] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[164] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[165] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[166] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[167] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[168] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[169] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        // Kennel with monsters holds slots 196–197, a 0.5% chance. The next two slots give the
        // same room with trained animals instead, so the kennel as a whole is 1%.
        mysteries[170] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[171] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[172] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[173] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[174] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[175] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[176] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[177] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[178] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[179] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[180] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[181] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[182] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[183] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[184] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[185] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[186] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[187] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[188] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[189] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[190] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[191] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[192] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[193] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[194] = @"Guardroom" + GetMilitaryFurniture(chamberSize);
        mysteries[195] = @"Guardroom" + GetMilitaryFurniture(chamberSize);

        mysteries[196] = @"Kennel where monsters that protect the Stronghold are kept" + GetAnimalFurniture(chamberSize);
        mysteries[197] = @"Kennel where monsters that protect the Stronghold are kept" + GetAnimalFurniture(chamberSize);
        // Kennel with trained animals holds slots 198–199, a 0.5% chance. It uses the animal
        // helper like the monster variant.
        mysteries[198] = @"Kennel where trained animals that protect the Stronghold are kept" + GetAnimalFurniture(chamberSize);
        mysteries[199] = @"Kennel where trained animals that protect the Stronghold are kept" + GetAnimalFurniture(chamberSize);

        // Kitchen holds slots 200–223, twenty-four entries, a 6% chance. It is the largest
        // food-preparation entry.
        mysteries[200] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[201] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[202] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[203] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[204] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[205] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[206] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[207] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[208] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[209] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[210] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[211] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[212] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[213] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[214] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[215] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[216] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[217] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[218] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[219] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[220] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[221] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[222] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);
        mysteries[223] = @"Kitchen designed to prepare exotic foods for large number of guests" + GetFoodPrepFurniture(chamberSize);

        // Library holds slots 224–240, seventeen entries, a 4.25% chance. The study helper also
        // furnishes the study block, for 38 slots in all, 9.5% of results.
        mysteries[224] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[225] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[226] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[227] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[228] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[229] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[230] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[231] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[232] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[233] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[234] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[235] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[236] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[237] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[238] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[239] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);
        mysteries[240] = @"Library with an extensive collection of rare books" + GetStudyFurniture(chamberSize);

        // Lounge holds slots 241–244, four entries, a 1% chance. It is furnished by the social
        // helper.
        mysteries[241] = @"Lounge used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[242] = @"Lounge used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[243] = @"Lounge used to entertain guests" + GetSocialFurniture(chamberSize);
        mysteries[244] = @"Lounge used to entertain guests" + GetSocialFurniture(chamberSize);

        // Pantry holds slots 245–261, seventeen entries, a 4.25% chance. It is furnished by the
        // food-preparation helper.
        mysteries[245] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[246] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[247] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[248] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[249] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[250] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[251] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[252] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[253] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[254] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[255] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[256] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[257] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[258] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[259] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[260] = @"Pantry" + GetFoodPrepFurniture(chamberSize);
        mysteries[261] = @"Pantry" + GetFoodPrepFurniture(chamberSize);

        // Wine cellar holds slots 262–277, sixteen entries, a 4% chance. The storage helper also
        // furnishes the general storage room, strong rooms and vaults, for 53 slots in all, 13.25%
        // of results.
        mysteries[262] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[263] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[264] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[265] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[266] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[267] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[268] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[269] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[270] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[271] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[272] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[273] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[274] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[275] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[276] = @"Wine Cellar" + GetStorageFurniture(chamberSize);
        mysteries[277] = @"Wine Cellar" + GetStorageFurniture(chamberSize);

        // Sitting room holds slots 278–293, sixteen entries, a 4% chance. It is furnished by the
        // social helper.
        mysteries[278] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[279] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[280] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[281] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[282] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[283] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[284] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[285] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[286] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[287] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[288] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[289] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[290] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[291] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[292] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);
        mysteries[293] = @"Sitting room for family and intimate guests" + GetSocialFurniture(chamberSize);

        // Stable holds slots 294–309, sixteen entries, a 4% chance. It is the largest user of the
        // animal helper, which totals 24 slots with the aviary, zoo and kennels.
        mysteries[294] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[295] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[296] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[297] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[298] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[299] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[300] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[301] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[302] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[303] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[304] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[305] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[306] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[307] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[308] = @"Stable" + GetAnimalFurniture(chamberSize);
        mysteries[309] = @"Stable" + GetAnimalFurniture(chamberSize);

        // Storage room holds slots 310–342, thirty-three entries, an 8.25% chance. It is the
        // second most likely result after the guardroom.
        mysteries[310] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[311] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[312] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[313] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[314] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[315] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[316] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[317] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[318] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[319] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[320] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[321] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[322] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[323] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[324] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[325] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[326] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[327] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[328] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[329] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[330] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[331] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[332] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[333] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[334] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[335] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[336] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[337] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[338] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[339] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[340] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[341] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);
        mysteries[342] = @"Storage for mundane goods and supplies" + GetStorageFurniture(chamberSize);

        // Strong room without a door mention holds only slot 343, a 0.25% chance. Unlike the next
        // three entries, it calls GetDoor nowhere.
        mysteries[343] = @"Strong room for protecting important treasures" + GetStorageFurniture(chamberSize);
        // Strong room behind a secret door holds only slot 344, a 0.25% chance. The literal ends
        // in a space, so the door text follows "secret " directly. The door text and the
        // furnishing text are then joined with nothing added between them.
        mysteries[344] = @"Strong room for protecting important treasures located behind a secret " + GetDoor() + GetStorageFurniture(chamberSize);
        // Vault behind a secret door holds slots 345–346, a 0.5% chance. With slot 344, GetDoor
        // runs three times on every invocation, whichever slot is drawn.
        mysteries[345] = @"Vault for protecting important treasures located behind a secret " + GetDoor() + GetStorageFurniture(chamberSize);
        mysteries[346] = @"Vault for protecting important treasures located behind a secret " + GetDoor() + GetStorageFurniture(chamberSize);

        // Study holds slots 347–367, twenty-one entries, a 5.25% chance. It is furnished by the
        // study helper.
        mysteries[347] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[348] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[349] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[350] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[351] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[352] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[353] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[354] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[355] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[356] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[357] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[358] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[359] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[360] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[361] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[362] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[363] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[364] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[365] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[366] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);
        mysteries[367] = @"Study, including a writing desk" + GetStudyFurniture(chamberSize);

        // Throne room holds slots 368–371, four entries, a 1% chance. It is furnished by the
        // social helper.
        mysteries[368] = @"Throne room, elaborately decorated" + GetSocialFurniture(chamberSize);
        mysteries[369] = @"Throne room, elaborately decorated" + GetSocialFurniture(chamberSize);
        mysteries[370] = @"Throne room, elaborately decorated" + GetSocialFurniture(chamberSize);
        mysteries[371] = @"Throne room, elaborately decorated" + GetSocialFurniture(chamberSize);

        // Waiting room holds slots 372–383, twelve entries, a 3% chance. With the other social
        // rooms, the social helper covers 88 slots, 22% of results, the largest share of any
        // helper.
        mysteries[372] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[373] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[374] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[375] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[376] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[377] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[378] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[379] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[380] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[381] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[382] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);
        mysteries[383] = @"Waiting room where lesser guests wait to recieve an audience" + GetSocialFurniture(chamberSize);

        // Latrine holds slots 384–387, four entries, a 1% chance. It is furnished by the bath
        // helper.
        mysteries[384] = @"Latrine" + GetBathFurniture(chamberSize);
        mysteries[385] = @"Latrine" + GetBathFurniture(chamberSize);
        mysteries[386] = @"Latrine" + GetBathFurniture(chamberSize);
        mysteries[387] = @"Latrine" + GetBathFurniture(chamberSize);

        // Plain bath holds slots 388–391, four entries, a 1% chance. With the luxurious bath,
        // cistern and latrine, the bath helper covers 24 slots, 6% of results.
        mysteries[388] = @"Bath" + GetBathFurniture(chamberSize);
        mysteries[389] = @"Bath" + GetBathFurniture(chamberSize);
        mysteries[390] = @"Bath" + GetBathFurniture(chamberSize);
        mysteries[391] = @"Bath" + GetBathFurniture(chamberSize);

        // Crypt holds slots 392–399, eight entries, a 2% chance, and is the only user of the crypt
        // helper. Index 399 is the last slot, equal to mysteries.Length minus one, so the table is
        // full.
        mysteries[392] = @"Crypt Belonging to the Stronghold's Master or someone else of importance" + GetCryptFurniture(chamberSize);
        mysteries[393] = @"Crypt Belonging to the Stronghold's Master or someone else of importance" + GetCryptFurniture(chamberSize);
        mysteries[394] = @"Crypt Belonging to the Stronghold's Master or someone else of importance" + GetCryptFurniture(chamberSize);
        mysteries[395] = @"Crypt Belonging to the Stronghold's Master or someone else of importance" + GetCryptFurniture(chamberSize);
        mysteries[396] = @"Crypt Belonging to the Stronghold's Master or someone else of importance" + GetCryptFurniture(chamberSize);
        mysteries[397] = @"Crypt Belonging to the Stronghold's Master or someone else of importance" + GetCryptFurniture(chamberSize);
        mysteries[398] = @"Crypt Belonging to the Stronghold's Master or someone else of importance" + GetCryptFurniture(chamberSize);
        mysteries[399] = @"Crypt Belonging to the Stronghold's Master or someone else of importance" + GetCryptFurniture(chamberSize);

        // With only UnityEngine namespaces imported, Random is UnityEngine.Random. Its integer
        // Range excludes the maximum, so the index runs from 0 to 399 with equal odds. For
        // example, a draw of 150 lands in the guardroom block and returns the string built at that
        // slot. The draw uses Unity's shared random state, so any seeding of that state elsewhere
        // decides which entry comes back.
        return mysteries[Random.Range(0, mysteries.Length)];
    }
}
