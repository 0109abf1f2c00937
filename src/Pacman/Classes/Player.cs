using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PacMan.Classes
{
    /// <summary>
    /// The player. Game1 moves it, and hands it the tile under its centre and the way it moves so
    /// that the ghosts can read them.
    /// </summary>
    public class Player : Entity
    {
        int _lives = 3;
        int _score = 0;
        Vector2 _tilePos;
        Vector2 _currentDir;

        public Player(Texture2D sprite, int tileSize) : base(sprite, tileSize)
        {
        }

        public void RemoveLife() { _lives -= 1; }

        public int GetLives() { return _lives; }

        public void AppendScore(int points) { _score += points; }

        public int GetScore() { return _score; }

        public void SetTilePos(Vector2 tilePos) { _tilePos = tilePos; }

        public Vector2 GetTilePos() { return _tilePos; }

        public void SetCurrentDir(Vector2 currentDir) { _currentDir = currentDir; }

        public Vector2 GetCurrentDir() { return _currentDir; }
    }
}
