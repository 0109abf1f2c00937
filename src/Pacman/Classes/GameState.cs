namespace PacMan.Classes
{
    /// <summary>
    /// A state held by GameFSM. The states carry no behaviour: Game1 tells them apart with
    /// GetType() and does the work of each itself.
    /// </summary>
    public abstract class GameState
    {
    }

    public class Instructions : GameState
    {
    }

    public class Gameplay : GameState
    {
    }

    public class Death : GameState
    {
    }
}
