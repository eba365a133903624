/*
 * Binds a list of SimpleData entries to RecyclerView rows, hiding each of the three text lines and
 * the thumbnail when its value is empty, and decoding the Base64 image bytes through Glide.
 * Tapping a thumbnail opens a full-screen dialog with a zoomable PhotoView inside a ViewPager, and
 * row clicks reach subscribers through ItemClick. In multi-select mode the checkbox handler keeps
 * Selected as a list of entry IDs rather than positions. That same list object is passed with
 * every item click and returned by GetListSelected, so all of them share one selection state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;
using P = AndroidX.RecyclerView.Widget.RecyclerView;
using Android.Util;
using ImageViews.Photo;
using BumpTech.GlideLib.Requests;
using System.Xml.Serialization;
using Android.Media;

namespace migapp
{
    public class SimpleHolderAdapter : P.Adapter
    {
        /// <summary>
        /// Raised by OnClick with a two-element array: the tapped position as an int and the live
        /// Selected list, so subscribers must cast both elements.
        /// </summary>
        public event EventHandler<object[]> ItemClick;
        IList<SimpleData> objects;
        Activity activity;
        RequestOptions ThumbOptions = new RequestOptions();
        RequestOptions FullOptions = new RequestOptions();
        bool multiple;
        P recyclerView;
        /// <summary>
        /// Holds the IDs (SimpleData.ID) of checked entries, not adapter positions, so a selection
        /// stays attached to its entry when ChangeList reorders or replaces the list.
        /// </summary>
        List<int> Selected;

        public SimpleHolderAdapter(Activity Activity,IList<SimpleData> obj, P recyclerView,bool multiple=false) 
        {
            this.objects = obj;
            this.multiple = multiple;
            this.recyclerView = recyclerView;
            this.Selected = new List<int>();
            this.activity = Activity;
            // Both option sets skip the memory and disk caches, so every bind decodes the Base64
            // bytes again. AtMost downsampling with Override bounds the thumbnail to 80x80 and the
            // full-screen image to 170x170, and FitCenter keeps the aspect ratio.
            ThumbOptions.EncodeQuality(20).SkipMemoryCache(true).Downsample(BumpTech.GlideLib.Load.Resources.Bitmap.DownsampleStrategy.AtMost).InvokeDiskCacheStrategy(BumpTech.GlideLib.Load.Engines.DiskCacheStrategy.None);
            ThumbOptions.Override(80, 80).FitCenter();
            FullOptions.EncodeQuality(50).SkipMemoryCache(true).Downsample(BumpTech.GlideLib.Load.Resources.Bitmap.DownsampleStrategy.AtMost).InvokeDiskCacheStrategy(BumpTech.GlideLib.Load.Engines.DiskCacheStrategy.None);
            FullOptions.Override(170, 170).FitCenter();
        }
        /// <summary>
        /// Swaps in the new list and redraws every row. Selected is not cleared, so IDs checked
        /// earlier stay checked if they appear in the new list.
        /// </summary>
        public void ChangeList(IList<SimpleData> objects)
        {
            this.objects = objects;
            this.NotifyDataSetChanged();
        }
        public override P.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.kioskmodollayout, parent, false);
            // SimpleHolder is handed OnClick as its row-click callback, together with the multiple
            // flag.
            SimpleHolder vh = new SimpleHolder(itemView, OnClick,multiple);
            
            return vh;
        }
        public override void OnBindViewHolder(P.ViewHolder holder, int position)
        {
            var vh = holder as SimpleHolder;

            if (string.IsNullOrEmpty(objects[position].First))
            {
                vh.Text1.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.Text1.Visibility = ViewStates.Visible;
                vh.Text1.Text = objects[position].First;
            }

            if (string.IsNullOrEmpty(objects[position].Second))
            {
                vh.Text2.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.Text2.Visibility = ViewStates.Visible ;
                vh.Text2.Text = objects[position].Second;
            }

            if (string.IsNullOrEmpty(objects[position].Third))
            {
                vh.ThirdLabel.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.ThirdLabel.Visibility = ViewStates.Visible ;
                vh.ThirdLabel.Text = objects[position].Third;
            }
            if (string.IsNullOrEmpty(objects[position].Image64))
            {
                // Holders are recycled, so the bitmap is cleared here; without it a row with no
                // image could keep the previous row's thumbnail.
                vh.Image.SetImageBitmap(null);
                vh.Image.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.Image.Visibility = ViewStates.Visible;
                byte[] bytes = Base64.Decode(objects[position].Image64, Base64Flags.Default);
                BumpTech.GlideLib.Glide.With(activity).AsBitmap().Load(bytes).Apply(ThumbOptions).Into(new BumpTech.GlideLib.Requests.Target.BitmapImageViewTarget(vh.Image));
                // Removing the handler before adding it keeps exactly one handler on a recycled
                // ImageView; otherwise each rebind would stack another and a single tap would open
                // several dialogs.
                vh.Image.Click -= Image_Click;
                vh.Image.Click += Image_Click;
            }

            if (!multiple)
            {
                // Invisible still reserves layout space, so the width is also forced to 0 to
                // collapse the checkbox column.
                vh.checkBox1.Visibility = ViewStates.Invisible;
                vh.checkBox1.SetWidth(0);
                return;
            }
                
            // The handler is detached while Checked is restored from Selected; otherwise setting
            // it on a recycled holder would fire CheckedChange and add or remove the ID of the row
            // shown there before.
            vh.checkBox1.CheckedChange -= CheckBox1_CheckedChange;
            vh.checkBox1.Checked = Selected.Contains(objects[position].ID);
            vh.checkBox1.CheckedChange += CheckBox1_CheckedChange;
        }

        /// <summary>
        /// Finds the row by climbing three parents from the tapped ImageView, so this depends on
        /// the image sitting that deep in kioskmodollayout; with a different nesting,
        /// GetChildAdapterPosition receives a view it does not know and returns -1.
        /// </summary>
        private void Image_Click(object sender, EventArgs e)
        {
            // Recupero la posizione dell'elemento
            int pos = recyclerView.GetChildAdapterPosition((((((View)sender).Parent as ViewGroup)).Parent as ViewGroup).Parent as View);

            #region Dialog zoom img
            // The dialog uses a full-screen no-title theme and hosts a ViewPager whose
            // ImageAdapter gets a single PhotoView, so only the tapped entry's image is shown,
            // loaded with FullOptions.
            var i = new Android.App.Dialog(activity, Android.Resource.Style.ThemeBlackNoTitleBarFullscreen);
            i.SetContentView(Resource.Layout.imageviewlayout);

            ViewPager viewPager1 = i.FindViewById<ViewPager>(Resource.Id.imageviewpager);

            PhotoView FirstImg = new PhotoView(activity);
            byte[] bytes = Base64.Decode(objects[pos].Image64, Base64Flags.Default);
            BumpTech.GlideLib.Glide.With(activity).AsBitmap().Load(bytes).Apply(FullOptions).Into(new BumpTech.GlideLib.Requests.Target.BitmapImageViewTarget(FirstImg));
            var adapter = new ImageAdapter(new List<PhotoView>() { FirstImg });

            viewPager1.Adapter = adapter;
            viewPager1.SetCurrentItem(pos, false);
            viewPager1.OffscreenPageLimit = 0;
            i.Show();
            #endregion
        }

        /// <summary>
        /// Finds the row two parents above the checkbox, then adds the entry's ID when the box is
        /// checked and removes it when unchecked; unchecking an ID that was never recorded does
        /// nothing.
        /// </summary>
        private void CheckBox1_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Recupero la posizione dell'elemento
            int pos = recyclerView.GetChildAdapterPosition((((View)sender).Parent as ViewGroup).Parent as View);
            if (e.IsChecked)
            {
                Selected.Add(objects[pos].ID);
            }
            else
            {
                if (Selected.Contains(objects[pos].ID))
                {
                    Selected.Remove(objects[pos].ID);
                }
            }
        }
        // Count dei dati
        public override int ItemCount => objects.Count;
        // Evento di click su elemento
        void OnClick(int position)
        {
            if (ItemClick != null)
            {
                // Selected is passed by reference, so a subscriber sees later checkbox changes,
                // and any edit it makes changes the adapter's selection.
                ItemClick(this, new object[] {position,Selected});
            }
        }


        public int GetItemID(int position)
        {
            return this.objects[position].ID;
        }

        /// <summary>
        /// Returns the adapter's own list, not a copy. Clearing it clears the selection, but
        /// visible checkboxes update only when their rows are bound again.
        /// </summary>
        public List<int> GetListSelected()
        {
            return this.Selected;
        }
    }
}
