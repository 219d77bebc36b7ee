/*
 * Shows performance feedback pages in a swipeable pager with a circle indicator. The pages come
 * from PerformanceFeedbackViewPagerAdapter, which receives the static AllTests and User strings;
 * these are assigned outside this activity before it starts, and AllTests is cleared right after
 * the adapter receives it. OnCreate prepares the transparent status bar and the localized culture.
 * InitializeViewComponents then sets up the toolbar and finds the pager and indicator, which must
 * happen before the adapter is attached.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Runtime;
using LanneTra.Droid.Adapters;
using LanneTra.Resources.Strings;
using AnswersKit;
using Android.Content;
using LanneTra.Droid.Library;
using Android.Util;
using Android.Views;

namespace LanneTra.Droid.Activities
{
    [Activity(Label = "PerformanceFeedbackActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PerformanceFeedbackActivity : AppCompatActivity
    {
        private Android.Support.V7.Widget.Toolbar _toolbar;

        ViewPager _viewPager;

        CirclePageIndicator _indicator;

        /// <summary>
        /// Static so they can be set before this activity is started; OnCreate reads them once.
        /// </summary>
        public static String AllTests, User;

        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Draw theme's color under the status bar
            if ((int)Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutStable);
                Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.AppTheme_NoActionBar);
            }

            SetContentView(Resource.Layout.FeedbackPerformanceLayout);

            // Resource Manager to read app texts
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            // Determine Culture for language selection
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            // Must run before the adapter is built, because it assigns _viewPager and _indicator
            // used just below.
            InitializeViewComponents();


            PagerAdapter adapter = new PerformanceFeedbackViewPagerAdapter(SupportFragmentManager, AllTests, User);

            _viewPager.Adapter = adapter;
            // Cleared after being handed to the adapter, so a later start does not reuse the same
            // data; User is left as it is.
            AllTests = null;
            // Bound after the adapter is set, so the indicator follows a pager that already has
            // its pages.
            _indicator.SetViewPager(_viewPager);

            Answers.Instance.LogCustom("Improvement Feedback Loaded");
        }

        private void InitializeViewComponents()
        {

            // Find the toollbar view inside the activity layout
            _toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);

            // Add padding to status bar
            var statusBarHeight = GetStatusBarHeight();
            // The status bar height is added to the top padding because the layout draws under the
            // transparent status bar.
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop,
                _toolbar.PaddingRight, _toolbar.PaddingBottom);

            // Add height to toolbar
            var lp = _toolbar.LayoutParameters;
            // The height grows by the same amount so the content area is not squeezed by the added
            // padding.
            lp.Height = lp.Height + statusBarHeight;
            _toolbar.LayoutParameters = lp;

            _toolbar.Title = _resourceManager.GetString("app-graph-title", _cultureInfo);

            // Sets the Toolbar to act as the ActionBar for this Activity window.
            // Make sure the toolbar exists in the activity and is not null
            SetSupportActionBar(_toolbar);

            //  Setps the navigation icon in the action bar.
            _toolbar.SetNavigationIcon(Resource.Drawable.toolbar_180_testDetail_arrow);

            // Navigation item click handler
            _toolbar.NavigationClick += _toolbar_NavigationClick;


            _viewPager = FindViewById<ViewPager>(Resource.Id.feedbackPerformanceViewPager);
            _indicator = FindViewById<CirclePageIndicator>(Resource.Id.indicator);
        }

        private void _toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            // Navigation opens HomeActivity with a new intent instead of going back.
            Intent intent = new Intent(ApplicationContext, typeof(HomeActivity));
            StartActivity(intent);
        }

        private int GetStatusBarHeight()
        {
            var result = 0;
            // An identifier of 0 means no such dimension exists; the height then stays 0.
            var resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }

            return result;
        }
    }
}
