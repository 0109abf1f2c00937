/*
 * Keeps three game states in a list and tracks the current one, which starts as instructions.
 */
using System.Collections.Generic;

namespace PacMan.Classes
{
    public class GameFSM
    {
        List<GameState> _states;

        GameState _currentState;

        /// <summary>
        /// The order they are added sets the indices SwitchState uses: 0 is instructions, 1 is
        /// gameplay, 2 is death.
        /// </summary>
        public GameFSM(GameState instructions, GameState gameplay, GameState death)
        {
            _states = new List<GameState>();
            _states.Add(instructions);
            _states.Add(gameplay);
            _states.Add(death);

            _currentState = instructions;
        }

        /// <summary>
        /// An index outside 0 to 2 makes the list indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public void SwitchState(int stateIndex)
        {
            _currentState = _states[stateIndex];
        }

        public GameState GetState() { return _currentState; }
    }
}
