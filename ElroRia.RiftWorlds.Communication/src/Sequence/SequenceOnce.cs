/*
 * Runs a chain of signals one step at a time: Run dispatches the start signal, and each time the
 * current completion signal fires, the next action signal is dispatched, until none remain and the
 * done signal and callback fire. Every dispatch goes through the ThreadDispatcherService queue.
 * Add must be called before the chain reaches its end, and completion signals must fire in the
 * order they were added.
 */
using System.Collections.Generic;

using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.Communication.Sequence
{
	public class SequenceOnce
	{
		public delegate void DoneDelegate();

		public Signal DoneSignal
		{
			get;
			set;
		}

		public DoneDelegate OnSequenceDone
		{
			private get;
			set;
		}

		public bool IsRunning
		{
			get
			{
				return isRunning;
			}
		}

		private bool isRunning;
		private bool interrupted;

		private Signal startSignal;
		private Queue<Signal> actionSequence = new Queue<Signal>();
		private Queue<Signal> resultSequence = new Queue<Signal>();

		public SequenceOnce(Signal start, Signal onDone)
		{
			startSignal = start;
			resultSequence.Enqueue(onDone);
			onDone.AddListener(ExecuteNext);
		}

		public void Add(Signal next, Signal onNextDone)
		{
			actionSequence.Enqueue(next);
			resultSequence.Enqueue(onNextDone);
			onNextDone.AddListener(ExecuteNext);
		}

		public void Run()
		{
			isRunning = true;

			ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(() =>
			{
				startSignal.Dispatch();
			});
		}

		public void Interrupt()
		{
			isRunning = false;
			interrupted = true;

			actionSequence = null;
			resultSequence = null;

			Stop();
		}

		private void ExecuteNext()
		{
			// After Interrupt the queues are null, so this early return keeps a late completion
			// signal from dereferencing them.
			if (interrupted)
			{
				return;
			}

			// Dequeues the front completion signal, whichever one fired; with start done D0 and
			// Add(A1, D1), D0 firing dispatches A1, then D1 firing finds no actions and calls
			// Stop.
			var resultSignal = resultSequence.Dequeue();
			resultSignal.RemoveListener(ExecuteNext);


			if (actionSequence.Count > 0)
			{
				var actionSignal = actionSequence.Dequeue();

				ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(() =>
				{
					actionSignal.Dispatch();
				});
			}
			else
			{
				Stop();
			}
		}

		private void Stop()
		{
			isRunning = false;
			if (interrupted)
			{
				return;
			}

			ThreadDispatcherService threadDispatcher = ServiceRegistry.Get<ThreadDispatcherService>();

			threadDispatcher.DispatchOnMainThread(() =>
			{
				if (DoneSignal != null)
				{
					Log.Info(LogCategory.GameData, LogSubCategory.Sequence, "Dispatching done signal of the Init sequence!");

					DoneSignal.Dispatch();
				}

				if (OnSequenceDone != null)
				{
					OnSequenceDone.Invoke();
				}
			});
		}
	}

}
