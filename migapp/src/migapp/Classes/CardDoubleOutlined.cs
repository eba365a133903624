/*
 * Builds an outlined card with two labels, a dot image and an inner content container that has a
 * rounded white background and a light gray outline. The two-argument constructor inflates the
 * layout, reads both label texts from XML attributes, and for each label reads a flag that, when
 * set, gives it a red rectangle background and horizontal padding. The public setters then change
 * texts, label colors and typefaces, the dot image and the outline after construction. As in the
 * single-label card, XML children other than the card's own parts are moved into the inner
 * container by AddView, which needs contentView to be set first.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Google.Android.Material.Shape;
using Google.Android.Material.TextView;
using System;
using static Android.Graphics.Drawables.Drawable;

namespace migapp.Classes
{
    public class CardDoubleOutlined : ConstraintLayout
    {
        private ViewGroup contentView;
        private MaterialShapeDrawable drawable;
        private bool setted0 = false, setted1 = false;
        /// <summary>
        /// Public so callers can also reach the labels directly, beyond what the setters expose.
        /// </summary>
        public MaterialTextView label0;
        public MaterialTextView label1;
        ImageView dot;
        Context context;

        int errorL = 27, errorR = 27 ;

        public CardDoubleOutlined(Android.Content.Context context) : base(context) { }

        public void setText(string text0, string text1)
        {
            label0.Text = text0;
            label1.Text = text1;
        }

        /// <summary>
        /// Replaces both the width and the color of the outline that the constructor sets, and
        /// applies to the shared drawable on the content container.
        /// </summary>
        public void setStroke(float width, Color color)
        {
            drawable.SetStroke(width, color);
        }
        public void setLabel0Color(Android.Graphics.Color color)
        {
            label0.SetTextColor(color);
        }

        public void setLabel1Color(Android.Graphics.Color color)
        {
            label1.SetTextColor(color);
        }

        public void setLabel0Style(Android.Graphics.TypefaceStyle style)
        {
            label0.SetTypeface(null, style);
        }

        public void setLabel1Style(Android.Graphics.TypefaceStyle style)
        {
            label1.SetTypeface(null, style);
        }

        /// <summary>
        /// The argument is a drawable resource id, not a drawable object, and it shadows the field
        /// of the same name.
        /// </summary>
        public void setDotDrawable(int drawable)
        {
            dot.SetImageResource(drawable);
        }

        public CardDoubleOutlined(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            LayoutInflater.From(context).Inflate(Resource.Layout.layout_carddoubleoutlined, this, true);

            Android.Content.Res.TypedArray attrsArray = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.CardDoubleOutlined, 0, 0);

            label0 = this.FindViewById<MaterialTextView>(Resource.Id.label0_cardView);
            label0.Text = attrsArray.GetString(Resource.Styleable.CardDoubleOutlined_label0i);
            // When the flag is true, the label gets the red rectangle background and equal left
            // and right padding. GetDimension returns pixels and the cast truncates them, so 4.7
            // px becomes 4; a missing attribute gives 0, which means no padding.
            if (attrsArray.GetBoolean(Resource.Styleable.CardEntry_canBeError0, false))
            {
                label0.Background = context.GetDrawable(Resource.Drawable.background_rectangle_selrazo_red);
                int paddingInPx = (int)attrsArray.GetDimension(Resource.Styleable.CardEntry_errorMarginX0, 0);
                label0.SetPadding(paddingInPx, 0, paddingInPx, 0);
            }

            label1 = this.FindViewById<MaterialTextView>(Resource.Id.label1_cardView);
            label1.Text = attrsArray.GetString(Resource.Styleable.CardDoubleOutlined_label1i);
            if (attrsArray.GetBoolean(Resource.Styleable.CardEntry_canBeError1, false))
            {
                label1.Background = context.GetDrawable(Resource.Drawable.background_rectangle_selrazo_red);
                int paddingInPx = (int)attrsArray.GetDimension(Resource.Styleable.CardEntry_errorMarginX1, 0);
                label1.SetPadding(paddingInPx, 0, paddingInPx, 0);
            }

            // All attributes are read before this call, because the array must not be used after
            // it is recycled.
            attrsArray.Recycle();

            // The dot is looked up after inflation so that setDotDrawable can change its image
            // later.
            dot = this.FindViewById<ImageView>(Resource.Id.dot_cardView);

            ShapeAppearanceModel shapeModel1 = new ShapeAppearanceModel.Builder()
                .SetAllCorners(new RoundedCornerTreatment())
                .SetAllCornerSizes(8)
                .Build();

            drawable = new MaterialShapeDrawable(shapeModel1);
            drawable.ApplyTheme(context.Theme);
            // Same shape as the single-label card, but with a light gray outline, which setStroke
            // can replace.
            drawable.SetStroke(2.5f, context.GetColor(Resource.Color.LightGray));
            drawable.FillColor = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.White);

            contentView = this.FindViewById<ViewGroup>(Resource.Id.content_cardView);
            contentView.Background = drawable;
        }

        public CardDoubleOutlined(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        { }

        public CardDoubleOutlined(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        { }

        public CardDoubleOutlined(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        { }

        /// <summary>
        /// The content, dot and two label ids stay on the card; every other child goes into
        /// contentView, inside the outline.
        /// </summary>
        public override void AddView(View child, int index, ViewGroup.LayoutParams @params)
        {
            switch (child.Id)
            {
                case Resource.Id.content_cardView:
                case Resource.Id.dot_cardView:
                case Resource.Id.label0_cardView:
                case Resource.Id.label1_cardView:
                    base.AddView(child, index, @params);
                    break;
                default:
                    contentView.AddView(child, index, @params);
                    break;
            }
        }
    }
}
