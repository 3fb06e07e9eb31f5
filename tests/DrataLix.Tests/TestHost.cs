// Test host: starts the back-end stand-in, then the app as the Android host does, MainActivity created with an Intent.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using DrataLix.Droid;

namespace DrataLix.Tests
{
    public static class TestHost
    {
        public static BackEnd.Server Server { get; private set; }

        public static void Start()
        {
            if (Server != null) return;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("dratalix").FullName);
            int port = 20000 + Environment.ProcessId % 20000;
            Environment.SetEnvironmentVariable("DRATALIX_BACKEND", "http://localhost:" + port);
            Server = BackEnd.Server.StartIfConfigured();
            Launch();
        }

        // Starts MainActivity with a plain launch Intent, or a deep link one.
        public static void Launch(string deepLink = null)
        {
            var context = Android.App.Application.Context;
            var intent = new Intent(context, typeof(MainActivity)).AddFlags(ActivityFlags.NewTask);
            if (deepLink != null)
                intent.Data = Android.Net.Uri.Parse(deepLink);
            context.StartActivity(intent);
        }

        // Polls every 20 ms, at most the given number of times, until what the app does in the background is done.
        public static async Task WaitUntil(Func<bool> done, int tries = 100)
        {
            for (int i = 0; i < tries && !done(); i++)
                await Task.Delay(20);
        }
    }
}
