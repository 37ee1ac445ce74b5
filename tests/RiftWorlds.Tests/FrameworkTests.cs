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
				StartContext();
			}
			protected override void PostBindings()
			{
				base.PostBindings();
				config.ConfigEntries.ForEach(entry => entry.SetupSignalCommandBindings());
			}
			public override void StartApplication() { }
		}

		[Fact]
		public void ContextBindsConfigEntrySignalAndDispatchRunsCommand()
		{
			new EntryContext(new PingConfig());
			PingCommand.Runs = 0;

			SignalRegistry.Get<PingSignal>().Dispatch();

			Assert.Equal(1, PingCommand.Runs);
		}

		class LonelySignal : Signal { }

		[Fact]
		public void BindingRefusesNoCommandAndSecondInstance()
		{
			Assert.Throws<SignalBindingException>(() => SignalRegistry.Bind(new LonelySignal(), new Command[0]));

			SignalRegistry.Bind(new LonelySignal(), new PingCommand());
			Assert.Throws<SignalBindingException>(() => SignalRegistry.Bind(new LonelySignal(), new PingCommand()));
			// The same instance takes more commands.
			SignalRegistry.Bind(SignalRegistry.Get<LonelySignal>(), new PingCommand());
		}
	}
}
