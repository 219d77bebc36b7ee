// Stand-in for Android.Graphics.Drawables (and .Shapes) in Mono.Android: drawables keep their
// colours, shapes and filters; nothing is drawn.
using Android.Views;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public ColorFilter ColorFilter { get; private set; }
        public int Alpha { get; set; } = 255;
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { ColorFilter = new PorterDuffColorFilter(color, mode); }
        public void SetColorFilter(ColorFilter filter) { ColorFilter = filter; }
        public void ClearColorFilter() { ColorFilter = null; }
        public virtual Drawable Mutate() => this;
        public Rect Bounds { get; private set; } = new Rect();
        public void SetBounds(int left, int top, int right, int bottom) { Bounds = new Rect(left, top, right, bottom); }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    /// <summary>An image: a drawable or mipmap resource, or a bitmap.</summary>
    public class BitmapDrawable : Drawable
    {
        internal BitmapDrawable(int resId) { ResourceId = resId; }
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        internal int ResourceId { get; }
        public Bitmap Bitmap { get; }
    }

    public class GradientDrawable : Drawable
    {
        public enum Orientation { TopBottom = 0, TrBl = 1, RightLeft = 2, BrTl = 3, BottomTop = 4, BlTr = 5, LeftRight = 6, TlBr = 7 }

        public GradientDrawable() { }
        public GradientDrawable(Orientation orientation, int[] colors) { GradientOrientation = orientation; Colors = colors; }
        public Orientation GradientOrientation { get; }
        public int[] Colors { get; private set; }
        public float CornerRadius { get; private set; }
        public void SetColor(Color argb) { Colors = new int[] { argb }; }
        public void SetCornerRadius(float radius) { CornerRadius = radius; }
    }

    public class ShapeDrawable : Drawable
    {
        public ShapeDrawable(Shapes.Shape s) { Shape = s; }
        public Shapes.Shape Shape { get; }
        public Paint Paint { get; } = new Paint();
        public int IntrinsicWidth { get; private set; } = -1;
        public int IntrinsicHeight { get; private set; } = -1;
        public void SetIntrinsicWidth(int width) { IntrinsicWidth = width; }
        public void SetIntrinsicHeight(int height) { IntrinsicHeight = height; }
    }

    public class ScaleDrawable : Drawable
    {
        /// <summary>
        /// This stub ignores gravity and both scale fractions, while Android's ScaleDrawable uses
        /// them to shrink the wrapped drawable.
        /// </summary>
        public ScaleDrawable(Drawable drawable, int gravity, float scaleWidth, float scaleHeight) { Drawable = drawable; }
        public Drawable Drawable { get; }
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public abstract class Shape : Java.Lang.Object { }
    public class OvalShape : Shape { }
}
