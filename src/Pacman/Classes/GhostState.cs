using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PacMan.Classes
{
    /// <summary>
    /// A state held by a ghost's FSM. PerformAction sets the ghost's velocity for this frame.
    /// </summary>
    public abstract class GhostState
    {
        public virtual void Enter(Ghost ghost) { }

        public abstract void PerformAction(Ghost ghost);

        protected static Point PlayerTile(Ghost ghost)
        {
            Vector2 tilePos = ghost.GetPlayer().GetTilePos();
            return new Point((int)tilePos.X, (int)tilePos.Y);
        }
    }

    /// <summary>
    /// Heads for the player's tile.
    /// </summary>
    public class Chasing : GhostState
    {
        public override void PerformAction(Ghost ghost) { ghost.Steer(PlayerTile(ghost), false); }
    }

    /// <summary>
    /// Heads for a tile up to four ahead of the player in the direction it moves, so as to cut it
    /// off; the walk stops at the first wall.
    /// </summary>
    public class ChasingCutoff : GhostState
    {
        public override void PerformAction(Ghost ghost)
        {
            Point target = PlayerTile(ghost);
            Vector2 dir = ghost.GetPlayer().GetCurrentDir();
            for (int i = 0; i < 4 && ghost.IsWalkable(target.X + (int)dir.X, target.Y + (int)dir.Y); i++)
                target = new Point(target.X + (int)dir.X, target.Y + (int)dir.Y);
            ghost.Steer(target, false);
        }
    }

    /// <summary>
    /// Shows the evading sprite and moves away from the player.
    /// </summary>
    public class Evading : GhostState
    {
        Texture2D _evadingSprite;

        public Evading(Texture2D evadingSprite)
        {
            _evadingSprite = evadingSprite;
        }

        public override void Enter(Ghost ghost) { ghost.SetSprite(_evadingSprite); }

        public override void PerformAction(Ghost ghost) { ghost.Steer(PlayerTile(ghost), true); }
    }

    /// <summary>
    /// Goes back to the ghost's start tile and waits there.
    /// </summary>
    public class Eaten : GhostState
    {
        public override void PerformAction(Ghost ghost) { ghost.Steer(ghost.GetStartTile(), false); }
    }
}
