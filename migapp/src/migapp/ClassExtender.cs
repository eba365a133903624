using System.Threading;
using Android.Text;

namespace migapp
{
    public static class ClassExtender
    {
        /// <summary>
        /// Text watcher that calls back once typing pauses: each change restarts a one-shot timer,
        /// and the callback gets the text as it was at the last change, on a pool thread.
        /// </summary>
        public class WriteDelayMask : Java.Lang.Object, ITextWatcher
        {
            private const int Delay = 1000;
            private readonly TimerCallback callback;
            private Timer timer;

            public WriteDelayMask(TimerCallback callback)
            {
                this.callback = callback;
            }

            public void AfterTextChanged(IEditable s)
            {
                string text = s == null ? "" : s.ToString();
                timer?.Dispose();
                timer = new Timer(callback, text, Delay, Timeout.Infinite);
            }

            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
            }
        }
    }
}
