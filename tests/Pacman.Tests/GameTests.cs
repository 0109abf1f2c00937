/*
 * Each test builds a fresh GameDriver, whose constructor runs one real frame, and presses Enter
 * with Play. It then puts the player on a tile of Game1's own maze and steps 1/60 s frames with
 * keys held. Tile coordinates are those of that maze, and TileOf gives the tile under an entity's
 * centre.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PacMan.Classes;
using Xunit;

namespace Pacman.Tests
{
    /// <summary>
    /// The jobs of the game, run through Game1 itself.
    /// </summary>
    public class GameTests
    {
        [Fact]
        public void EnterStartsGameplayAndEscExits()
        {
            var game = new GameDriver();
            bool exiting = false;
            game.Exiting += (sender, args) => exiting = true;
            // Five frames without a key leave the game on its instructions.
            game.Step(5);
            Assert.Equal(typeof(Instructions), game.State);
            game.Play();
            Assert.Equal(typeof(Gameplay), game.State);
            // Step calls Update alone, so Exiting is read only after RunOneFrame takes a full
            // frame through MonoGame's loop.
            game.RunOneFrame();
            Assert.False(exiting);
            game.Step(1, Keys.Escape);
            game.RunOneFrame();
            Assert.True(exiting);
        }

        [Fact]
        public void PlayerRunsTheCorridorToTheWallFacingItsWay()
        {
            var game = new GameDriver();
            game.Play();
            game.PlacePlayerAlone(14, 18);
            // A hundred frames of A carry the player left from column 14 until the wall stops it
            // on column 9, with zero velocity and the left sprite.
            game.Step(100, Keys.A);
            Assert.Equal(game.Grid[9, 18].GetPosition(), game.Player.GetPosition());
            Assert.Equal(Vector2.Zero, game.Player.GetVelocity());
            Assert.Same(game.Field<Texture2D>("playerSpriteLeft"), game.Player.GetSprite());
            game.Step(10, Keys.W);
            Assert.Equal(new Point(9, 17), game.TileOf(game.Player));
            Assert.Same(game.Field<Texture2D>("playerSpriteUp"), game.Player.GetSprite());
        }

        [Fact]
        public void PlayerTurnsOnlyAtATileCentreButReversesAnywhere()
        {
            var game = new GameDriver();
            game.Play();
            game.PlacePlayerAlone(14, 18);
            game.Step(3, Keys.D);
            game.Step(12, Keys.W);
            // Between centres and with walls above row 18 until column 18, W does not turn it.
            Assert.Equal(new Vector2(1, 0), game.Player.GetVelocity());
            Assert.Equal(game.Grid[14, 18].GetPosition().Y, game.Player.GetPosition().Y);
            game.Step(1, Keys.A);
            Assert.Equal(new Vector2(-1, 0), game.Player.GetVelocity());
            game.Step(1, Keys.D);
            // Sixty frames of W after D carry it right to column 18, where it turns up.
            game.Step(60, Keys.W);
            Assert.Equal(18, game.TileOf(game.Player).X);
            Assert.True(game.TileOf(game.Player).Y < 18);
        }

        [Fact]
        public void PelletsScoreOnceAndBecomeBlank()
        {
            var game = new GameDriver();
            game.Play();
            game.PlacePlayerAlone(1, 3);
            game.Step();
            // One frame on grid[1, 3] eats its small pellet for 10 points, and five more on the
            // emptied tile add nothing.
            Assert.Equal(10, game.Player.GetScore());
            Assert.False(game.Grid[1, 3].IsSmallPellet());
            game.Step(5);
            Assert.Equal(10, game.Player.GetScore());
            game.Player.SetPosition(game.Grid[1, 5].GetPosition());
            game.Step(5);
            // The big pellet at grid[1, 5] is worth 50, taking the score from 10 to 60.
            Assert.Equal(60, game.Player.GetScore());
            Assert.False(game.Grid[1, 5].IsBigPellet());
            Assert.True(game.Grid[1, 5].IsWalkable());
        }

        [Fact]
        public void TunnelOnRow16WrapsBothWays()
        {
            var game = new GameDriver();
            game.Play();
            game.PlacePlayerAlone(1, 16);
            game.Step(2, Keys.A);
            // Two frames leftward from column 1 are enough to wrap the player to column 27.
            Assert.Equal(new Point(27, 16), game.TileOf(game.Player));
            // The latch keeps it from being sent straight back while it still touches column 27.
            game.Step(30, Keys.A);
            Assert.Equal(new Point(25, 16), game.TileOf(game.Player));
            game.Player.SetPosition(game.Grid[26, 16].GetPosition());
            game.Step(2, Keys.D);
            Assert.Equal(new Point(0, 16), game.TileOf(game.Player));
            game.Step(30, Keys.D);
            Assert.Equal(new Point(2, 16), game.TileOf(game.Player));
        }

        [Fact]
        public void AChasingGhostCostsOneLifePerCooldownUntilDeath()
        {
            var game = new GameDriver();
            game.Play();
            Ghost blinky = game.Ghosts[0];
            game.PlacePlayerAlone(14, 18);
            game.Ghosts.Add(blinky);
            blinky.SetPosition(game.Player.GetPosition());
            game.Step();
            // Blinky, put back after PlacePlayerAlone cleared the list, takes one life on the
            // first frame it overlaps the player.
            Assert.Equal(2, game.Player.GetLives());
            game.Step(80);
            Assert.Equal(2, game.Player.GetLives());
            game.Step(20);
            // There is no second loss in the next 80 frames but one within 20 more, so the
            // cooldown between hits ends between 81 and 100 frames after the first.
            Assert.Equal(1, game.Player.GetLives());
            game.Step(100);
            Assert.Equal(typeof(Death), game.State);
            // A full frame, Draw included, runs in the Death state, so an exception there fails
            // the test.
            game.RunOneFrame();
        }
    }
}
