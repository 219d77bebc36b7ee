/*
 * Shows the page named by the "url" intent extra in a WebView below a toolbar with a back arrow.
 * The toolbar's padding and height both grow by the status-bar height so its content clears the
 * status bar that the layout draws under.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using LanneTra.Droid.Activities;
using Object = Java.Lang.Object;

namespace LanneTra.Droid.Activities {
	[Activity(Label = "WebActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class WebActivity : AppCompatActivity {

		private Android.Support.V7.Widget.Toolbar _toolbar;
		private string _url;
		protected override void OnCreate(Bundle savedInstanceState) {
			base.OnCreate(savedInstanceState);

			if ((int)Build.VERSION.SdkInt > 19) {
				Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
				Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
			} else {
				SetTheme(Resource.Style.MainTheme_NoActionBar);
			}

			if (Intent.HasExtra("url")) {
				// _url stays null when no url extra is sent.
				_url = Intent.GetStringExtra("url");
			}

			SetContentView(Resource.Layout.WebLayout);


			_toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			// The same amount is added to the top padding and to the layout height, so the
			// toolbar's content area keeps its size. For example, a 72 px status bar adds 72 px to
			// both.
			int statusBarHeight = GetStatusBarHeight();
			_toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);
			var layout_params = _toolbar.LayoutParameters;
			layout_params.Height += statusBarHeight;
			_toolbar.LayoutParameters = layout_params;

			_toolbar.SetNavigationIcon(Resource.Drawable.back);

			_toolbar.NavigationClick += (object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e) => {
				OnBackPressed();
			};

			// A top-to-bottom gradient between two colours at alpha 150 of 255, so the toolbar is
			// partly see-through.
			Android.Graphics.Drawables.GradientDrawable gradient = new Android.Graphics.Drawables.GradientDrawable(
				Android.Graphics.Drawables.GradientDrawable.Orientation.TopBottom, new int[] { new Android.Graphics.Color(53, 96, 139, 150), new Android.Graphics.Color(94, 122, 151, 150) });
			gradient.SetCornerRadius(0f);

			_toolbar.Background = gradient;


			FindViewById<WebView>(Resource.Id.webView).LoadUrl(_url);



		}

		public int GetStatusBarHeight() {
			int result = 0;
			// Looks up the platform's status_bar_height dimension. An identifier of 0 means it was
			// not found, and the height is then reported as 0.
			int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
			if (resourceId > 0) {
				result = Resources.GetDimensionPixelSize(resourceId);
			}
			return result;
		}
	}
}
