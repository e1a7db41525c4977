/*
 * Builds random text fragments that describe what a chamber holds, for five room kinds: passage,
 * bath, animal, study and crypt. Each kind has a furniture method that turns a chamber size into a
 * list of pieces, one per line, and an objects method that yields a phrase of up to three small
 * items ending in " on it.". Each kind also has two container helpers that produce fill phrases,
 * and the objects methods pass their mugs, cups and bottles through the matching liquids helper.
 * All picks use UnityEngine.Random, whose state is shared across the game, so results change from
 * call to call. The passage, study and crypt furniture tables read the class's structureAlignment1
 * and structureAlignment2 fields through Managers.Player.GetDiety.
 */
using UnityEngine;

public partial class StructureManager : MonoBehaviour, IGameManager
{
    /// <summary>
    /// Starts from the header ". Interior contains: " and appends one randomly chosen piece per
    /// pass. With integer arguments Random.Range excludes its upper bound, so the count runs from
    /// chamberSize to 2*chamberSize-1. For chamberSize 3, Range(0,3) gives 0 to 2, plus 3, so 3 to
    /// 5 pieces. Each pick is made with replacement, so the same piece can be listed more than
    /// once.
    /// </summary>
    private string GetPassageFurniture(int chamberSize)
    {
        // The draw below uses this array's Length. Adding a piece means raising this size and also
        // assigning the new slot inside the loop.
        string[] tempFurnitures = new string[28];
        string furnitureText = ". Interior contains: ";
        int numberOfFurnituresToAdd = UnityEngine.Random.Range(0, chamberSize) + chamberSize;
        for (int x = 0; x < numberOfFurnituresToAdd; x++)
        {
            // The table is rebuilt on every pass, so the two deity entries call GetDiety again
            // each time a piece is drawn.
            tempFurnitures[0] = "10 Gallon Firkin(Small Cask)";
            tempFurnitures[1] = "Armchair";
            tempFurnitures[2] = "Bench";
            tempFurnitures[3] = "Box";
            tempFurnitures[4] = "Cabinet";
            tempFurnitures[5] = "Couch";
            tempFurnitures[6] = "Cupboard";
            tempFurnitures[7] = "Cushion";
            tempFurnitures[8] = "Divan";
            tempFurnitures[9] = "Large Carpet";
            // Reads structureAlignment1 and structureAlignment2 as they stand when this method
            // runs. Index 20 reads them in the same way.
            tempFurnitures[10] = "Large Idol of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            tempFurnitures[11] = "Mat";
            tempFurnitures[12] = "Medium Rug";
            tempFurnitures[13] = "Padded Chair";
            tempFurnitures[14] = "Pedestal";
            tempFurnitures[15] = "Pillow";
            tempFurnitures[16] = "Plain Chair";
            tempFurnitures[17] = "Rail";
            tempFurnitures[18] = "Rushes";
            tempFurnitures[19] = "Shelf";
            tempFurnitures[20] = "Shrine to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            tempFurnitures[21] = "Side Chairs";
            tempFurnitures[22] = "Small Table";
            tempFurnitures[23] = "Sofa";
            tempFurnitures[24] = "Stand";
            tempFurnitures[25] = "Statue of the Master of the Dungeon";
            tempFurnitures[26] = "Stool";
            tempFurnitures[27] = "Mirror";
            // The leading "\n" puts every piece on its own line, the first one directly under the
            // header, for example ". Interior contains: \nBench\nMirror".
            furnitureText = furnitureText + "\n" + tempFurnitures[UnityEngine.Random.Range(0, tempFurnitures.Length)];
        }
        return furnitureText;
    }

    /// <summary>
    /// Returns one of the five fill phrases, each padded with a space on both sides, followed by an
    /// entry drawn from a ten-slot table. The two draws are independent and uniform over their
    /// arrays.
    /// </summary>
    private string GetPassageContainerObjects()
    {
        string[] tempContainerObjects = new string[10];
        string[] containerStrings = new string[]{" Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with "};
        tempContainerObjects[0] = string.Empty;
        tempContainerObjects[1] = string.Empty;
        tempContainerObjects[2] = string.Empty;
        tempContainerObjects[3] = string.Empty;
        tempContainerObjects[4] = string.Empty;
        tempContainerObjects[5] = string.Empty;
        tempContainerObjects[6] = string.Empty;
        tempContainerObjects[7] = string.Empty;
        tempContainerObjects[8] = string.Empty;
        tempContainerObjects[9] = string.Empty;
        return containerStrings[UnityEngine.Random.Range(0, containerStrings.Length)] + tempContainerObjects[UnityEngine.Random.Range(0, tempContainerObjects.Length)];
    }

    /// <summary>
    /// Builds a fill phrase for a drinking vessel: one of five amount phrases, then a liquid from a
    /// ten-slot table, for example " Full of Water". The phrase starts with a space so it can be
    /// joined straight onto an item name such as "A Mug".
    /// </summary>
    private string GetPassageContainerLiquids()
    {
        string[] tempContainerLiquids = new string[10];
        string[] containerStrings = new string[]{" with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with "};
        // Every slot holds "Water". The liquid is drawn by index, so giving some slots a different
        // liquid changes its odds in steps of one tenth.
        tempContainerLiquids[0] = "Water";
        tempContainerLiquids[1] = "Water";
        tempContainerLiquids[2] = "Water";
        tempContainerLiquids[3] = "Water";
        tempContainerLiquids[4] = "Water";
        tempContainerLiquids[5] = "Water";
        tempContainerLiquids[6] = "Water";
        tempContainerLiquids[7] = "Water";
        tempContainerLiquids[8] = "Water";
        tempContainerLiquids[9] = "Water";
        return containerStrings[UnityEngine.Random.Range(0, containerStrings.Length)] + tempContainerLiquids[UnityEngine.Random.Range(0, tempContainerLiquids.Length)];
    }

    /// <summary>
    /// Returns a phrase naming zero to three items set on a piece of furniture. Random.Range(0, 4)
    /// with integers yields 0 to 3. That count sets how many of the three name slots the loop
    /// fills, and then which sentence form the final switch returns.
    /// </summary>
    private string GetPassageObjects()
    {
        // The draws use items.Length, so every index from 0 to 16 is a possible pick.
        string[] items = new string[17];
        string objectOneName = string.Empty;
        string objectTwoName = string.Empty;
        string objectThreeName = string.Empty;
        int placesToFill = Random.Range(0, 4);
        for (int x = 0; x < placesToFill; x++)
        {
            //Ignore 0 - because this is the 'Nothing' option
            items[9] = "A Mug" + GetPassageContainerLiquids();
            items[10] = "A Cup" + GetPassageContainerLiquids();
            items[11] = "A Plate";
            items[12] = "A Candle";
            items[15] = "A Bottle" + GetPassageContainerLiquids();
            items[16] = "A Key";
            // x is the pass number, and it stays within 0 to 2 because placesToFill is at most 3.
            // Each pass fills the name slot with the same position.
            switch (x)
            {
                case 0:
                {
                    objectOneName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                case 1:
                {
                    objectTwoName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                case 2:
                {
                    objectThreeName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                default:
                {
                    break;
                }
            }
        }
        // Joins the names in English list form: one name alone, two with "and", three with a comma
        // and "and". A count of 0 returns an empty string, so nothing is added. For 2 with "A
        // Plate" and "A Key" the result is " with A Plate and A Key on it.".
        switch (placesToFill)
        {
            case 1:
                return " with " + objectOneName + " on it.";
            case 2:
                return " with " + objectOneName + " and " + objectTwoName + " on it.";
            case 3:
                return " with " + objectOneName + ", " + objectTwoName + " and " + objectThreeName + " on it.";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Uses the same counting scheme as GetPassageFurniture, over a 26-entry table with no deity
    /// entries, so it does not read the alignment fields. For chamberSize 1, Range(0,1) is always
    /// 0, so exactly one piece is listed.
    /// </summary>
    private string GetBathFurniture(int chamberSize)
    {
        // The size must match the 26 assignments below, since the draw covers the whole Length.
        string[] tempFurnitures = new string[26];
        string furnitureText = ". Interior contains: ";
        int numberOfFurnituresToAdd = UnityEngine.Random.Range(0, chamberSize) + chamberSize;
        for (int x = 0; x < numberOfFurnituresToAdd; x++)
        {
            tempFurnitures[0] = "10 Gallon Firkin(Small Cask)";
            tempFurnitures[1] = "Bench";
            tempFurnitures[2] = "Box";
            tempFurnitures[3] = "Cabinet";
            tempFurnitures[4] = "Cauldron";
            tempFurnitures[5] = "Divan";
            tempFurnitures[6] = "Cupboard";
            tempFurnitures[7] = "Fountain";
            tempFurnitures[8] = "Fireplace and Wood";
            tempFurnitures[9] = "Hamper";
            tempFurnitures[10] = "Large Chest";
            tempFurnitures[11] = "Mat";
            tempFurnitures[12] = "Medium Chest";
            tempFurnitures[13] = "Medium Rug";
            tempFurnitures[14] = "Normal Stool";
            tempFurnitures[15] = "Railing";
            tempFurnitures[16] = "Rushes";
            tempFurnitures[17] = "Screen";
            tempFurnitures[18] = "Shelf";
            tempFurnitures[19] = "Stand";
            tempFurnitures[20] = "Stool";
            tempFurnitures[21] = "Tank";
            tempFurnitures[22] = "Tub";
            tempFurnitures[23] = "Wardrobe";
            tempFurnitures[24] = "Wash Basin";
            tempFurnitures[25] = "Mirror";
            furnitureText = furnitureText + "\n" + tempFurnitures[UnityEngine.Random.Range(0, tempFurnitures.Length)];
        }
        return furnitureText;
    }

    /// <summary>
    /// Has the same output shape as GetPassageContainerObjects: an amount phrase chosen from five,
    /// then an entry from a ten-slot table.
    /// </summary>
    private string GetBathContainerObjects()
    {
        string[] tempContainerObjects = new string[10];
        string[] containerStrings = new string[]{" Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with "};
        tempContainerObjects[0] = string.Empty;
        tempContainerObjects[1] = string.Empty;
        tempContainerObjects[2] = string.Empty;
        tempContainerObjects[3] = string.Empty;
        tempContainerObjects[4] = string.Empty;
        tempContainerObjects[5] = string.Empty;
        tempContainerObjects[6] = string.Empty;
        tempContainerObjects[7] = string.Empty;
        tempContainerObjects[8] = string.Empty;
        tempContainerObjects[9] = string.Empty;
        return containerStrings[UnityEngine.Random.Range(0, containerStrings.Length)] + tempContainerObjects[UnityEngine.Random.Range(0, tempContainerObjects.Length)];
    }

    /// <summary>
    /// Supplies the vessel phrases used by GetBathObjects. There are fifty combinations of amount
    /// and slot, and every slot names Water.
    /// </summary>
    private string GetBathContainerLiquids()
    {
        string[] tempContainerLiquids = new string[10];
        string[] containerStrings = new string[]{" with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with "};
        tempContainerLiquids[0] = "Water";
        tempContainerLiquids[1] = "Water";
        tempContainerLiquids[2] = "Water";
        tempContainerLiquids[3] = "Water";
        tempContainerLiquids[4] = "Water";
        tempContainerLiquids[5] = "Water";
        tempContainerLiquids[6] = "Water";
        tempContainerLiquids[7] = "Water";
        tempContainerLiquids[8] = "Water";
        tempContainerLiquids[9] = "Water";
        return containerStrings[UnityEngine.Random.Range(0, containerStrings.Length)] + tempContainerLiquids[UnityEngine.Random.Range(0, tempContainerLiquids.Length)];
    }

    /// <summary>
    /// Mirrors GetPassageObjects but takes its liquid phrases from GetBathContainerLiquids, so the
    /// bath helpers can change their liquids without touching the other rooms.
    /// </summary>
    private string GetBathObjects()
    {
        string[] items = new string[17];
        string objectOneName = string.Empty;
        string objectTwoName = string.Empty;
        string objectThreeName = string.Empty;
        int placesToFill = Random.Range(0, 4);
        for (int x = 0; x < placesToFill; x++)
        {
            //Ignore 0 - because this is the 'Nothing' option
            items[9] = "A Mug" + GetBathContainerLiquids();
            items[10] = "A Cup" + GetBathContainerLiquids();
            items[11] = "A Plate";
            items[12] = "A Candle";
            items[15] = "A Bottle" + GetBathContainerLiquids();
            items[16] = "A Key";
            switch (x)
            {
                case 0:
                {
                    objectOneName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                case 1:
                {
                    objectTwoName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                case 2:
                {
                    objectThreeName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                default:
                {
                    break;
                }
            }
        }
        // For placesToFill 3 with "A Candle", "A Cup Full of Water" and "A Key", the result is "
        // with A Candle, A Cup Full of Water and A Key on it.".
        switch (placesToFill)
        {
            case 1:
                return " with " + objectOneName + " on it.";
            case 2:
                return " with " + objectOneName + " and " + objectTwoName + " on it.";
            case 3:
                return " with " + objectOneName + ", " + objectTwoName + " and " + objectThreeName + " on it.";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Uses the same counting as the other furniture methods, over a 41-entry table of casks,
    /// cages, troughs and bedding with no deity entries. For chamberSize 4, Range(0,4) gives 0 to
    /// 3, so 4 to 7 lines follow the header.
    /// </summary>
    private string GetAnimalFurniture(int chamberSize)
    {
        // This is the largest table in the file, so each entry has a 1 in 41 chance per pick.
        string[] tempFurnitures = new string[41];
        string furnitureText = ". Interior contains: ";
        int numberOfFurnituresToAdd = UnityEngine.Random.Range(0, chamberSize) + chamberSize;
        for (int x = 0; x < numberOfFurnituresToAdd; x++)
        {
            tempFurnitures[0] = "10 Gallon Firkin(Small Cask)";
            tempFurnitures[1] = "20 Gallon Keg(Small Barrel)";
            tempFurnitures[2] = "40 Gallon Barrel";
            tempFurnitures[3] = "40 Gallon Cask";
            tempFurnitures[4] = "65 Gallon Hogshead(Large Cask)";
            tempFurnitures[5] = "105 Gallon Pipe(Large Cask)";
            tempFurnitures[6] = "125 Gallon Butt(Huge Cask)";
            tempFurnitures[7] = "Plain Chair";
            tempFurnitures[8] = "Bench";
            tempFurnitures[9] = "Blanket";
            tempFurnitures[10] = "Box";
            tempFurnitures[11] = "Cabinet";
            tempFurnitures[12] = "Cage";
            tempFurnitures[13] = "Crate";
            tempFurnitures[14] = "Cupboard";
            tempFurnitures[15] = "Divan";
            tempFurnitures[16] = "High Stool";
            tempFurnitures[17] = "Large Box";
            tempFurnitures[18] = "Large Chest";
            tempFurnitures[19] = "Mat";
            tempFurnitures[20] = "Medium Chest";
            tempFurnitures[21] = "Medium Rug";
            tempFurnitures[22] = "Normal Stool";
            tempFurnitures[23] = "Padded Chair";
            tempFurnitures[24] = "Pallet";
            tempFurnitures[25] = "Rail";
            tempFurnitures[26] = "Rushes";
            tempFurnitures[27] = "Shelf";
            tempFurnitures[28] = "Small Table";
            tempFurnitures[29] = "Stand";
            tempFurnitures[30] = "Stool";
            tempFurnitures[31] = "Tank";
            tempFurnitures[32] = "Trunk";
            tempFurnitures[33] = "Tub";
            tempFurnitures[34] = "Workbench";
            tempFurnitures[35] = "Trough";
            tempFurnitures[36] = "Wash Basin";
            tempFurnitures[37] = "Cot";
            tempFurnitures[38] = "Hammock";
            tempFurnitures[39] = "Loft";
            tempFurnitures[40] = "Broom Closet";
            // Lines build up by repeated string concatenation, so each pass adds one newline and
            // one name to the returned text.
            furnitureText = furnitureText + "\n" + tempFurnitures[UnityEngine.Random.Range(0, tempFurnitures.Length)];
        }
        return furnitureText;
    }

    /// <summary>
    /// Draws the amount phrase and the table entry independently, each uniformly over its own
    /// array.
    /// </summary>
    private string GetAnimalContainerObjects()
    {
        string[] tempContainerObjects = new string[10];
        string[] containerStrings = new string[]{" Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with "};
        tempContainerObjects[0] = string.Empty;
        tempContainerObjects[1] = string.Empty;
        tempContainerObjects[2] = string.Empty;
        tempContainerObjects[3] = string.Empty;
        tempContainerObjects[4] = string.Empty;
        tempContainerObjects[5] = string.Empty;
        tempContainerObjects[6] = string.Empty;
        tempContainerObjects[7] = string.Empty;
        tempContainerObjects[8] = string.Empty;
        tempContainerObjects[9] = string.Empty;
        return containerStrings[UnityEngine.Random.Range(0, containerStrings.Length)] + tempContainerObjects[UnityEngine.Random.Range(0, tempContainerObjects.Length)];
    }

    /// <summary>
    /// Is the liquid phrase source for GetAnimalObjects. The amount phrase comes first, for example
    /// " Mostly Full of Water".
    /// </summary>
    private string GetAnimalContainerLiquids()
    {
        string[] tempContainerLiquids = new string[10];
        string[] containerStrings = new string[]{" with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with "};
        tempContainerLiquids[0] = "Water";
        tempContainerLiquids[1] = "Water";
        tempContainerLiquids[2] = "Water";
        tempContainerLiquids[3] = "Water";
        tempContainerLiquids[4] = "Water";
        tempContainerLiquids[5] = "Water";
        tempContainerLiquids[6] = "Water";
        tempContainerLiquids[7] = "Water";
        tempContainerLiquids[8] = "Water";
        tempContainerLiquids[9] = "Water";
        return containerStrings[UnityEngine.Random.Range(0, containerStrings.Length)] + tempContainerLiquids[UnityEngine.Random.Range(0, tempContainerLiquids.Length)];
    }

    //random items "on" various furnitures
    private string GetAnimalObjects()
    {
        // Follows GetPassageObjects step for step, drawing vessel fills from
        // GetAnimalContainerLiquids.
        string[] items = new string[17];
        string objectOneName = string.Empty;
        string objectTwoName = string.Empty;
        string objectThreeName = string.Empty;
        // Gives 0 to 3 inclusive, because the bound 4 is excluded for integer arguments. That
        // makes four equally likely counts, and one of them yields no phrase.
        int placesToFill = Random.Range(0, 4);
        for (int x = 0; x < placesToFill; x++)
        {
            //Ignore 0 - because this is the 'Nothing' option
            items[9] = "A Mug" + GetAnimalContainerLiquids();
            items[10] = "A Cup" + GetAnimalContainerLiquids();
            items[11] = "A Plate";
            items[12] = "A Candle";
            items[15] = "A Bottle" + GetAnimalContainerLiquids();
            items[16] = "A Key";
            switch (x)
            {
                case 0:
                {
                    objectOneName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                case 1:
                {
                    objectTwoName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                case 2:
                {
                    objectThreeName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                default:
                {
                    break;
                }
            }
        }
        // Name slots at or beyond placesToFill keep string.Empty, but no case reads them, since
        // each case joins only the filled slots.
        switch (placesToFill)
        {
            case 1:
                return " with " + objectOneName + " on it.";
            case 2:
                return " with " + objectOneName + " and " + objectTwoName + " on it.";
            case 3:
                return " with " + objectOneName + ", " + objectTwoName + " and " + objectThreeName + " on it.";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Uses the same scheme over a 39-entry study table, which includes two deity entries built
    /// from the alignment fields. For chamberSize 2 the count is Range(0,2)+2, so 2 or 3 pieces.
    /// </summary>
    private string GetStudyFurniture(int chamberSize)
    {
        string[] tempFurnitures = new string[39];
        string furnitureText = ". Interior contains: ";
        int numberOfFurnituresToAdd = UnityEngine.Random.Range(0, chamberSize) + chamberSize;
        for (int x = 0; x < numberOfFurnituresToAdd; x++)
        {
            tempFurnitures[0] = "10 Gallon Firkin(Small Cask)";
            tempFurnitures[1] = "Armchair";
            tempFurnitures[2] = "Blanket";
            tempFurnitures[3] = "Box";
            tempFurnitures[4] = "Cabinet";
            tempFurnitures[5] = "Couch";
            tempFurnitures[6] = "Cushion";
            tempFurnitures[7] = "Cupboard";
            tempFurnitures[8] = "Decanter";
            tempFurnitures[9] = "Desk";
            tempFurnitures[10] = "Divan";
            tempFurnitures[11] = "Fireplace with Mantle";
            tempFurnitures[12] = "Fireplace and Wood";
            tempFurnitures[13] = "Large Carpet";
            tempFurnitures[14] = "Large Chest";
            // Is rebuilt each pass from GetDiety with the current alignment fields, like the
            // passage table.
            tempFurnitures[15] = "Large Idol of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            tempFurnitures[16] = "Large Table";
            tempFurnitures[17] = "Lectern";
            tempFurnitures[18] = "Long Table";
            tempFurnitures[19] = "Low Table";
            tempFurnitures[20] = "Mat";
            tempFurnitures[21] = "Medium Chest";
            tempFurnitures[22] = "Medium Rug";
            tempFurnitures[23] = "Padded Chair";
            tempFurnitures[24] = "Pedestal";
            tempFurnitures[25] = "Pillow";
            tempFurnitures[26] = "Plain Chair";
            tempFurnitures[27] = "Round Table";
            tempFurnitures[28] = "Rushes";
            tempFurnitures[29] = "Shelf";
            tempFurnitures[30] = "Shrine to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            tempFurnitures[31] = "Side Chairs";
            tempFurnitures[32] = "Small Table";
            tempFurnitures[33] = "Sofa";
            tempFurnitures[34] = "Stand";
            tempFurnitures[35] = "Statue of a famous Scholar";
            tempFurnitures[36] = "Stool";
            tempFurnitures[37] = "Trunk";
            tempFurnitures[38] = "Bookshelf";
            furnitureText = furnitureText + "\n" + tempFurnitures[UnityEngine.Random.Range(0, tempFurnitures.Length)];
        }
        return furnitureText;
    }

    /// <summary>
    /// Joins an amount phrase and a table entry with no separator other than the phrase's own
    /// trailing space.
    /// </summary>
    private string GetStudyContainerObjects()
    {
        string[] tempContainerObjects = new string[10];
        string[] containerStrings = new string[]{" Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with "};
        tempContainerObjects[0] = string.Empty;
        tempContainerObjects[1] = string.Empty;
        tempContainerObjects[2] = string.Empty;
        tempContainerObjects[3] = string.Empty;
        tempContainerObjects[4] = string.Empty;
        tempContainerObjects[5] = string.Empty;
        tempContainerObjects[6] = string.Empty;
        tempContainerObjects[7] = string.Empty;
        tempContainerObjects[8] = string.Empty;
        tempContainerObjects[9] = string.Empty;
        return containerStrings[UnityEngine.Random.Range(0, containerStrings.Length)] + tempContainerObjects[UnityEngine.Random.Range(0, tempContainerObjects.Length)];
    }

    /// <summary>
    /// Feeds GetStudyObjects. The five amount phrases run from " with a Little bit of " to "
    /// Overflowing with ".
    /// </summary>
    private string GetStudyContainerLiquids()
    {
        string[] tempContainerLiquids = new string[10];
        string[] containerStrings = new string[]{" with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with "};
        tempContainerLiquids[0] = "Water";
        tempContainerLiquids[1] = "Water";
        tempContainerLiquids[2] = "Water";
        tempContainerLiquids[3] = "Water";
        tempContainerLiquids[4] = "Water";
        tempContainerLiquids[5] = "Water";
        tempContainerLiquids[6] = "Water";
        tempContainerLiquids[7] = "Water";
        tempContainerLiquids[8] = "Water";
        tempContainerLiquids[9] = "Water";
        return containerStrings[UnityEngine.Random.Range(0, containerStrings.Length)] + tempContainerLiquids[UnityEngine.Random.Range(0, tempContainerLiquids.Length)];
    }

    //random items "on" various furnitures
    private string GetStudyObjects()
    {
        // Has the same structure as GetPassageObjects, with vessel fills from
        // GetStudyContainerLiquids. Because placesToFill is uniform over 0 to 3, it returns an
        // empty string one time in four on average.
        string[] items = new string[17];
        string objectOneName = string.Empty;
        string objectTwoName = string.Empty;
        string objectThreeName = string.Empty;
        int placesToFill = Random.Range(0, 4);
        for (int x = 0; x < placesToFill; x++)
        {
            //Ignore 0 - because this is the 'Nothing' option
            items[9] = "A Mug" + GetStudyContainerLiquids();
            items[10] = "A Cup" + GetStudyContainerLiquids();
            items[11] = "A Plate";
            items[12] = "A Candle";
            items[15] = "A Bottle" + GetStudyContainerLiquids();
            items[16] = "A Key";
            // Picks go to the name slots in order, so objectOneName is filled on the first pass
            // before objectTwoName, and the final switch relies on that order.
            switch (x)
            {
                case 0:
                {
                    objectOneName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                case 1:
                {
                    objectTwoName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                case 2:
                {
                    objectThreeName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                default:
                {
                    break;
                }
            }
        }
        switch (placesToFill)
        {
            case 1:
                return " with " + objectOneName + " on it.";
            case 2:
                return " with " + objectOneName + " and " + objectTwoName + " on it.";
            case 3:
                return " with " + objectOneName + ", " + objectTwoName + " and " + objectThreeName + " on it.";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Uses the same scheme over a 19-entry crypt table with two deity entries. This is the
    /// smallest table here, so each entry has a 1 in 19 chance per pick. chamberSize 5 gives 5 to 9
    /// lines.
    /// </summary>
    private string GetCryptFurniture(int chamberSize)
    {
        string[] tempFurnitures = new string[19];
        string furnitureText = ". Interior contains: ";
        int numberOfFurnituresToAdd = UnityEngine.Random.Range(0, chamberSize) + chamberSize;
        for (int x = 0; x < numberOfFurnituresToAdd; x++)
        {
            tempFurnitures[0] = "10 Gallon Firkin(Small Cask)";
            tempFurnitures[1] = "Blanket";
            tempFurnitures[2] = "Box";
            tempFurnitures[3] = "Pillars";
            tempFurnitures[4] = "Large Carpet";
            // Index 5 and index 12 read structureAlignment1 and structureAlignment2 through
            // GetDiety on every pass.
            tempFurnitures[5] = "Large Idol of " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            tempFurnitures[6] = "Mat";
            tempFurnitures[7] = "Medium Rug";
            tempFurnitures[8] = "Pedestal";
            tempFurnitures[9] = "Columns";
            tempFurnitures[10] = "Rushes";
            tempFurnitures[11] = "Shelf";
            tempFurnitures[12] = "Shrine to " + Managers.Player.GetDiety(structureAlignment1, structureAlignment2);
            tempFurnitures[13] = "Stand";
            tempFurnitures[14] = "Statue of the an Ancestor";
            tempFurnitures[15] = "Stool";
            tempFurnitures[16] = "Throne";
            tempFurnitures[17] = "Coffin";
            tempFurnitures[18] = "Sarcophagus";
            furnitureText = furnitureText + "\n" + tempFurnitures[UnityEngine.Random.Range(0, tempFurnitures.Length)];
        }
        return furnitureText;
    }

    /// <summary>
    /// Has the same shape as the other container-object helpers: the fill phrase first, then one of
    /// ten entries.
    /// </summary>
    private string GetCryptContainerObjects()
    {
        string[] tempContainerObjects = new string[10];
        string[] containerStrings = new string[]{" Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with "};
        tempContainerObjects[0] = string.Empty;
        tempContainerObjects[1] = string.Empty;
        tempContainerObjects[2] = string.Empty;
        tempContainerObjects[3] = string.Empty;
        tempContainerObjects[4] = string.Empty;
        tempContainerObjects[5] = string.Empty;
        tempContainerObjects[6] = string.Empty;
        tempContainerObjects[7] = string.Empty;
        tempContainerObjects[8] = string.Empty;
        tempContainerObjects[9] = string.Empty;
        return containerStrings[UnityEngine.Random.Range(0, containerStrings.Length)] + tempContainerObjects[UnityEngine.Random.Range(0, tempContainerObjects.Length)];
    }

    /// <summary>
    /// Is the source of the fill phrases that GetCryptObjects attaches to mugs, cups and bottles.
    /// </summary>
    private string GetCryptContainerLiquids()
    {
        string[] tempContainerLiquids = new string[10];
        string[] containerStrings = new string[]{" with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with "};
        tempContainerLiquids[0] = "Water";
        tempContainerLiquids[1] = "Water";
        tempContainerLiquids[2] = "Water";
        tempContainerLiquids[3] = "Water";
        tempContainerLiquids[4] = "Water";
        tempContainerLiquids[5] = "Water";
        tempContainerLiquids[6] = "Water";
        tempContainerLiquids[7] = "Water";
        tempContainerLiquids[8] = "Water";
        tempContainerLiquids[9] = "Water";
        return containerStrings[UnityEngine.Random.Range(0, containerStrings.Length)] + tempContainerLiquids[UnityEngine.Random.Range(0, tempContainerLiquids.Length)];
    }

    //random items "on" various furnitures
    private string GetCryptObjects()
    {
        // Mirrors GetPassageObjects, taking its liquids from GetCryptContainerLiquids. Its phrase
        // begins with " with " and closes with " on it.", so it is joined after a furniture name.
        string[] items = new string[17];
        string objectOneName = string.Empty;
        string objectTwoName = string.Empty;
        string objectThreeName = string.Empty;
        int placesToFill = Random.Range(0, 4);
        for (int x = 0; x < placesToFill; x++)
        {
            //Ignore 0 - because this is the 'Nothing' option
            items[9] = "A Mug" + GetCryptContainerLiquids();
            items[10] = "A Cup" + GetCryptContainerLiquids();
            items[11] = "A Plate";
            items[12] = "A Candle";
            items[15] = "A Bottle" + GetCryptContainerLiquids();
            items[16] = "A Key";
            switch (x)
            {
                case 0:
                {
                    objectOneName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                case 1:
                {
                    objectTwoName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                case 2:
                {
                    objectThreeName = items[UnityEngine.Random.Range(0, items.Length)];
                    break;
                }
                default:
                {
                    break;
                }
            }
        }
        // Returns nothing for 0. The other three cases build longer lists, each from only the
        // slots that were filled.
        switch (placesToFill)
        {
            case 1:
                return " with " + objectOneName + " on it.";
            case 2:
                return " with " + objectOneName + " and " + objectTwoName + " on it.";
            case 3:
                return " with " + objectOneName + ", " + objectTwoName + " and " + objectThreeName + " on it.";
            default:
                return string.Empty;
        }
    }
}
