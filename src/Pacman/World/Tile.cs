namespace Pacman.World
{
    /// <summary>
    /// What a cell of a MapsConstant layout holds.
    /// </summary>
    public enum Tile
    {
        WALL,
        POINT,
        EMPTY
    }
}
