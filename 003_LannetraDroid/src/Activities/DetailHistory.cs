/*
 * Shows the stored details of one finished outdoor activity: it reads a date passed in the
 * launching intent, loads the matching activity from local storage and fills a three-tab pager
 * plus a summary list from it. OnCreate styles the window and toolbar, then calls LoadActivity,
 * which sets _outdoorActivity and only then builds the fragments and the summary rows. The menu
 * handlers for share, delete and plan update all read that same _outdoorActivity, so they depend
 * on LoadActivity having found an activity. Calories and estimated VMA come from fixed factors
 * applied to the activity's distance, speed and laps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using CrashlyticsKit;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Fragments;
using LanneTra.Droid.Services;
using LanneTra.Resources.Strings;
using DrariZo.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Java.Lang;
using Newtonsoft.Json;
using Square.Picasso;
using Boolean = System.Boolean;
using CharSequence = Java.Lang.ICharSequence;
using Double = System.Double;
using Exception = System.Exception;
using Fragment = Android.Support.V4.App.Fragment;
using IListAdapter = Android.Widget.IListAdapter;
using ITabLayoutOnTabSelectedListener = Android.Support.Design.Widget.TabLayout.IOnTabSelectedListener;
using NavigationClickEventArgs = Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs;
using String = System.String;
using Thread = System.Threading.Thread;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;
using ViewPager = Android.Support.V4.View.ViewPager;
using TabLayout = Android.Support.Design.Widget.TabLayout;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using AppCompatActivity = Android.Support.V7.App.AppCompatActivity;
using Android.Support.V7.Widget;
using LapDTO = DrariZo.Models.DTO.LapDTO;
using LocationPointDTO = DrariZo.Models.DTO.LocationPointDTO;

namespace LanneTra.Droid.Activities
{

    //We want to fix the orientation in protrait mode
    [Activity(Label = "DetailHistory", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DetailHistory : AppCompatActivity
    {
        /// <summary>
        /// Resource lookups always pass _cultureInfo, which is resolved once in OnCreate, so every
        /// label on this screen uses the same culture.
        /// </summary>
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;

        LocalStorageManager _storageManager;
        Android.Graphics.Typeface _fontTypeface;
        MapFragment _mapFragment;
        ActivityDTO _outdoorActivity;
        ViewPager _viewPager;
        TabLayout _tabLayout;
        MapTrackingFragment _mapTrackingFragment;
        LapSummaryFragment _lapSummaryFragment;
        LapPerKmSummaryFragment _lapPerKmFragment;

        UserDTO _user;
        ListView _detailInfoListView;
        DetailInfoAdapter _detailInfoAdapter;

        //To check if activity is sync and to deleted remotly
        IApiRequests _requests;
        ProgressDialog _progressDialog;

        /// <summary>
        /// Filled only by GetHeightDifference, which replaces both lists on each call.
        /// </summary>
        List<double> _positiveHeight;
        List<double> _negativeHeight;

        private Android.Widget.Button _shareButton;

        public static ActivityDTO _selectedActivity;
        private Toolbar _toolbar;
        private DateTime _activityDate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // SetStatusBarColor needs API 21 or higher, so only newer devices get the transparent
            // status bar drawn over the layout. Older ones fall back to a theme with a colored
            // bar.
            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.LayoutStable | (StatusBarVisibility)SystemUiFlags.LayoutFullscreen;
                Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
            } else
            {
                SetTheme(Resource.Style.ColoredStatusBar);
            }
            SetContentView(Resource.Layout.DetailHistory);

            _resourceManager = global::LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureProvider = new CultureInfoManager();
            _cultureInfo = cultureProvider.DetermineCulture(_cultureInfo);

            _toolbar = FindViewById<Toolbar>(Resource.Id.detailHistory_toolbar);

            // With the layout flags above, content starts under the status bar, so the toolbar is
            // padded down by the bar's height. On older devices the height may be the same, but
            // the layout is not drawn under the bar there.
            var statusBarHeight = GetStatusBarHeight();
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);

            // Adjust height by status bar height so that the toolbar content height remains same
            ViewGroup.LayoutParams lp = this._toolbar.LayoutParameters;
            lp.Height += statusBarHeight;
            _toolbar.LayoutParameters = lp;

            _toolbar.Title = _resourceManager.GetString("app-freeRunSummary-title", _cultureInfo);
            SetSupportActionBar(_toolbar);
            _toolbar.SetNavigationIcon(Resource.Drawable.ic_back_arrow_white);
            _toolbar.NavigationClick += _toolbar_NavigationClick;
            // The two colors form the top of a vertical gradient. The tab strip below uses the
            // second color as its start, so the two bars blend.
            GradientDrawable gradient = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { Color.ParseColor("#35608B"), Color.ParseColor("#5e7a97") });
            gradient.SetCornerRadius(0f);
            _toolbar.Background = gradient;



            _storageManager = new LocalStorageManager();
            // The user profile is read before the summary is built because the calorie row and the
            // Update plan menu entry both depend on it.
            _user = _storageManager.ReadUserProfile(ApplicationContext);
            _requests = new JsonApiRequests();

            // The launcher passes the activity's date as a JSON string. After it is deserialized,
            // the date is the only key used to find the activity in local storage.
            string serializedDate = Intent.GetStringExtra("serializedDate");
            _activityDate = JsonConvert.DeserializeObject<DateTime>(serializedDate);
            LoadActivity();
        }

        /// <summary>
        /// Asks the platform for its own status_bar_height dimension. If the resource id is not
        /// found (0), the method returns 0 and the toolbar gets no extra padding.
        /// </summary>
        public int GetStatusBarHeight()
        {
            int height = 0;
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                height = Resources.GetDimensionPixelSize(resourceId);
            }
            return height;
        }

        /// <summary>
        /// Back navigation starts HistoryActivity as a new activity rather than finishing this one.
        /// </summary>
        private void _toolbar_NavigationClick(object sender, NavigationClickEventArgs e)
        {
            var intent = new Intent(this.ApplicationContext, typeof(HistoryActivity));
            this.StartActivity(intent);
        }

        /// <summary>
        /// Item ids 0, 1 and 2 are the ones matched in OnOptionsItemSelected. Share stays visible
        /// in the bar, and delete goes to the overflow menu.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            menu.Add(0, 0, 0, _resourceManager.GetString("app-history-share", _cultureInfo)).SetShowAsAction(ShowAsAction.Always);
            var item = menu.Add(0, 1, 1, _resourceManager.GetString("app-history-delete", _cultureInfo));
            item.SetShowAsAction(ShowAsAction.Never);
            // The plan-update entry appears only for RunningTrainingTest activities of users who
            // have a coaching plan.
            if (_outdoorActivity.ActivityType == ActivityType.RunningTrainingTest && _user.HasCoachingPlan)
            {
                menu.Add(0, 2, 2, "Update plan");
                item.SetShowAsAction(ShowAsAction.Never);
            }

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// The async handlers are started without awaiting them, so this method returns at once
        /// while their work, dialogs and navigation continue.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case 1:
                    {
                        DeleteActivity();
                        return true;
                    }
                case 0:
                    {
                        ShowShareActivity();
                        return true;
                    }
                // Unlike the other two cases, this one breaks out of the switch and still returns
                // the base class result.
                case 2:
                    {
                        UpdateCoachingPlan();
                        break;
                    }
            }

            return base.OnOptionsItemSelected(item);
        }
        /// <summary>
        /// The progress dialog is dismissed on both the success path and the error path before an
        /// alert is shown. Without that, it would stay on screen over the alert.
        /// </summary>
        private async Task UpdateCoachingPlan()
        {
            _progressDialog = new ProgressDialog(this, Resource.Style.AMSTheme);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();
            try
            {
                // The whole activity is sent as JSON. The success alert is shown only if this call
                // completes without throwing.
                await RequestsSingleton.Instance.SendActivity(this, JsonConvert.SerializeObject(_outdoorActivity));
                _progressDialog.Dismiss();
                AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
                builder.SetTitle(_resourceManager.GetString("app-subscription-itsDone", _cultureInfo))
                .SetNeutralButton("ok", delegate
                {
                });
                builder.Create().Show();
            } catch (Exception ex)
            {
                _progressDialog.Dismiss();
                AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
                builder.SetMessage(_resourceManager.GetString("app-errorHasOccured", _cultureInfo))
                   .SetTitle(_resourceManager.GetString("app-subscription-error", _cultureInfo))
                   .SetNeutralButton("ok", delegate
                   {
                   });
                builder.Create().Show();
            }
        }

        /// <summary>
        /// The local copy is deleted first, by its start time, whether or not the remote call later
        /// succeeds.
        /// </summary>
        private async Task DeleteActivity()
        {
            // Only activities marked as synced have a server copy, so unsynced ones skip the
            // network call entirely.
            _storageManager.DeleteActivity(ApplicationContext, _outdoorActivity.StartTime);
            if (_outdoorActivity.IsSynced)
            {
                var idList = new List<int> { _outdoorActivity.Id };
                try
                {
                    // The request carries a one-element id list together with the stored token.
                    await _requests.SendActivitiesIdsForDeleteAsync(_storageManager.ReadToken(ApplicationContext), idList);
                }
                catch (Exception ex)
                {
                    // If remote deletion fails, the error is logged and the id is stored locally
                    // through AddIdOfActivityToDelete. The user still leaves the screen normally.
                    CrashlyticsKit.Crashlytics.Instance.RecordException(ex);
                    _storageManager.AddIdOfActivityToDelete(ApplicationContext, _outdoorActivity.Id);
                }

                System.Console.WriteLine("Deleted Remotely");
            }
            // After deletion the user is sent to HomeActivity, whatever the outcome of the remote
            // call was.
            var intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// It runs at the end of OnCreate. Fragment and view setup happen only after
        /// _outdoorActivity has been assigned, because both read its location points, laps and
        /// heart rates.
        /// </summary>
        private void LoadActivity()
        {
            ActivityDTO activity = _storageManager.ReadActivityWithDate(ApplicationContext, _activityDate);
            // If no stored activity matches the date, the screen backs out, and the pager and
            // summary are never built.
            if (activity == null)
            {
                OnBackPressed();
                return;
            }
            _outdoorActivity = activity;
            InitializeViewComponents();
            InitializeActivityText();
        }

        /// <summary>
        /// The fragment list and the title array are parallel: index 0 is Map, 1 is Lap, 2 is
        /// Lap/km. The three fields must already hold fragments when this runs.
        /// </summary>
        public void SetupViewPager(ViewPager viewPager)
        {
            List<Android.Support.V4.App.Fragment> fragments = new List<Android.Support.V4.App.Fragment>();
            // Tab titles are fixed strings and do not go through the resource manager.
            CharSequence[] titles = Android.Runtime.CharSequence.ArrayFromStringArray(new string[] { "Map", "Lap", "Lap/km" });
            fragments.Add(_mapTrackingFragment);
            fragments.Add(_lapSummaryFragment);
            fragments.Add(_lapPerKmFragment);
            ViewPagerAdapter adapter = new ViewPagerAdapter(SupportFragmentManager, fragments, titles);
            viewPager.Adapter = adapter;
        }

        /// <summary>
        /// The order matters: the fragments are created first, then the pager adapter, then the tab
        /// layout. SetupWithViewPager reads the tab titles from the adapter that has just been set.
        /// </summary>
        private void InitializeViewComponents()
        {
            // The two boolean arguments are passed as false, and isHistory is true.
            _mapTrackingFragment = new MapTrackingFragment(false, false, _outdoorActivity.LocationPoints, isHistory: true);
            _lapSummaryFragment = new LapSummaryFragment(_outdoorActivity.Laps);
            // The per-km tab gets the raw location points and heart rates, not the stored laps.
            _lapPerKmFragment = new LapPerKmSummaryFragment(_outdoorActivity.LocationPoints, _outdoorActivity.HeartRates);

            
            _detailInfoListView = FindViewById<ListView>(Resource.Id.detail_summary);
            _viewPager = FindViewById<ViewPager>(Resource.Id.detail_viewpager);
            SetupViewPager(_viewPager);
            _tabLayout = FindViewById<TabLayout>(Resource.Id.detail_tabs);
            _tabLayout.SetupWithViewPager(_viewPager);
            GradientDrawable gradient = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { Color.ParseColor("#5e7a97"), Color.ParseColor("#8C98A5") });
            gradient.SetCornerRadius(0f);
            _tabLayout.Background = gradient;
        }

        /// <summary>
        /// The activity is handed to ShareActivity through a static field set before it starts. The
        /// field must be written before StartActivity so the new screen finds it there.
        /// </summary>
        private void ShowShareActivity()
        {
            ShareActivity._selectedActivity = _outdoorActivity;
            StartActivity(typeof(ShareActivity));
        }

        private void InitializeFontTypeFace()
        {
        }

        //Set Outdoor activity attribuite to the view textview
        public void InitializeActivityText()
        {
            // The rows are added in a fixed order: duration, average speed, distance, calories,
            // max and average heart rate, an optional VMA row, and FITs.
            var summaryItems = new List<SummaryItemDTO>();


            // Adding the duration to the minimum DateTime lets a plain time-of-day format print
            // it. For example, 1 h 5 min 30 s gives "01:05:30", and 42 min 7 s gives "42:07".
            DateTime date = new DateTime() + _outdoorActivity.TotalDuration;
            // TimeSpan.Hours is only the hours component (0–23), not the total hours.
            if (_outdoorActivity.TotalDuration.Hours != 0)
            {
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-duration", _cultureInfo), string.Format("{0:HH}:{0:mm}:{0:ss}", date)));
            }
            else
            {
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-duration", _cultureInfo), string.Format("{0:mm}:{0:ss}", date)));
            }
            // Speed and distance are shown with two decimals, for example 10.5 becomes
            // "10.50km/h".
            summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-averageSpeed", _cultureInfo), string.Format("{0}km/h", _outdoorActivity.AverageSpeed.ToString("F2"))));
            summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-totalDistance", _cultureInfo), string.Format("{0}km", _outdoorActivity.TotalDistance.ToString("F2"))));

            // A weight of 0 means no calorie estimate can be made, so a dash is shown instead.
            if (_user.Weight != 0)
            {
                var calories = CalculateCalories();
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-calories", _cultureInfo), calories.ToString("F0")));
            }
            else
            {
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-calories", _cultureInfo), "-"));
            }

            // The cast truncates, so any average below 1 counts as no heart-rate data, and both
            // heart-rate rows show dashes.
            if ((int)_outdoorActivity.AverageHeartRate != 0)
            {
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-maxHeartrate", _cultureInfo), _outdoorActivity.MaxHeartRate.ToString("###")));
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-averageHeartrate", _cultureInfo), _outdoorActivity.AverageHeartRate.ToString("###")));
            }
            else
            {
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-maxHeartrate", _cultureInfo), "-"));
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-averageHeartrate", _cultureInfo), "-"));
            }

            //VMA is only estimated for running and coaching activities
            if (_outdoorActivity.ActivityType == ActivityType.RunningTrainingFirstTest)
            {
                //We calculate VMA from an effort shorter than 3 minutes 10 seconds
                if (_outdoorActivity.TotalDuration < new TimeSpan(0, 3, 10))
                {
                    // Short effort: distance times 17. For example, 0.9 km gives "15.30 km/h". A
                    // duration of exactly 3 min 10 s matches neither of the first two conditions,
                    // so it goes on to the lap-count check.
                    var VMA = _outdoorActivity.TotalDistance * 17;
                    summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-estimatedVMA", _cultureInfo), string.Format("{0} km/h", VMA.ToString("F2"))));
                }
                //We calculate VMA from a longer effort without laps
                else if (_outdoorActivity.TotalDuration > new TimeSpan(0, 3, 10) && !(_outdoorActivity.Laps.Any()))
                {
                    // Longer effort with no laps: distance times 10. For example, 1.5 km gives
                    // "15.00 km/h".
                    var VMA = _outdoorActivity.TotalDistance * 10;
                    summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-estimatedVMA", _cultureInfo), string.Format("{0} km/h", VMA.ToString("F2"))));
                }
                //We calculate VMA from the 20th lap of an effort
                else if (_outdoorActivity.Laps.Count() >= 20)
                {
                    // Index 19 is the twentieth lap. Its distance times 10 is the estimate. With
                    // fewer than 20 laps, no VMA row is added.
                    var VMA = _outdoorActivity.Laps[19].TotalDistance * 10;
                    summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-estimatedVMA", _cultureInfo), string.Format("{0} km/h", VMA.ToString("F2"))));
                }

            }
            else if (_outdoorActivity.ActivityType == ActivityType.RunningTrainingTest && _outdoorActivity.Laps != null && _outdoorActivity.Laps.Count() >= 5)
            {
                // For a training test with at least five laps, the fifth lap's distance (index 4)
                // times 10 is the estimate. For example, 1.4 gives "14.00 km/h".
                var lap5Km = _outdoorActivity.Laps[4].TotalDistance * 10;
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-estimatedVMA", _cultureInfo), string.Format("{0} km/h", lap5Km.ToString("F2"))));
            }

            // Session FIT points are shown only for synced activities. Otherwise a localized
            // not-synced label takes their place.
            if (_outdoorActivity.IsSynced)
            {
                summaryItems.Add(new SummaryItemDTO("FITs", _outdoorActivity.SessionFitPoints.ToString()));
            }
            else
            {
                summaryItems.Add(new SummaryItemDTO("FITs", _resourceManager.GetString("app-history-notSynced", _cultureInfo)));
            }

            // The adapter is created once from the finished list. The rows are fixed for the life
            // of this screen.
            _detailInfoAdapter = new DetailInfoAdapter(this, summaryItems);
            _detailInfoListView.Adapter = _detailInfoAdapter;
        }

        /// <summary>
        /// The walk compares each point with the one before it to decide whether the move is a rise
        /// or a fall. The amount is then measured from the moving reference, not from the previous
        /// point.
        /// </summary>
        public void GetHeightDifference()
        {
            _positiveHeight = new List<double>();
            _negativeHeight = new List<double>();
            double difference = 0.0;
            var locationPoints = _outdoorActivity.LocationPoints;
            if (locationPoints != null)
            {
                // With no points the reference stays 0.0 and the loop does not run. With one point
                // the loop also does not run, so both lists stay empty.
                difference = locationPoints.Count > 0 ? locationPoints[0].Altitude : 0.0;
                for (int i = 1; i < locationPoints.Count; i++)
                {
                    if (locationPoints[i - 1].Altitude < locationPoints[i].Altitude)
                    {
                        // "difference" holds the altitude at the last counted change and starts at
                        // the first point's. A climb counts only once the altitude is at least 0.7 m above that
                        // reference. For example, with the reference at 100.0, 100.5 is skipped
                        // and 100.8 is counted.
                        if (locationPoints[i].Altitude - difference >= 0.7)
                        {
                            // This records the total change since the reference. The reference
                            // then moves to the current altitude.
                            _positiveHeight.Add(locationPoints[i].Altitude - difference);
                            difference = locationPoints[i].Altitude;
                        }
                    }
                    else
                    {
                        // Equal altitudes fall into this branch but add nothing, because the gap
                        // to the reference must be at least 0.7 m. For example, with the reference
                        // at 100.0, 99.2 adds 0.8 and becomes the new reference.
                        if (difference - locationPoints[i].Altitude >= 0.7)
                        {
                            _negativeHeight.Add(difference - locationPoints[i].Altitude);
                            difference = locationPoints[i].Altitude;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The table maps speed steps in km/h to a factor. The keys are listed in increasing order,
        /// and the lookup picks a key by range checks rather than by an exact match.
        /// </summary>
        private double CalculateCalories()
        {
            var d = new Dictionary<double, double>();
            d.Add(6.3, 1.58);
            d.Add(7.5, 1.042);
            d.Add(8.7, 1.039);
            d.Add(9.9, 1.034);
            d.Add(11.1, 1.028);
            d.Add(12.3, 1.026);
            d.Add(13.5, 1.025);
            d.Add(14.7, 1.0275);
            d.Add(15.9, 1.029);
            d.Add(17.1, 1.035);
            d.Add(18.3, 1.039);
            d.Add(19.5, 1.044);
            d.Add(20.7, 1.047);
            d.Add(21.9, 1.055);
            d.Add(23.1, 1.060);
            d.Add(24.0, 1.060);

            double closest;

            // Speeds outside the table use the nearest end row. For example, 5.0 km/h uses 6.3,
            // and 30 km/h uses 24.0.
            if (_outdoorActivity.AverageSpeed < d.Keys.First())
            {
                closest = d.Keys.First();
            }
            else if (_outdoorActivity.AverageSpeed > d.Keys.Last())
            {
                closest = d.Keys.Last();
            }
            else
            {
                // Takes the largest table speed at or below the average speed, so the factor
                // comes from the row just under it. For example, 10.5 km/h selects 9.9 and a
                // factor of 1.034.
                closest = d.Keys.Where(k => k <= _outdoorActivity.AverageSpeed).Max();
            }
            // The chosen key always comes from the table itself, so this lookup cannot miss.
            double calorieFactor = d[closest];

            // The result is weight times distance times factor. For example, 70 × 10 km × 1.034
            // gives 723.8, which the summary shows as "724" with format F0.
            return _user.Weight * _outdoorActivity.TotalDistance * calorieFactor;
        }
    }
}
