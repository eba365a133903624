/*
 * Shows the attachments of one item, grouped by kind, and opens an attachment when the user taps
 * it. OnCreate reads the item id from the intent and asks the remote service for a DataSet holding
 * one table per attachment kind. It then builds one card per non-empty table. A tapped row
 * downloads the file bytes on a background thread and hands them to saveandopen on the UI thread.
 * saveandopen writes the file under the app's external Downloads folder and launches a viewer app.
 * When write permission is missing, the request is answered in OnRequestPermissionsResult.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Provider;
using Android;
using Android.Widget;
using Android.Media;
using System.IO;
using System.Data;
using Google.Android.Material.Card;
using Xamarin.Essentials;
using Plugin.Permissions;
using Android.Content.PM;
using AndroidX.Core.Widget;
using System.Collections.Generic;

namespace migapp
{
    /// <summary>
    /// Because rotation and screen-size changes are declared as handled here, the activity is not
    /// recreated on rotation, so OnCreate and its service call do not run again.
    /// </summary>
    [Activity(Label = "MIGApp",Icon="@drawable/Icon", Theme="@style/MIGTheme", ConfigurationChanges=Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public class AllegatoElem : InitActivity
    {
        /// <summary>
        /// The request code requestWriteId is passed with this array and checked again in
        /// OnRequestPermissionsResult; grantResults[0] there is the answer for the first entry
        /// here.
        /// </summary>
        string[] PermissionStorage = { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage };
        const int requestWriteId = 0;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Xamarin.Essentials needs this init with the activity before its APIs are used from
            // this screen.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            SetContentView(Resource.Layout.allegatielem);
            ActionBar.Title = GetString(Resource.String.itemattachments_list);

            // -1 is the fallback when the caller put no "IdStr" extra, so it marks a missing id
            // and the screen stops with an error.
            int Parent = Intent.GetIntExtra("IdStr", -1);
            if (Parent == -1)
            {
                Global.PopDialog(this, "Error GetIntExtra", true);
                return;
            }
            String Err = "";
            // A null DataSet means the call failed, and Err, filled by reference, holds the
            // message to show.
            var ListaAllegatiCha = Global.GlobalService.GetListaAllegElem(Helpers.Settings.Database, Helpers.Settings.Username, Helpers.Settings.Password, Parent, ref Err);
            if (ListaAllegatiCha == null)
            {
                Global.PopDialog(this, Err, true);
                return;
            }
            //====== Layout contenitore ======
            //popolo lay con gli allegati
            FrameLayout LayFrame = (FrameLayout)FindViewById(Resource.Id.lay);
            MaterialCardView carview;
            LinearLayout lay;
            //setto parametri della cardview 
            FrameLayout.LayoutParams lp = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // Margins are in pixels, and this one LayoutParams instance is assigned to every card
            // built below.
            lp.SetMargins(16, 16, 16, 8);
            // Label and img keep their value across tables, so a table whose name is not Doc, Img
            // or Dwg reuses the previous table's label and icon, or "" and 0 on the first pass.
            String Label = "";
            int img = 0;
            //aggiungo la linearlayout con le righe della tabella
            //ciclo per tipo di allegato (Doc, Img, Dwg)
            foreach (DataTable Table in ListaAllegatiCha.Tables)
            {
                carview = new MaterialCardView(this);
                carview.LayoutParameters = lp;
                lay = new LinearLayout(this);
                lay.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                lay.Orientation = Android.Widget.Orientation.Vertical;
                if (Table.Rows.Count > 0)
                {
                    switch (Table.TableName)
                    {
                        case "Doc":
                            Label = GetString(Resource.String.documents);
                            img = Resource.Drawable.file_document_blue_48px;
                            break;
                        case "Img":
                            Label = GetString(Resource.String.images);
                            img = Resource.Drawable.image_48px;
                            break;
                        case "Dwg":
                            Label = GetString(Resource.String.drawings);
                            img = Resource.Drawable.file_document_red_48px;
                            break;
                    }
                    setTitle(Label, Table.Rows.Count, img, lay);
                    foreach (DataRow Row in Table.Rows)
                        setRow(Convert.ToString(Row["NomeFile"]), Convert.ToString(Row["Descrizione"]), Convert.ToString(Row["Drive"]) + Convert.ToString(Row["Path"]), lay);
                    carview.AddView(lay);
                    LayFrame.AddView(carview);
                }
            }

            //intestazione del gruppo di allegati con icona e numero di elementi
            void setTitle(string Titolo, int qta, int icon, LinearLayout container)
            {
                TextView title = new TextView(this) { Text = Titolo + " (" + qta.ToString() + ")" };
                TextViewCompat.SetTextAppearance(title, Android.Resource.Style.TextAppearanceLarge);
                title.SetPadding(36, 16, 0, 16);
                title.SetCompoundDrawablesWithIntrinsicBounds(GetDrawable(icon), null, null, null);
                title.CompoundDrawablePadding = 2;
                container.AddView(title);
            }

            //riga dell'allegato: al click scarica il file e lo apre
            void setRow(string first, string second, string path, LinearLayout container)
            {
                LinearLayout row = new LinearLayout(this);
                row.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                row.Orientation = Android.Widget.Orientation.Vertical;
                row.SetPadding(58, 16, 0, 36);
                TextView fileName = new TextView(this) { Text = first.Trim() };
                TextViewCompat.SetTextAppearance(fileName, Android.Resource.Style.TextAppearanceMedium);
                fileName.SetCompoundDrawablesWithIntrinsicBounds(GetDrawable(Resource.Drawable.ic_file_download), null, null, null);
                fileName.CompoundDrawablePadding = 4;
                row.AddView(fileName);
                if (second.Trim() != "")
                {
                    TextView description = new TextView(this) { Text = second };
                    TextViewCompat.SetTextAppearance(description, Android.Resource.Style.TextAppearanceSmall);
                    row.AddView(description);
                }
                // The loading dialog is shown on the UI thread, the blocking service call runs on
                // a new thread, and every UI step (dismiss, dialogs, saving) is posted back with
                // RunOnUiThread.
                row.Click += (sender, e) =>
                {
                    Dialog Load = Global.Loading(this, "Downloading");
                    Load.Show();
                    new System.Threading.Thread(() =>
                    {
                        try
                        {
                            string strerr = "";
                            byte[] AllegArray = Global.GlobalService.GetFileAllegato(Helpers.Settings.Database, Helpers.Settings.Username, Helpers.Settings.Password, path, first, ref strerr);
                            // A null result means the service failed, and strerr carries its
                            // message. An empty array is a separate case: nothing is saved, the
                            // loading dialog is dismissed and a message is shown.
                            if (AllegArray == null)
                            {
                                RunOnUiThread(() =>
                                {
                                    Load.Dismiss();
                                    Global.PopDialog(this, strerr, true);
                                });
                                return;
                            }
                            if (AllegArray.Length != 0)
                            {
                                // Below API 23 storage permissions are granted at install time, so
                                // no runtime check is made.
                                if ((int)Build.VERSION.SdkInt < 23)
                                {
                                    RunOnUiThread(() =>
                                    {
                                        saveandopen(first, AllegArray);
                                        Load.Dismiss();
                                    });
                                }
                                else
                                {
                                    // RequestPermissions returns at once; the user's answer
                                    // arrives later in OnRequestPermissionsResult, and the save
                                    // step below is posted in either case.
                                    if (CheckSelfPermission(Manifest.Permission.WriteExternalStorage) != Permission.Granted)
                                    {
                                        RunOnUiThread(() =>
                                        {
                                            Load.Dismiss();
                                            RequestPermissions(PermissionStorage, requestWriteId);
                                        });
                                    }
                                    RunOnUiThread(() =>
                                    {
                                        saveandopen(first, AllegArray);
                                        Load.Dismiss();
                                    });
                                }
                            }
                            else
                            {
                                RunOnUiThread(() =>
                                {
                                    Load.Dismiss();
                                    Global.PopDialog(this, "The attachment is empty", false);
                                });
                            }
                        }
                        catch (ActivityNotFoundException)
                        {
                            RunOnUiThread(() =>
                            {
                                Load.Dismiss();
                                Global.PopDialog(this, "Default App for this type of document was not found", false);
                            });
                        }
                        catch (Exception ex)
                        {
                            RunOnUiThread(() =>
                            {
                                Load.Dismiss();
                                Global.PopDialog(this, ex.Message, true);
                            });
                        }
                    }).Start();
                };
                container.AddView(row);
            }
        }
        /// <summary>
        /// Plugin.Permissions receives the result first so its own pending requests can complete.
        /// Only this activity's request code then produces the denial toast.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            if (requestCode == requestWriteId)
            {
                if (grantResults.Length > 0 && grantResults[0] != Permission.Granted)
                    Global.PopToast(this, "ExternalStorage writing permission denied", ToastLength.Short, Android.Graphics.Color.White, GravityFlags.Bottom | GravityFlags.CenterHorizontal, 0, 40, null);
            }
        }
        private void saveandopen(string filename, byte[] AllegArray)
        {
            try
            {
                // Files go to the app's own external Downloads folder. The full-path check rejects
                // names that resolve elsewhere; for example "../x.pdf" normalizes to the parent
                // folder, fails the prefix test and throws.
                var documentsPath = Path.GetFullPath(GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads).AbsolutePath);
                var localFilename = Path.GetFullPath(Path.Combine(documentsPath, filename));
                if (!localFilename.StartsWith(documentsPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                    throw new IOException("Invalid file name: " + filename);
                Java.IO.File file = new Java.IO.File(localFilename);

                // CreateNewFile returns false rather than throwing when the file exists, and
                // FileOutputStream then overwrites it, so downloading the same attachment twice
                // replaces the earlier copy.
                file.CreateNewFile();
                Java.IO.FileOutputStream File = new Java.IO.FileOutputStream(file);
                try
                {
                    File.Write(AllegArray);
                }
                finally
                {
                    File.Close();
                }

                file.SetReadable(true);
                string mimet;
                var extension = System.IO.Path.GetExtension(filename);
                switch (extension.ToLower())
                {
                    case ".txt": mimet = "text/plain"; break;
                    case ".doc": case ".docx": mimet = "application/msword"; break;
                    case ".pdf": mimet = "application/pdf"; break;
                    case ".xls": case ".xlsx": mimet = "application/vnd.ms-excel"; break;
                    case ".jpg": mimet = "image/jpg"; break;
                    case ".jpeg": mimet = "image/jpeg"; break;
                    case ".png": mimet = "image/png"; break;
                    default: mimet = "*/*"; break;
                }
                // Registers the new file with the media store so other apps can list it; no
                // completion callback is needed.
                MediaScannerConnection.ScanFile(this, new string[] { localFilename }, new string[] { mimet }, null);
                Intent intent = new Intent(Intent.ActionView);
                if ((int)Build.VERSION.SdkInt < 24)
                {
                    Android.Net.Uri uri = Android.Net.Uri.FromFile(file);
                    intent.SetDataAndType(uri, mimet);
                    intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.NewDocument | ActivityFlags.GrantReadUriPermission);
                }
                else
                {
                    // The authority must match the provider declared for this package, the package
                    // name plus ".provider", or GetUriForFile throws.
                    Android.Net.Uri uri = AndroidX.Core.Content.FileProvider.GetUriForFile(this, this.ApplicationContext.PackageName + ".provider", file);
                    intent.SetDataAndType(uri, mimet);
                    // Read and write access to the URI is granted to every app that can handle the
                    // intent, so whichever viewer the user picks can open it.
                    IList<ResolveInfo> resInfoList = PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);

                    foreach (ResolveInfo resolveInfo in resInfoList)
                        GrantUriPermission(resolveInfo.ActivityInfo.PackageName,
                            uri,
                            ActivityFlags.GrantWriteUriPermission | ActivityFlags.GrantReadUriPermission);
                    intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission);
                }
                // When no app handles the MIME type, StartActivity throws
                // ActivityNotFoundException, and the catch below shows its message.
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                Global.PopDialog(this, ex.Message, true);
            }
        }
        /// <summary>
        /// Scanned tag text is ignored on this screen.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
    }
}
