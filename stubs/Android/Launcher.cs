// Stand-in for the Android platform: the device's launcher and a text screen. It loads the app,
// creates its Application, starts the launcher activity, prints the current screen and takes
// typed actions (see Help).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Android
{
    public static class Launcher
    {
        const string Help = @"actions:
  type <id> <text>      type into a field          click <id|text>   click a view or a dialog button
  check <id>            toggle a check box         pick <id> <n>     pick item n of a list/drop-down/spinner
  tap <id> <n> [<id2>]  tap row n of a list (at its view id2)    menu   show the options menu
  menu <id>             open a menu item            back              the back key
  nfc <text>            hold an NFC tag with text   uhf <epc-hex>     bring a UHF tag into the reader's field
  hold <id> <n>         long-press row n of a list
  barcode <code>        show a code to the camera   file <path>       answer a file/photo picker (file - cancels)
  job <n>               run scheduled job n         notification      open the last notification
  sign                  sign the signature pads     screen            print the screen again
  (<id> may be <list>/<n>/<id>: a view in row n of a list)
  enter <id>            press the keyboard's action key on a field
  quit
(pick also sets a number picker to n, type a date picker to a date yyyy-MM-dd; a check box or field without an id is #n, the n-th on the screen;
 only shown and enabled views are reached, and a number field takes only what its input type allows)";

        public static int Main(string[] args)
        {
            // --extra options: extras of the launch intent, as another app would start the app with.
            var extras = new List<string>();
            var rest = new List<string>();
            for (int i = 0; i < args.Length; i++)
                if (args[i] == "--extra" && i + 1 < args.Length) extras.Add(args[++i]); else rest.Add(args[i]);
            args = rest.ToArray();
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Android.exe <app assembly> [data folder] [--extra [<bundle>/]<key>=<value>]...");
                return 2;
            }
            var data = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".migapp-device")).TrimEnd('/');
            if (Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal)).TrimEnd('/') != data)
            {
                // The app's private folder is its HOME: start again with it.
                Directory.CreateDirectory(data);
                var psi = new System.Diagnostics.ProcessStartInfo("mono", "\"" + typeof(Launcher).Assembly.Location + "\" \"" + Path.GetFullPath(args[0]) + "\" \"" + data + "\"" + string.Concat(extras.Select(e => " --extra \"" + e.Replace("\"", "\\\"") + "\""))) { UseShellExecute = false };
                psi.EnvironmentVariables["HOME"] = data;
                var p = System.Diagnostics.Process.Start(psi);
                p.WaitForExit();
                return p.ExitCode;
            }
            Host.Load(args[0], data);
            Start(extras);
            Host.WaitIdle();
            Console.WriteLine(Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "") continue;
                if (line == "quit") break;
                string answer;
                try { answer = Act(line); }
                catch (Exception e) { answer = "! " + (e.InnerException ?? e).Message; }
                Host.WaitIdle();
                if (answer != null) Console.WriteLine(answer);
                Console.WriteLine(Screen());
                // With the app closed the device stays on while a job is scheduled (job, notification).
                if (Host.Current == null) lock (Android.App.Job.JobScheduler.Jobs) if (Android.App.Job.JobScheduler.Jobs.Count == 0) break;
            }
            return 0;
        }

        /// <summary>Starts the app as another app would, with extras given as key=value (a string
        /// extra) or bundle/key=value (a string in the Bundle extra named bundle).</summary>
        public static void Start(IEnumerable<string> extras)
        {
            var b = new Android.OS.Bundle();
            foreach (var e in extras)
            {
                int eq = e.IndexOf('=');
                if (eq < 1) throw new ArgumentException("an extra is [<bundle>/]<key>=<value>: " + e);
                string key = e.Substring(0, eq);
                var into = b;
                if (key.Contains("/"))
                {
                    string name = key.Substring(0, key.IndexOf('/'));
                    into = b.GetBundle(name) ?? new Android.OS.Bundle();
                    b.PutBundle(name, into);
                    key = key.Substring(name.Length + 1);
                }
                into.PutString(key, e.Substring(eq + 1));
            }
            Host.Start(b);
        }

        /// <summary>Carries out one typed action; returns a note for the user or null. As on Android, an
        /// error that the app's own code lets escape goes to the UI thread's unhandled errors, as one
        /// of posted work does (the app's UnhandledException handlers), and the device goes on.</summary>
        public static string Act(string line)
        {
            try { return Carry(line); }
            catch (Exception e)
            {
                var error = e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                if (new System.Diagnostics.StackTrace(error, false).GetFrames()?.Any(f => f.GetMethod()?.DeclaringType?.Assembly == Host.App) != true) throw;
                Host.Post(System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw);
                return null;
            }
        }

        static string Carry(string line)
        {
            var parts = line.Split(new[] { ' ' }, 3);
            string cmd = parts[0], a1 = parts.Length > 1 ? parts[1] : null, a2 = parts.Length > 2 ? parts[2] : null;
            string note = null;
            switch (cmd)
            {
                case "help": return Help;
                case "screen": return null;
                case "type":
                    Host.Run(() =>
                    {
                        var v = Find(a1);
                        v.RequestFocus();
                        if (v is SearchView sv) sv.SetQuery(a2 ?? "", false);
                        else if ((((TextView)v).Text = ((TextView)v).Typeable(a2 ?? "")) != (a2 ?? "")) note = "(the field takes \"" + ((TextView)v).Text + "\")";
                    });
                    break;
                case "check": Host.Run(() => ((CompoundButton)Find(a1)).Toggle()); break;
                case "enter": Host.Run(() => { var t = (TextView)Find(a1); t.OnEditorAction(t.ImeOptions != Android.Views.InputMethods.ImeAction.Unspecified ? t.ImeOptions : Android.Views.InputMethods.ImeAction.Done); }); break;
                case "click": Host.Run(() => Click(a1 + (a2 != null ? " " + a2 : ""))); break;
                case "pick": Host.Run(() => Pick(Find(a1), int.Parse(a2))); break;
                case "tap": Host.Run(() => Tap(Find(a1), a2)); break;
                case "back": Host.Run(Back); break;
                case "hold": Host.Run(() => { var v = Find(a1); if (v is AdapterView av) av.LongTap(int.Parse(a2)); else ((AndroidX.RecyclerView.Widget.RecyclerView)v).LongTap(int.Parse(a2)); }); break;
                case "menu":
                    if (a1 == null) return Host.Current == null ? null : "menu: " + string.Join(", ", ((Menu)(Host.Current.Menu ?? Host.Current.BuildMenu())).Items.Where(i => i.IsVisible).Select(i => Host.ResourceName("Id", i.ItemId) + " \"" + i.TitleFormatted + "\""));
                    Host.Run(() =>
                    {
                        var act = Host.Current;
                        var menu = act.Menu ?? act.BuildMenu();
                        // a shown, enabled item, by its title or id name
                        var item = ((Menu)menu).Items.Where(i => i.IsVisible && i.IsEnabled).FirstOrDefault(i => string.Equals(i.TitleFormatted, line.Substring(5), StringComparison.OrdinalIgnoreCase)
                            || Host.ResourceId("Id", a1) != 0 && i.ItemId == Host.ResourceId("Id", a1)) ?? throw new ArgumentException("no menu item " + a1);
                        act.OnOptionsItemSelected(item);
                    });
                    break;
                case "nfc": if (!Android.Nfc.NfcAdapter.Present(line.Substring(4))) note = "(no screen is reading NFC tags)"; break;
                case "uhf": if (!DeviceFeed.PresentUhfTag(a1)) note = "(no UHF reader is set up)"; break;
                case "barcode": if (!ZXing.Mobile.MobileBarcodeScanner.Present(line.Substring(8))) note = "(the camera is not scanning)"; break;
                case "file":
                    // A photo capture that waits takes the file first, else a picker opened for a result.
                    string path = a1 == "-" ? null : Path.GetFullPath(line.Substring(5));
                    bool taken = false;
                    Host.Run(() => taken = Xamarin.Essentials.MediaPicker.Deliver(path));
                    if (!taken && !Activity.DeliverPick(path)) note = "(no picker is open)";
                    break;
                case "sign": Host.Run(() => { foreach (var p in Root().Walk().OfType<Xamarin.Controls.SignaturePadView>()) p.Sign(); }); break;
                case "job": if (!Android.App.Job.JobScheduler.RunJob(int.Parse(a1))) note = "(no such job)"; break;
                case "notification":
                    Notification n;
                    lock (NotificationManager.Posted)
                    {
                        var last = NotificationManager.Posted.LastOrDefault();
                        n = last.Value;
                        // opened, an auto-cancel notification goes away
                        if (n != null && n.AutoCancel) NotificationManager.Posted.Remove(last.Key);
                    }
                    if (n == null) return "(no notification)";
                    n.ContentIntent?.Send();
                    break;
                default: return "? unknown action; type help";
            }
            return note;
        }

        /// <summary>The back key: to the top dialog, else to the screen's OnKeyDown and, when that
        /// leaves it to the platform and the screen stays, to OnBackPressed.</summary>
        static void Back()
        {
            var d = Host.TopDialog;
            if (d != null) { d.OnBackPressed(); return; }
            var a = Host.Current;
            if (a != null && !a.OnKeyDown(Keycode.Back, new KeyEvent { Action = KeyEventActions.Down, KeyCode = Keycode.Back }) && !a.IsFinishing) a.OnBackPressed();
        }

        static View Root()
        {
            var d = Host.TopDialog;
            return d != null ? d.ContentView : Host.Current?.ContentView;
        }

        /// <summary>A view of the top dialog, else of the current screen, by its id name; one
        /// that a user can reach (shown and enabled).</summary>
        public static View Find(string idName)
        {
            if (idName.StartsWith("#")) return Reach(Unnamed().ElementAtOrDefault(int.Parse(idName.Substring(1))) ?? throw new ArgumentException(idName + " is not on the screen"), idName, null);
            // <list>/<n>/<id>: a view of row n of a list.
            var path = idName.Split('/');
            if (path.Length == 3 && Find(path[0]) is AndroidX.RecyclerView.Widget.RecyclerView rv)
            {
                var row = rv.Holders()[int.Parse(path[1])].ItemView;
                return Reach(row.FindViewById(Host.ResourceId("Id", path[2])) ?? throw new ArgumentException(path[2] + " is not in the row"), idName, row);
            }
            int id = Host.ResourceId("Id", idName);
            if (id == 0) throw new ArgumentException("no id " + idName);
            var all = Shown().Where(x => x.Id == id).ToList();
            return Reach(all.FirstOrDefault(x => x.IsShown) ?? all.FirstOrDefault() ?? throw new ArgumentException(idName + " is not on the screen"), idName, null);
        }

        /// <summary>The view, if a device user could reach it: shown (in its row) and enabled.</summary>
        static View Reach(View v, string idName, View row)
        {
            if (!v.IsShownIn(row)) throw new ArgumentException(idName + " is not shown");
            if (!v.Enabled) throw new InvalidOperationException(idName + " is disabled");
            return v;
        }

        /// <summary>The shown check boxes and fields that have no id name, in screen order.</summary>
        static List<View> Unnamed()
        {
            return (Root()?.Walk() ?? Enumerable.Empty<View>()).Where(v => (v is CompoundButton || v is EditText) && v.IsShown && (v.Id <= 0 || Host.ResourceName("Id", v.Id) == null)).ToList();
        }

        static void Click(string what)
        {
            var d = Host.TopDialog;
            if (d is AlertDialog ad)
            {
                var b = ad.buttons.FirstOrDefault(x => string.Equals(x.Value.Item1, what, StringComparison.OrdinalIgnoreCase) || x.Key.ToString() == what);
                if (b.Value != null) { ad.Press(b.Key); return; }
                int i = ad.Items.ToList().FindIndex(s => string.Equals(s, what, StringComparison.OrdinalIgnoreCase));
                if (i >= 0) { ad.PickItem(i); return; }
            }
            if (Host.Popup != null)
            {
                var item = ((Menu)Host.Popup.Menu).Items.Where(x => x.IsVisible && x.IsEnabled).FirstOrDefault(x => string.Equals(x.TitleFormatted, what, StringComparison.OrdinalIgnoreCase) || Host.ResourceName("Id", x.ItemId) == what);
                if (item != null) { Host.Popup.Pick(item.ItemId); return; }
            }
            // A tab of a tab bar on the screen, by its text.
            foreach (var tabs in Shown().OfType<Google.Android.Material.Tabs.TabLayout>().Where(x => x.IsShown))
                for (int i = 0; i < tabs.TabCount; i++)
                    if (string.Equals(tabs.GetTabAt(i).Text, what, StringComparison.OrdinalIgnoreCase)) { tabs.GetTabAt(i).Select(); return; }
            // An item of a bottom navigation bar on the screen.
            var nav = Shown().OfType<Google.Android.Material.BottomNavigation.BottomNavigationView>().FirstOrDefault(n => n.Menu.FindItem(Host.ResourceId("Id", what)) != null);
            if (nav != null) { nav.SelectedItemId = Host.ResourceId("Id", what); return; }
            View v;
            if (Host.ResourceId("Id", what) != 0) v = Find(what);
            else v = (Root()?.Walk() ?? Enumerable.Empty<View>()).OfType<TextView>().FirstOrDefault(t => t.IsShown && string.Equals(t.Text, what, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException("nothing to click named " + what);
            if (!v.Enabled) throw new InvalidOperationException(what + " is disabled");
            // A tap on a text that does nothing itself reaches the row it is in.
            var target = v;
            while (target != null && !target.PerformClick()) target = target.Parent as View;
            if (target == null && v is TextView) throw new ArgumentException(what + " does nothing");
        }

        /// <summary>The views of the open dialog, then of the screen.</summary>
        static IEnumerable<View> Shown()
        {
            return (Host.TopDialog?.ContentView?.Walk() ?? Enumerable.Empty<View>()).Concat(Host.Current?.ContentView?.Walk() ?? Enumerable.Empty<View>());
        }

        static void Pick(View v, int n)
        {
            if (v is AutoCompleteTextView ac) ac.Pick(n);
            else if (v is AdapterView av) av.Select(n);
            else if (v is NumberPicker np) np.Value = n;
            else Tap(v, n.ToString());
        }

        static void Tap(View v, string row)
        {
            var p = row.Split(' ');
            int n = int.Parse(p[0]);
            if (v is AdapterView av) av.Tap(n, p.Length > 1 ? p[1] : null);
            else if (v is AndroidX.RecyclerView.Widget.RecyclerView rv) rv.Tap(n, p.Length > 1 ? p[1] : null);
            else throw new ArgumentException("not a list");
        }

        /// <summary>The screen as text: title, views with their id names, list rows, the open
        /// dialog, the toasts since the last look.</summary>
        public static string Screen()
        {
            var sb = new System.Text.StringBuilder();
            Host.Run(() =>
            {
                var act = Host.Current;
                if (act == null) { sb.AppendLine("== (the app is closed)"); return; }
                sb.AppendLine("== " + (act.ActionBar.Title ?? act.Title) + (act.ActionBar.Subtitle != null ? " - " + act.ActionBar.Subtitle : "") + " [" + act.GetType().Name + "]");
                Print(sb, act.ContentView, "  ");
                foreach (var d in Host.Dialogs.Where(x => x.IsShowing).ToList())
                {
                    sb.AppendLine("  -- dialog" + (d.Title != null ? " \"" + d.Title + "\"" : ""));
                    if (d is AlertDialog ad)
                    {
                        if (ad.Message != null) sb.AppendLine("    " + ad.Message.Replace("\n", "\n    "));
                        foreach (var i in ad.Items) sb.AppendLine("    * " + i);
                        if (ad.buttons.Count > 0) sb.AppendLine("    buttons: " + string.Join("  ", ad.buttons.OrderByDescending(b => b.Key).Select(b => "[" + b.Value.Item1 + "]")));
                    }
                    Print(sb, d.ContentView, "    ");
                }
                if (Host.Popup != null) sb.AppendLine("  -- popup menu: " + string.Join(", ", ((Menu)Host.Popup.Menu).Items.Where(i => i.IsVisible).Select(i => "[" + i.TitleFormatted + "]")));
            });
            lock (Host.Toasts)
            {
                foreach (var t in Host.Toasts) sb.AppendLine("  (toast) " + t);
                Host.Toasts.Clear();
            }
            lock (Host.Sent)
            {
                foreach (var i in Host.Sent.Skip(sentShown)) sb.AppendLine("  (to another app) " + i.Action + " " + i.Data + (i.Type != null ? " " + i.Type : ""));
                sentShown = Host.Sent.Count;
            }
            lock (Host.Notifications)
            {
                foreach (var n in Host.Notifications) sb.AppendLine("  (notification) " + n);
                Host.Notifications.Clear();
            }
            var clip = Android.Content.ClipboardManager.Device.PrimaryClip;
            if (clip != clipShown && clip != null) sb.AppendLine("  (clipboard) \"" + clip.Text + "\"");
            clipShown = clip;
            return sb.ToString().TrimEnd();
        }

        static int sentShown;
        static Android.Content.ClipData clipShown;

        static void Print(System.Text.StringBuilder sb, View v, string indent)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            var name = v.Id > 0 ? Host.ResourceName("Id", v.Id) : null;
            if (name == null && (v is CompoundButton || v is EditText) && Unnamed().IndexOf(v) is int k && k >= 0) name = "#" + k;
            bool show = name != null || (v is TextView t && !string.IsNullOrEmpty(t.Text));
            if (show) sb.AppendLine(indent + (name != null ? "[" + name + "] " : "") + v.Describe() + (v.Enabled ? "" : " (disabled)"));
            string inner = show ? indent + "  " : indent;
            if (v is AdapterView av) foreach (var r in av.Rows().Select((r, i) => i + ": " + r)) sb.AppendLine(inner + r);
            else if (v is AutoCompleteTextView ac && ac.Adapter != null) sb.AppendLine(inner + "choices: " + string.Join(" | ", ac.Rows().Select((r, i) => i + "=" + r)));
            else if (v is AndroidX.RecyclerView.Widget.RecyclerView rv) foreach (var r in rv.Rows().Select((r, i) => i + ": " + r)) sb.AppendLine(inner + r);
            if (v is ViewGroup g) foreach (var c in g.Children.Where(g.Shows).ToList()) Print(sb, c, inner);
        }
    }
}
