/*
 * Calls Managers.Structure.GetStructure with a theme and a size, then reads back its grid of room
 * IDs and its room texts. The grid is indexed [x, y] over structureWidth by structureLength. Each
 * cell holds an index into the room-contents array, so the bulk and single-item accessors must
 * agree cell by cell. Seeding UnityEngine.Random with InitState makes the drawn themes, sizes and
 * layouts repeat from run to run. Unknown sizes and lookups outside the rooms are checked for what
 * they leave and what they throw.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 23: structures through Managers.Structure, as a caller makes them in the running scene.
/// Massive is left out: a call takes seconds.
/// </summary>
public class StructureTests : SceneTest
{
    [Fact]
    public void NamedThemeAndSizeReadBackRoomByRoom()
    {
        Start();
        OpenWorld();
        StructureManager structure = Managers.Structure;

        structure.GetStructure("Tomb", "Small");

        Assert.Equal("Tomb", structure.structureTheme);
        Assert.Equal("Small", structure.structureGeneralSize);
        string[] rooms = structure.GetAllStructureRoomContents();
        int[,] ids = structure.GetAllStructureRoomIDs();
        Assert.Equal(structure.structureWidth, ids.GetLength(0));
        Assert.Equal(structure.structureLength, ids.GetLength(1));
        // At least one room and fewer rooms than cells; with every cell's ID in range, some room
        // must cover more than one cell.
        Assert.InRange(rooms.Length, 1, ids.Length - 1);
        for (int i = 0; i < rooms.Length; i++)
        {
            Assert.Equal(rooms[i], structure.GetStructureRoomContents(i));
            Assert.False(string.IsNullOrEmpty(rooms[i]));
            Assert.DoesNotContain("Diety Error", rooms[i]);
            // The shape and the theme's text are two words, not one.
            Assert.DoesNotMatch(@"ft\.\S", rooms[i]);
        }
        for (int x = 0; x < ids.GetLength(0); x++)
        {
            for (int y = 0; y < ids.GetLength(1); y++)
            {
                // Each cell's single lookup matches the bulk grid, lies within the room list and
                // maps to that room's text.
                int id = structure.GetStructureRoomID(x, y);
                Assert.Equal(ids[x, y], id);
                Assert.InRange(id, 0, rooms.Length - 1);
                Assert.Equal(rooms[id], structure.GetStructureRoomContents(id));
            }
        }
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void EveryRoomOfAHouseIsNamedAfterItsShape()
    {
        Start();
        OpenWorld();
        // Seed 7 fixes the ten houses drawn, so a failure repeats exactly.
        UnityEngine.Random.InitState(7);
        for (int i = 0; i < 10; i++)
        {
            Managers.Structure.GetStructure("House", "Small");
            // A room text ending in "ft. " has nothing after its measurement; every room of every
            // house must carry text there.
            Assert.All(Managers.Structure.GetAllStructureRoomContents(), room => Assert.DoesNotMatch(@"ft\. $", room));
        }
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void RoomsPastTheMiddleOfTheGridCanSpanMoreThanOneCell()
    {
        Start();
        StructureManager structure = Managers.Structure;
        // Seed 7 fixes the sewer whose layout the loop below inspects.
        UnityEngine.Random.InitState(7);

        structure.GetStructure("Sewer", "Medium");

        int[,] ids = structure.GetAllStructureRoomIDs();
        int width = ids.GetLength(0);
        int length = ids.GetLength(1);
        bool wide = false, deep = false;
        var seen = new System.Collections.Generic.HashSet<int>();
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < length; y++)
            {
                // Cells are read in the generator's order, so a room's first cell is its top left.
                if (seen.Add(ids[x, y]))
                {
                    // Only rooms that start past the middle count. With width 30, width / 2 is 15,
                    // so a room starting at x from 16 to 28 counts when the cell to its right
                    // holds the same ID; deep applies the same rule down y.
                    wide |= x > width / 2 && x + 1 < width && ids[x + 1, y] == ids[x, y];
                    deep |= y > length / 2 && y + 1 < length && ids[x, y + 1] == ids[x, y];
                }
            }
        }
        // Both a room spanning across x and one spanning down y must occur past the middle.
        Assert.True(wide);
        Assert.True(deep);
    }

    [Fact]
    public void SizeBandsSetTheGridSides()
    {
        Start();
        StructureManager structure = Managers.Structure;
        // Each band's width and length must fall within its inclusive range and match the sides
        // the manager reports.
        foreach ((string size, int min, int max) in new[] { ("Tiny", 6, 9), ("Small", 12, 19), ("Medium", 24, 39), ("Large", 48, 79) })
        {
            structure.GetStructure("Mine", size);
            int[,] ids = structure.GetAllStructureRoomIDs();
            Assert.InRange(ids.GetLength(0), min, max);
            Assert.InRange(ids.GetLength(1), min, max);
            Assert.Equal(ids.GetLength(0), structure.structureWidth);
            Assert.Equal(ids.GetLength(1), structure.structureLength);
        }
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void RandomDrawsAThemeAndASizeBand()
    {
        Start();
        StructureManager structure = Managers.Structure;
        string[] themes = { "House", "Death Trap", "Lair", "Maze", "Mine", "Planar Gate", "Stronghold", "Sewer", "Temple", "Tomb", "Treasure Vault" };
        string[] sizes = { "Tiny", "Small", "Medium", "Large", "Massive" };

        // With "Random" as the theme, the drawn theme must be one of the eleven listed.
        structure.GetStructure("Random", "Tiny");
        Assert.Contains(structure.structureTheme, themes);

        // The band is the first draw: a seed whose first draw is a small band keeps the call short.
        int seed = Enumerable.Range(0, 100).First(s => { UnityEngine.Random.InitState(s); return UnityEngine.Random.Range(0, 5) < 2; });
        UnityEngine.Random.InitState(seed);
        int band = UnityEngine.Random.Range(0, 5);
        // Reseeding makes GetStructure repeat that same first draw, so sizes[band] is the band it
        // must choose.
        UnityEngine.Random.InitState(seed);
        structure.GetStructure("Random", "Random");
        Assert.Equal(sizes[band], structure.structureGeneralSize);
        Assert.Contains(structure.structureTheme, themes);
        Assert.NotEmpty(structure.GetAllStructureRoomContents());
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void UnknownSizeKeepsTheLastGridAndLookupsOutsideTheRoomsThrow()
    {
        Start();
        StructureManager structure = Managers.Structure;

        // Before any grid, an unknown size gives no rooms.
        structure.GetStructure("Tomb", "Huge");
        Assert.Empty(structure.GetAllStructureRoomContents());
        Assert.Empty(structure.GetAllStructureRoomIDs());

        structure.GetStructure("Tomb", "Tiny");
        int width = structure.structureWidth;
        int length = structure.structureLength;
        // "Huge" after a Tiny grid leaves that grid's sides unchanged.
        structure.GetStructure("Tomb", "Huge");
        Assert.Equal(width, structure.GetAllStructureRoomIDs().GetLength(0));
        Assert.Equal(length, structure.GetAllStructureRoomIDs().GetLength(1));

        string[] rooms = structure.GetAllStructureRoomContents();
        // A room index equal to the count, a negative index and an x equal to the width each throw
        // IndexOutOfRangeException.
        Assert.Throws<IndexOutOfRangeException>(() => structure.GetStructureRoomContents(rooms.Length));
        Assert.Throws<IndexOutOfRangeException>(() => structure.GetStructureRoomContents(-1));
        Assert.Throws<IndexOutOfRangeException>(() => structure.GetStructureRoomID(width, 0));
    }
}
