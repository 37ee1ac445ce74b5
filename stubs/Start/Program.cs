// The start example, standing in for the engine's start of the game (not the engine): it registers the
// payment module's stand-in, loads the Facebook SDK's stand-in with the game's assemblies, puts the
// client's start-up behaviour on an object of the engine stand-in and runs frames, about 30 a second,
// until stopped.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Core;
using Core.Payment;
using ElroRia.RiftWorlds.General;
using UnityEngine;

namespace Start
{
    public static class Program
    {
        private const float FrameSeconds = 1f / 30f;

        public static void Main(string[] args)
        {
            bool stopped = false;
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped = true; };

            Modularity.RegisterService<IPaymentService>(new PaymentService());
            Assembly.Load("FacebookStandIn");
            new GameObject("Game").AddComponent<GameStartup>();

            Stopwatch clock = Stopwatch.StartNew();
            float last = 0f;
            while (!stopped)
            {
                float now = (float)clock.Elapsed.TotalSeconds;
                EngineLoop.Frame(now - last);
                last = now;
                Thread.Sleep(TimeSpan.FromSeconds(Math.Max(0f, FrameSeconds - ((float)clock.Elapsed.TotalSeconds - now))));
            }
        }
    }
}
