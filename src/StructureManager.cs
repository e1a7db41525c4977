/*
 * Builds a random structure: a size category and a theme, either given or picked at random, a
 * two-part alignment, and a grid of cells packed with rectangular rooms. GetStructure resets the
 * grid arrays. It then scans the cells column by column. Each free cell it meets becomes the
 * corner of a new room: the room's description is appended to structureRoomContents and its index
 * is stamped into structureRoomID over the cells it covers. The private table methods draw
 * weighted random strings, where a repeated entry raises that result's odds, and GetDoor embeds
 * trap text from GetTrap. Until GetStructure runs, the array properties are null.
 */
using UnityEngine;

public partial class StructureManager : MonoBehaviour, IGameManager {
    /// <summary>
    /// Startup sets this to Started.
    /// </summary>
    public ManagerStatus status {get; private set;}
    
    /// <summary>
    /// Holds the caller's string as given, unless it was "Random", in which case it holds the
    /// picked theme.
    /// </summary>
    public string structureTheme {get; private set;}
    
    public string stuctureWallType {get; private set;}
    public string structureFloorType {get; private set;}
    public string structureCeilingType{get; private set;}
    public string[][] stuctureDoorType {get; private set;}
    
    /// <summary>
    /// One entry per placed room, in placement order. An entry's index is that room's ID as written
    /// into structureRoomID. The list restarts empty on each GetStructure call and grows by one per
    /// room.
    /// </summary>
    public string[] structureRoomContents {get; private set;}
    /// <summary>
    /// Indexed [x,y], with x below structureWidth and y below structureLength. Each cell holds the
    /// index of the room covering it, or -1 if no room covers it.
    /// </summary>
    public int[,] structureRoomID {get; private set;}

    /// <summary>
    /// Grid extent in cells: width runs along the first index (x) and length along the second (y).
    /// Each cell stands for 5 ft.
    /// </summary>
    public int structureWidth {get; private set;}
    public int structureLength {get; private set;}
    public int structureSize {get; private set;}

    /// <summary>
    /// GetStructure divides both of these by 5 in place, so after a room is placed they hold that
    /// room's size in cells rather than feet.
    /// </summary>
    public int roomWidth {get; private set;}
    public int roomHeight {get; private set;}

    /// <summary>
    /// The size category actually used after any random pick: Tiny, Small, Medium, Large, Massive,
    /// or whatever other string the caller passed.
    /// </summary>
    public string structureGeneralSize {get; private set;}
    public string chamberOrPassage {get; private set;}
    /// <summary>
    /// The first part is Chaotic, Neutral or Lawful and the second is Evil, Neutral or Good.
    /// StructureAlignment rolls both on every GetStructure call.
    /// </summary>
    public string structureAlignment1 {get; private set;}
    public string structureAlignment2 {get; private set;}

    /// <summary>
    /// True for cells a room has claimed. The placement scan only starts a room on a cell that is
    /// still false.
    /// </summary>
    public bool[,] stuctureOccupied {get; private set;}
    
    /// <summary>
    /// These serve as GetStructure's loop counters, so after a call they hold whatever values the
    /// last loop left.
    /// </summary>
    public int x {get; private set;}
    public int y {get; private set;}
    
    public int[][] adjecentRooms {get; private set;}

    /// <summary>
    /// Only marks the manager as started. No structure is built here, so the arrays stay null until
    /// GetStructure is called.
    /// </summary>
    public void Startup() {
        Debug.Log ("Structure manager starting...");

        status = ManagerStatus.Started;
    }
    
    /// <summary>
    /// Returns the manager's own array rather than a copy, so a caller's changes to it show up here
    /// too.
    /// </summary>
    public string[] GetAllStructureRoomContents() {
        return structureRoomContents;
    }

    /// <summary>
    /// roomID indexes the contents array directly. Passing the -1 that marks an uncovered cell, or
    /// any value past the last room, throws IndexOutOfRangeException.
    /// </summary>
    public string GetStructureRoomContents(int roomID) {
        return structureRoomContents[roomID];
    }
    
    public int[,] GetAllStructureRoomIDs() {
        return structureRoomID;
    }

    /// <summary>
    /// Returns -1 for a cell no room covers. A coordinate outside the grid throws
    /// IndexOutOfRangeException.
    /// </summary>
    public int GetStructureRoomID(int roomX, int roomY) {
        return structureRoomID[roomX,roomY];
    }

    /// <summary>
    /// Rebuilds the whole structure in place, in this order: size, theme, alignment, grid reset,
    /// room placement. Both arguments are compared with a case-sensitive Equals, so "random" is
    /// taken as a literal name.
    /// </summary>
    public void GetStructure(string structureThemeTemp, string structureGeneralSizeTemp) {
        if (structureGeneralSizeTemp.Equals("Random")) {
            string[] structureGeneralSizeArray = new string[5]
            {
                "Tiny",
                "Small",
                "Medium",
                "Large",
                "Massive"
            };
            // Unity's integer Random.Range excludes its upper bound, so passing Length gives each
            // of the five names a 1 in 5 chance.
            structureGeneralSize = structureGeneralSizeArray[Random.Range(0,structureGeneralSizeArray.Length)];
        }
        else {
            structureGeneralSize = structureGeneralSizeTemp;
        }

        // Because the upper bound is excluded, each spread runs one lower on the high side. Tiny
        // gives 8 + (-2..1) = 6..9 cells per side, Small 12..19, Medium 24..39, Large 48..79 and
        // Massive 96..159. Width and length are rolled separately, so the grid is seldom square. A
        // name that matches no case leaves both values as they were before the call.
        switch(structureGeneralSize) {
            case "Tiny":
                structureWidth = 8 + Random.Range(-2,2);
                structureLength = 8 + Random.Range(-2,2);
            break;
            
            case "Small":
                structureWidth = 16 + Random.Range(-4,4);
                structureLength = 16 + Random.Range(-4,4);
            break;

            case "Medium":
                structureWidth = 32 + Random.Range(-8,8);
                structureLength = 32 + Random.Range(-8,8);
            break;

            case "Large":
                structureWidth = 64 + Random.Range(-16,16);
                structureLength = 64 + Random.Range(-16,16);
            break;

            case "Massive":
                structureWidth = 128 + Random.Range(-32,32);
                structureLength = 128 + Random.Range(-32,32);
            break;
        }
        
        // The theme is stored before the Random check, so a name passed in is kept as it is and is
        // not checked against the list below.
        structureTheme = structureThemeTemp;

        if (structureTheme.Equals("Random")) {
            string[] structureThemeArray = new string[11]
            {
                "House",
                "Death Trap",
                "Lair",
                "Maze",
                "Mine",
                "Planar Gate",
                "Stronghold",
                "Sewer",
                "Temple",
                "Tomb",
                "Treasure Vault",
            };
            // Each of the 11 themes has a 1 in 11 chance.
            structureTheme = structureThemeArray[Random.Range(0,structureThemeArray.Length)];
        }

        // The alignment roll is independent of the size and theme chosen above.
        StructureAlignment();

        // Fresh arrays drop the previous structure. A new bool array is all false, so every cell
        // starts free.
        stuctureOccupied = new bool[structureWidth,structureLength];

        structureRoomID = new int[structureWidth,structureLength];

        // Restarting the list at length zero makes this structure's room IDs count from 0.
        structureRoomContents = new string[0];

        // A new int array is all 0, which would read as room 0. Setting every cell to -1 first
        // means a cell no room reaches keeps -1.
        for (x = 0; x < structureWidth; x++) {
            for (y = 0; y < structureLength; y++) {
                structureRoomID[x,y] = -1;
            }
        }


        // x is the outer loop and y the inner one, so the scan walks up column 0 first and then
        // moves to the next column. Each free cell it reaches becomes the lowest-x, lowest-y
        // corner of a new room.
        for (x = 0; x < structureWidth; x++) {
            for (y = 0; y < structureLength; y++) {

                if (!stuctureOccupied[x,y]) {

                    // Both measures start at 5 ft., which counts the free cell (x,y) itself.
                    int freeWidth = 5;
                    int freeLength = 5;

                    // Measures the run of free cells along the first index from x, adding 5 ft.
                    // for each further free cell. It stops at the first claimed cell, at 80 ft. or
                    // at the grid's edge. Example: if x, x+1 and x+2 are free and x+3 is claimed,
                    // the value goes 5, 10, 15 and then breaks at x+3 with freeWidth 15. At i == x
                    // nothing is added, because the start value already counts that cell.
                    for (int i = x; i < structureWidth; i++) {
                        if (i != x && !stuctureOccupied[i,y]) {
                            freeWidth += 5;
                        }
                        if (stuctureOccupied[i,y] || freeWidth >= 80) {
                        break;
                        }
                    }

                    // This is the same measurement down column x. It runs to the grid's edge and is
                    // likewise capped at 80.
                    for (int j = y; j < structureLength; j++) {
                        if (j != y && !stuctureOccupied[x,j]) {
                            freeLength += 5;
                        }
                        if (stuctureOccupied[x,j] || freeLength >= 80) {
                            break;
                        }
                    }

                    // An array cannot grow, so the list is extended by one slot. The entries are
                    // copied into a larger array and then back into a fresh array of the new
                    // length. Existing entries keep their indices, so IDs already stamped into
                    // structureRoomID stay correct.
                    string[] grownContents = new string[structureRoomContents.Length + 1];

                    for (int i = 0; i < structureRoomContents.Length; i++) {
                        if (structureRoomContents.Length > 0) {
                            grownContents[i] = structureRoomContents[i];
                        }
                    }

                    structureRoomContents = new string[grownContents.Length];

                    for (int i = 0; i < structureRoomContents.Length; i++) {
                        if (grownContents.Length > 0) {
                            structureRoomContents[i] = grownContents[i];
                        }
                    }

                    grownContents = null;
                    // The new last slot belongs to this room, so its ID is Length-1. freeLength is
                    // passed as the first argument and freeWidth as the second. This method never
                    // assigns roomWidth or roomHeight except by the division below, so the marking
                    // step uses them as they stand after this call.
                    structureRoomContents[structureRoomContents.Length-1] = GetChamberShape(freeLength,freeWidth);

                    // GetChamberShape gives the chamber's size in feet; the grid counts 5 ft. a cell.
                    roomWidth /= 5;
                    // The division truncates: 15 ft. gives 3 cells, 12 ft. gives 2, and anything
                    // under 5 ft. gives 0.
                    roomHeight /= 5;

                    // Claims a block roomWidth cells along x by roomHeight cells along y, with
                    // (x,y) as its corner, and stamps the new ID into each cell. If either count
                    // is 0, nothing is marked: the room's entry still exists but no cell points to
                    // it, and the scan moves past (x,y), leaving that cell at -1. Cells claimed
                    // further up this column or in later columns are skipped when the scan reaches
                    // them.
                    for (int i = x; i < x + roomWidth; i++) {
                        for (int j = y; j < y + roomHeight; j++) {
                            stuctureOccupied[i,j] = true;
                            structureRoomID[i,j] = structureRoomContents.Length-1;
                        }
                    }
                }
            }
        }

        for (x = 0; x < structureWidth-1; x++) {
            for (y = 0; y < structureLength-1; y++) {
                
            }
        }
    }

    /// <summary>
    /// Unity's Random.Range(1,101) yields 1..100. A roll of 1-20 gives Chaotic (20%), 21-70 gives
    /// Neutral (50%) and 71-100 gives Lawful (30%).
    /// </summary>
    private void StructureAlignment() {
        int randomRoll = Random.Range(1,101);
        if (randomRoll <= 20) {structureAlignment1 = "Chaotic";}
        else if (randomRoll <= 70) {structureAlignment1 = "Neutral";}
        else {structureAlignment1 = "Lawful";}
        // This roll's range is 1..99. A roll of 1-20 gives Evil, 21-70 gives Neutral and 71-99
        // gives Good, so the odds are 20, 50 and 29 in 99.
        randomRoll = Random.Range(1,100);
        if (randomRoll <= 20) {structureAlignment2 = "Evil";}
        else if (randomRoll <= 70) {structureAlignment2 = "Neutral";}
        else {structureAlignment2 = "Good";}
    }

    /// <summary>
    /// Returns one wall material, weighted by how often it appears among the 40 entries. Masonry,
    /// Superior Masonry, Hewn Stone and Wood have 5 each (1 in 8). Plaster has 4, Iron and Unworked
    /// Stone have 3 each, and the two polished stones have 2 each. The last six have 1 each (1 in
    /// 40).
    /// </summary>
    private string GetWallType() {
        string[] wallTypes = new string[40]
        {
            "Masonry",
            "Masonry",
            "Masonry",
            "Masonry",
            "Masonry",
            "Superior Masonry",
            "Superior Masonry",
            "Superior Masonry",
            "Superior Masonry",
            "Superior Masonry",
            "Hewn Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Wood",
            "Wood",
            "Wood",
            "Wood",
            "Wood",
            "Plaster",
            "Plaster",
            "Plaster",
            "Plaster",
            "Iron",
            "Iron",
            "Iron",
            "Unworked Stone",
            "Unworked Stone",
            "Unworked Stone",
            "Polished Marble",
            "Polished Marble",
            "Polished Granite",
            "Polished Granite",
            "Mirror",
            "Magical",
            "Reinforced Masonry",
            "Mural",
            "Reinforced Glass",
            "Bars"
        };
        return wallTypes[Random.Range(0,wallTypes.Length)];
    }

    /// <summary>
    /// Returns one floor type, weighted by count among 33 entries. Natural Stone and Hewn Stone
    /// have 5 each, the six kinds from Flagstone to Wooden have 3 each, and the last five have 1
    /// each.
    /// </summary>
    private string GetFloorType() {
        string[] floorTypes = new string[33]
        {
            "Natural Stone",
            "Natural Stone",
            "Natural Stone",
            "Natural Stone",
            "Natural Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Flagstone",
            "Flagstone",
            "Flagstone",
            "Uneven Flagstone",
            "Uneven Flagstone",
            "Uneven Flagstone",
            "Light Rubble",
            "Light Rubble",
            "Light Rubble",
            "Dense Rubble",
            "Dense Rubble",
            "Dense Rubble",
            "Smooth Stone",
            "Smooth Stone",
            "Smooth Stone",
            "Wooden",
            "Wooden",
            "Wooden",
            "Grates",
            "Ledges",
            "Reinforced Glass",
            "Magical",
            "Slippery"
        };
        string floor = floorTypes[Random.Range(0,floorTypes.Length)];
        // Slippery comes up 1 time in 33 and is the last entry. The reroll over Length-1 can reach
        // every entry except Slippery, so the result reads like "Slippery Wooden" and never
        // "Slippery Slippery".
        if (floor.Equals("Slippery")) {
            floor = "Slippery " + floorTypes[Random.Range(0,floorTypes.Length-1)];
        }
        return floor;
    }

    /// <summary>
    /// Returns one ceiling type from 23 entries. Natural Stone and Hewn Stone have 5 each, the
    /// flagstone kinds and Smooth Stone have 3 each, and each of the last four has a 1 in 23
    /// chance.
    /// </summary>
    private string GetCeilingType() {
        string[] ceilingTypes = new string[23]
        {
            "Natural Stone",
            "Natural Stone",
            "Natural Stone",
            "Natural Stone",
            "Natural Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Hewn Stone",
            "Flagstone",
            "Flagstone",
            "Flagstone",
            "Uneven Flagstone",
            "Uneven Flagstone",
            "Uneven Flagstone",
            "Smooth Stone",
            "Smooth Stone",
            "Smooth Stone",
            "Grates",
            "Ledges",
            "Reinforced Glass",
            "Constellation Map"
        };
        return ceilingTypes[Random.Range(0,ceilingTypes.Length)];
    }

    /// <summary>
    /// All 60 descriptions are built before one is picked. Every trapped entry (indices 38 to 59,
    /// 22 in all) therefore calls GetTrap on each call, each with its own independent roll, and
    /// only the chosen entry's text is returned. Plain wooden doors fill indices 0 to 22, which is
    /// 23 in 60.
    /// </summary>
    private string GetDoor() {
        string[] doors = new string[60];
        doors[0] = "A Wooden Door";
        doors[1] = "A Wooden Door";
        doors[2] = "A Wooden Door";
        doors[3] = "A Wooden Door";
        doors[4] = "A Wooden Door";
        doors[5] = "A Wooden Door";
        doors[6] = "A Wooden Door";
        doors[7] = "A Wooden Door";
        doors[8] = "A Wooden Door";
        doors[9] = "A Wooden Door";
        doors[10] = "A Wooden Door";
        doors[11] = "A Wooden Door";
        doors[12] = "A Wooden Door";
        doors[13] = "A Wooden Door";
        doors[14] = "A Wooden Door";
        doors[15] = "A Wooden Door";
        doors[16] = "A Wooden Door";
        doors[17] = "A Wooden Door";
        doors[18] = "A Wooden Door";
        doors[19] = "A Wooden Door";
        doors[20] = "A Wooden Door";
        doors[21] = "A Wooden Door";
        doors[22] = "A Wooden Door";
        doors[23] = "A Locked Wooden Door";
        doors[24] = "A Locked Wooden Door";
        doors[25] = "A Wooden Door that is barred from the Other Side";
        doors[26] = "A Wooden Door that is barred from the Other Side";
        doors[27] = "A Stone Door";
        doors[28] = "A Locked Stone Door";
        doors[29] = "A Stone Door that is barred from the Other Side";
        doors[30] = "An Iron Door";
        doors[31] = "A Locked Iron Door";
        doors[32] = "An Iron Door that is barred from the Other Side";
        doors[33] = "A Portcullis";
        doors[34] = "A Locked Portcullis";
        doors[35] = "A Secret Door";
        doors[36] = "A Locked Secret Door";
        doors[37] = "A Secret Door that is barred from the Other Side";
        doors[38] = "A Trapped and Locked Secret Door: (" + GetTrap() + ")";
        doors[39] = "A Trapped Secret Door that is barred from the Other Side: (" + GetTrap() + ")";
        doors[40] = "A Trapped and Locked Secret Door that is barred from the Other Side: (" + GetTrap() + ")";
        doors[41] = "A Trapped Wooden Door: (" + GetTrap() + ")";
        doors[42] = "A Trapped Wooden Door: (" + GetTrap() + ")";
        doors[43] = "A Trapped and Locked Wooden Door: (" + GetTrap() + ")";
        doors[44] = "A Trapped and Locked Wooden Door: (" + GetTrap() + ")";
        doors[45] = "A Trapped Wooden Door that is barred from the Other Side: (" + GetTrap() + ")";
        doors[46] = "A Trapped Wooden Door that is barred from the Other Side: (" + GetTrap() + ")";
        doors[47] = "A Trapped and Locked Wooden Door that is barred from the Other Side: (" + GetTrap() + ")";
        doors[48] = "A Trapped and Locked Wooden Door that is barred from the Other Side: (" + GetTrap() + ")";
        doors[49] = "A Trapped Stone Door: (" + GetTrap() + ")";
        doors[50] = "A Trapped and Locked Stone Door: (" + GetTrap() + ")";
        doors[51] = "A Trapped Stone Door that is barred from the Other Side: (" + GetTrap() + ")";
        doors[52] = "A Trapped and Locked Stone Door that is barred from the Other Side: (" + GetTrap() + ")";
        doors[53] = "A Trapped Iron Door: (" + GetTrap() + ")";
        doors[54] = "A Trapped and Locked Iron Door: (" + GetTrap() + ")";
        doors[55] = "A Trapped Iron Door that is barred from the Other Side: (" + GetTrap() + ")";
        doors[56] = "A Trapped and Locked Iron Door that is barred from the Other Side: (" + GetTrap() + ")";
        doors[57] = "A Trapped and Locked Portcullis: (" + GetTrap() + ")";
        doors[58] = "A Trapped Portcullis: (" + GetTrap() + ")";
        doors[59] = "A Trapped Secret Door: (" + GetTrap() + ")";

        // The pick is uniform over the 60 slots, so the slot counts are the odds: a trapped door
        // comes out 22 times in 60.
        return doors[Random.Range(0,doors.Length)];
    }

    /// <summary>
    /// A weighted table of 200 slots, each worth a 0.5% chance, so a trap's odds are its slot count
    /// over 200. For example, the spiked hidden pit fills 10 slots (5%) and Magic Missiles fills 8
    /// (4%).
    /// </summary>
    private string GetTrap() {
        string[] traps = new string[200];
        traps[0] = "Magic Missiles shoot from an object";
        traps[1] = "Magic Missiles shoot from an object";
        traps[2] = "Magic Missiles shoot from an object";
        traps[3] = "Magic Missiles shoot from an object";
        traps[4] = "Magic Missiles shoot from an object";
        traps[5] = "Magic Missiles shoot from an object";
        traps[6] = "Magic Missiles shoot from an object";
        traps[7] = "Magic Missiles shoot from an object";

        traps[8] = "Collapsing staircase creates a ramp that deposits characters into a pit at its lower end";
        traps[9] = "Collapsing staircase creates a ramp that deposits characters into a pit at its lower end";
        traps[10] = "Collapsing staircase creates a ramp that deposits characters into a pit at its lower end";
        traps[11] = "Collapsing staircase creates a ramp that deposits characters into a pit at its lower end";
        traps[12] = "Collapsing staircase creates a ramp that deposits characters into a pit at its lower end";
        traps[13] = "Collapsing staircase creates a ramp that deposits characters into a pit at its lower end";

        traps[14] = "Ceiling block falls";
        traps[15] = "Ceiling block falls";
        traps[16] = "Ceiling block falls";

        traps[17] = "Entire Ceiling Collapses";
        traps[18] = "Entire Ceiling Collapses";
        traps[19] = "Entire Ceiling Collapses";

        traps[20] = "Ceiling lowers slowly in locked room";
        traps[21] = "Ceiling lowers slowly in locked room";
        traps[22] = "Ceiling lowers slowly in locked room";
        traps[23] = "Ceiling lowers slowly in locked room";

        traps[24] = "Chute opens in floor";
        traps[25] = "Chute opens in floor";
        traps[26] = "Chute opens in floor";
        traps[27] = "Chute opens in floor";

        traps[28] = "Clanging noise attracts nearby monsters";
        traps[29] = "Clanging noise attracts nearby monsters";
        traps[30] = "Clanging noise attracts nearby monsters";
        traps[31] = "Clanging noise attracts nearby monsters";

        traps[32] = "Disintegrate spell shoots from an object";
        traps[33] = "Disintegrate spell shoots from an object";
        traps[34] = "Disintegrate spell shoots from an object";
        traps[35] = "Disintegrate spell shoots from an object";
        traps[36] = "Disintegrate spell shoots from an object";
        traps[37] = "Disintegrate spell shoots from an object";

        traps[38] = "Object covered with contact poison or sprays poison from an object";
        traps[39] = "Object covered with contact poison or sprays poison from an object";
        traps[40] = "Object covered with contact poison or sprays poison from an object";
        traps[41] = "Object covered with contact poison or sprays poison from an object";
        traps[42] = "Object covered with contact poison or sprays poison from an object";
        traps[43] = "Object covered with contact poison or sprays poison from an object";
        traps[44] = "Object covered with contact poison or sprays poison from an object";
        traps[45] = "Object covered with contact poison or sprays poison from an object";

        traps[46] = "Fire shoots out of a wall, the floor or an object";
        traps[47] = "Fire shoots out of a wall, the floor or an object";
        traps[48] = "Fire shoots out of a wall, the floor or an object";
        traps[49] = "Fire shoots out of a wall, the floor or an object";
        traps[50] = "Fire shoots out of a wall, the floor or an object";
        traps[51] = "Fire shoots out of a wall, the floor or an object";
        traps[52] = "Fire shoots out of a wall, the floor or an object";
        traps[53] = "Fire shoots out of a wall, the floor or an object";

        traps[54] = "Casts flesh to stone spell";
        traps[55] = "Casts flesh to stone spell";
        traps[56] = "Casts flesh to stone spell";
        traps[57] = "Casts flesh to stone spell";
        traps[58] = "Casts flesh to stone spell";
        traps[59] = "Casts flesh to stone spell";

        traps[60] = "Floor collapses";
        traps[61] = "Floor collapses";
        traps[62] = "Floor collapses";

        traps[63] = "Floor is an illusion";
        traps[64] = "Floor is an illusion";
        traps[65] = "Floor is an illusion";

        // Each kind of gas holds a single slot, so any one gas comes up 1 time in 200, and a vent
        // of some kind 6 in 200.
        traps[66] = "Vent releases blinding gas";
        traps[67] = "Vent releases acidic gas";
        traps[68] = "Vent releases obscuring gas";
        traps[69] = "Vent releases paralyzing gas";
        traps[70] = "Vent releases poisonous gas";
        traps[71] = "Vent releases SleepInducing gas";

        traps[72] = "Floor tiles, walls or objects are electrified";
        traps[73] = "Floor tiles, walls or objects are electrified";
        traps[74] = "Floor tiles, walls or objects are electrified";
        traps[75] = "Floor tiles, walls or objects are electrified";
        traps[76] = "Floor tiles, walls or objects are electrified";
        traps[77] = "Floor tiles, walls or objects are electrified";

        traps[78] = "Glyph of warding explosive rune on the floor, wall, or object";
        // Glyph outcomes also hold one slot each, 8 slots for the group.
        traps[79] = "Glyph of warding Spell glyph Fear Spell";
        traps[80] = "Glyph of warding Spell glyph Fireball Spell";
        traps[81] = "Glyph of warding Spell glyph Stinking Cloud Spell";
        traps[82] = "Glyph of warding Spell glyph Hypnotic Pattern Spell";
        traps[83] = "Glyph of warding Spell glyph Slow Spell";
        traps[84] = "Glyph of Warding spell, Spell Glyph Animate Dead Spell";
        traps[85] = "Glyph of warding Spell glyph Darkness Spell";

        traps[86] = "Huge wheeled statue or boulder rolls down corridor or into chamber";
        traps[87] = "Huge wheeled statue or boulder rolls down corridor or into chamber";
        traps[88] = "Huge wheeled statue or boulder rolls down corridor or into chamber";
        traps[89] = "Huge wheeled statue or boulder rolls down corridor or into chamber";
        traps[90] = "Huge wheeled statue or boulder rolls down corridor or into chamber";
        traps[91] = "Huge wheeled statue or boulder rolls down corridor or into chamber";

        traps[92] = "Lightning bolt shoots from wall or object";
        traps[93] = "Lightning bolt shoots from wall or object";
        traps[94] = "Lightning bolt shoots from wall or object";
        traps[95] = "Lightning bolt shoots from wall or object";
        traps[96] = "Lightning bolt shoots from wall or object";
        traps[97] = "Lightning bolt shoots from wall or object";

        traps[98] = "Locked room floods with water";
        traps[99] = "Locked room floods with water";
        traps[100] = "Locked room floods with water";
        traps[101] = "Locked room floods with acid";
        traps[102] = "Locked room floods with acid";
        traps[103] = "Locked room floods with acid";

        traps[104] = "Darts shoot out of floor, wall or an object";
        traps[105] = "Darts shoot out of floor, wall or an object";
        traps[106] = "Darts shoot out of floor, wall or an object";
        traps[107] = "Darts shoot out of floor, wall or an object";
        traps[108] = "Darts shoot out of floor, wall or an object";
        traps[109] = "Darts shoot out of floor, wall or an object";
        traps[110] = "Darts shoot out of floor, wall or an object";
        traps[111] = "Darts shoot out of floor, wall or an object";

        traps[112] = "Construct Animates and Attacks";
        traps[113] = "Construct Animates and Attacks";
        traps[114] = "Construct Animates and Attacks";
        traps[115] = "Construct Animates and Attacks";
        traps[116] = "Construct Animates and Attacks";
        traps[117] = "Construct Animates and Attacks";

        traps[118] = "Bladed Pendulum swings accross passage or chamber";
        traps[119] = "Bladed Pendulum swings accross passage or chamber";
        traps[120] = "Bladed Pendulum swings accross passage or chamber";

        traps[121] = "Weighted, maul Pendulum swings accross passage or chamber";
        traps[122] = "Weighted, maul Pendulum swings accross passage or chamber";
        traps[123] = "Weighted, maul Pendulum swings accross passage or chamber";

        traps[124] = "Hidden pit opens beneath characters with spikes at the bottom";
        traps[125] = "Hidden pit opens beneath characters with spikes at the bottom";
        traps[126] = "Hidden pit opens beneath characters with spikes at the bottom";
        traps[127] = "Hidden pit opens beneath characters with spikes at the bottom";
        traps[128] = "Hidden pit opens beneath characters with spikes at the bottom";
        traps[129] = "Hidden pit opens beneath characters with spikes at the bottom";
        traps[130] = "Hidden pit opens beneath characters with spikes at the bottom";
        traps[131] = "Hidden pit opens beneath characters with spikes at the bottom";
        traps[132] = "Hidden pit opens beneath characters with spikes at the bottom";
        traps[133] = "Hidden pit opens beneath characters with spikes at the bottom";

        traps[134] = "Hidden pit opens beneath characters and fills with acid";
        traps[135] = "Hidden pit opens beneath characters and fills with acid";
        traps[136] = "Hidden pit opens beneath characters and fills with acid";

        traps[137] = "Hidden pit opens beneath characters and fills with lava";
        traps[138] = "Hidden pit opens beneath characters and fills with lava";
        traps[139] = "Hidden pit opens beneath characters and fills with lava";

        traps[140] = "Locking pit fills with water";
        traps[141] = "Locking pit fills with water";
        traps[142] = "Locking pit fills with water";
        traps[143] = "Locking pit fills with water";
        traps[144] = "Locking pit fills with water";
        traps[145] = "Locking pit fills with water";

        traps[146] = "Scything blade emerges from the floor, wall, or object";
        traps[147] = "Scything blade emerges from the floor, wall, or object";
        traps[148] = "Scything blade emerges from the floor, wall, or object";
        traps[149] = "Scything blade emerges from the floor, wall, or object";
        traps[150] = "Scything blade emerges from the floor, wall, or object";
        traps[151] = "Scything blade emerges from the floor, wall, or object";
        traps[152] = "Scything blade emerges from the floor, wall, or object";
        traps[153] = "Scything blade emerges from the floor, wall, or object";

        traps[154] = "Spears spring out of the floor, wall or an object";
        traps[155] = "Spears spring out of the floor, wall or an object";
        traps[156] = "Spears spring out of the floor, wall or an object";
        traps[157] = "Spears spring out of the floor, wall or an object";

        traps[158] = "Poisoned Spears spring out of the floor, wall or an object";
        traps[159] = "Poisoned Spears spring out of the floor, wall or an object";
        traps[160] = "Poisoned Spears spring out of the floor, wall or an object";
        traps[161] = "Poisoned Spears spring out of the floor, wall or an object";

        traps[162] = "Brittle floor or stairs collapse over spikes";
        traps[163] = "Brittle floor or stairs collapse over spikes";
        traps[164] = "Brittle floor or stairs collapse over spikes";
        traps[165] = "Brittle floor or stairs collapse over spikes";
        traps[166] = "Brittle floor or stairs collapse over spikes";
        traps[167] = "Brittle floor or stairs collapse over spikes";

        traps[168] = "Thunderwave spell knocks characters into spikes";
        traps[169] = "Thunderwave spell knocks characters into spikes";
        traps[170] = "Thunderwave spell knocks characters into spikes";
        traps[171] = "Thunderwave spell knocks characters into spikes";

        traps[172] = "Thunderwave spell knocks characters into a spiked pit";
        traps[173] = "Thunderwave spell knocks characters into a spiked pit";
        traps[174] = "Thunderwave spell knocks characters into a spiked pit";
        traps[175] = "Thunderwave spell knocks characters into a spiked pit";

        traps[176] = "Steel jaws restrain and crush a character";
        traps[177] = "Steel jaws restrain and crush a character";
        traps[178] = "Steel jaws restrain and crush a character";

        traps[179] = "Stone jaws restrain and crush a character";
        traps[180] = "Stone jaws restrain and crush a character";
        traps[181] = "Stone jaws restrain and crush a character";

        traps[182] = "Stone block smashes across chamber or passage";
        traps[183] = "Stone block smashes across chamber or passage";
        traps[184] = "Stone block smashes across chamber or passage";
        traps[185] = "Stone block smashes across chamber or passage";
        traps[186] = "Stone block smashes across chamber or passage";
        traps[187] = "Stone block smashes across chamber or passage";

        // Symbol of Death sits at both 188 and 191, so it is twice as likely as each of the other
        // symbol entries.
        traps[188] = "Symbol of Death spell";
        traps[189] = "Symbol of Sleep";
        traps[190] = "Symbol of Hopelessness spell";
        traps[191] = "Symbol of Death spell";
        traps[192] = "Symbol of Pain spell";
        traps[193] = "Symbol of Insanity spell";

        traps[194] = "Walls slide together";
        traps[195] = "Walls slide together";
        traps[196] = "Walls slide together";
        traps[197] = "Walls slide together";
        traps[198] = "Walls slide together";
        traps[199] = "Walls slide together";

        // Every slot from 0 to 199 is filled above, so the uniform pick always lands on a written
        // description.
        return traps[Random.Range(0,traps.Length)];
    }
}
