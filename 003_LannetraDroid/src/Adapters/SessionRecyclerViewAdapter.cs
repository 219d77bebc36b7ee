/*
 * Shows a key–value dictionary as a set of tiles. Each value is printed as is, and each key is
 * looked up as a localized resource string for the label. Tiles are sized so three fit across the
 * screen after 40 dp of margin.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using LanneTra.Droid.Adapters;
using LanneTra.Resources.Strings;

namespace LanneTra.Droid.Adapters {
	public class SessionRecyclerViewAdapter : RecyclerView.Adapter {
		/// <summary>
		/// Positions map to entries through ElementAt, so tile order follows the dictionary's
		/// enumeration order. Each bind walks the entries up to that position.
		/// </summary>
		IDictionary<string, string> _dictionary;
		Context _context;
		Typeface _nunitoExtraBoldTypeface;
		Typeface _nunitoLightTypeface;
		Typeface _titilliumBoldItalicTypeface;
		CultureInfo _cultureInfo;
		ResourceManager _resourceManager;

		public SessionRecyclerViewAdapter(Context context, IDictionary<string, string> dictionary) {
			_context = context;
			_dictionary = dictionary;

			_nunitoExtraBoldTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/Nunito/Nunito-ExtraBold.ttf");
			_nunitoLightTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/Nunito/Nunito-Light.ttf");
			_titilliumBoldItalicTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/TitilliumWeb/TitilliumWeb-BoldItalic.ttf");
			// Labels are resolved in the app culture chosen below.
			_resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
			_cultureInfo = Thread.CurrentThread.CurrentCulture;
			CultureInfoManager cim = new CultureInfoManager();
			_cultureInfo = cim.DetermineCulture(_cultureInfo);
		}

		public override int ItemCount {
			get { return _dictionary.Count; }
		}

		public class SessionViewHolder : RecyclerView.ViewHolder {
			public TextView _dataTextView;
			public TextView _labelTextView;

			public SessionViewHolder(View itemView)
				: base(itemView) {
				_dataTextView = itemView.FindViewById<TextView>(Resource.Id.topItemTextView);
				_labelTextView = itemView.FindViewById<TextView>(Resource.Id.botItemTextView);
			}
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) {

			SessionViewHolder item = holder as SessionViewHolder;

			(holder as SessionViewHolder)._dataTextView.Text = _dictionary.ElementAt(position).Value;
			// A key with no matching resource string gives a null label text.
			item._labelTextView.Text = _resourceManager.GetString(_dictionary.ElementAt(position).Key, _cultureInfo);

			item._dataTextView.Typeface = _titilliumBoldItalicTypeface;
			item._labelTextView.Typeface = _nunitoLightTypeface;
		}


		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) {
			var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.SwipingAdapterItem, parent, false);

			// Tile width is a third of the screen width minus 40 dp. At 1080 px and density 3,
			// that is (1080 − 120) / 3 = 320 px.
			double width = (GetScreenWidth() - PxFromDp(40)) / 3;

			var layoutParams = view.LayoutParameters;
			layoutParams.Width = (int)width;

			view.LayoutParameters = layoutParams;

			return new SessionViewHolder(view);
		}

		public int GetScreenWidth() {
			// Display size in pixels, taken from the window manager.
			var display = _context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;
			var size = new Android.Graphics.Point();
			display.GetSize(size);

			return size.X;
		}

		double DpFromPx(int px) {
			return (px) / _context.Resources.DisplayMetrics.Density;
		}

		/// <summary>
		/// Converts dp to pixels by the display density; for example, 40 dp at density 2 is 80 px.
		/// </summary>
		double PxFromDp(double dp) {
			return dp * _context.Resources.DisplayMetrics.Density;
		}
	}
}
