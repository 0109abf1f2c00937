using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using PacMan;
using PacMan.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pacman.Tests
{
    /// <summary>
    /// Runs Game1 under the test's display: one real frame (Initialize, LoadContent, Update, Draw),
    /// then Update steps of 1/60 s with keys held through MonoGame's own keyboard list.
    /// </summary>
    public class GameDriver : Game1
    {
        // Each game's platform hands Keyboard a new list, so it is read again each time.
        static List<Keys> HeldKeys => (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        // Games are never disposed or collected while tests run: a second OpenAL start fails, and
        // finalizing a game's graphics off its thread crashes the process.
        static readonly List<GameDriver> Alive = new List<GameDriver>();
        TimeSpan _total;

        public GameDriver()
        {
            Alive.Add(this);
            HeldKeys.Clear();
            RunOneFrame();
        }

        public void Step(int frames = 1, params Keys[] keys)
        {
            HeldKeys.Clear();
            HeldKeys.AddRange(keys);
            for (int i = 0; i < frames; i++)
            {
                TimeSpan elapsed = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);
                _total += elapsed;
                Update(new GameTime(_total, elapsed));
            }
            HeldKeys.Clear();
        }

        public void Play() { Step(1, Keys.Enter); }

        public T Field<T>(string name) { return (T)typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this); }

        public Player Player => Field<Player>("player");
        public Tile[,] Grid => Field<Tile[,]>("grid");
        public List<Ghost> Ghosts => Field<List<Ghost>>("activeGhosts");
        public Type State => Field<GameFSM>("gameStateMachine").GetState().GetType();

        public Point TileOf(Entity entity)
        {
            Vector2 centre = entity.GetPosition() + new Vector2(32, 32);
            return new Point((int)(centre.X / 64), (int)(centre.Y / 64));
        }

        /// <summary>Puts the player on grid[x, y] and keeps the ghosts out of the way.</summary>
        public void PlacePlayerAlone(int x, int y)
        {
            Ghosts.Clear();
            Player.SetPosition(Grid[x, y].GetPosition());
        }
    }
}
