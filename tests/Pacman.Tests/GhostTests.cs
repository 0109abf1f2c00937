/*
 * Checks ghosts on Game1's own maze: the four game ghosts over a long run, the frightened, eaten
 * and chasing cycle, and single ghosts from GhostAt. A GhostAt ghost has its own unmoving Player
 * and is driven by calling PerformStateAction directly.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PacMan.Classes;
using Xunit;

namespace Pacman.Tests
{
    public class GhostTests
    {
        [Fact]
        public void FourGhostsLeaveTheirStartsOverCorridorsAndCatchTheIdlePlayer()
        {
            var game = new GameDriver();
            game.Play();
            var starts = new Point[4];
            for (int i = 0; i < 4; i++)
                starts[i] = game.TileOf(game.Ghosts[i]);
            var moved = new bool[4];
            // The loop ends at the first lost life or after 1200 frames, 20 s at 60 fps.
            for (int frame = 0; frame < 1200 && game.Player.GetLives() == 3; frame++)
            {
                game.Step();
                for (int i = 0; i < 4; i++)
                {
                    Ghost ghost = game.Ghosts[i];
                    Point tile = game.TileOf(ghost);
                    // The start tile is exempt because a ghost may begin on a wall.
                    Assert.True(tile == starts[i] || game.Grid[tile.X, tile.Y].IsWalkable(), $"ghost {i} entered a wall at {tile}");
                    // Ghosts keep to the middle of a corridor: one coordinate is on the tile grid.
                    Assert.True(ghost.GetPosition().X % 64 == 0 || ghost.GetPosition().Y % 64 == 0, $"ghost {i} left its lane at {ghost.GetPosition()}");
                    moved[i] |= tile != starts[i];
                }
            }
            // Two lives left means the loop stopped on a catch, not on running out of frames.
            Assert.Equal(2, game.Player.GetLives());
            Assert.All(moved, Assert.True);
        }

        [Fact]
        public void BigPelletFrightensGhostsWhichAreEatenGoHomeAndChaseAfterTenSeconds()
        {
            var game = new GameDriver();
            game.Play();
            Ghost blinky = game.Ghosts[0];
            game.Player.SetPosition(game.Grid[1, 25].GetPosition());
            game.Step();
            // The big pellet at grid[1, 25] puts every ghost in Evading, whose Enter shows the
            // blue_ghost texture.
            Assert.All(game.Ghosts, ghost => Assert.IsType<Evading>(ghost.GetFSM().GetState()));
            Assert.All(game.Ghosts, ghost => Assert.Equal("blue_ghost", ghost.GetSprite().Name));
            game.Player.SetPosition(game.Grid[26, 28].GetPosition());
            blinky.SetPosition(game.Player.GetPosition());
            game.Step();
            // Touching the player while evading sends blinky to Eaten without costing a life, as
            // the later lives check confirms.
            Assert.IsType<Eaten>(blinky.GetFSM().GetState());
            game.Step(100);
            // Its start, grid[25, 25], is a wall: it waits on the corridor tile beside it.
            Assert.Equal(new Point(26, 25), game.TileOf(blinky));
            Assert.Equal(Vector2.Zero, blinky.GetVelocity());
            Assert.Equal(3, game.Player.GetLives());
            game.Step(500);
            // From the pellet frame, 1 + 1 + 100 + 500 = 602 frames pass, just over ten seconds at
            // 60 fps.
            Assert.All(game.Ghosts, ghost => Assert.True(ghost.GetFSM().GetState() is Chasing or ChasingCutoff));
            Assert.Equal("blinky", blinky.GetSprite().Name);
        }

        /// <summary>A ghost of its own on Game1's grid, chasing (or cutting off) the player at playerTile.</summary>
        static Ghost GhostAt(GameDriver game, Point tile, Point playerTile, Vector2 playerDir, GhostState chase)
        {
            var player = new Player(game.Field<Texture2D>("playerSpriteRight"), 64);
            player.SetTilePos(new Vector2(playerTile.X, playerTile.Y));
            player.SetCurrentDir(playerDir);
            var ghost = new Ghost(game.Field<Texture2D>("blinkySprite"), 64, game.Grid[tile.X, tile.Y].GetPosition(), player, game.Grid);
            ghost.SetFSM(new FSM(chase, new Evading(game.Field<Texture2D>("clydeSprite")), new Eaten()));
            // Switching to 0 runs Enter and restores the ghost's own sprite; the ghost is not in
            // activeGhosts, so Game1 never moves it.
            ghost.SwitchState(0);
            ghost.SetSpeed(3.5f);
            return ghost;
        }

        [Fact]
        public void StatesSwitchByIndexSwapTheSpriteAndRejectOtherIndices()
        {
            var game = new GameDriver();
            Ghost ghost = GhostAt(game, new Point(9, 7), new Point(7, 7), Vector2.Zero, new Chasing());
            Assert.IsType<Chasing>(ghost.GetFSM().GetState());
            ghost.SwitchState(1);
            Assert.IsType<Evading>(ghost.GetFSM().GetState());
            Assert.Equal("clyde", ghost.GetSprite().Name);
            ghost.SwitchState(2);
            Assert.IsType<Eaten>(ghost.GetFSM().GetState());
            Assert.Equal("blinky", ghost.GetSprite().Name);
            ghost.SwitchState(1);
            ghost.SwitchState(0);
            Assert.Equal("blinky", ghost.GetSprite().Name);
            Assert.Throws<ArgumentOutOfRangeException>(() => ghost.SwitchState(3));

            var states = new GameFSM(new Instructions(), new Gameplay(), new Death());
            states.SwitchState(2);
            Assert.IsType<Death>(states.GetState());
            states.SwitchState(1);
            Assert.IsType<Gameplay>(states.GetState());
            // GameFSM indexes by constructor order too: 0 instructions, 1 gameplay, 2 death.
            Assert.Throws<ArgumentOutOfRangeException>(() => states.SwitchState(-1));
        }

        [Fact]
        public void EachStateTakesItsOwnWayFromAJunction()
        {
            // At grid[9, 7] the ways are left (towards the player at [7, 7]), right and down.
            var game = new GameDriver();
            var playerTile = new Point(7, 7);
            var movingRight = new Vector2(1, 0);
            Ghost chaser = GhostAt(game, new Point(9, 7), playerTile, movingRight, new Chasing());
            chaser.PerformStateAction();
            Assert.Equal(new Vector2(-1, 0), chaser.GetVelocity());

            Ghost cutter = GhostAt(game, new Point(9, 7), playerTile, movingRight, new ChasingCutoff());
            cutter.PerformStateAction();
            // The cutoff target walks right from [7, 7] until a wall or four tiles; the junction's
            // open right way puts it at [10, 7] or beyond.
            Assert.Equal(new Vector2(1, 0), cutter.GetVelocity());

            Ghost fleeing = GhostAt(game, new Point(9, 7), playerTile, movingRight, new Chasing());
            fleeing.SwitchState(1);
            fleeing.PerformStateAction();
            // With zero velocity no way is dropped as the way back, and fleeing takes the greatest
            // distance, so left is not taken.
            Assert.Contains(fleeing.GetVelocity(), new[] { new Vector2(1, 0), new Vector2(0, 1) });
        }

        [Fact]
        public void AGhostTurnsBackOnlyWhenNothingElseIsOpenAndChoosesOnlyAtCentres()
        {
            var game = new GameDriver();
            // Moving right along row 7 with the player behind it: it keeps going.
            Ghost ghost = GhostAt(game, new Point(5, 7), new Point(1, 7), Vector2.Zero, new Chasing());
            ghost.SetVelocity(new Vector2(1, 0));
            ghost.PerformStateAction();
            // The way back, left, is dropped because another way is open.
            Assert.Equal(new Vector2(1, 0), ghost.GetVelocity());
            // Between centres nothing is chosen, even with the way ahead changed.
            ghost.SetPosition(ghost.GetPosition() + new Vector2(10, 0));
            ghost.SetVelocity(new Vector2(0, 1));
            ghost.PerformStateAction();
            // Ten pixels past the centre, toTileCentre is (-10, 0), whose dot with (0, 1) is 0 and
            // whose length exceeds 3.5, so Steer returns without choosing.
            Assert.Equal(new Vector2(0, 1), ghost.GetVelocity());
            // grid[0, 11] to grid[0, 14] is a closed pocket: at its bottom the only way is back.
            Ghost trapped = GhostAt(game, new Point(0, 14), new Point(14, 18), Vector2.Zero, new Chasing());
            trapped.SetVelocity(new Vector2(0, 1));
            trapped.PerformStateAction();
            // The player is unreachable, so every distance in the pocket is int.MaxValue; up is
            // the only open way, and with one way open the way back is kept.
            Assert.Equal(new Vector2(0, -1), trapped.GetVelocity());
        }
    }
}
