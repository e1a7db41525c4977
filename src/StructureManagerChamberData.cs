/*
 * Builds random text descriptions of dungeon chambers and records the chosen chamber's size in
 * StructureManager fields. GetChamberShape keeps only the rows of a 58-row size table that fit
 * inside the given limits and picks one at random. It writes that row's dimensions to roomWidth,
 * roomHeight and structureSize, then adds either passage furniture or a purpose line from the
 * sub-table chosen by structureTheme. The death trap, lair and maze sub-tables each build a full
 * array of entries, repeating an entry to raise its odds, and return one picked by
 * UnityEngine.Random.Range. They call the furniture, door, trap and deity helpers and read
 * structureAlignment1 and structureAlignment2, so those fields and structureTheme are read during
 * each call and should already hold their values.
 */
using UnityEngine;

/// <summary>
/// Class that holds data for room structures in the StructureManager
/// </summary>
public partial class StructureManager {

    /// <summary>
    /// Returns "" when no row fits within maxHeight by maxWidth. Otherwise it returns the chosen
    /// row's text followed by theme or passage text, and sets roomWidth, roomHeight and
    /// structureSize as side effects, so callers should read those fields only after this call.
    /// </summary>
    private string GetChamberShape(int maxHeight, int maxWidth) {

        // The five arrays are parallel: index i in each describes the same row, so a new row has
        // to be written into all five and the array size of 58 raised in every declaration, or the
        // loops below will read default zeros, nulls and false for the missing entries.
        string[] chamberShape = new string[58]; // shape description
        int[] chamberSize = new int[58]; // Rough size category for room stocking
        int[] chamberLength = new int[58]; // Length of chamber in feet
        int[] chamberWidth = new int[58]; // Width of chamber in feet
        bool[] chamberIsRoomStructure = new bool[58]; // True for rooms, false for passages
        // Stays empty for a room row when structureTheme matches none of the eleven names tested
        // below, so the method can then return "" even though a row was picked and the size fields
        // were set.
        string resultString = string.Empty; // Result

        // Rows 0 to 29 are rooms and rows 30 to 57 are passages. Room shape text begins with an
        // article and is followed by a space and the theme's text; passage text does not.
        chamberShape[0] = "A Square 10 x 10 ft."; chamberSize[0] = 1; chamberLength[0] = 10; chamberWidth[0] = 10; chamberIsRoomStructure[0] = true;
        // Rows 0 and 1 are identical. A repeated row takes two slots in the index list built below
        // and so is twice as likely to be chosen as a single row that also fits.
        chamberShape[1] = "A Square 10 x 10 ft."; chamberSize[1] = 1; chamberLength[1] = 10; chamberWidth[1] = 10; chamberIsRoomStructure[1] = true;
        chamberShape[2] = "A Rectangular 10 x 20 ft."; chamberSize[2] = 3; chamberLength[2] = 10; chamberWidth[2] = 20; chamberIsRoomStructure[2] = true;
        chamberShape[3] = "A Rectangular 10 x 20 ft."; chamberSize[3] = 3; chamberLength[3] = 10; chamberWidth[3] = 20; chamberIsRoomStructure[3] = true;
        chamberShape[4] = "A Rectangular 10 x 15 ft."; chamberSize[4] = 2; chamberLength[4] = 10; chamberWidth[4] = 15; chamberIsRoomStructure[4] = true;
        chamberShape[5] = "A Rectangular 10 x 15 ft."; chamberSize[5] = 2; chamberLength[5] = 10; chamberWidth[5] = 15; chamberIsRoomStructure[5] = true;
        chamberShape[6] = "A Square 15 x 15 ft."; chamberSize[6] = 3; chamberLength[6] = 15; chamberWidth[6] = 15; chamberIsRoomStructure[6] = true;
        chamberShape[7] = "A Square 15 x 15 ft."; chamberSize[7] = 3; chamberLength[7] = 15; chamberWidth[7] = 15; chamberIsRoomStructure[7] = true;
        chamberShape[8] = "A Rectangular 15 x 20 ft."; chamberSize[8] = 3; chamberLength[8] = 15; chamberWidth[8] = 20; chamberIsRoomStructure[8] = true;
        chamberShape[9] = "A Rectangular 15 x 20 ft."; chamberSize[9] = 3; chamberLength[9] = 15; chamberWidth[9] = 20; chamberIsRoomStructure[9] = true;
        chamberShape[10] = "A Square 20 x 20 ft."; chamberSize[10] = 4; chamberLength[10] = 20; chamberWidth[10] = 20; chamberIsRoomStructure[10] = true;
        chamberShape[11] = "A Square 20 x 20 ft."; chamberSize[11] = 4; chamberLength[11] = 20; chamberWidth[11] = 20; chamberIsRoomStructure[11] = true;
        chamberShape[12] = "A Rectangular 20 x 30 ft."; chamberSize[12] = 5; chamberLength[12] = 20; chamberWidth[12] = 30; chamberIsRoomStructure[12] = true;
        chamberShape[13] = "A Rectangular 20 x 30 ft."; chamberSize[13] = 5; chamberLength[13] = 20; chamberWidth[13] = 30; chamberIsRoomStructure[13] = true;
        chamberShape[14] = "A Rectangular 20 x 30 ft."; chamberSize[14] = 5; chamberLength[14] = 20; chamberWidth[14] = 30; chamberIsRoomStructure[14] = true;
        // Circular rooms store the diameter as both length and width, so the size filter treats
        // them as a square of that side; row 15 fits only when both limits are at least 30.
        chamberShape[15] = "A Circular 30 ft. Diameter"; chamberSize[15] = 5; chamberLength[15] = 30; chamberWidth[15] = 30; chamberIsRoomStructure[15] = true;
        chamberShape[16] = "A Square 30 x 30 ft."; chamberSize[16] = 6; chamberLength[16] = 30; chamberWidth[16] = 30; chamberIsRoomStructure[16] = true;
        chamberShape[17] = "A Square 30 x 30 ft."; chamberSize[17] = 6; chamberLength[17] = 30; chamberWidth[17] = 30; chamberIsRoomStructure[17] = true;
        chamberShape[18] = "A Rectangular 30 x 40 ft."; chamberSize[18] = 7; chamberLength[18] = 30; chamberWidth[18] = 40; chamberIsRoomStructure[18] = true;
        chamberShape[19] = "A Rectangular 30 x 40 ft."; chamberSize[19] = 7; chamberLength[19] = 30; chamberWidth[19] = 40; chamberIsRoomStructure[19] = true;
        chamberShape[20] = "A Rectangular 30 x 40 ft."; chamberSize[20] = 7; chamberLength[20] = 30; chamberWidth[20] = 40; chamberIsRoomStructure[20] = true;
        chamberShape[21] = "An Octagonal 40 x 40 ft."; chamberSize[21] = 8; chamberLength[21] = 40; chamberWidth[21] = 40; chamberIsRoomStructure[21] = true;
        chamberShape[22] = "A Square 40 x 40 ft."; chamberSize[22] = 8; chamberLength[22] = 40; chamberWidth[22] = 40; chamberIsRoomStructure[22] = true;
        chamberShape[23] = "A Square 40 x 40 ft."; chamberSize[23] = 8; chamberLength[23] = 40; chamberWidth[23] = 40; chamberIsRoomStructure[23] = true;
        chamberShape[24] = "A Rectangular 40 x 50 ft."; chamberSize[24] = 9; chamberLength[24] = 40; chamberWidth[24] = 50; chamberIsRoomStructure[24] = true;
        chamberShape[25] = "A Rectangular 40 x 50 ft."; chamberSize[25] = 9; chamberLength[25] = 40; chamberWidth[25] = 50; chamberIsRoomStructure[25] = true;
        // The trapezoid is filtered by its 40 by 60 outer measurements, the same way as a
        // rectangle.
        chamberShape[26] = "A Trapezoidial 40 x 60 ft."; chamberSize[26] = 9; chamberLength[26] = 40; chamberWidth[26] = 60; chamberIsRoomStructure[26] = true;
        chamberShape[27] = "A Circular 50 ft. Diameter"; chamberSize[27] = 10; chamberLength[27] = 50; chamberWidth[27] = 50; chamberIsRoomStructure[27] = true;
        chamberShape[28] = "An Octagonal 60 x 60 ft."; chamberSize[28] = 10; chamberLength[28] = 60; chamberWidth[28] = 60; chamberIsRoomStructure[28] = true;
        chamberShape[29] = "A Rectangular 50 x 80 ft."; chamberSize[29] = 12; chamberLength[29] = 50; chamberWidth[29] = 80; chamberIsRoomStructure[29] = true;
        // Passage rows mostly come in pairs with length and width swapped (32 and 33, 34 and 35,
        // and so on), so a passage of a given length can still fit when only one of the two limits
        // is large enough for it.
        chamberShape[30] = "5 ft. wide"; chamberSize[30] = 1; chamberLength[30] = 5; chamberWidth[30] = 5; chamberIsRoomStructure[30] = false;
        chamberShape[31] = "5 ft. wide"; chamberSize[31] = 1; chamberLength[31] = 5; chamberWidth[31] = 5; chamberIsRoomStructure[31] = false;
        chamberShape[32] = "5 ft. wide"; chamberSize[32] = 1; chamberLength[32] = 10; chamberWidth[32] = 5; chamberIsRoomStructure[32] = false;
        chamberShape[33] = "5 ft. wide"; chamberSize[33] = 1; chamberLength[33] = 5; chamberWidth[33] = 10; chamberIsRoomStructure[33] = false;
        chamberShape[34] = "5 ft. wide"; chamberSize[34] = 1; chamberLength[34] = 15; chamberWidth[34] = 5; chamberIsRoomStructure[34] = false;
        chamberShape[35] = "5 ft. wide"; chamberSize[35] = 1; chamberLength[35] = 5; chamberWidth[35] = 15; chamberIsRoomStructure[35] = false;
        chamberShape[36] = "5 ft. wide"; chamberSize[36] = 1; chamberLength[36] = 20; chamberWidth[36] = 5; chamberIsRoomStructure[36] = false;
        chamberShape[37] = "5 ft. wide"; chamberSize[37] = 1; chamberLength[37] = 5; chamberWidth[37] = 20; chamberIsRoomStructure[37] = false;
        chamberShape[38] = "5 ft. wide"; chamberSize[38] = 1; chamberLength[38] = 25; chamberWidth[38] = 5; chamberIsRoomStructure[38] = false;
        chamberShape[39] = "5 ft. wide"; chamberSize[39] = 1; chamberLength[39] = 5; chamberWidth[39] = 25; chamberIsRoomStructure[39] = false;
        chamberShape[40] = "10 ft. wide"; chamberSize[40] = 2; chamberLength[40] = 10; chamberWidth[40] = 10; chamberIsRoomStructure[40] = false;
        chamberShape[41] = "10 ft. wide"; chamberSize[41] = 2; chamberLength[41] = 15; chamberWidth[41] = 10; chamberIsRoomStructure[41] = false;
        chamberShape[42] = "10 ft. wide"; chamberSize[42] = 2; chamberLength[42] = 10; chamberWidth[42] = 15; chamberIsRoomStructure[42] = false;
        chamberShape[43] = "10 ft. wide"; chamberSize[43] = 2; chamberLength[43] = 20; chamberWidth[43] = 10; chamberIsRoomStructure[43] = false;
        chamberShape[44] = "10 ft. wide"; chamberSize[44] = 2; chamberLength[44] = 10; chamberWidth[44] = 20; chamberIsRoomStructure[44] = false;
        chamberShape[45] = "10 ft. wide"; chamberSize[45] = 2; chamberLength[45] = 25; chamberWidth[45] = 10; chamberIsRoomStructure[45] = false;
        chamberShape[46] = "10 ft. wide"; chamberSize[46] = 2; chamberLength[46] = 10; chamberWidth[46] = 25; chamberIsRoomStructure[46] = false;
        chamberShape[47] = "10 ft. wide"; chamberSize[47] = 2; chamberLength[47] = 30; chamberWidth[47] = 10; chamberIsRoomStructure[47] = false;
        chamberShape[48] = "10 ft. wide"; chamberSize[48] = 2; chamberLength[48] = 10; chamberWidth[48] = 30; chamberIsRoomStructure[48] = false;
        chamberShape[49] = "10 ft. wide"; chamberSize[49] = 2; chamberLength[49] = 10; chamberWidth[49] = 10; chamberIsRoomStructure[49] = false;
        chamberShape[50] = "20 ft. wide"; chamberSize[50] = 2; chamberLength[50] = 30; chamberWidth[50] = 20; chamberIsRoomStructure[50] = false;
        chamberShape[51] = "20 ft. wide"; chamberSize[51] = 2; chamberLength[51] = 20; chamberWidth[51] = 30; chamberIsRoomStructure[51] = false;
        chamberShape[52] = "30 ft. wide"; chamberSize[52] = 4; chamberLength[52] = 50; chamberWidth[52] = 30; chamberIsRoomStructure[52] = false;
        chamberShape[53] = "30 ft. wide"; chamberSize[53] = 4; chamberLength[53] = 30; chamberWidth[53] = 50; chamberIsRoomStructure[53] = false;
        // Rows 54 to 57 are the only passages with size 8 and need at least 40 on one limit and 50
        // or 80 on the other.
        chamberShape[54] = "40 ft. wide with a row of pillars down the middle"; chamberSize[54] = 8; chamberLength[54] = 50; chamberWidth[54] = 40; chamberIsRoomStructure[54] = false;
        chamberShape[55] = "40 ft. wide with a double row of pillars"; chamberSize[55] = 8; chamberLength[55] = 40; chamberWidth[55] = 50; chamberIsRoomStructure[55] = false;
        chamberShape[56] = "40 ft. wide 20 ft. high"; chamberSize[56] = 8; chamberLength[56] = 80; chamberWidth[56] = 40; chamberIsRoomStructure[56] = false;
        chamberShape[57] = "40 ft. wide 20 ft. high"; chamberSize[57] = 8; chamberLength[57] = 40; chamberWidth[57] = 80; chamberIsRoomStructure[57] = false;

        // Count the total number of valid structures
        int countOfValidStructures = 0;
        // First pass only counts the fitting rows so the index array below can be given its exact
        // length.
        for (int counter = 0; counter < chamberShape.Length; counter++) {
            // Both limits are inclusive and length is checked against maxHeight, width against
            // maxWidth. With maxHeight 10 and maxWidth 10 the fitting rows are 0, 1, 30, 31, 32,
            // 33, 40 and 49, a count of 8.
            if (chamberLength[counter] <= maxHeight && chamberWidth[counter] <= maxWidth) {
                countOfValidStructures += 1;
            }
        }

        // Break in the case where no valid chamber is available
        if (countOfValidStructures == 0) {
            // Returning here skips the writes to roomWidth, roomHeight and structureSize, which
            // keep whatever values they held before this call.
            return string.Empty;
        }

        // Create an array to hold the indices of the valid structures
        int[] arrayOfIndices = new int[countOfValidStructures];
        // The counter is reset and reused as the write position, so the second pass fills
        // arrayOfIndices from slot 0 in table order with the same test as the first pass.
        countOfValidStructures = 0;
        for (int counter = 0; counter < chamberShape.Length; counter++) {
            if (chamberLength[counter] <= maxHeight && chamberWidth[counter] <= maxWidth) {
                arrayOfIndices[countOfValidStructures] = counter;
                countOfValidStructures += 1;
            }
        }

        // Pick one of the valid structures at random and update the structure variables
        int chosenRow = arrayOfIndices[UnityEngine.Random.Range(0, arrayOfIndices.Length)];
        // The pick is uniform over fitting rows, not over sizes. In the 10 by 10 example the eight
        // candidates give a room 2 times in 8 and a passage 6 times in 8. Width comes from
        // chamberWidth and height from chamberLength, matching the filter above.
        roomWidth = chamberWidth[chosenRow]; // This is the default room width
        roomHeight = chamberLength[chosenRow]; // This is the default room height
        // This is the row's chamberSize value; the same value is passed on to the sub-table and
        // furniture calls below.
        structureSize = chamberSize[chosenRow]; // This is the structure size value for calculating passage/room determinations

        // Generate chamber-specific data for this structure
        if (chamberIsRoomStructure[chosenRow] == true) {
            // Room text ends with a size such as "ft." or "Diameter", so the added space separates
            // it from the theme text appended next. Passage rows take the other branch and never
            // get it.
            chamberShape[chosenRow] += " ";
            // Each theme is a separate if with an ordinal, case-sensitive string match, not an
            // else-if chain. Because the names are all different, at most one branch assigns
            // resultString.
            if (structureTheme.Equals("House")) { resultString = chamberShape[chosenRow] + GetHouseChamber(chamberSize[chosenRow]); }
            if (structureTheme.Equals("Death Trap")) { resultString = chamberShape[chosenRow] + GetDeathTrapChamber(chamberSize[chosenRow]); }
            if (structureTheme.Equals("Lair")) { resultString = chamberShape[chosenRow] + GetLairChamber(chamberSize[chosenRow]); }
            if (structureTheme.Equals("Maze")) { resultString = chamberShape[chosenRow] + GetMazeChamber(chamberSize[chosenRow]); }
            if (structureTheme.Equals("Mine")) { resultString = chamberShape[chosenRow] + GetMineChamber(chamberSize[chosenRow]); }
            if (structureTheme.Equals("Planar Gate")) { resultString = chamberShape[chosenRow] + GetPlanarPortalChamber(chamberSize[chosenRow]); }
            if (structureTheme.Equals("Sewer")) { resultString = chamberShape[chosenRow] + GetSewerChamber(chamberSize[chosenRow]); }
            if (structureTheme.Equals("Stronghold")) { resultString = chamberShape[chosenRow] + GetStrongholdChamber(chamberSize[chosenRow]); }
            if (structureTheme.Equals("Temple")) { resultString = chamberShape[chosenRow] + GetTempleChamber(chamberSize[chosenRow]); }
            if (structureTheme.Equals("Tomb")) { resultString = chamberShape[chosenRow] + GetTombChamber(chamberSize[chosenRow]); }
            if (structureTheme.Equals("Treasure Vault")) { resultString = chamberShape[chosenRow] + GetTreasureVaultChamber(chamberSize[chosenRow]); }
        } else {
            // Builds text such as "A 5 ft. wide Passage" followed by the passage furniture. The "A
            // " is added here because passage rows, unlike room rows, do not start with an
            // article.
            resultString = "A " + chamberShape[chosenRow] + " Passage" + GetPassageFurniture(chamberSize[chosenRow]);
        }

        // Roll the number of wandering monsters for this structure
        int countOfMonsters = (Random.Range(1, chamberSize[chosenRow] / 3 + 1));
        for (int counter = 0; counter < countOfMonsters; counter++) {
        }

        // The returned text holds the shape and purpose only. The numeric size of the pick reaches
        // callers through the fields set above.
        return resultString;
    }

    /// <summary>
    /// Returns a death trap chamber sub-table
    /// </summary>
    private string GetDeathTrapChamber(int chamberSize) {

        // 80 weighted entries: spectator antechamber 4, fortified guardroom 28 (35%), vault 4,
        // trapped vault 8, puzzle room 12, killing or capture trap 20, observation room 4. The
        // counts must add up to the array length, or unset slots hold null and can be returned.
        string[] primaryList = new string[80];

        // Every entry is built before the pick, so each furniture, door and trap helper below runs
        // for all 80 rows on every call, even though only one string is returned.
        primaryList[0] = "Antechamber for Spectators" + GetSocialFurniture(chamberSize);
        primaryList[1] = "Antechamber for Spectators" + GetSocialFurniture(chamberSize);
        primaryList[2] = "Antechamber for Spectators" + GetSocialFurniture(chamberSize);
        primaryList[3] = "Antechamber for Spectators" + GetSocialFurniture(chamberSize);
        // Rows 4 to 31 are identical, so a guardroom comes back on any roll from 4 through 31.
        primaryList[4] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[5] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[6] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[7] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[8] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[9] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[10] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[11] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[12] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[13] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[14] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[15] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[16] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[17] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[18] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[19] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[20] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[21] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[22] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[23] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[24] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[25] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[26] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[27] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[28] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[29] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[30] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
       primaryList[31] = "Guardroom Fortified against intruders" + GetMilitaryFurniture(chamberSize);
        primaryList[32] = "Vault for Holding Important Treasures" + GetStorageFurniture(chamberSize);
        // The door text is appended straight after "Secret " or "Locked ", so that word describes
        // whatever GetDoor returns.
        primaryList[33] = "Vault for Holding Important Treasures accessed only by a Secret " + GetDoor() + GetStorageFurniture(chamberSize);
        primaryList[34] = "Vault for Holding Important Treasures accessed only by a Locked " + GetDoor() + GetStorageFurniture(chamberSize);
        primaryList[35] = "Vault for Holding Important Treasures accessed only by a Locked " + GetDoor() + GetStorageFurniture(chamberSize);
        // In trapped vault rows the trap text is wrapped in parentheses after the name, and any
        // door text comes before it, ahead of the storage furniture.
        primaryList[36] = "Trapped Vault for Holding Important Treasures (" + GetTrap() + ")" + GetStorageFurniture(chamberSize);
        primaryList[37] = "Trapped Vault for Holding Important Treasures (" + GetTrap() + ")" + GetStorageFurniture(chamberSize);
        primaryList[38] = "Trapped Vault for Holding Important Treasures accessed only by a Secret " + GetDoor() + " (" + GetTrap() + ")" + GetStorageFurniture(chamberSize);
        primaryList[39] = "Trapped Vault for Holding Important Treasures accessed only by a Secret " + GetDoor() + " (" + GetTrap() + ")" + GetStorageFurniture(chamberSize);
        primaryList[40] = "Trapped Vault for Holding Important Treasures accessed only by a Secret " + GetDoor() + " (" + GetTrap() + ")" + GetStorageFurniture(chamberSize);
        primaryList[41] = "Trapped Vault for Holding Important Treasures accessed only by a Locked " + GetDoor() + " (" + GetTrap() + ")" + GetStorageFurniture(chamberSize);
        primaryList[42] = "Trapped Vault for Holding Important Treasures accessed only by a Locked " + GetDoor() + " (" + GetTrap() + ")" + GetStorageFurniture(chamberSize);
        primaryList[43] = "Trapped Vault for Holding Important Treasures accessed only by a Locked " + GetDoor() + " (" + GetTrap() + ")" + GetStorageFurniture(chamberSize);
        // Puzzle rows end with the trap in parentheses and get no furniture suffix.
        primaryList[44] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[45] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[46] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[47] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[48] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[49] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[50] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[51] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[52] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[53] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[54] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        primaryList[55] = "Room containing a Puzzle that must be solved to bypass a trap or monster (" + GetTrap() + ")";
        // Trap rows also have no furniture; the text ends with the parenthesised trap description.
        primaryList[56] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[57] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[58] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[59] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[60] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[61] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[62] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[63] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[64] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[65] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[66] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[67] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[68] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[69] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[70] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[71] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[72] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[73] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[74] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        primaryList[75] = "Trap designed to kill or Capture Creatures (" + GetTrap() + ")";
        // Observation rooms use military furniture, like the guardrooms.
        primaryList[76] = "Observation Room, allowing guards or spectators to observe creatures moving through the Dungeon" + GetMilitaryFurniture(chamberSize);
        primaryList[77] = "Observation Room, allowing guards or spectators to observe creatures moving through the Dungeon" + GetMilitaryFurniture(chamberSize);
        primaryList[78] = "Observation Room, allowing guards or spectators to observe creatures moving through the Dungeon" + GetMilitaryFurniture(chamberSize);
        primaryList[79] = "Observation Room, allowing guards or spectators to observe creatures moving through the Dungeon" + GetMilitaryFurniture(chamberSize);

        // Range with int bounds excludes the upper bound, so the index runs from 0 to 79 and every
        // slot can be picked with equal odds.
        return primaryList[UnityEngine.Random.Range(0, primaryList.Length)];
    }

    /// <summary>
    /// Returns a lair chamber sub-table
    /// </summary>
    private string GetLairChamber(int chamberSize) {

        // 40 slots in total. Slots 30 and 31 are left empty here and filled by the alignment check
        // after the fixed entries, so every slot holds text before the pick is made.
        string[] primaryList = new string[40];


        primaryList[0] = "Armory Stocked with Weapons and Armor" + GetMilitaryFurniture(chamberSize);
        primaryList[1] = "Armory Stocked with Weapons and Armor" + GetMilitaryFurniture(chamberSize);
        primaryList[2] = "Audience Chamber used to receive guests" + GetSocialFurniture(chamberSize);
        primaryList[3] = "Audience Chamber used to receive guests" + GetSocialFurniture(chamberSize);
        primaryList[4] = "Banquet Room for important Celebrations" + GetFoodPrepFurniture(chamberSize);
        primaryList[5] = "Banquet Room for important Celebrations" + GetFoodPrepFurniture(chamberSize);
        primaryList[6] = "Barracks where the Lair's Defenders are Quartered" + GetLivingQuartersFurniture(chamberSize);
        primaryList[7] = "Barracks where the Lair's Defenders are Quartered" + GetLivingQuartersFurniture(chamberSize);
        primaryList[8] = "Bedroom, for use by Leaders" + GetLivingQuartersFurniture(chamberSize);
        primaryList[9] = "Bedroom, for use by Leaders" + GetLivingQuartersFurniture(chamberSize);
        // GetDiety is called once for each of the two chapel rows, so the two rows can name
        // different results if that call is not deterministic.
        primaryList[10] = "Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " where Lair's inhabitants worship" + GetReligiousFurniture(chamberSize);
        primaryList[11] = "Chapel dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + " where Lair's inhabitants worship" + GetReligiousFurniture(chamberSize);
        // Rows 12 and 13 differ only in "Well" and "Cistern", so each comes up on 1 roll in 40,
        // while most other purposes take two slots.
        primaryList[12] = "Well for Drinking Water" + GetBathFurniture(chamberSize);
        primaryList[13] = "Cistern for Drinking Water" + GetBathFurniture(chamberSize);
        primaryList[14] = "Guardroom for the defense of the Lair" + GetMilitaryFurniture(chamberSize);
        primaryList[15] = "Guardroom for the defense of the Lair" + GetMilitaryFurniture(chamberSize);
        primaryList[16] = "Guardroom for the defense of the Lair" + GetMilitaryFurniture(chamberSize);
        primaryList[17] = "Guardroom for the defense of the Lair" + GetMilitaryFurniture(chamberSize);
        primaryList[18] = "Kennel for Guard Beasts" + GetAnimalFurniture(chamberSize);
        primaryList[19] = "Kennel for Guard Beasts" + GetAnimalFurniture(chamberSize);
        primaryList[20] = "Kitchen for Food Storage and Preparation" + GetFoodPrepFurniture(chamberSize);
        primaryList[21] = "Kitchen for Food Storage and Preparation" + GetFoodPrepFurniture(chamberSize);
        // A prison uses military furniture and a pen uses animal furniture; each takes a single
        // slot.
        primaryList[22] = "Prison Where captives are held" + GetMilitaryFurniture(chamberSize);
        primaryList[23] = "Pen where captives are held" + GetAnimalFurniture(chamberSize);
        primaryList[24] = "Storage for Mostly nonperishable goods" + GetStorageFurniture(chamberSize);
        primaryList[25] = "Storage for Mostly nonperishable goods" + GetStorageFurniture(chamberSize);
        primaryList[26] = "Storage for Mostly nonperishable goods" + GetStorageFurniture(chamberSize);
        primaryList[27] = "Storage for Mostly nonperishable goods" + GetStorageFurniture(chamberSize);
        primaryList[28] = "Throne Room where the Lair's Leader hold court" + GetSocialFurniture(chamberSize);
        primaryList[29] = "Throne Room where the Lair's Leader hold court" + GetSocialFurniture(chamberSize);
        // Indices jump from 29 to 32 here because 30 and 31 are assigned in the alignment block
        // below.
        primaryList[32] = "Training and Exercise Room" + GetMilitaryFurniture(chamberSize);
        primaryList[33] = "Training and Exercise Room" + GetMilitaryFurniture(chamberSize);
        primaryList[34] = "Trophy Room" + GetSocialFurniture(chamberSize);
        primaryList[35] = "Museum" + GetSocialFurniture(chamberSize);
        primaryList[36] = "Latrine" + GetBathFurniture(chamberSize);
        primaryList[37] = "Bath" + GetBathFurniture(chamberSize);
        primaryList[38] = "Workshop for the Construction of Weapons, armor, tools, and other goods" + GetWorkshopFurniture(chamberSize);
        primaryList[39] = "Workshop for the Construction of Weapons, armor, tools, and other goods" + GetWorkshopFurniture(chamberSize);


        // Only an exact "Good" or "Neutral" in structureAlignment2 gives the interrogation rows;
        // any other value, including a different case, gives torture rows. Either way the purpose
        // takes 2 of 40 slots, 5%.
        if (structureAlignment2.Equals("Good") || structureAlignment2.Equals("Neutral")) {
            primaryList[30] = "Interrogation Chamber" + GetMilitaryFurniture(chamberSize);
            primaryList[31] = "Interrogation Chamber" + GetMilitaryFurniture(chamberSize);
        } else {
            primaryList[30] = "Torture Chamber" + GetMilitaryFurniture(chamberSize);
            primaryList[31] = "Torture Chamber" + GetMilitaryFurniture(chamberSize);
        }

        // Runs only after slots 30 and 31 are set; if the alignment block were removed, a roll of
        // 30 or 31 would return null.
        return primaryList[UnityEngine.Random.Range(0, primaryList.Length)];
    }


    /// <summary>
    /// Returns a maze chamber sub-table
    /// </summary>
    private string GetMazeChamber(int chamberSize) {

        // 30 weighted entries: beast lair 10 (one in three), pen 1, prison 1, shrine 2, storage 4,
        // trap 8, well 2, workshop 2.
        string[] primaryList = new string[30];

        // Lair rows carry no furniture call, so a third of maze results are this fixed text alone.
        primaryList[0] = "Lair for Guard Beasts that patrol the Maze";
        primaryList[1] = "Lair for Guard Beasts that patrol the Maze";
        primaryList[2] = "Lair for Guard Beasts that patrol the Maze";
        primaryList[3] = "Lair for Guard Beasts that patrol the Maze";
        primaryList[4] = "Lair for Guard Beasts that patrol the Maze";
        primaryList[5] = "Lair for Guard Beasts that patrol the Maze";
        primaryList[6] = "Lair for Guard Beasts that patrol the Maze";
        primaryList[7] = "Lair for Guard Beasts that patrol the Maze";
        primaryList[8] = "Lair for Guard Beasts that patrol the Maze";
        primaryList[9] = "Lair for Guard Beasts that patrol the Maze";
        // Pen and prison text is the same apart from the first word and the furniture helper,
        // animal for the pen and military for the prison.
        primaryList[10] = "Pen accessible only by secret door, used to hold captives condemned to the Maze" + GetAnimalFurniture(chamberSize); 
        primaryList[11] = "Prison accessible only by secret door, used to hold captives condemned to the Maze" + GetMilitaryFurniture(chamberSize);
        // The deity text is followed directly by the religious furniture text, with nothing added
        // between them.
        primaryList[12] = "Shrine Dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + GetReligiousFurniture(chamberSize);
        primaryList[13] = "Shrine Dedicated to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2) + GetReligiousFurniture(chamberSize);
        primaryList[14] = "Storage for Food and tools used by the Sentinels to keep the Maze in Working Order" + GetStorageFurniture(chamberSize);
        primaryList[15] = "Storage for Food and tools used by the Sentinels to keep the Maze in Working Order" + GetStorageFurniture(chamberSize);
        primaryList[16] = "Storage for Food and tools used by the Sentinels to keep the Maze in Working Order" + GetStorageFurniture(chamberSize);
        primaryList[17] = "Storage for Food and tools used by the Sentinels to keep the Maze in Working Order" + GetStorageFurniture(chamberSize);
        // Trap rows 18 to 25 each call GetTrap while the table is built, so eight trap
        // descriptions are made on every call and one of them at most is returned.
        primaryList[18] = "Trap to Confound or kill those sent to the Maze (" + GetTrap() + ")"; 
        primaryList[19] = "Trap to Confound or kill those sent to the Maze (" + GetTrap() + ")";
        primaryList[20] = "Trap to Confound or kill those sent to the Maze (" + GetTrap() + ")"; 
        primaryList[21] = "Trap to Confound or kill those sent to the Maze (" + GetTrap() + ")"; 
        primaryList[22] = "Trap to Confound or kill those sent to the Maze (" + GetTrap() + ")"; 
        primaryList[23] = "Trap to Confound or kill those sent to the Maze (" + GetTrap() + ")"; 
        primaryList[24] = "Trap to Confound or kill those sent to the Maze (" + GetTrap() + ")"; 
        primaryList[25] = "Trap to Confound or kill those sent to the Maze (" + GetTrap() + ")";
        primaryList[26] = "Well that provides Drinking Water" + GetBathFurniture(chamberSize);
        primaryList[27] = "Well that provides Drinking Water" + GetBathFurniture(chamberSize);
        primaryList[28] = "Workshop where doors, torch sconces, and other furnishings are maintained" + GetWorkshopFurniture(chamberSize);
        primaryList[29] = "Workshop where doors, torch sconces, and other furnishings are maintained" + GetWorkshopFurniture(chamberSize);

        // Same uniform pick as the other sub-tables: an index from 0 to 29, with the repeated rows
        // giving the weights listed above.
        return primaryList[UnityEngine.Random.Range(0, primaryList.Length)];
    }
}
