using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PacMan.Classes
{
    /// <summary>
    /// What the player and the ghosts share: a sprite one tile square at a position, moved by
    /// Game1 by velocity times speed, and the teleport latch that Game1's tunnel code sets.
    /// </summary>
    public class Entity
    {
        Texture2D _sprite;
        int _tileSize;
        Vector2 _position;
        Vector2 _velocity = Vector2.Zero;
        float _speed;
        bool _canTeleport = true;

        public Entity(Texture2D sprite, int tileSize)
        {
            _sprite = sprite;
            _tileSize = tileSize;
        }

        public void SetSpeed(float speed) { _speed = speed; }

        public float GetSpeed() { return _speed; }

        public void SetPosition(Vector2 position) { _position = position; }

        public Vector2 GetPosition() { return _position; }

        public Rectangle GetBounds() { return new Rectangle((int)_position.X, (int)_position.Y, _tileSize, _tileSize); }

        public void SetSprite(Texture2D sprite) { _sprite = sprite; }

        public Texture2D GetSprite() { return _sprite; }

        public void SetVelocity(Vector2 velocity) { _velocity = velocity; }

        public Vector2 GetVelocity() { return _velocity; }

        public void SetCanTP(bool canTeleport) { _canTeleport = canTeleport; }

        public bool CanTeleport() { return _canTeleport; }

        protected int GetTileSize() { return _tileSize; }
    }
}
