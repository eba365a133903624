/*
 * Builds an outlined card from a ConstraintLayout: it inflates its own layout holding a label and
 * an inner content container, gives that container a rounded white background with a red outline,
 * and moves any child views declared inside the card in XML into that container. The label text
 * comes from the label0 XML attribute and can be changed later through the setters. Only the
 * (Context, IAttributeSet) constructor inflates the layout and finds the label and container, and
 * the setters and AddView rely on those fields being set.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Google.Android.Material.Shape;
using Google.Android.Material.TextView;
using System;
using static Android.Graphics.Drawables.Drawable;

namespace migapp.Classes
{
    public class CardOutlined : ConstraintLayout
    {
        /// <summary>
        /// Inner container that receives every XML child except the card's own parts; its
        /// background is the outlined shape.
        /// </summary>
        private ViewGroup contentView;
        private MaterialShapeDrawable drawable;
        private MaterialTextView label;

        public CardOutlined(Android.Content.Context context) : base(context) { }

        public void setText(string text0)
        {
            label.Text = text0;
        }

        public void setLabel0Color(Android.Graphics.Color color)
        {
            label.SetTextColor(color);
        }

        public void setLabel0Style(Android.Graphics.TypefaceStyle style)
        {
            label.SetTypeface(null, style);
        }

        public CardOutlined(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // With attachToRoot true, the inflated views arrive through the AddView override
            // below, which hands them to the base layout because their ids are listed there;
            // contentView is still null at this point.
            LayoutInflater.From(context).Inflate(Resource.Layout.layout_cardoutlined, this, true);

            Android.Content.Res.TypedArray attrsArray = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.CardOutlined, 0, 0);

            label = this.FindViewById<MaterialTextView>(Resource.Id.label0_cardView);
            // GetString returns null when the attribute is absent, so the label then shows no
            // text.
            label.Text = attrsArray.GetString(Resource.Styleable.CardOutlined_label0);

            // The TypedArray goes back to the system pool here and must not be read afterwards, so
            // the label text is read first.
            attrsArray.Recycle();

            // Rounded treatment on all four corners with a corner size of 8 pixels.
            ShapeAppearanceModel shapeModel1 = new ShapeAppearanceModel.Builder()
                .SetAllCorners(new RoundedCornerTreatment())
                .SetAllCornerSizes(8)
                .Build();

            drawable = new MaterialShapeDrawable(shapeModel1);
            drawable.ApplyTheme(context.Theme);
            // A 2.5-pixel outline in the red color resource with an opaque white fill.
            drawable.SetStroke(2.5f, context.GetColor(Resource.Color.selrazo_red));
            drawable.FillColor = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.White);

            contentView = this.FindViewById<ViewGroup>(Resource.Id.content_cardView);
            // The outline goes on the inner container, not the card itself, so it wraps only the
            // content area.
            contentView.Background = drawable;
        }

        public CardOutlined(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        { }

        public CardOutlined(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        { }

        public CardOutlined(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        { }

        /// <summary>
        /// Views with the card's own ids go to the ConstraintLayout itself; anything else, such as
        /// a view nested inside the card in XML, is placed in contentView and so appears inside the
        /// outline.
        /// </summary>
        public override void AddView(View child, int index, ViewGroup.LayoutParams @params)
        {
            switch (child.Id)
            {
                case Resource.Id.content_cardView:
                case Resource.Id.label0_cardView:
                    base.AddView(child, index, @params);
                    break;
                default:
                    contentView.AddView(child, index, @params);
                    break;
            }
        }
    }
}
