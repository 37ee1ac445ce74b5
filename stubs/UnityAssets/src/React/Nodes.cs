// Stand-in for the React behaviour-tree asset (namespace React; not the asset): only what this project calls. The
// project adds its own nodes in this namespace (Mutex, TimeLimit, the generated actions and functions).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace React
{
    public enum NodeResult
    {
        Continue,
        Success,
        Failure,
        CallAgainThisFrame
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ReactNodeAttribute : Attribute
    {
        /// <summary>
        /// Where the node is listed in the node menu.
        /// </summary>
        public string path;

        public ReactNodeAttribute()
        {
        }

        public ReactNodeAttribute(bool generated, string description)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class ReactVarAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ReactExposeAttribute : Attribute
    {
        public ReactExposeAttribute(string path)
        {
        }
    }

    /// <summary>
    /// A behaviour-tree asset; reactors running the same asset share it.
    /// </summary>
    public class ReactAsset : ScriptableObject
    {
    }

    /// <summary>
    /// Runs its tree, one tick per frame; a finished tree starts again on the next tick.
    /// </summary>
    public class Reactor : MonoBehaviour
    {
        public ReactAsset ReactAsset;

        public BaseNode Root;

        private void Update()
        {
            if (Root != null)
            {
                Root.Reactor = this;
                Root.Tick();
            }
        }
    }

    /// <summary>
    /// A tick calls ExecuteStarting until the node has started (base.ExecuteStarting), then ExecuteRunning until it
    /// gives Success or Failure. CallAgainThisFrame runs the node again in the same tick.
    /// </summary>
    public abstract class BaseNode
    {
        private bool running;

        public Reactor Reactor { get; internal set; }

        internal NodeResult Tick()
        {
            NodeResult result;
            do
            {
                result = running ? ExecuteRunning() : ExecuteStarting();
            }
            while (result == NodeResult.CallAgainThisFrame);
            if (result != NodeResult.Continue)
            {
                running = false;
            }
            return result;
        }

        protected virtual NodeResult ExecuteStarting()
        {
            running = true;
            return NodeResult.CallAgainThisFrame;
        }

        protected virtual NodeResult ExecuteRunning()
        {
            return NodeResult.Success;
        }

        public virtual void Abort()
        {
            running = false;
        }

        internal void Reset()
        {
            running = false;
        }

        protected NodeResult GetResultFromChild(BaseNode child)
        {
            child.Reactor = Reactor;
            return child.Tick();
        }
    }

    public class DecoratorNode : BaseNode
    {
        public BaseNode Child;

        protected override NodeResult ExecuteRunning()
        {
            return GetResultFromChild(Child);
        }

        public override void Abort()
        {
            Child.Abort();
            base.Abort();
        }
    }

    public class BranchNode : BaseNode
    {
        public List<BaseNode> Children = new List<BaseNode>();

        private int activeIndex;

        protected BaseNode ActiveChild
        {
            get { return activeIndex < Children.Count ? Children[activeIndex] : null; }
        }

        protected override NodeResult ExecuteStarting()
        {
            activeIndex = 0;
            return base.ExecuteStarting();
        }

        /// <summary>
        /// Moves on to the next child; false when there is none.
        /// </summary>
        protected bool NextChild()
        {
            activeIndex++;
            return activeIndex < Children.Count;
        }

        /// <summary>
        /// Back to the first child, every child unstarted.
        /// </summary>
        protected void ResetChildren()
        {
            activeIndex = 0;
            foreach (BaseNode child in Children)
            {
                child.Reset();
            }
        }

        public override void Abort()
        {
            if (ActiveChild != null)
            {
                ActiveChild.Abort();
            }
            base.Abort();
        }
    }

    /// <summary>
    /// Runs a method of the reactor's T component that yields node results, until it gives Success or Failure
    /// (or ends: Success).
    /// </summary>
    public abstract class Action<T> : BaseNode
    {
        private IEnumerator<NodeResult> task;

        public abstract string ReflectedMethodName { get; }

        protected T ReflectedObject
        {
            get { return Reactor.GetComponent<T>(); }
        }

        protected abstract IEnumerator<NodeResult> GetTask();

        protected override NodeResult ExecuteStarting()
        {
            task = GetTask();
            return base.ExecuteStarting();
        }

        protected override NodeResult ExecuteRunning()
        {
            return task.MoveNext() ? task.Current : NodeResult.Success;
        }
    }

    /// <summary>
    /// Calls a method of the reactor's T component once and succeeds.
    /// </summary>
    public abstract class Function<T> : BaseNode
    {
        public abstract string ReflectedMethodName { get; }

        protected T ReflectedObject
        {
            get { return Reactor.GetComponent<T>(); }
        }

        protected abstract void ExecuteFunction();

        protected override NodeResult ExecuteStarting()
        {
            ExecuteFunction();
            return NodeResult.Success;
        }
    }
}
