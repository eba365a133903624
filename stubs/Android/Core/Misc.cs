// Stand-in for the Android platform: pickers, providers and other small framework pieces.
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>Shows a date and hands it back when its button is pressed (click Ok).</summary>
    public class DatePickerDialog : AlertDialog
    {
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callback, int year, int month, int dayOfMonth) : base(context)
        {
            DatePicker = new DatePicker(context) { Year = year, Month = month, DayOfMonth = dayOfMonth };
            ContentView = DatePicker;
            SetButton(-1, "Ok", (s, e) => callback?.Invoke(this, new DateSetEventArgs(new DateTime(DatePicker.Year, DatePicker.Month + 1, DatePicker.DayOfMonth))));
            SetButton(-2, "Annulla", null);
        }
        public DatePicker DatePicker { get; }
        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date) { Date = date; }
            public DateTime Date { get; }
            public int Year { get { return Date.Year; } }
            public int MonthOfYear { get { return Date.Month - 1; } }
            public int DayOfMonth { get { return Date.Day; } }
        }
    }

    /// <summary>Shows a time and hands it back when its button is pressed (click Ok).</summary>
    public class TimePickerDialog : AlertDialog
    {
        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callback, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            // Unlike Android, which shows a time picker widget, this stub shows an editable
            // "HH:mm" text and ignores is24HourView. Ok splits the text on ':' and parses both
            // parts, so text in any other shape throws.
            var picker = new EditText(context) { Text = hourOfDay.ToString("00") + ":" + minute.ToString("00"), Id = 1 };
            ContentView = picker;
            SetButton(-1, "Ok", (s, e) =>
            {
                var p = picker.Text.Split(':');
                callback?.Invoke(this, new TimeSetEventArgs(int.Parse(p[0]), int.Parse(p[1])));
            });
            SetButton(-2, "Annulla", null);
        }
        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int h, int m) { HourOfDay = h; Minute = m; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }
}

namespace Android.Widget
{
    /// <summary>
    /// On Android, DatePicker derives from FrameLayout and has no text. Here it is an EditText
    /// whose text is the date.
    /// </summary>
    public class DatePicker : EditText
    {
        public DatePicker(Context c) : base(c) { }
        public int Year { get; set; }
        public int Month { get; set; }
        public int DayOfMonth { get; set; }
        public long MinDate { get; set; }
        public long MaxDate { get; set; }
        public DateTime DateTime { get { return new DateTime(Year, Month + 1, DayOfMonth); } }
        /// <summary>The date as yyyy-MM-dd; the text screen sets it by typing one.</summary>
        public override string Text
        {
            get { return DateTime.ToString("yyyy-MM-dd"); }
            set
            {
                var d = System.DateTime.ParseExact(value, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                // as on Android, the date stays within MinDate and MaxDate (ms since 1970, when set)
                if (MinDate > 0 && d < Day(MinDate)) d = Day(MinDate);
                if (MaxDate > 0 && d > Day(MaxDate)) d = Day(MaxDate);
                Year = d.Year; Month = d.Month - 1; DayOfMonth = d.Day;
            }
        }
        static System.DateTime Day(long ms) { return DateTimeOffset.FromUnixTimeMilliseconds(ms).LocalDateTime.Date; }
        public override string Describe() { return "DatePicker " + DateTime.ToString("yyyy-MM-dd"); }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri { get { return Android.Net.Uri.Parse("content://media/external/images/media"); } }
                /// <summary>
                /// The ContentResolver is ignored and the URI's Path is decoded as a local file,
                /// unlike Android, which reads the content through the resolver.
                /// </summary>
                public static Android.Graphics.Bitmap GetBitmap(ContentResolver cr, Android.Net.Uri uri) { return Android.Graphics.BitmapFactory.DecodeFile(uri.Path); }
            }
        }
        public static class Audio { public static class Media { public static Android.Net.Uri ExternalContentUri { get { return Android.Net.Uri.Parse("content://media/external/audio/media"); } } } }
        public static class Video { public static class Media { public static Android.Net.Uri ExternalContentUri { get { return Android.Net.Uri.Parse("content://media/external/video/media"); } } } }
    }

    public static class DocumentsContract
    {
        /// <summary>
        /// Always false in this stub, unlike Android, which returns true for URIs from a documents
        /// provider.
        /// </summary>
        public static bool IsDocumentUri(Context context, Android.Net.Uri uri) { return false; }
        public static string GetDocumentId(Android.Net.Uri uri) { return uri.LastPathSegment; }
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        bool MoveToFirst();
        int GetColumnIndexOrThrow(string columnName);
        string GetString(int columnIndex);
        void Close();
    }
}

namespace Google.Android.Material.ProgressIndicator
{
    public class CircularProgressIndicator : ProgressBar
    {
        public CircularProgressIndicator(Context c) : base(c) { }
        public CircularProgressIndicator(Context c, IAttributeSet a) : base(c, a) { }
        public void SetProgressCompat(int progress, bool animated) { Progress = progress; }
    }
}
