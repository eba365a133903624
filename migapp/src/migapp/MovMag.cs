using Android.App;

namespace migapp
{
    /// <summary>
    /// Warehouse movements screen opened from the warehouse section: the movement list, form,
    /// scan, delete and upload are RdA's, which nothing else starts.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, WindowSoftInputMode = Android.Views.SoftInput.AdjustPan)]
    public class MovMag : RdA
    {
    }
}
