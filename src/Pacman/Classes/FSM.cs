using System.Collections.Generic;

namespace PacMan.Classes
{
    /// <summary>
    /// A ghost's state machine, built like GameFSM.
    /// </summary>
    public class FSM
    {
        List<GhostState> _states;

        GhostState _currentState;

        public FSM(GhostState chasing, GhostState evading, GhostState eaten)
        {
            // Insertion order defines the indices SwitchState accepts.
            _states = new List<GhostState>();
            _states.Add(chasing);
            _states.Add(evading);
            _states.Add(eaten);

            _currentState = chasing;
        }

        /// <summary>
        /// Index follows constructor order: 0 chasing, 1 evading, 2 eaten. An index outside 0 to 2
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void SwitchState(int stateIndex)
        {
            _currentState = _states[stateIndex];
        }

        public GhostState GetState() { return _currentState; }
    }
}
