// Test helper: starts the app on the stand-in device as the launcher does, and drives its screen.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MIGApp.Tests
{
    public static class Device
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Device).Assembly.Location), "..", "..", "..", ".."));
        // The app's private folder is HOME (test.sh gives the runner a temporary one).
        static readonly string data = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        static bool loaded;

        /// <summary>A freshly installed app, started from the launcher.</summary>
        public static void StartFresh()
        {
            Stop();
            if (!data.Contains("migapp-tests")) throw new InvalidOperationException("run the tests with HOME set to a temporary migapp-tests folder (test.sh does)");
            foreach (var e in Directory.GetFileSystemEntries(data)) { if (Directory.Exists(e)) Directory.Delete(e, true); else File.Delete(e); }
            if (!loaded)
            {
                Host.Load(Path.Combine(Root, "migapp", "bin", "Debug", "net48", "migapp.dll"), data);
                loaded = true;
            }
            Xamarin.Essentials.Preferences.Clear();
            Restart();
        }

        /// <summary>Closes every screen and starts the app again, keeping its data.</summary>
        public static void Restart()
        {
            Stop();
            Host.Start();
            Host.WaitIdle();
        }

        /// <summary>
        /// Closes every screen, waits for the app's work to end and resets what the process keeps: a
        /// fresh install or restart is a new process, but the tests keep this one (a login leaves
        /// Global.GOnline set, Microsoft.Data.Sqlite's pool keeps the deleted MIGDB.db open).
        /// </summary>
        internal static void Stop()
        {
            if (!loaded) return;
            Host.Run(() => { foreach (var a in Host.Activities.ToList()) a.Finish(); });
            // As the text screen's user waits for the screen: the app's threads end before the reset.
            Host.WaitIdle();
            Host.Reset();
            lock (Host.Toasts) Host.Toasts.Clear();
            if (migapp.Global.Gdbmgr != null) migapp.Global.Gdbmgr.CloseConnection();
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            migapp.Global.GPermessi = default(migapp.Global.Permessi);
            migapp.Global.GOnline = false;
            migapp.Global.IsSyncPending = false;
        }

        public static string Act(string line)
        {
            var r = Launcher.Act(line);
            Host.WaitIdle();
            return r;
        }

        public static string Screen() { return Launcher.Screen(); }

        /// <summary>Waits until the screen shows the text (work runs on the app's own threads).</summary>
        public static string WaitFor(string text, int ms = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            string s;
            do
            {
                Host.WaitIdle(100);
                s = Screen();
                if (s.Contains(text)) return s;
                Thread.Sleep(100);
            } while (DateTime.Now < end);
            throw new Xunit.Sdk.XunitException("screen never showed \"" + text + "\":\n" + s);
        }
    }
}
