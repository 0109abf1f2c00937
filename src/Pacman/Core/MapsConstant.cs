/*
 * Holds two fixed maze layouts as static two-dimensional Tile grids. Each grid is 31 rows by 28
 * columns and uses only the WALL, POINT and EMPTY values. The first index picks a row as it is
 * written in the initializer and the second picks a column, so matrix_world1[0, 0] is the top-left
 * cell, GetLength(0) is 31 and GetLength(1) is 28. Both grids are built before either field is
 * first read, and every reader then shares that one instance. Nothing here copies them, so a write
 * into a cell, or a reassignment of either field, is seen by all later code that reads it.
 */
using Pacman.World;

namespace Pacman.Core
{
    /// <summary>
    /// Carries data only, with no methods or constructor of its own. An instance can be created but
    /// holds nothing, because both fields are static and are read through the class name. C#
    /// requires every row of a rectangular initializer to have the same length, so adding or
    /// removing a cell in one row without matching every other row stops the build. Resizing one
    /// grid leaves the other at 31 by 28.
    /// </summary>
    public class MapsConstant
    {

        /// <summary>
        /// Rows 0 and 30 are entirely WALL. In rows 8 and 17, the EMPTY cells at columns 0 to 2 and
        /// 25 to 27 lead straight into the POINT cells at columns 3 and 24, so those rows run out
        /// to both side edges. Rows 13 to 15 hold an EMPTY block at columns 11 to 16, and WALL
        /// surrounds it with no gap on rows 12 and 16 and columns 10 and 17. A path that steps only
        /// over non-WALL cells therefore cannot enter or leave that block. The EMPTY cells in
        /// columns 0–1 and 26–27 of rows 6, 10–15 and 19–21 lie outside the column-2 and column-25
        /// walls and touch no corridor.
        /// </summary>
        public static Tile[,] matrix_world1 = new Tile[,]
        {
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL }, 
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL }, 
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT, Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT, Tile.POINT,Tile.POINT,Tile.POINT, Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT, Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT, Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL },
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.POINT,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.POINT,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.EMPTY,Tile.EMPTY,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL}
        };

        /// <summary>
        /// Has the same 31 by 28 shape as matrix_world1, with WALL filling rows 0 and 30. Row 1 is
        /// open at both side edges. Its EMPTY cells at columns 0 to 6 and 21 to 27 carry no points
        /// and join the dotted row 4 through the EMPTY cells of columns 6 and 21 in rows 2 and 3.
        /// Row 23 is also open at both edges, with EMPTY at columns 0–2, 12–15 and 25–27. Row 4 is
        /// split by WALL at columns 13 and 14. The EMPTY block at rows 13–15, columns 11–16 is
        /// walled on all four sides, as in the first grid. The EMPTY cells in columns 0–1 and 26–27
        /// of rows 18 to 21 sit outside the walls and touch no corridor.
        /// </summary>
        public static Tile[,] matrix_world2 = new Tile[,]
        {
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.EMPTY,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.EMPTY,Tile.EMPTY,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.EMPTY,Tile.EMPTY},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.EMPTY,Tile.EMPTY,Tile.EMPTY},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.POINT,Tile.WALL},
            {Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL,Tile.WALL}
        };

    }

}
