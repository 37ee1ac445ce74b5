/*
 * An abstract node in a tree of tutorial steps: each step belongs to a group, may have a parent,
 * and has a state that subclasses set. A step starts InActive, and Reset returns it there.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial
{
    public abstract class BaseTutorialStep
    {
        public TutorialGroups Group { get; private set; }

        public BaseTutorialStep Parent { get; private set; }

        public TutorialStepStates State { get; protected set; }

        public bool IsActive { get { return State == TutorialStepStates.Active; } }
        public bool IsFinished { get { return State == TutorialStepStates.Finished; } }

        public virtual int StepCount { get { return 1; } }    // default: 1 step

        public BaseTutorialStep(TutorialGroups group, BaseTutorialStep parent)
        {
            Group = group;
            Parent = parent;
            State = TutorialStepStates.InActive;
            
            // The step registers itself with its parent during the base constructor, so a
            // ChildAdded override runs before the derived constructor body and cannot rely on
            // anything that body sets.
            if (Parent != null)
            {
                    Parent.ChildAdded(this);
                
            }
        }

        protected virtual void ChildAdded(BaseTutorialStep newChild)
        {
        }

        public abstract void Process();

        public abstract bool HandleHook(TutorialHooks tutorialHook);

        public abstract bool HandleExclusiveHook(TutorialHooks tutorialHook);


        public virtual void Reset()
        {
            State = TutorialStepStates.InActive;
        }
    }
}
