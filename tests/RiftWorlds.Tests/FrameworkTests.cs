/*
 * Checks the signal framework: a context created from a config binds each entry's signal to its
 * command, a dispatch stays stable while listeners add and remove each other, and Bind rejects an
 * empty command list and a second instance of a bound signal type.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Context;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using Xunit;

namespace RiftWorlds.Tests
{
	public class FrameworkTests
	{
		class PingSignal : Signal { }

		class PingCommand : Command
		{
			/// <summary>
			/// Static, so it counts runs across every PingCommand instance and must be reset before
			/// counting.
			/// </summary>
			public static int Runs;
			public override void Execute() { Runs++; }
		}

		class PingConfigEntry : GameConfigEntry
		{
			public override void SetupSignalCommandBindings()
			{
				SignalRegistry.Bind(new PingSignal(), new PingCommand());
			}
		}

		class PingConfig : GameConfig
		{
			public PingConfig()
			{
				ConfigEntries = new List<GameConfigEntry> { new PingConfigEntry() };
			}
		}

		/// <summary>Runs the config entries' first hook after the bindings, as the client's context does.</summary>
		class EntryContext : BaseContext
		{
			private readonly GameConfig config;
			public EntryContext(GameConfig config) : base(false, config)
			{
				this.config = config;
				// The context starts inside its own constructor, so creating it is enough to set
				// up the bindings.
				StartContext();
			}
			protected override void PostBindings()
			{
				base.PostBindings();
				// Entry bindings run after the base post-binding step.
				config.ConfigEntries.ForEach(entry => entry.SetupSignalCommandBindings());
			}
			public override void StartApplication() { }
		}

		[Fact]
		public void ContextBindsConfigEntrySignalAndDispatchRunsCommand()
		{
			new EntryContext(new PingConfig());
			// Reset after the context exists, so only the dispatch below is counted.
			PingCommand.Runs = 0;

			SignalRegistry.Get<PingSignal>().Dispatch();

			Assert.Equal(1, PingCommand.Runs);
		}

		[Fact]
		public void AListenerThatRemovesTwoAndAddsOneDuringADispatchLetsItFinish()
		{
			var signal = new Signal();
			var calls = new List<string>();
			System.Action added = () => calls.Add("added"), last = () => calls.Add("last"), first = null;
			// On the first dispatch, first removes itself and last and adds added.
			first = () => { calls.Add("first"); signal.RemoveListener(first); signal.RemoveListener(last); signal.AddListener(added); };
			signal.AddListener(first);
			signal.AddListener(last);

			signal.Dispatch();
			signal.Dispatch();

			// On the first dispatch, last has been removed and does not run, and added joins too
			// late to run. The second dispatch runs only added.
			Assert.Equal(new[] { "first", "added" }, calls);
		}

		class LonelySignal : Signal { }

		[Fact]
		public void BindingRefusesNoCommandAndSecondInstance()
		{
			// Binding with zero commands throws.
			Assert.Throws<SignalBindingException>(() => SignalRegistry.Bind(new LonelySignal(), new Command[0]));

			SignalRegistry.Bind(new LonelySignal(), new PingCommand());
			// A new instance of an already bound signal type throws, while the registered instance
			// accepts more.
			Assert.Throws<SignalBindingException>(() => SignalRegistry.Bind(new LonelySignal(), new PingCommand()));
			// The same instance takes more commands.
			SignalRegistry.Bind(SignalRegistry.Get<LonelySignal>(), new PingCommand());
		}
	}
}
