/*
 * Provides service base types and a queue that lets any thread hand delegates to whichever thread
 * calls Update.
 */
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Communication
{
	public abstract class BaseService
	{
		protected BaseService()
		{
		}
	}

	namespace Services
	{
		public class ExternalService : BaseService
		{
			public ExternalService() : base()
			{

			}
		}

		public class NullExternalService : ExternalService
		{
			public NullExternalService() : base()
			{

			}
		}

		public class ThreadDispatcherService : BaseService
		{
			/// <summary>
			/// Shared between callers of DispatchOnMainThread and Update; every Enqueue and Dequeue
			/// happens under actionQueueLock.
			/// </summary>
			private Queue<ThreadDispatcherDelegate> actions;

			private object actionQueueLock;

			public ThreadDispatcherService():base()
			{
				actions = new Queue<ThreadDispatcherDelegate>();
				actionQueueLock = new object();
			}

			public void DispatchOnMainThread(ThreadDispatcherDelegate action)
			{
				AddActionToDispatch(action);
			}

			public void Update()
			{
				// Actions queued by a running action are picked up in the same pass, since the
				// loop runs until the queue is empty.
				while (IsDispatcherQueueEmpty == false)
				{
					var dispatchAction = GetNextActionToDispatch();
			
					// The emptiness check reads Count outside the lock, so the locked dequeue may
					// find nothing and return null.
					if (dispatchAction != null)
					{
				        dispatchAction();
					}
				}
			}

			private bool IsDispatcherQueueEmpty
			{
				get 
				{ 
					return (actions.Count == 0);
				}
			}

			private ThreadDispatcherDelegate GetNextActionToDispatch()
			{
				lock(actionQueueLock)
				{
					if( actions.Count > 0)
					{
						return actions.Dequeue();
					}
				}

				return null;
			}

			private void AddActionToDispatch(ThreadDispatcherDelegate action)
			{
				lock(actionQueueLock)
				{
					actions.Enqueue(action);
				}
			}
		}
	}
}
