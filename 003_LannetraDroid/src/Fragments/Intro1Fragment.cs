/*
 * Builds the first intro page of the authentication flow. OnCreateView inflates the page layout
 * and resolves the culture: it starts from the current thread's culture and passes it through
 * CultureInfoManager.DetermineCulture. It then fills the catch phrase from the string resources in
 * that culture and sets its font. The isBusiness flag, given to the constructor, chooses the text
 * and whether the two icon images are replaced.
 */
using System.Globalization;
using System.Resources;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using V4Fragment = Android.Support.V4.App.Fragment;
using V4FragmentManager = Android.Support.V4.App.FragmentManager;
using LanneTra.Droid.Activities;
using Android.Graphics;
using Plugin.CurrentActivity;
using LanneTra.Resources.Strings;
using DrariZo.Models.Enums;

namespace LanneTra.Droid.Fragments
{
    public class Intro1Fragment : V4Fragment
    {
        private View _view;
        private TextView _catchPhraseTextView;

        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        /// <summary>
        /// Set only by the one-argument constructor. Otherwise it stays false, which selects the
        /// non-business text.
        /// </summary>
        private bool _isBusiness;

        public Intro1Fragment(bool isBusiness)
        {
            _isBusiness = isBusiness;
        }

        public Intro1Fragment()
        {

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is discarded; the page view comes from the inflate call below.
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflates with a null root, so the view gets no layout parameters from the container.
            _view = inflater.Inflate(Resource.Layout.AuthenticationIntroOne, null);
            
            // Must be set, along with _cultureInfo, before InitializeViewComponents, which reads
            // both to look up the catch phrase.
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            var cultureInfoManager = new CultureInfoManager();
            // The culture returned here replaces the thread culture for every string lookup on
            // this page.
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            InitializeViewComponents();
            InitializeFontTypeFace();

            return _view;
        }

        private void InitializeViewComponents()
        {
            _catchPhraseTextView = _view.FindViewById<TextView>(Resource.Id.authenticationIntroOneCatchPhraseTextViewId);
            var leftImageView = _view.FindViewById<ImageView>(Resource.Id.introIconTemplateLeftImageViewId);
            var rightImageView = _view.FindViewById<ImageView>(Resource.Id.introIconTemplateRightImageViewId);

            // In business mode the "app-work-textOne" text and two icons are used. Otherwise only
            // the text changes, and the images stay as the layout defines them.
            if (_isBusiness)
            {
                _catchPhraseTextView.Text = _resourceManager.GetString("app-work-textOne", _cultureInfo);
                leftImageView.SetImageResource(Resource.Drawable.gym_screen_icon);
                rightImageView.SetImageResource(Resource.Drawable.agenda_icon);
            }
            else
            {
                _catchPhraseTextView.Text = _resourceManager.GetString("app-authenticate-textOne", _cultureInfo);
            }
        }

        /// <summary>
        /// Depends on _catchPhraseTextView, so it must run after InitializeViewComponents.
        /// </summary>
        private void InitializeFontTypeFace()
        {
            Typeface typefaceLight = Typeface.CreateFromAsset(this.Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            Typeface typefaceRegular = Typeface.CreateFromAsset(this.Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

            _catchPhraseTextView.Typeface = typefaceRegular;
        }
    }
}
