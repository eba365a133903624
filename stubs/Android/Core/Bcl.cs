// Stand-in for the Android platform: the string members that Xamarin.Android's base class
// library has and .NET Framework 4.8 lacks.
namespace System
{
    public static class AndroidStringExtensions
    {
        public static string[] Split(this string s, string separator, StringSplitOptions options = StringSplitOptions.None) { return s.Split(new[] { separator }, options); }
        public static string[] Split(this string s, char separator, StringSplitOptions options) { return s.Split(new[] { separator }, options); }
        public static bool Contains(this string s, string value, StringComparison comparison) { return s.IndexOf(value, comparison) >= 0; }
    }
}
