/*
 * Hosts six fragments in a ViewPager and keeps a bottom navigation bar in step with it both ways:
 * choosing an item moves the pager, and swiping checks the matching item. Items start disabled in
 * OnCreate and are enabled again by init on every resume, from the global permission set and from
 * which query tables GlobalTelegram holds; offline, all stay disabled. A "telegram" bundle whose
 * Notify is Approvazioni or Validazioni jumps straight to that page. Permission results go to the
 * permissions plugin first, and a multi-window helper starts an intent with fixed launch bounds.
 */
using System;
using System.Data;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.BottomNavigation;
using migapp;
using migapp.Fragments;
using migapp.Helpers;
using Plugin.Permissions;

namespace migapp {
  [Android.App.Activity(Label = "Second", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, Theme = "@style/MIGTheme_NoBar")]
  public partial class SecondActivity : AppCompatActivity {
    private ViewPager viewPager;
    private BottomNavigationView btmNav;
    public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults) {
      // The plugin gets the result first so its own pending permission requests can complete.
      PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);

      base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

      //Check if permissions were granted or denied
      switch (requestCode) {
        // Only requestWriteId (0) is handled; an empty grantResults array, as from a cancelled
        // request, returns with no toast.
        case requestWriteId: {
            if (grantResults.Length <= 0) {
              return;
            }

            if (grantResults[0] != Android.Content.PM.Permission.Granted) {
              Global.PopToast(this, "ExternalStorage writing permission denied", ToastLength.Short, Color.White, GravityFlags.CenterHorizontal | GravityFlags.Bottom, 0, 40, null);
            }
            break;
          }
      }
    }
    protected override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);
      Xamarin.Essentials.Platform.Init(this, savedInstanceState);
      SetContentView(Resource.Layout.SecondScreen);
      // The dialog is created but not shown here; it is reached through MyLoad.
      Load = Global.Loading(this, GetString(Resource.String.loading));
      viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
      btmNav = FindViewById<BottomNavigationView>(Resource.Id.btmnavbar);


      setupViewPager(viewPager);
      viewPager.PageSelected += ViewPager_PageSelected;
      // Every item starts disabled; init, called from OnResume, decides which ones become usable.
      for (int i = 0; i < btmNav.Menu.Size(); i++) {
        btmNav.Menu.GetItem(i).SetEnabled(false);
      }

      btmNav.NavigationItemSelected += delegate (object sender, BottomNavigationView.NavigationItemSelectedEventArgs e) {
        try {
          Global.PopToast(this, TrimTitle(e.Item.TitleFormatted.ToString()), ToastLength.Short, Color.White, GravityFlags.Left | GravityFlags.Bottom, e.Item.ItemId == Resource.Id.navigation_par ? (int)GetDP(56) : 0, (int)GetDP(56) + 5);
          // Item-to-page numbers follow the order in which setupViewPager adds the fragments, 0
          // for Apertura up to 5 for Validazioni.
          switch (e.Item.ItemId) {
            case Resource.Id.navigation_ape:
              viewPager.SetCurrentItem(0, true);
              break;
            case Resource.Id.navigation_avan:
              viewPager.SetCurrentItem(1, true);
              break;
            case Resource.Id.navigation_mis:
              viewPager.SetCurrentItem(2, true);
              break;
            case Resource.Id.navigation_par:
              viewPager.SetCurrentItem(3, true);
              break;
            case Resource.Id.navigation_app:
              viewPager.SetCurrentItem(4, true);
              break;
            case Resource.Id.navigation_valid:
              viewPager.SetCurrentItem(5, true);
              break;
            default:
              break;
          }
        }
        catch (Exception ex) {
          Global.PopDialog(this, ex.Message, true);
        }
      };

    }

    private void ViewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e) {
      int z = 0;
      // The menu item index is taken to match the page position; the loop then checks only the
      // item at that position and unchecks every other one.
      IMenuItem MI1 = btmNav.Menu.GetItem(e.Position);
      Global.PopToast(this, TrimTitle(MI1.TitleFormatted.ToString()), ToastLength.Short, Color.White, GravityFlags.NoGravity);
      do {
        btmNav.Menu.GetItem(z).SetChecked(e.Position == z);
        z++;
      } while (z < btmNav.Menu.Size());
    }

    const int requestWriteId = 0;
    private Android.App.Dialog Load;

    public Android.App.Dialog MyLoad {
      get {
        return Load;
      }
      set {
        Load = value;
      }
    }

    void setupViewPager(ViewPager viewPager) {
      // The add order fixes the page indexes used by the navigation handler and by init.
      MyFragmentPagerAdapter adapter = new MyFragmentPagerAdapter(SupportFragmentManager);
      adapter.addFragment(new FragApertura());
      adapter.addFragment(new FragAvanzamento());
      adapter.addFragment(new FragMIS());
      adapter.addFragment(new FragParziali());
      adapter.addFragment(new FragApprovazioni());
      adapter.addFragment(new FragValidazioni());
      viewPager.Adapter = adapter;

    }
    void init() {
      // Each flag pairs an action permission with a module permission; CanRCM, for example, is
      // true with CanOpen plus either MIGRCM or MIGMP.
      bool CanRichWMIG = Global.GlobalPermissions.ContainsKey(Permission.CanOpen) && Global.GlobalPermissions.ContainsKey(Permission.MIGIM);
      bool CanConsWMIG = Global.GlobalPermissions.ContainsKey(Permission.CanEditConf) && Global.GlobalPermissions.ContainsKey(Permission.MIGIM);
      bool CanConsWMISWaste = Global.GlobalPermissions.ContainsKey(Permission.CanEditConf) && Global.GlobalPermissions.ContainsKey(Permission.MIGWaste);
      bool CanSeeAvStrutt = CanConsWMIG || CanConsWMISWaste;
      bool CanRCM = (Global.GlobalPermissions.ContainsKey(Permission.MIGRCM) && Global.GlobalPermissions.ContainsKey(Permission.CanOpen)) || (Global.GlobalPermissions.ContainsKey(Permission.MIGMP) && Global.GlobalPermissions.ContainsKey(Permission.CanOpen));
      bool CanConsRCM = (Global.GlobalPermissions.ContainsKey(Permission.MIGRCM) && Global.GlobalPermissions.ContainsKey(Permission.CanEditConf)) || (Global.GlobalPermissions.ContainsKey(Permission.MIGMP) && Global.GlobalPermissions.ContainsKey(Permission.CanEditConf));
      // Offline, the first six items are disabled and init returns, so none of the page selection
      // below runs.
      if (!Global.GOnline) {
        for (int z = 0; z < 6; z++) {
          btmNav.Menu.GetItem(z).SetEnabled(false);
        }
        return;
      }
      //Enable or disable BottomNav
      {
        btmNav.Menu.GetItem(0).SetEnabled(CanRichWMIG || CanRCM);
        btmNav.Menu.GetItem(1).SetEnabled(CanSeeAvStrutt);
        btmNav.Menu.GetItem(2).SetEnabled(CanConsWMIG || CanConsRCM || CanConsWMISWaste);
        btmNav.Menu.GetItem(3).SetEnabled(CanConsWMIG || CanConsWMISWaste);
        // Item 4 is enabled only when GlobalTelegram holds a QryApprovazioni table and the user
        // has CanApprove or CanApprovProgr; both branches give the same result.
        if (Intent.GetBundleExtra("telegram") is null || Intent.GetBundleExtra("telegram").GetString("Notify") != "Approvazioni") {
          btmNav.Menu.GetItem(4).SetEnabled(Global.GlobalTelegram.Tables.IndexOf("QryApprovazioni") >= 0 && (Global.GlobalPermissions.ContainsKey(Permission.CanApprove) || Global.GlobalPermissions.ContainsKey(Permission.CanApprovProgr)));
        }
        else {
          btmNav.Menu.GetItem(4).SetEnabled(Global.GlobalTelegram.Tables.IndexOf("QryApprovazioni") >= 0 && (Global.GlobalPermissions.ContainsKey(Permission.CanApprove) || Global.GlobalPermissions.ContainsKey(Permission.CanApprovProgr)));
        }
        if (Intent.GetBundleExtra("telegram") is null || Intent.GetBundleExtra("telegram").GetString("Notify") != "Validazioni") {
          btmNav.Menu.GetItem(5).SetEnabled(Global.GlobalTelegram.Tables.IndexOf("QryValidazioni") >= 0 && (Global.GlobalPermissions.ContainsKey(Permission.CanValidate)));
        }
        else {
          btmNav.Menu.GetItem(5).SetEnabled(Global.GlobalTelegram.Tables.IndexOf("QryValidazioni") >= 0 && (Global.GlobalPermissions.ContainsKey(Permission.CanValidate)));
        }
        // If item 1 is enabled and not checked, the pager moves to page 1; otherwise the loop
        // steps past items that are disabled and unchecked and stops at the first one that is
        // enabled or checked, or after item 5.
        int z = 1;
        do {
          if (btmNav.Menu.GetItem(z).IsEnabled & !btmNav.Menu.GetItem(z).IsChecked) {
            viewPager.SetCurrentItem(z, true); break;
          }
          z++;
        } while (z <= 5 && !btmNav.Menu.GetItem(z).IsEnabled && !btmNav.Menu.GetItem(z).IsChecked);
        var menu = btmNav.Menu;
        // Items of any submenu are made non-checkable.
        for (int i = 0; i < menu.Size(); i++) {
          var submenu = menu.GetItem(i).SubMenu;
          if (submenu != null) {
            int size = submenu.Size();
            for (int j = 0; j < size; j++) {
              Android.Views.IMenuItem item = submenu.GetItem(j);
              item.SetCheckable(false);
            }

          }
        }
        // The notified page is selected only if its item was enabled above and is not already
        // checked.
        if (Intent.GetBundleExtra("telegram") != null) {
          if (Intent.GetBundleExtra("telegram").GetString("Notify") == "Approvazioni" && btmNav.Menu.GetItem(4).IsEnabled && !btmNav.Menu.GetItem(4).IsChecked) { btmNav.SelectedItemId = Resource.Id.navigation_app; viewPager.SetCurrentItem(4, true); }
          if (Intent.GetBundleExtra("telegram").GetString("Notify") == "Validazioni" && btmNav.Menu.GetItem(5).IsEnabled & !btmNav.Menu.GetItem(5).IsChecked) { btmNav.SelectedItemId = Resource.Id.navigation_valid; viewPager.SetCurrentItem(5, true); }
        }
      }
    }
    protected override void OnResume() {
      base.OnResume();
      // Running init on every resume keeps enablement in line with the current online state,
      // permissions and telegram data.
      init();
    }

    /// <summary>
    /// Lowercases the title and capitalises its first letter, so "AVANZAMENTO" becomes
    /// "Avanzamento", and "MIS" is then replaced by "Consuntivazione"; an empty title throws from
    /// Substring.
    /// </summary>
    string TrimTitle(string title) {
      title = title.ToLower();
      string firstLetter = title.Substring(0, 1);
      string letterTwo = title.Substring(1);
      string correctedTitle = firstLetter.ToUpper() + letterTwo;
      if (correctedTitle == "Mis") {
        correctedTitle = "Consuntivazione";
      }
      return correctedTitle;
    }
    public override void OnBackPressed() {
      //To disable BACK button
    }
    public bool MultiWindows = true;

    #region multiwindow
    private int DisplayMetricsDensityDpi;
    /// <summary>
    /// Starts the intent by action name; with MultiWindows set, it caches the display density and
    /// asks for 1280×250 pixel launch bounds at the top-left corner.
    /// </summary>
    void StartOptions(string intenttarget) {
      Intent intent = new Intent(intenttarget);
      ActivityOptions activityOptions;
      if (MultiWindows) {
        DisplayMetrics displayMetrics = MyApp.Context.Resources.DisplayMetrics;
        DisplayMetricsDensityDpi = (int)displayMetrics.DensityDpi;

        Console.WriteLine(DisplayMetricsDensityDpi);
        activityOptions = ActivityOptions.MakeBasic();
        activityOptions.SetLaunchBounds(new Rect(0, 0, 1280, 250));
      }
      else {
        activityOptions = ActivityOptions.MakeBasic();
      }
      StartActivity(intent, activityOptions.ToBundle());
    }
    public int PixelToDip(int pixelValue) {
      // Uses the density cached by StartOptions, falling back to the current one; at 480 dpi, 300
      // px gives 300 × 160 / 480 = 100, and the cast truncates any fraction.
      int dpi = DisplayMetricsDensityDpi != 0 ? DisplayMetricsDensityDpi : (int)Resources.DisplayMetrics.DensityDpi;
      return (int)(pixelValue * (160f / dpi));
    }
    #endregion

  }
}
