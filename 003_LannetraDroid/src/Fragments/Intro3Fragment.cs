/*
 * Builds the third intro page, following the same sequence as the other intro fragments.
 * OnCreateView inflates the Intro3 layout, resolves the culture, fills the widgets and then sets
 * the font. InitializeViewComponents stores the catch-phrase TextView that InitializeFontTypeFace
 * later restyles, so their call order matters. For business users the text comes from the "work"
 * key and the images are replaced; otherwise only the text changes.
 */
using System.Globalization;
using System.Resources;
using System.Threading;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace LanneTra.Droid.Fragments
{
    public class Intro3Fragment : Fragment
    {
        View _view;
        TextView _catchPhraseTextView;
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        /// <summary>
        /// Stays false unless the one-argument constructor is used; it decides both the string key
        /// and whether the drawables are swapped.
        /// </summary>
        bool _isBusiness;

        public Intro3Fragment(bool isBusiness)
        {
            _isBusiness = isBusiness;
        }

        /// <summary>
        /// Leaves _isBusiness false, so the page shows the "authenticate" text with the layout's
        /// default images.
        /// </summary>
        public Intro3Fragment()
        {
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // A null parent is passed, so the root view gets no layout parameters from the
            // container.
            _view = inflater.Inflate(Resource.Layout.Intro3, null);

            _resourceManager = global::LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager manager = new CultureInfoManager();
            // The culture passed to every GetString call is the one returned by DetermineCulture
            // for the thread's current culture.
            _cultureInfo = manager.DetermineCulture(_cultureInfo);

            InitializeViewComponents();
            InitializeFontTypeFace();

            return _view;
        }

        void InitializeViewComponents()
        {
            _catchPhraseTextView = _view.FindViewById<TextView>(Resource.Id.catchPhrase);
            ImageView imageView = _view.FindViewById<ImageView>(Resource.Id.imageView1);
            ImageView coloredDot = _view.FindViewById<ImageView>(Resource.Id.coloredDot);

            // Only the business branch replaces the images, with activity_team and
            // colored_dot_alone; the other branch keeps the images defined in the layout.
            if (_isBusiness)
            {
                _catchPhraseTextView.Text = _resourceManager.GetString("app-work-textThree", _cultureInfo);
                imageView.SetImageResource(Resource.Drawable.activity_team);
                coloredDot.SetImageResource(Resource.Drawable.colored_dot_alone);
            }
            else
            {
                _catchPhraseTextView.Text = _resourceManager.GetString("app-authenticate-textThree", _cultureInfo);
            }
        }

        void InitializeFontTypeFace()
        {
            // Loading fonts uses Activity.Assets, which requires the fragment to be attached to an
            // activity.
            Typeface tf_light = Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            Typeface tf_regular = Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            _catchPhraseTextView.Typeface = tf_regular;
        }
    }
}
