/*
 * Checks the two constant level grids in MapsConstant: both are 31 rows by 28 columns, chosen edge
 * cells are EMPTY, chosen inner cells hold POINT tiles, and one full border row of each level is
 * WALL.
 */
using Pacman.Core;
using Pacman.World;
using Xunit;

namespace Pacman.Tests
{
    public class MapsConstantTests
    {
        [Fact]
        public void BothLevelsAre31By28AndOpenAtTheEdgeOnlyWhereTheirCommentsSay()
        {
            // Dimension 0 is the row count and dimension 1 the column count, so every index below
            // reads as [row, column].
            Assert.Equal(31, MapsConstant.matrix_world1.GetLength(0));
            Assert.Equal(28, MapsConstant.matrix_world1.GetLength(1));
            Assert.Equal(31, MapsConstant.matrix_world2.GetLength(0));
            Assert.Equal(28, MapsConstant.matrix_world2.GetLength(1));

            // Level 1 opens in rows 8 and 17: EMPTY edge cells beside a POINT in column 3 and 24.
            foreach (int row in new[] { 8, 17 })
            {
                // Columns 0 and 27 are the left and right edges of the 28-wide grid.
                Assert.Equal(Tile.EMPTY, MapsConstant.matrix_world1[row, 0]);
                Assert.Equal(Tile.POINT, MapsConstant.matrix_world1[row, 3]);
                Assert.Equal(Tile.POINT, MapsConstant.matrix_world1[row, 24]);
                Assert.Equal(Tile.EMPTY, MapsConstant.matrix_world1[row, 27]);
            }
            // Level 2 opens in rows 1 and 23.
            Assert.Equal(Tile.EMPTY, MapsConstant.matrix_world2[1, 0]);
            Assert.Equal(Tile.EMPTY, MapsConstant.matrix_world2[1, 27]);
            Assert.Equal(Tile.POINT, MapsConstant.matrix_world2[4, 6]);
            Assert.Equal(Tile.POINT, MapsConstant.matrix_world2[23, 3]);
            Assert.Equal(Tile.EMPTY, MapsConstant.matrix_world2[23, 27]);
            // Column runs 0 to 27, the full width; the walls are checked only in row 0 of level 1
            // and row 30 of level 2.
            for (int column = 0; column < 28; column++)
            {
                Assert.Equal(Tile.WALL, MapsConstant.matrix_world1[0, column]);
                Assert.Equal(Tile.WALL, MapsConstant.matrix_world2[30, column]);
            }
        }
    }
}
