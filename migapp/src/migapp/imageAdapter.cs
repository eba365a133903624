/*
 * Provides pages to a ViewPager through three PagerAdapter variants. ImageAdapter pages through
 * PhotoViews that the caller builds in advance. ImageAdapterWText wraps each supplied PhotoView in
 * a new vertical layout with a header that shows a caption and an "n/total" counter.
 * ImageLocationAdapter creates a PhotoView for each page and has Glide load the string at that
 * position into it. In each variant, InstantiateItem adds the page view to the container and
 * returns that same view as the page key. IsViewFromObject compares by reference and DestroyItem
 * removes the key view.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Lang;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using File = Java.IO.File;
using ImageViews.Photo;
using BumpTech.GlideLib;
using AndroidX.ViewPager.Widget;

namespace migapp
{
    public class ImageAdapter : PagerAdapter
    {
        /// <summary>
        /// Owned by the caller. The same PhotoView instances are reattached each time their page is
        /// instantiated.
        /// </summary>
        private List<PhotoView> imageList;

        public ImageAdapter(List<PhotoView> imageList)
        {
            this.imageList = imageList;
        }

        public override int Count
        {
            get
            {
                return imageList.Count;
            }
        }

        /// <summary>
        /// The object here is the key that InstantiateItem returned, which is the PhotoView itself.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            (container as ViewPager).RemoveView(@object as PhotoView);
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            imageList[position].SetBackgroundColor(Color.White);
            // A view that still has a parent must be detached first, because Android throws if
            // AddView is given a view that is already attached elsewhere.
            if (imageList[position].Parent != null)
                (imageList[position].Parent as ViewGroup).RemoveView(imageList[position]);
            (container as ViewPager).AddView(imageList[position], 0);

            return imageList[position];
        }

        /// <summary>
        /// The key and the page view are the same object, so reference equality is enough.
        /// </summary>
        public override bool IsViewFromObject(View view, Java.Lang.Object objectValue)
        {
            return view == (objectValue as PhotoView);
        }
    }

    public class ImageAdapterWText : PagerAdapter
    {
        readonly Context context;

        private List<Tuple<PhotoView, string>> imageList;

        /// <summary>
        /// The list is passed by ref but only its reference is stored. Later edits to that list
        /// object are seen here, but reassigning the caller's variable is not.
        /// </summary>
        public ImageAdapterWText(Context context, ref List<Tuple<PhotoView, string>> imageList)
        {
            this.context = context;
            this.imageList = imageList;
        }

        public override int Count
        {
            get
            {
                return imageList.Count;
            }
        }

        /// <summary>
        /// The key is the wrapper LinearLayout built in InstantiateItem, not the PhotoView.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            (container as ViewPager).RemoveView(@object as LinearLayout);
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            imageList[position].Item1.SetBackgroundColor(Color.White);
            // Each instantiation builds a new wrapper, so the PhotoView has to leave the wrapper
            // it was in before.
            if (imageList[position].Item1.Parent != null)
                (imageList[position].Item1.Parent as ViewGroup).RemoveView(imageList[position].Item1);

            //Create title and position Layout
            var layout = new LinearLayout(context) { LayoutParameters = new LinearLayout.LayoutParams(-1, -1) };
            layout.Orientation = Orientation.Vertical;

            var titleLayout = new LinearLayout(context) { LayoutParameters = new LinearLayout.LayoutParams(-1, -2) };
            titleLayout.SetBackgroundColor(new Color(255, 255, 255));
            titleLayout.Orientation = Orientation.Horizontal;

            var title = new TextView(context) { Text = imageList[position].Item2 };
            title.SetTextAppearance(Android.Resource.Style.TextAppearanceDeviceDefaultSmall);
            title.LayoutParameters = new ViewGroup.LayoutParams(-2, -2);
            // The counter is 1-based. Example: position 0 in a list of 5 shows "1/5".
            TextView txtDate = new TextView(context) { Text = (position + 1).ToString() + "/" + imageList.Count.ToString() };

            txtDate.SetTextAppearance(Android.Resource.Style.TextAppearanceDeviceDefaultSmall);
            txtDate.Gravity = GravityFlags.Right;
            // Full width with right gravity puts the counter at the right edge, after the caption.
            var txtDateLayoutState = new LinearLayout.LayoutParams(-1, -2);
            txtDate.LayoutParameters = txtDateLayoutState;

            titleLayout.AddView(title);
            titleLayout.AddView(txtDate);

            layout.AddView(titleLayout);

            // Replaced so that the image fills the wrapper below the header.
            imageList[position].Item1.LayoutParameters = new ViewGroup.LayoutParams(-1, -1);
            layout.AddView(imageList[position].Item1);

            (container as ViewPager).AddView(layout, 0);

            // The wrapper is the page key, which is why DestroyItem and IsViewFromObject cast to
            // LinearLayout.
            return layout;
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object objectValue)
        {
            return view == (objectValue as LinearLayout);
        }
    }
    public class ImageLocationAdapter : PagerAdapter
    {
        readonly Context context;

        /// <summary>
        /// Each entry is the string passed to Glide's Load for that page.
        /// </summary>
        private string[] imageList;

        public ImageLocationAdapter(Context context, string[] imageList)
        {
            this.context = context;
            this.imageList = imageList;
        }

        public override int Count
        {
            get
            {
                return imageList.Length;
            }
        }

        /// <summary>
        /// PhotoView derives from ImageView, so the cast to ImageView matches the key returned by
        /// InstantiateItem.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            (container as ViewPager).RemoveView(@object as ImageView);
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // A new view is created on every instantiation and nothing is cached. Glide fills the
            // image asynchronously after the view is added.
            var image = new PhotoView(context);
            image.SetScaleType(ImageView.ScaleType.FitCenter);
            image.SetBackgroundColor(Color.White);
            Glide.With(context).Load(imageList[position]).Into(image);
            (container as ViewPager).AddView(image, 0);

            return image;
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object objectValue)
        {
            return view == (objectValue as ImageView);
        }
    }
}
