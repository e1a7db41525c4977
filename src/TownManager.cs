/*
 * Keeps town maps for six world slots, chosen by Managers.Player.GetActiveWorld(). For each world
 * it holds a live icon grid and tile grid (string[,] indexed [x,y]), a name and an info text, plus
 * a growing list of saved snapshots of all four. Startup must run before any other member, since
 * it allocates the per-world arrays that every method indexes. CreateTown or LoadTown gives the
 * active world its live grids, which the cell getters and setters then read and write. SaveTown
 * appends a cell-by-cell copy, LoadTown copies one back and DeleteTown removes one, and both
 * SaveTown and DeleteTown then call Managers.Data.SaveGameState.
 */
using UnityEngine;

public class TownManager : MonoBehaviour, IGameManager
{
    //Public Stats
    public ManagerStatus status {get; private set;}

    /// <summary>
    /// Holds the live icon grids, one per world slot. A world's entry is null until CreateTown,
    /// LoadTown or SetTownIcons fills it.
    /// </summary>
    public string[][,] townIcons {get; private set;}
    /// <summary>
    /// Holds the live tile grids, indexed like townIcons. CreateTown gives both grids of a world
    /// the same size.
    /// </summary>
    public string[][,] townTiles {get; private set;}
    /// <summary>
    /// Holds the live town name for each world. CreateTown sets it to "Generating".
    /// </summary>
    public string[] townName {get; private set;}
    /// <summary>
    /// Holds the info text for each world. CreateTown sets it to string.Empty.
    /// </summary>
    public string[] townInfo {get; private set;}
    /// <summary>
    /// Indexed as [world][save index] to a grid. Save index i here matches index i in
    /// savedTownTiles, savedTownNames and savedTownInfo, and SaveTown and DeleteTown keep them
    /// aligned by changing all four together.
    /// </summary>
    public string[][][,] savedTownIcons {get; private set;}
    public string[][][,] savedTownTiles {get; private set;}
    public string[][] savedTownNames {get; private set;}
    
    /// <summary>
    /// Holds one saved info text per snapshot, in the same order as savedTownNames.
    /// </summary>
    public string[][] savedTownInfo {get; private set;}

    /// <summary>
    /// Fixes the number of world slots at 6. The inner grids stay null until CreateTown or a
    /// SetAll... call fills them; each world's saved lists start empty, as SaveTown needs.
    /// </summary>
    public void Startup()
    {
        //Regular Icons, Tiles, Names, Info
        townIcons = new string[6][,];
        // These arrays have six slots, so GetActiveWorld() must return 0 to 5 or the indexers
        // throw IndexOutOfRangeException.
        townTiles = new string[6][,];
        townName = new string[6];
        townInfo = new string[6];

        //Saved Icons, Tiles, Names, Info
        savedTownIcons = new string[6][][,];
        savedTownTiles = new string[6][][,];
        savedTownNames = new string[6][];
        savedTownInfo = new string[6][];
        // Length 0 means the first SaveTown builds lists of length 1 and stores its snapshot at
        // index 0.
        for (int i = 0; i < 6; i++)
        {
            savedTownIcons[i] = new string[0][,];
            savedTownTiles[i] = new string[0][,];
            savedTownNames[i] = new string[0];
            savedTownInfo[i] = new string[0];
        }
        
        Debug.Log("Town manager starting...");   
        // Is marked Started only after every array exists.
        status = ManagerStatus.Started;     
    }

    /// <summary>
    /// Replaces the active world's grids with new ones of the given size. Tiles start as "Grass"
    /// and icons as "grassIcon" (a tile left as it is still has an icon that the search can read).
    /// </summary>
    public void CreateTown(int townWidth, int townHeight)
    {
        // Allocates fresh arrays instead of clearing the old ones, so a grid handed out earlier by
        // GetTownIcons keeps its old contents.
        townIcons[Managers.Player.GetActiveWorld()] = new string[townWidth, townHeight];
        townTiles[Managers.Player.GetActiveWorld()] = new string[townWidth, townHeight];
        for(int x = 0; x < townWidth; x++)
        {
            for(int y = 0; y < townHeight; y++)
            {
                townTiles[Managers.Player.GetActiveWorld()][x,y] = "Grass";
                townIcons[Managers.Player.GetActiveWorld()][x,y] = "grassIcon";
            }
        }
        // Name and info are reset together with the grids, so a new town does not show the
        // previous town's name.
        townInfo[Managers.Player.GetActiveWorld()] = string.Empty;
        townName[Managers.Player.GetActiveWorld()] = "Generating";
    }

    //Shortcut gets
    public string GetTownIcon(int x, int y)
    {
        // x indexes the first dimension (width) and y the second (height), as in CreateTown.
        // Out-of-range values throw IndexOutOfRangeException.
        return townIcons[Managers.Player.GetActiveWorld()][x,y];
    }

    public string[,] GetTownIcons()
    {
        // Returns the live array itself, so writes through it change the town.
        return townIcons[Managers.Player.GetActiveWorld()];
    }

    public string[][,] GetAllTownIcons()
    {
        // Returns the outer array for all worlds, by reference.
        return townIcons;
    }

    public string GetTownTile(int x, int y)
    {
        return townTiles[Managers.Player.GetActiveWorld()][x,y];
    }

    public string[][,] GetAllTownTiles()
    {
        return townTiles;
    }

    public string[,] GetTownTiles()
    {
        return townTiles[Managers.Player.GetActiveWorld()];
    }

    public string[] GetAllTownNames()
    {
        return townName;
    }

    public string GetTownName()
    {
        return townName[Managers.Player.GetActiveWorld()];
    }

    public string[] GetAllTownsInfo()
    {
        return townInfo;
    }

    public string GetTownInfo()
    {
        return townInfo[Managers.Player.GetActiveWorld()];
    }

    //Shortcut sets
    public void SetTownIcon(int x, int y, string iconText)
    {
        // Writes into the active world's grid, which must already exist from CreateTown, LoadTown
        // or SetTownIcons.
        townIcons[Managers.Player.GetActiveWorld()][x,y] = iconText;
    }

    public void SetTownIcons(string[,] tempTownIcons)
    {
        // Stores the caller's array itself, so later changes the caller makes to it show up here.
        townIcons[Managers.Player.GetActiveWorld()] = tempTownIcons;
    }

    public void SetAllTownsIcons(string[][,] tempTownIcons)
    {
        // Replaces the outer array wholesale. Every per-world call indexes this array, so it needs
        // an entry for each world index in use.
        townIcons = tempTownIcons;
    }

    public void SetTownTile(int x, int y, string tileText)
    {
        townTiles[Managers.Player.GetActiveWorld()][x,y] = tileText;
    }

    public void SetTownTiles(string[,] tempTownTiles)
    {
        townTiles[Managers.Player.GetActiveWorld()] = tempTownTiles;
    }

    public void SetAllTownsTiles(string[][,] tempTownTiles)
    {
        townTiles = tempTownTiles;
    }

    public void SetTownName(string tempTownName)
    {
        townName[Managers.Player.GetActiveWorld()] = tempTownName;
    }

    public void SetAllTownsName(string[] tempTownName)
    {
        townName = tempTownName;
    }

    public void SetTownInfo(string tempTownInfo)
    {
        townInfo[Managers.Player.GetActiveWorld()] = tempTownInfo;
    }

    public void SetAllTownsInfo(string[] tempTownInfo)
    {
        townInfo = tempTownInfo;
    }

    public void SetAllSavedTownIcons(string[][][,] tempAllTownIcons)
    {
        // The saved tiles, names and info must have matching lengths per world, since LoadTown and
        // DeleteTown use one index across all four lists.
        savedTownIcons = tempAllTownIcons;
    }

    public void SetAllSavedTownTiles(string[][][,] tempAllTownTiles)
    {
        savedTownTiles = tempAllTownTiles;
    }

    public void SetAllSavedTownNames(string[][] tempAllTownNames)
    {
        savedTownNames = tempAllTownNames;
    }

    public void SetAllSavedTownInfo(string[][] tempAllTownInfo)
    {
        savedTownInfo = tempAllTownInfo;
    }

    //Shortcut gets
    public string[][][,] GetAllSavedTownIcons()
    {
        return savedTownIcons;
    }

    public string[][][,] GetAllSavedTownTiles()
    {
        return savedTownTiles;
    }

    public string[][] GetAllSavedTownNames()
    {
        return savedTownNames;
    }

    public string[][] GetAllSavedTownInfo()
    {
        return savedTownInfo;
    }

    /// <summary>
    /// Appends the active world's current town as the new last entry in all four saved lists, then
    /// persists. For example, with 2 saves each list is rebuilt with length 3 and the snapshot goes
    /// to index 2. The live icon and tile grids must exist.
    /// </summary>
    public void SaveTown()
    {
        // Keeps the old list so its entries can be moved into the one-longer array built next.
        string[][,] oldSavedGrids = savedTownIcons[Managers.Player.GetActiveWorld()];
        savedTownIcons[Managers.Player.GetActiveWorld()] = new string[oldSavedGrids.Length + 1][,];
        for (int i = 0; i < oldSavedGrids.Length; i++)
        {
            savedTownIcons[Managers.Player.GetActiveWorld()][i] = new string[oldSavedGrids[i].GetLength(0), oldSavedGrids[i].GetLength(1)];
            // Earlier snapshots are moved by reference; only the new snapshot gets a fresh grid.
            savedTownIcons[Managers.Player.GetActiveWorld()][i] = oldSavedGrids[i];
        }
        // The new snapshot gets its own grid of the live size and is filled cell by cell, so later
        // edits to the live town do not alter it. String cells can share references because
        // strings are immutable.
        savedTownIcons[Managers.Player.GetActiveWorld()][oldSavedGrids.Length] = new string[townIcons[Managers.Player.GetActiveWorld()].GetLength(0), townIcons[Managers.Player.GetActiveWorld()].GetLength(1)];
        for (int x = 0; x < townIcons[Managers.Player.GetActiveWorld()].GetLength(0); x++)
        {
            for(int y = 0; y < townIcons[Managers.Player.GetActiveWorld()].GetLength(1); y++)
            {
                savedTownIcons[Managers.Player.GetActiveWorld()][oldSavedGrids.Length][x,y] = townIcons[Managers.Player.GetActiveWorld()][x,y];
            }
        }

        // Tiles go through the same steps, so tile snapshot i pairs with icon snapshot i.
        oldSavedGrids = savedTownTiles[Managers.Player.GetActiveWorld()];
        savedTownTiles[Managers.Player.GetActiveWorld()] = new string[oldSavedGrids.Length + 1][,];
        for (int i = 0; i < oldSavedGrids.Length; i++)
        {
            savedTownTiles[Managers.Player.GetActiveWorld()][i] = new string[oldSavedGrids[i].GetLength(0), oldSavedGrids[i].GetLength(1)];
            savedTownTiles[Managers.Player.GetActiveWorld()][i] = oldSavedGrids[i];
        }
        savedTownTiles[Managers.Player.GetActiveWorld()][oldSavedGrids.Length] = new string[townTiles[Managers.Player.GetActiveWorld()].GetLength(0), townTiles[Managers.Player.GetActiveWorld()].GetLength(1)];
        for (int x = 0; x < townTiles[Managers.Player.GetActiveWorld()].GetLength(0); x++)
        {
            for(int y = 0; y < townTiles[Managers.Player.GetActiveWorld()].GetLength(1); y++)
            {
                savedTownTiles[Managers.Player.GetActiveWorld()][oldSavedGrids.Length][x,y] = townTiles[Managers.Player.GetActiveWorld()][x,y];
            }
        }

        // Names and info are plain strings, so the new entry just takes the current value.
        string[] oldSavedTexts = savedTownNames[Managers.Player.GetActiveWorld()];
        savedTownNames[Managers.Player.GetActiveWorld()] = new string[oldSavedTexts.Length + 1];
        for (int i = 0; i < oldSavedTexts.Length; i++)
        {
            savedTownNames[Managers.Player.GetActiveWorld()][i] = oldSavedTexts[i];
        }
        savedTownNames[Managers.Player.GetActiveWorld()][oldSavedTexts.Length] = townName[Managers.Player.GetActiveWorld()];

        oldSavedTexts = savedTownInfo[Managers.Player.GetActiveWorld()];
        savedTownInfo[Managers.Player.GetActiveWorld()] = new string[oldSavedTexts.Length + 1];
        for (int i = 0; i < oldSavedTexts.Length; i++)
        {
            savedTownInfo[Managers.Player.GetActiveWorld()][i] = oldSavedTexts[i];
        }
        savedTownInfo[Managers.Player.GetActiveWorld()][oldSavedTexts.Length] = townInfo[Managers.Player.GetActiveWorld()];

        // Runs after all four lists hold the new entry.
        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Copies a saved town into new live grids of the saved size (a user can load a bigger town
    /// than the one shown, or none may be shown yet). The saved tile grid must have the same size
    /// as the saved icon grid. townNumberToLoad must be a valid save index.
    /// </summary>
    public void LoadTown(int townNumberToLoad)
    {
        // CreateTown sets the name to "Generating" and the info to empty; both are overwritten
        // below from the same save index.
        CreateTown(savedTownIcons[Managers.Player.GetActiveWorld()][townNumberToLoad].GetLength(0), savedTownIcons[Managers.Player.GetActiveWorld()][townNumberToLoad].GetLength(1));
        for (int x = 0; x < savedTownIcons[Managers.Player.GetActiveWorld()][townNumberToLoad].GetLength(0); x++)
        {
            for(int y = 0; y < savedTownIcons[Managers.Player.GetActiveWorld()][townNumberToLoad].GetLength(1); y++)
            {
                // Copies cell values into the fresh live grids rather than sharing the saved
                // grids, so edits to the loaded town leave the snapshot unchanged.
                townIcons[Managers.Player.GetActiveWorld()][x,y] = savedTownIcons[Managers.Player.GetActiveWorld()][townNumberToLoad][x,y];
                townTiles[Managers.Player.GetActiveWorld()][x,y] = savedTownTiles[Managers.Player.GetActiveWorld()][townNumberToLoad][x,y];
            }
        }
        townName[Managers.Player.GetActiveWorld()] = savedTownNames[Managers.Player.GetActiveWorld()][townNumberToLoad];
        townInfo[Managers.Player.GetActiveWorld()] = savedTownInfo[Managers.Player.GetActiveWorld()][townNumberToLoad];
    }

    /// <summary>
    /// Removes save index townNumberToDelete from all four saved lists of the active world, then
    /// persists. Each list is rebuilt one shorter while arrayCounter tracks the next write slot:
    /// with 3 saves and index 1 deleted, old 0 goes to 0 and old 2 goes to 1. With no saves, the
    /// length -1 allocation throws OverflowException.
    /// </summary>
    public void DeleteTown(int townNumberToDelete)
    {
        int arrayCounter = 0;
        string[][,] oldSavedGrids = savedTownIcons[Managers.Player.GetActiveWorld()];
        savedTownIcons[Managers.Player.GetActiveWorld()] = new string[oldSavedGrids.Length - 1][,];
        for (int i = 0; i < oldSavedGrids.Length; i++)
        {
            if(i != townNumberToDelete)
            {
                savedTownIcons[Managers.Player.GetActiveWorld()][arrayCounter] = new string[oldSavedGrids[i].GetLength(0), oldSavedGrids[i].GetLength(1)];
                savedTownIcons[Managers.Player.GetActiveWorld()][arrayCounter] = oldSavedGrids[i];
                arrayCounter++;
            }
        }

        // arrayCounter must restart at 0 for each list, or writes into the shorter array would
        // start past its end.
        arrayCounter = 0;
        oldSavedGrids = savedTownTiles[Managers.Player.GetActiveWorld()];
        savedTownTiles[Managers.Player.GetActiveWorld()] = new string[oldSavedGrids.Length - 1][,];
        for (int i = 0; i < oldSavedGrids.Length; i++)
        {
            if(i != townNumberToDelete)
            {
                savedTownTiles[Managers.Player.GetActiveWorld()][arrayCounter] = new string[oldSavedGrids[i].GetLength(0), oldSavedGrids[i].GetLength(1)];
                savedTownTiles[Managers.Player.GetActiveWorld()][arrayCounter] = oldSavedGrids[i];
                arrayCounter++;
            }
        }

        arrayCounter = 0;
        string[] oldSavedTexts = savedTownNames[Managers.Player.GetActiveWorld()];
        savedTownNames[Managers.Player.GetActiveWorld()] = new string[oldSavedTexts.Length - 1];
        for (int i = 0; i < oldSavedTexts.Length; i++)
        {
            if(i != townNumberToDelete)
            {
                savedTownNames[Managers.Player.GetActiveWorld()][arrayCounter] = oldSavedTexts[i];
                arrayCounter++;
            }
        }

        arrayCounter = 0;
        oldSavedTexts = savedTownInfo[Managers.Player.GetActiveWorld()];
        savedTownInfo[Managers.Player.GetActiveWorld()] = new string[oldSavedTexts.Length - 1];
        for (int i = 0; i < oldSavedTexts.Length; i++)
        {
            if(i != townNumberToDelete)
            {
                savedTownInfo[Managers.Player.GetActiveWorld()][arrayCounter] = oldSavedTexts[i];
                arrayCounter++;
            }
        }

        // Persists the shortened lists.
        Managers.Data.SaveGameState();
    }
}
