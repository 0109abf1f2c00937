using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PacMan.Classes
{
    /// <summary>
    /// A ghost. It holds Game1's grid and player themselves, so its state actions read the current
    /// grid and player position. Its FSM states choose where it heads; Steer turns that into the
    /// velocity Game1 moves it by.
    /// </summary>
    public class Ghost : Entity
    {
        static readonly Point[] Directions = { new Point(0, -1), new Point(-1, 0), new Point(0, 1), new Point(1, 0) };

        Texture2D _ownSprite;
        Point _startTile;
        Player _player;
        Tile[,] _grid;
        FSM _fsm;

        public Ghost(Texture2D sprite, int tileSize, Vector2 startPosition, Player player, Tile[,] grid) : base(sprite, tileSize)
        {
            _ownSprite = sprite;
            _startTile = new Point((int)(startPosition.X / tileSize), (int)(startPosition.Y / tileSize));
            _player = player;
            _grid = grid;
            SetPosition(startPosition);
        }

        public void SetFSM(FSM fsm) { _fsm = fsm; }

        public FSM GetFSM() { return _fsm; }

        /// <summary>
        /// Index as in FSM: 0 chase, 1 evade, 2 eaten. The ghost shows its own sprite again unless
        /// the new state gives it another.
        /// </summary>
        public void SwitchState(int stateIndex)
        {
            _fsm.SwitchState(stateIndex);
            SetSprite(_ownSprite);
            _fsm.GetState().Enter(this);
        }

        public void PerformStateAction() { _fsm.GetState().PerformAction(this); }

        public Player GetPlayer() { return _player; }

        public Point GetStartTile() { return _startTile; }

        /// <summary>
        /// Cells outside the grid count as walls.
        /// </summary>
        public bool IsWalkable(int x, int y)
        {
            if (x < 0 || y < 0 || x >= _grid.GetLength(0) || y >= _grid.GetLength(1))
                return false;

            return _grid[x, y].IsWalkable();
        }

        /// <summary>
        /// Sets this frame's velocity. Between tile centres the ghost keeps going. Once this frame's
        /// step would reach the centre of its tile (speed need not divide the tile size) it is put
        /// on that centre and takes the open neighbour whose path to target is shortest, or longest
        /// when it flees. It turns back only when nothing else is open, and a ghost heading for a
        /// target stops on the walkable tile closest to it.
        /// </summary>
        public void Steer(Point target, bool flee)
        {
            Vector2 half = new Vector2(GetTileSize() / 2f);
            Vector2 centre = GetPosition() + half;
            Point tile = new Point((int)(centre.X / GetTileSize()), (int)(centre.Y / GetTileSize()));
            Vector2 toTileCentre = new Vector2(tile.X, tile.Y) * GetTileSize() + half - centre;
            if (GetVelocity() != Vector2.Zero && (Vector2.Dot(toTileCentre, GetVelocity()) < 0 || toTileCentre.Length() > GetSpeed()))
                return;
            SetPosition(GetPosition() + toTileCentre);

            target = new Point(MathHelper.Clamp(target.X, 0, _grid.GetLength(0) - 1), MathHelper.Clamp(target.Y, 0, _grid.GetLength(1) - 1));
            int[,] distances = DistancesTo(target);
            if (!flee && distances[tile.X, tile.Y] == (IsWalkable(target.X, target.Y) ? 0 : 1))
            {
                SetVelocity(Vector2.Zero);
                return;
            }

            List<Point> open = new List<Point>();
            foreach (Point dir in Directions)
            {
                if (IsWalkable(tile.X + dir.X, tile.Y + dir.Y))
                    open.Add(dir);
            }
            Point back = new Point(-(int)GetVelocity().X, -(int)GetVelocity().Y);
            if (open.Count > 1)
                open.Remove(back);

            Point best = Point.Zero;
            int bestDistance = 0;
            foreach (Point dir in open)
            {
                int distance = distances[tile.X + dir.X, tile.Y + dir.Y];
                if (best == Point.Zero || (flee ? distance > bestDistance : distance < bestDistance))
                {
                    best = dir;
                    bestDistance = distance;
                }
            }
            SetVelocity(new Vector2(best.X, best.Y));
        }

        /// <summary>
        /// Steps along walkable tiles from target (which may itself be a wall); unreachable tiles
        /// keep int.MaxValue.
        /// </summary>
        int[,] DistancesTo(Point target)
        {
            int[,] distances = new int[_grid.GetLength(0), _grid.GetLength(1)];
            for (int x = 0; x < _grid.GetLength(0); x++)
            {
                for (int y = 0; y < _grid.GetLength(1); y++)
                    distances[x, y] = int.MaxValue;
            }
            distances[target.X, target.Y] = 0;
            Queue<Point> queue = new Queue<Point>();
            queue.Enqueue(target);
            while (queue.Count > 0)
            {
                Point current = queue.Dequeue();
                foreach (Point dir in Directions)
                {
                    Point next = new Point(current.X + dir.X, current.Y + dir.Y);
                    if (IsWalkable(next.X, next.Y) && distances[next.X, next.Y] == int.MaxValue)
                    {
                        distances[next.X, next.Y] = distances[current.X, current.Y] + 1;
                        queue.Enqueue(next);
                    }
                }
            }
            return distances;
        }
    }
}
