/*
 * Feeds a ViewPager2 with one fragment per image, built from a list of (Base64 image, caption)
 * pairs. The list given to the constructor is kept by reference. Because of that, AddImage and the
 * caller's own additions both change what ItemCount and CreateFragment see. Each SlideFragment
 * decodes its image when its view is created and loads it through Glide.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using BumpTech.GlideLib;
using ImageViews.Photo;

namespace migapp
{
    /// <summary>
    /// Full-screen slider of images, one page per (Base64 image, caption) pair. Pages are added one
    /// at a time with AddImage; the caller notifies the change.
    /// </summary>
    public class LavorSlideAdapter : FragmentStateAdapter
    {
        /// <summary>
        /// Item1 is the Base64 image and Item2 the caption.
        /// </summary>
        private readonly List<Tuple<string, string>> images;

        public LavorSlideAdapter(AndroidX.Fragment.App.FragmentManager fm, Lifecycle lifecycle, List<Tuple<string, string>> images) : base(fm, lifecycle)
        {
            this.images = images;
        }

        /// <summary>
        /// AddImage only appends to the list. The pager shows the new page only after the caller
        /// raises a change notification.
        /// </summary>
        public void AddImage(Tuple<string, string> image)
        {
            images.Add(image);
        }

        public override int ItemCount => images.Count;

        public override AndroidX.Fragment.App.Fragment CreateFragment(int position)
        {
            return SlideFragment.NewInstance(images[position].Item1, images[position].Item2);
        }

        /// <summary>
        /// One zoomable image with its caption below; both travel in Arguments, so the page
        /// survives being recreated through the empty constructor.
        /// </summary>
        public class SlideFragment : AndroidX.Fragment.App.Fragment
        {
            static readonly string IMAGE = "image";
            static readonly string TEXT = "text";

            public SlideFragment()
            {
            }

            public static SlideFragment NewInstance(string image64, string text)
            {
                var frag = new SlideFragment();
                var args = new Bundle();
                args.PutString(IMAGE, image64);
                args.PutString(TEXT, text);
                frag.Arguments = args;
                return frag;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // The image gets height 0 with weight 1, so it takes all the height the
                // wrap-content caption leaves.
                LinearLayout layout = new LinearLayout(RequireActivity()) { Orientation = Android.Widget.Orientation.Vertical };
                PhotoView image = new PhotoView(RequireActivity());
                layout.AddView(image, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 0, 1));
                TextView text = new TextView(RequireActivity());
                text.Text = Arguments.GetString(TEXT);
                text.Gravity = GravityFlags.CenterHorizontal;
                layout.AddView(text, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

                // If decoding or the Glide call throws, the exception message replaces the caption
                // and the image stays empty. A failure later in Glide's own loading does not reach
                // this catch.
                try
                {
                    byte[] bytes = Base64.Decode(Arguments.GetString(IMAGE), Base64Flags.Default);
                    Glide.With(RequireActivity()).AsBitmap().Load(bytes).Into(new BumpTech.GlideLib.Requests.Target.BitmapImageViewTarget(image));
                }
                catch (Exception e)
                {
                    text.Text = e.Message;
                }
                return layout;
            }
        }
    }
}
