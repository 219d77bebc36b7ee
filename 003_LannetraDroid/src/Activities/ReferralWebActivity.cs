/*
 * Shows a fixed referral information page in a WebView below a toolbar. As in ReferralActivity, on
 * newer Android versions the toolbar extends under a transparent status bar. OnCreate sets the
 * window flags and inflates the layout. It then enlarges the toolbar by GetStatusBarHeight, paints
 * it with a top-to-bottom gradient and loads the page.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid.Activities
{
    [Activity(Label = "ReferralWebActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ReferralWebActivity : AppCompatActivity
    {

        Toolbar _toolbar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Above API 19 the content draws behind a transparent status bar; otherwise a theme
            // without a status bar is applied.
            if ((int)Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.AppTheme_BlueNoStatus);
            }

            SetContentView(Resource.Layout.ReferralWeb);
            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // The toolbar's height and top padding both grow by the status bar height so its icons
            // sit below the bar.
            int statusBarHeight = GetStatusBarHeight();
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);
            ViewGroup.LayoutParams opt = _toolbar.LayoutParameters;
            opt.Height += statusBarHeight;
            _toolbar.LayoutParameters = opt;
            _toolbar.SetNavigationIcon(Resource.Drawable.arrow_left);
            _toolbar.NavigationClick += (a, b) => { OnBackPressed(); };

            // A two-colour vertical gradient with square corners becomes the toolbar background.
            GradientDrawable gradient = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] {(int)new Color(53,96,139,150), (int)new Color(94,122,151,150) });
            gradient.SetCornerRadius(0);
            _toolbar.Background = gradient;

            // Web
            var webView = FindViewById<WebView>(Resource.Id.webView);
            // Loads the referral information page into the WebView with its default settings.
            webView.LoadUrl("https://www.fitness-app.example/referral/about");

        }

        /// <summary>
        /// Returns the platform status_bar_height dimension in pixels, or 0 when it cannot be
        /// resolved.
        /// </summary>
        public int GetStatusBarHeight()
        {
            int result = 0;
            int resourceId =
                this.Resources.GetIdentifier("status_bar_height", "dimen", "android");

            if (resourceId > 0)
            {
                result = this.Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }
    }
}
