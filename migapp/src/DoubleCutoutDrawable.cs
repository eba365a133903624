/*
 * Draws a Material shape and then erases up to two rectangles from it, leaving transparent gaps in
 * the outline. Draw renders the base shape into an isolated layer, paints both rectangles with a
 * DstOut paint that clears the pixels already drawn there, and then composites the layer. The
 * layer is a hardware layer on the host view when the callback is a View; otherwise it is a canvas
 * layer saved in preDraw and restored in postDraw through savedLayer. Each gap is set with
 * setCutout0 or setCutout1 and cleared with the matching remove call, which sets an empty
 * rectangle.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Google.Android.Material.Shape;

public class DoubleCutoutDrawable : MaterialShapeDrawable
{
    private Paint cutoutPaint;
    private RectF cutoutBounds0, cutoutBounds1;
    private int savedLayer;

    public DoubleCutoutDrawable()
    { 
        cutoutPaint = new Paint(PaintFlags.AntiAlias);

        setPaintStyles();
        cutoutBounds0 = new RectF();
        cutoutBounds1 = new RectF();
    }

    public DoubleCutoutDrawable(ShapeAppearanceModel shapeAppearanceModel) : base(shapeAppearanceModel)
    {
        cutoutPaint = new Paint(PaintFlags.AntiAlias);

        setPaintStyles();
        cutoutBounds0 = new RectF();
        cutoutBounds1 = new RectF();
    }

    private void setPaintStyles()
    {
        cutoutPaint.SetStyle(Paint.Style.FillAndStroke);
        cutoutPaint.Color = Color.White;
        // DstOut keeps the destination only where the source is transparent, so this opaque fill
        // removes whatever the shape drew under each rectangle; only the paint's alpha matters,
        // not its color.
        cutoutPaint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.DstOut));
    }

    public bool hasCutout()
    {
        // A rectangle of 0,0,0,0 counts as empty, so after both remove calls this returns false.
        return !cutoutBounds0.IsEmpty || !cutoutBounds1.IsEmpty;
    }

    public void setCutout0(float left, float top, float right, float bottom)
    {
        // Invalidating only on a real change avoids a redraw when the same bounds are set again.
        if (left != cutoutBounds0.Left || top != cutoutBounds0.Top || right != cutoutBounds0.Right || bottom != cutoutBounds0.Bottom)
        {
            cutoutBounds0.Set(left, top, right, bottom);
            InvalidateSelf();
        }
    }

    public void setCutout1(float left, float top, float right, float bottom)
    {
        if (left != cutoutBounds1.Left || top != cutoutBounds1.Top || right != cutoutBounds1.Right || bottom != cutoutBounds1.Bottom)
        {
            cutoutBounds1.Set(left, top, right, bottom);
            InvalidateSelf();
        }
    }

    public void setCutout0(RectF bounds)
    {
        setCutout0(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
    }

    public void removeCutout0()
    {
        setCutout0(0, 0, 0, 0);
    }

    public void setCutout1(RectF bounds)
    {
        setCutout1(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
    }

    public void removeCutout1()
    {
        setCutout1(0, 0, 0, 0);
    }

    public override void Draw(Canvas canvas)
    {
        preDraw(canvas);
        base.Draw(canvas);
        // An empty rectangle draws nothing, so a removed cutout leaves the shape whole.
        canvas.DrawRect(cutoutBounds0, cutoutPaint);
        canvas.DrawRect(cutoutBounds1, cutoutPaint);
        postDraw(canvas);
    }

    private void preDraw(Canvas canvas)
    {
        // Without an offscreen layer, DstOut would also clear whatever lies behind the drawable.
        if (useHardwareLayer(Callback))
        {
            View view = (View)Callback;
            if (view.LayerType != LayerType.Hardware)
            {
                view.SetLayerType(LayerType.Hardware, null);
            }
        }
        else
        {
            saveCanvasLayer(canvas);
        }
    }

    private void saveCanvasLayer(Canvas canvas)
    {
        // The SaveLayer overload without flags is used from API 21, and older levels take
        // SaveFlags.All.
        if ((int)Build.VERSION.SdkInt >= 21)
        {
            savedLayer = canvas.SaveLayer(0, 0, canvas.Width, canvas.Height, null);
        }
        else
        {
            savedLayer = canvas.SaveLayer(0, 0, canvas.Width, canvas.Height, null, SaveFlags.All);
        }
    }

    private void postDraw(Canvas canvas)
    {
        if (!useHardwareLayer(Callback))
        {
            // Restoring to the count that SaveLayer returned drops the layer and composites it,
            // gaps included, onto the canvas.
            canvas.RestoreToCount(savedLayer);
        }
    }

    private bool useHardwareLayer(Drawable.ICallback callback)
    {
        return callback is View;
    }

}
