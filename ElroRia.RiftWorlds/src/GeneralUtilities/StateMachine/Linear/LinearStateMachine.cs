/*
 * Runs states one after another: each state is entered with a callback, and invoking that callback
 * enters the next state in the order they were added.
 */
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.GeneralUtilities.StateMachine.Linear
{
    public class LinearStateMachine
    {
        private readonly List<ILinearState> sequence;

        private int currentIndex;

        public LinearStateMachine()
        {
            this.sequence = new List<ILinearState>();
        }

        public void AddState(ILinearState state)
        {
            sequence.Add(state);
        }

        public void StartSequence()
        {
            // Starting at -1 lets NextState land on 0; calling again restarts from the first
            // state, and an empty list enters nothing.
            currentIndex = -1;
            NextState();
        }

        private void NextState()
        {
            currentIndex++;
            if (currentIndex < sequence.Count)
            {
                EnterState(sequence[currentIndex]);
            }
        }

        private void EnterState(ILinearState state)
        {
            state.EnterState(OnStateFinished);
        }

        private void OnStateFinished()
        {
            NextState();
        }
    }
}
