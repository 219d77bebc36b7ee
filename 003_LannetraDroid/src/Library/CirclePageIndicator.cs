/*
 * Draws one dot for each page of the attached ViewPager's adapter and highlights the dot at
 * CurrentPage. SetViewPager moves the PageSelected subscription to the new pager and takes its
 * current item; each later selection updates CurrentPage and redraws.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace LanneTra.Droid.Library
{
    /// <summary>
    /// A row of dots under a ViewPager, one per page; the filled dot follows the selected page.
    /// </summary>
    public class CirclePageIndicator : View
    {
        ViewPager _viewPager;
        readonly Paint _paint = new Paint(PaintFlags.AntiAlias) { Color = Color.White };

        public int CurrentPage { get; private set; }

        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void SetViewPager(ViewPager viewPager)
        {
            if (_viewPager != null)
                _viewPager.PageSelected -= OnPageSelected;
            _viewPager = viewPager;
            _viewPager.PageSelected += OnPageSelected;
            CurrentPage = _viewPager.CurrentItem;
            Invalidate();
        }

        void OnPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            CurrentPage = e.Position;
            Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            // Nothing is drawn until a pager with an adapter is set.
            int count = _viewPager?.Adapter?.Count ?? 0;
            // The radius is a quarter of the height and the dots are three radii apart, so the row
            // is centred. With Height 40 and 3 pages: radius 10, step 30, left = (Width - 60) / 2.
            float radius = Height / 4f, step = radius * 3, left = (Width - step * (count - 1)) / 2;
            for (int i = 0; i < count; i++)
            {
                // The selected dot is fully opaque and the others are drawn at alpha 100.
                _paint.Alpha = i == CurrentPage ? 255 : 100;
                canvas.DrawCircle(left + i * step, Height / 2f, radius, _paint);
            }
        }
    }
}
