// Stand-in for the Android platform: the devices (NFC reader, the feed of the handheld's UHF
// reader) fed from the text screen, and the system's job scheduler and notifications.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Nfc
{
    [Flags]
    public enum NfcReaderFlags { NfcA = 1, NfcB = 2, NfcF = 4, NfcV = 8, NfcBarcode = 16, SkipNdefCheck = 128, NoPlatformSounds = 256 }

    public class NfcManager : Java.Lang.Object
    {
        public NfcAdapter DefaultAdapter { get { return NfcAdapter.Device; } }
    }

    public class NfcAdapter : Java.Lang.Object
    {
        internal static readonly NfcAdapter Device = new NfcAdapter();
        public static NfcAdapter GetDefaultAdapter(Context context) { return Device; }
        /// <summary>
        /// Always true in this stub, whereas Android reports whether NFC is switched on.
        /// </summary>
        public bool IsEnabled { get { return true; } }
        IReaderCallback reader;
        public void EnableReaderMode(Activity activity, IReaderCallback callback, NfcReaderFlags flags, Bundle extras) { reader = callback; }
        public void DisableReaderMode(Activity activity) { reader = null; }
        public interface IReaderCallback { void OnTagDiscovered(Tag tag); }

        /// <summary>Holds a tag with one NDEF text record to the reader, as the reader's own
        /// thread would. False when no screen has reader mode on.</summary>
        public static bool Present(string text)
        {
            var r = Device.reader;
            if (r == null) return false;
            var lang = Encoding.ASCII.GetBytes("en");
            var body = Encoding.UTF8.GetBytes(text);
            var payload = new byte[1 + lang.Length + body.Length];
            payload[0] = (byte)lang.Length;
            lang.CopyTo(payload, 1);
            body.CopyTo(payload, 1 + lang.Length);
            var tag = new Tag(new NdefMessage(new[] { new NdefRecord(payload) }));
            Host.StartThread(() => r.OnTagDiscovered(tag));
            return true;
        }
    }

    public class Tag : Java.Lang.Object
    {
        internal Tag(NdefMessage m) { Message = m; }
        internal NdefMessage Message { get; }
        /// <summary>
        /// Every tag gives the same fixed id here, whereas a real tag gives its own identifier.
        /// </summary>
        public byte[] GetId() { return new byte[] { 4, 1, 2, 3 }; }
        public string[] GetTechList() { return new[] { "android.nfc.tech.Ndef" }; }
    }

    public class NdefMessage : Java.Lang.Object
    {
        readonly NdefRecord[] records;
        public NdefMessage(NdefRecord[] records) { this.records = records; }
        public NdefRecord[] GetRecords() { return records; }
    }

    public class NdefRecord : Java.Lang.Object
    {
        readonly byte[] payload;
        public NdefRecord(byte[] payload) { this.payload = payload; }
        public byte[] GetPayload() { return payload; }
    }
}

namespace Android.Nfc.Tech
{
    public class Ndef : Java.Lang.Object
    {
        readonly Tag tag;
        Ndef(Tag tag) { this.tag = tag; }
        public static Ndef Get(Tag tag) { return tag?.Message != null ? new Ndef(tag) : null; }
        public NdefMessage CachedNdefMessage { get { return tag.Message; } }
        public bool IsConnected { get; private set; }
        /// <summary>
        /// Leaves IsConnected false, whereas Android's Ndef is connected after Connect succeeds.
        /// </summary>
        public void Connect() { IsConnected = false; }
        public void Close() { }
    }
}

namespace Android
{
    /// <summary>The text screen's line to the devices whose stand-ins are built outside this
    /// assembly: the handheld's UHF reader (stubs/UHF) subscribes to the tags presented.</summary>
    public static class DeviceFeed
    {
        public static event Action<string> UhfTag;
        /// <summary>Brings a tag with this EPC (hex) into the UHF reader's field; false when no
        /// reader has been set up.</summary>
        public static bool PresentUhfTag(string epcHex)
        {
            var h = UhfTag;
            if (h == null) return false;
            h(epcHex);
            return true;
        }
    }
}

namespace Android.App.Job
{
    public enum NetworkType { None = 0, Any = 1, Unmetered = 2 }

    public class JobParameters : Java.Lang.Object
    {
        public JobParameters(int id) { JobId = id; }
        public int JobId { get; }
    }

    public abstract class JobService : Service
    {
        public abstract bool OnStartJob(JobParameters jobParams);
        public abstract bool OnStopJob(JobParameters jobParams);
        public void JobFinished(JobParameters p, bool wantsReschedule) { JobScheduler.Finished(p.JobId, wantsReschedule); }
    }

    public class JobInfo : Java.Lang.Object
    {
        public int Id { get; private set; }
        public Type Service { get; private set; }
        public long MinLatencyMillis { get; private set; }
        public class Builder : Java.Lang.Object
        {
            readonly JobInfo info = new JobInfo();
            public Builder(int id, ComponentName component) { info.Id = id; info.Service = component.Type; }
            public Builder SetMinimumLatency(long ms) { info.MinLatencyMillis = ms; return this; }
            /// <summary>
            /// The deadline, network, persistence and period setters are ignored here, and a job
            /// runs only when RunJob is called.
            /// </summary>
            public Builder SetOverrideDeadline(long ms) { return this; }
            public Builder SetRequiredNetworkType(NetworkType t) { return this; }
            public Builder SetPersisted(bool b) { return this; }
            public Builder SetPeriodic(long ms) { return this; }
            public JobInfo Build() { return info; }
        }
    }

    /// <summary>Keeps the scheduled jobs; the text screen (or a test) runs one when asked.</summary>
    public class JobScheduler : Java.Lang.Object
    {
        public const int ResultSuccess = 1, ResultFailure = 0;
        public static readonly Dictionary<int, JobInfo> Jobs = new Dictionary<int, JobInfo>();
        public static readonly List<string> Log = new List<string>();
        public int Schedule(JobInfo job) { lock (Jobs) Jobs[job.Id] = job; return ResultSuccess; }
        public void Cancel(int id) { lock (Jobs) Jobs.Remove(id); }
        public IList<JobInfo> AllPendingJobs { get { lock (Jobs) return Jobs.Values.ToList(); } }

        /// <summary>Runs a scheduled job now, as the system does when its time comes.</summary>
        public static bool RunJob(int id)
        {
            JobInfo job;
            lock (Jobs) if (!Jobs.TryGetValue(id, out job)) return false;
            var s = (JobService)Activator.CreateInstance(job.Service);
            lock (Log) Log.Add("started " + id);
            Host.Run(() => s.OnStartJob(new JobParameters(id)));
            return true;
        }

        internal static void Finished(int id, bool reschedule) { lock (Log) Log.Add("finished " + id + (reschedule ? " (rescheduled)" : "")); }
    }
}

namespace Android.App
{
    [Flags] public enum PendingIntentFlags { OneShot = 1073741824, UpdateCurrent = 134217728, Immutable = 67108864, CancelCurrent = 268435456 }
    public enum NotificationImportance { Default = 3, High = 4, Low = 2 }

    public class Service : ContextWrapper
    {
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
    }

    public class PendingIntent : Java.Lang.Object
    {
        public PendingIntent(IList<Intent> intents) { Intents = intents; }
        public IList<Intent> Intents { get; }
        /// <summary>
        /// Request code and flags are ignored here, so every call gives a new PendingIntent.
        /// </summary>
        public static PendingIntent GetActivity(Context c, int code, Intent intent, PendingIntentFlags flags) { return new PendingIntent(new[] { intent }); }
        /// <summary>Fires the intents as the system does when the notification is opened.</summary>
        public void Send() { Host.Run(() => { foreach (var i in Intents) i.Launch(null, -1); }); }
    }

    public class Notification : Java.Lang.Object
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public PendingIntent ContentIntent { get; set; }
        internal bool AutoCancel;
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; }
        public string Id { get; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public static readonly Dictionary<int, Notification> Posted = new Dictionary<int, Notification>();
        /// <summary>
        /// Does nothing in this stub, and channels are not kept.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel c) { }
        public void Notify(int id, Notification n)
        {
            lock (Posted) Posted[id] = n;
            lock (Host.Notifications) Host.Notifications.Add(id + ": " + n.Title + " - " + n.Text);
        }
        public void Cancel(int id) { lock (Posted) Posted.Remove(id); }
    }
}

namespace AndroidX.Core.App
{
    public class TaskStackBuilder : Java.Lang.Object
    {
        readonly List<Intent> intents = new List<Intent>();
        public static TaskStackBuilder Create(Context context) { return new TaskStackBuilder(); }
        public TaskStackBuilder AddParentStack(Java.Lang.Class cls) { intents.Add(new Intent(null, cls.Type)); return this; }
        public TaskStackBuilder AddNextIntent(Intent i) { intents.Add(i); return this; }
        public PendingIntent GetPendingIntent(int requestCode, int flags) { return new PendingIntent(intents.ToList()); }
    }

    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { }
            public Builder SetAutoCancel(bool b) { n.AutoCancel = b; return this; }
            public Builder SetContentIntent(PendingIntent p) { n.ContentIntent = p; return this; }
            /// <summary>
            /// Vibration, lights, sound, icon and priority are dropped in this stub.
            /// </summary>
            public Builder SetVibrate(long[] pattern) { return this; }
            public Builder SetLights(int argb, int on, int off) { return this; }
            public Builder SetSound(Android.Net.Uri uri) { return this; }
            public Builder SetSmallIcon(int icon) { return this; }
            public Builder SetContentTitle(string t) { n.Title = t; return this; }
            public Builder SetContentText(string t) { n.Text = t; return this; }
            public Builder SetPriority(int p) { return this; }
            public Notification Build() { return n; }
        }
    }
}

namespace Android.Media
{
    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }
    /// <summary>
    /// Gives the same notification sound uri for any type in this stub.
    /// </summary>
    public static class RingtoneManager { public static Android.Net.Uri GetDefaultUri(RingtoneType t) { return Android.Net.Uri.Parse("content://settings/system/notification_sound"); } }
    /// <summary>
    /// Does nothing in this stub: no file is scanned and no callback is called.
    /// </summary>
    public static class MediaScannerConnection { public static void ScanFile(Context c, string[] paths, string[] mimeTypes, Java.Lang.Object callback) { } }
}
