using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PacMan.Classes
{
    /// <summary>
    /// One cell of Game1's grid: what is drawn there, whether it can be walked on and which pellet
    /// it holds.
    /// </summary>
    public class Tile
    {
        Texture2D _texture;
        bool _walkable;
        bool _smallPellet;
        bool _bigPellet;
        Vector2 _position;
        Rectangle _bounds;

        public Tile(Texture2D texture, bool walkable, bool smallPellet, bool bigPellet, Vector2 position, Rectangle bounds)
        {
            _texture = texture;
            _walkable = walkable;
            _smallPellet = smallPellet;
            _bigPellet = bigPellet;
            _position = position;
            _bounds = bounds;
        }

        public Texture2D GetTexture() { return _texture; }

        public Rectangle GetBounds() { return _bounds; }

        public Vector2 GetPosition() { return _position; }

        public bool IsWalkable() { return _walkable; }

        public bool IsSmallPellet() { return _smallPellet; }

        public bool IsBigPellet() { return _bigPellet; }
    }
}
