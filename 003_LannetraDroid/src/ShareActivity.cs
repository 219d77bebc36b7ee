/*
 * Shows a share menu for one recorded workout, which the caller hands in through the static
 * _selectedActivity field before starting the screen. On creation it loads localized strings for
 * the chosen culture and builds the toolbar and the two buttons. When the workout is not yet
 * synced, it syncs it behind a progress dialog and keeps the returned copy in activity. The map
 * button turns that workout into a Facebook Open Graph fitness object and action and opens the
 * share dialog. The camera button checks camera and storage permissions and passes the workout to
 * SharePictureActivity through that screen's static field.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Locations;
using Android.Net;
using Android.OS;
using System.Resources;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using LanneTra.BLL;
using LanneTra.Droid.Activities;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Java.Security;
using Newtonsoft.Json;
using LanneTra.Resources.Strings;
using System.Threading;
using System.Net.Http;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Newtonsoft.Json.Linq;
using Java.Util;
using Permission = Plugin.Permissions.Abstractions.Permission;

namespace LanneTra.Droid
{
    [Activity(Label = "ShareActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ShareActivity : AppCompatActivity
    {
        /// <summary>
        /// Created and shown by SyncActivity, and dismissed by ContinueSyncingActivity whether the
        /// sync succeeds or fails.
        /// </summary>
        private ProgressDialog _progressDialog;
        ResourceManager _resourceManager;
        System.Globalization.CultureInfo _cultureInfo;

        private Android.Support.V7.Widget.Toolbar _toolbar;
        private Button ShareButton;
        LocalStorageManager _localStorageManager;
        CaloriesRunCalculation _calories;
        /// <summary>
        /// Starts as _selectedActivity and is replaced by the synced result. Sharing and the
        /// picture screen read this field, not the static one.
        /// </summary>
        ActivityDTO activity;
        /// <summary>
        /// Loaded once in InitializeFontTypeface. The regular and light faces are used only by the
        /// comment popup.
        /// </summary>
        Typeface _boldTypeface, _regularTypeface, _lightTypeface;
        TextView _shareTypeTextView;
        ImageButton _mapImageButton, _cameraImageButton;
        RelativeLayout _relative;
        /// <summary>
        /// A new popup is built on each ShowCommentPopUp call, and its close icon dismisses it.
        /// </summary>
        PopupWindow _popupWindow;
        EditText _commentEditText;

        /// <summary>
        /// Must be set before this screen starts, because OnCreate reads IsSynced from it straight
        /// away, and a null value would throw there.
        /// </summary>
        public static ActivityDTO _selectedActivity;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // On API 20 and above the layout extends under a transparent status bar. Below that,
            // the Dark style is applied instead.
            if ((int)global::Android.OS.Build.VERSION.SdkInt >= 20)
            {
                Window.DecorView.SystemUiVisibility = (Android.Views.StatusBarVisibility)(Android.Views.SystemUiFlags.LayoutStable | Android.Views.SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(global::Android.Graphics.Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.Dark);
            }
            SetContentView(Resource.Layout.ShareMenu);
            // Every string lookup uses this manager with the culture that CultureInfoManager
            // derives from the thread's culture. Both fields must be set before
            // InitializeViewComponents, which reads the toolbar title.
            this._resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            this._cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;

            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            this._cultureInfo = cultureInfoManager.DetermineCulture(this._cultureInfo);

            _localStorageManager = new LocalStorageManager();
            _calories = new CaloriesRunCalculation();
            activity = _selectedActivity;
            // These calls must stay in this order, because SetTexts and InitializeFontTypeface use
            // the text view that InitializeViewComponents looks up.
            InitializeViewComponents();
            SetTexts();
            InitializeFontTypeface();

            // Only an unsynced workout triggers a sync. A synced one is shared exactly as it was
            // passed in.
            if (!_selectedActivity.IsSynced)
            {
                this.SyncActivity();
            }
        }

        void SyncActivity()
        {
            this._progressDialog = new ProgressDialog(this, Resource.Style.myProgressDialog);
            this._progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            this._progressDialog.Indeterminate = true;
            this._progressDialog.Show();
            // The returned task is not awaited, so OnCreate finishes while the dialog stays up
            // until the sync completes.
            ContinueSyncingActivity();
        }
        private async Task ContinueSyncingActivity()
        {
            try
            {

                // On success the synced workout replaces activity, so later shares and the picture
                // screen see the synced copy.
                activity = await new SyncActivities(this).SyncActivity(activity);

                this._progressDialog.Dismiss();
            }
            catch
            {
                // Any failure shows a connectivity warning whose OK button only closes it. In that
                // case activity keeps its unsynced value.
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this,Resource.Style.myDialog);
                builder.SetMessage(this._resourceManager.GetString("app-planCreator-connectivityIssue", _cultureInfo))
                    .SetTitle(this._resourceManager.GetString("app-caution", _cultureInfo))
                    .SetNeutralButton("ok", (a, b) =>
                    {

                    });
                builder.Create().Show();

                this._progressDialog.Dismiss();
            }


        }
        private void InitializeViewComponents()
        {
            _toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            _toolbar.Title =this._resourceManager.GetString("app-history-share", _cultureInfo);
            var result = GetStatusBarHeight();
            // Adds the status bar height to both the top padding and the layout height. For
            // example, a 24 px bar on a 56 px toolbar gives an 80 px toolbar whose content starts
            // 24 px lower.
            _toolbar.SetPadding(_toolbar.PaddingLeft, result + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);
            var toolbarLayoutParams = _toolbar.LayoutParameters;
            toolbarLayoutParams.Height += result;
            _toolbar.LayoutParameters = toolbarLayoutParams;
            _toolbar.SetNavigationIcon(Resource.Mipmap.actionbar_back_icon);
            _toolbar.NavigationClick += _toolbar_NavigationClick;
            _relative = FindViewById<RelativeLayout>(Resource.Id.relative);
            _shareTypeTextView = FindViewById<TextView>(Resource.Id.textview_titlesharemenu);
            _mapImageButton = FindViewById<ImageButton>(Resource.Id.imagebutton_map_sharemenu);
            _cameraImageButton = FindViewById<ImageButton>(Resource.Id.imagebutton_camera_sharemenu);
            _mapImageButton.Click += _mapImageButton_Click;
            _cameraImageButton.Click += _cameraImageButton_Click;
            _cameraImageButton.Enabled = true;
            _mapImageButton.Enabled = true;
        }

        private void SetTexts()
        {
            _shareTypeTextView.Text = _resourceManager.GetString("app-share-sortOfShare", _cultureInfo);
        }

        private async void _cameraImageButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Both statuses are read first. The system request runs only if either one is
                // missing, and its answers then replace both values.
                var cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
                if (cameraStatus != PermissionStatus.Granted || storageStatus != PermissionStatus.Granted)
                {
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Camera,Permission.Storage });
                    cameraStatus = results[Permission.Camera];
                    storageStatus = results[Permission.Storage];
                }

                // The picture screen opens only when the camera status is Granted or Unknown and
                // storage is Granted. Any other combination does nothing, and the empty catch
                // leaves the screen unchanged on any exception.
                if (cameraStatus == PermissionStatus.Granted || cameraStatus == PermissionStatus.Unknown)
                {
                    if (storageStatus == PermissionStatus.Granted )
                    {
                        // The static handoff has to be set before StartActivity, because the new
                        // screen takes its workout from that field.
                        SharePictureActivity._selectedActivity = this.activity;
                        var intent = new Intent(this, typeof(LanneTra.Droid.Activities.SharePictureActivity));
                        this.StartActivity(intent);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// After the system permission prompt answers, re-reads both statuses and applies the same
        /// rule as the camera button. The request code and grant array are not inspected, only
        /// forwarded to the base class at the end.
        /// </summary>
        public async override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            try
            {
                var cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
                if (cameraStatus == PermissionStatus.Granted || cameraStatus == PermissionStatus.Unknown)
                {
                    if (storageStatus == PermissionStatus.Granted)
                    {
                        SharePictureActivity._selectedActivity = this.activity;
                        var intent = new Intent(this, typeof(LanneTra.Droid.Activities.SharePictureActivity));
                        this.StartActivity(intent);
                    }
                }
            }
            catch
            {

            }
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        private void _mapImageButton_Click(object sender, EventArgs e)
        {
            // The map button shares straight to Facebook without the comment popup.
            PostActivity();
        }

        public int GetStatusBarHeight()
        {
            var result = 0;
            // Looks up Android's own status_bar_height dimension. An identifier of 0 means it was
            // not found, so the method returns 0 and no padding is added.
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }

        private void _toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            // The toolbar's back arrow simply closes this screen.
            Finish();
        }

        public void InitializeFontTypeface()
        {
            _boldTypeface = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            _regularTypeface = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            _lightTypeface = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            _shareTypeTextView.Typeface = _boldTypeface;
        }

        /// <summary>
        /// Builds the Open Graph action from BuildFacebookString and opens Facebook's share dialog.
        /// A null builder means building failed, and the screen just goes back without showing any
        /// dialog.
        /// </summary>
        public void PostActivity()
        {
            var facebookString = BuildFacebookString();
            if (facebookString == null)
            {
                OnBackPressed();
                return;
            }

            ShareOpenGraphObject eventObject = facebookString.Build();
            ShareOpenGraphAction action;
            // Every running variant, treadmill included, is posted as a fitness.runs action.
            if (this.activity.ActivityType == ActivityType.Running || this.activity.ActivityType == ActivityType.RunningTraining || this.activity.ActivityType == ActivityType.RunningTrainingFirstTest
                 || this.activity.ActivityType == ActivityType.Treadmill || this.activity.ActivityType == ActivityType.RunningTrainingTest || this.activity.ActivityType == ActivityType.RunningRace)
            {
                var actionBuilder = new ShareOpenGraphAction.Builder();
                actionBuilder.SetActionType("fitness.runs");
                // The course object is stored under "fitness:course", the same property name that
                // SetPreviewPropertyName uses below. The two names have to match.
                actionBuilder.PutObject("fitness:course", eventObject);
                action = actionBuilder.Build();
            }
            else if (this.activity.ActivityType == ActivityType.Cycling || this.activity.ActivityType == ActivityType.IndoorCycling
                || this.activity.ActivityType == ActivityType.CyclingTraining || this.activity.ActivityType == ActivityType.CyclingTrainingTest)
            {
                // The four cycling variants are posted as fitness.bikes.
                var actionBuilder = new ShareOpenGraphAction.Builder();
                actionBuilder.SetActionType("fitness.bikes");
                actionBuilder.PutObject("fitness:course", eventObject);
                action = actionBuilder.Build();
            }
            else
            {
                // Every other activity type, including any type not listed above, is posted as a
                // walk.
                var actionBuilder = new ShareOpenGraphAction.Builder();
                actionBuilder.SetActionType("fitness.walks");
                actionBuilder.PutObject("fitness:course", eventObject);
                action = actionBuilder.Build();
            }
            
            var content = new ShareOpenGraphContent.Builder()
                               .SetPreviewPropertyName("fitness:course")
                               .SetAction(action)
                               .Build();
            // Once the dialog is shown, OnBackPressed closes this share menu.
            ShareDialog.Show(this, content);
            OnBackPressed();
        }
        /// <summary>
        /// Fills an Open Graph fitness.course object from activity and the stored user profile. Any
        /// exception inside returns null, which PostActivity takes as the signal to leave without
        /// sharing.
        /// </summary>
        public ShareOpenGraphObject.Builder BuildFacebookString() 
        {
            
            try
            {
                var user = _localStorageManager.ReadUserProfile(ApplicationContext);
                var caloriesBurned = "0";
                if (user.Weight != 0)
                {
                    // With a weight of zero the value stays "0". Otherwise the "###" format rounds
                    // to a whole number, so 245.6 becomes "246".
                    caloriesBurned = _calories.CalculateCalories(activity, user.Weight).ToString("###");
                }
                // Pace is in seconds per metre. For example, 1800 s over 5 km gives 1800 / 5000 =
                // 0.36.
                var pace = (this.activity.TotalDuration.TotalSeconds) / (activity.TotalDistance * 1000);
                var eventObjectBuilder = new ShareOpenGraphObject.Builder();
                eventObjectBuilder.PutString("og:type", "fitness.course");
                eventObjectBuilder.PutString("og:title", "Session Lannetra");
                eventObjectBuilder.PutString("og:description", "Session of " + this.activity.StartTime.ToString("d"));
                eventObjectBuilder.PutString("og:url", "https://www.fitness-app.example");
                // Numbers are formatted with the "en" culture so the decimal separator is always a
                // point, for example 5.25 rather than 5,25, whatever the device culture is.
                eventObjectBuilder.PutString("fitness:distance:value", this.activity.TotalDistance.ToString(System.Globalization.CultureInfo.GetCultureInfo("en")));
                eventObjectBuilder.PutString("fitness:distance:units", "km");
                eventObjectBuilder.PutString("fitness:duration:value", this.activity.TotalDuration.TotalSeconds.ToString(System.Globalization.CultureInfo.GetCultureInfo("en")));
                eventObjectBuilder.PutString("fitness:duration:units", "s");
                // Dividing by 3.6 converts km/h to m/s, so 18 becomes 5.
                eventObjectBuilder.PutString("fitness:speed:value", (this.activity.AverageSpeed / 3.6).ToString(System.Globalization.CultureInfo.GetCultureInfo("en")));
                eventObjectBuilder.PutString("fitness:speed:units", "m/s");
                eventObjectBuilder.PutString("fitness:pace:value", pace.ToString(System.Globalization.CultureInfo.GetCultureInfo("en")));
                eventObjectBuilder.PutString("fitness:pace:units", "s/m");
                eventObjectBuilder.PutString("fitness:calories", caloriesBurned);
                // Metric 0 is the first location point. An empty LocationPoints list makes this
                // block or the later Last() call throw, and the catch then returns null.
                eventObjectBuilder.PutString("fitness:metrics[0]:location:latitude", activity.LocationPoints.FirstOrDefault().Latitude.ToString(System.Globalization.CultureInfo.GetCultureInfo("en")));
                eventObjectBuilder.PutString("fitness:metrics[0]:location:longitude",  activity.LocationPoints.FirstOrDefault().Longitude.ToString(System.Globalization.CultureInfo.GetCultureInfo("en")));
                // Samples the route: a point becomes the next metric only when it is more than 30
                // s after the last sampled time. With a start at 0 s and points at 10, 35, 50 and
                // 70 s, 35 becomes index 1, 50 is skipped because it is not after 65, and 70
                // becomes index 2.
                var metricIndex = 1;
                var startTime = this.activity.StartTime;
                foreach (var point in this.activity.LocationPoints)
                {
                    
                    
                    if (point.Time > startTime.AddSeconds(30))
                    {
                        eventObjectBuilder.PutString("fitness:metrics["+metricIndex+"]:location:latitude", point.Latitude.ToString(System.Globalization.CultureInfo.GetCultureInfo("en")));
                        eventObjectBuilder.PutString("fitness:metrics[" + metricIndex + "]:location:longitude", point.Longitude.ToString(System.Globalization.CultureInfo.GetCultureInfo("en")));
                        metricIndex++;
                        startTime = point.Time;
                    }
                }
                // The last point is always added at the next free index, so it can repeat the last
                // sampled point. In the example above, the 70 s point appears again as index 3.
                eventObjectBuilder.PutString("fitness:metrics[" + metricIndex + "]:location:latitude", activity.LocationPoints.Last().Latitude.ToString(System.Globalization.CultureInfo.GetCultureInfo("en")));
                eventObjectBuilder.PutString("fitness:metrics[" + metricIndex + "]:location:longitude", activity.LocationPoints.Last().Longitude.ToString(System.Globalization.CultureInfo.GetCultureInfo("en")));
                return eventObjectBuilder;
                
            }
            catch (Exception e) 
            {
                return null;
            }
        }
        /// <summary>
        /// Builds a full-screen popup with a comment field, a share button that calls PostActivity
        /// and a close icon that dismisses the popup.
        /// </summary>
        private void ShowCommentPopUp()
        {
            LayoutInflater layoutInflater = this.LayoutInflater;
            View contentView = layoutInflater.Inflate(Resource.Layout.PopUpCommentBeforeShare, null);
            _popupWindow = new PopupWindow(contentView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            
            // PopupWindow.Elevation exists only from API 21, so older devices skip this step.
            if ((int)global::Android.OS.Build.VERSION.SdkInt >= 21)
            {
                _popupWindow.Elevation = (5);
            }

            ImageView closeImageView = contentView.FindViewById<ImageView>(Resource.Id.imageview_close);
            TextView titleTextView = contentView.FindViewById<TextView>(Resource.Id.textview_title);
            TextView descriptionTextView = contentView.FindViewById<TextView>(Resource.Id.textview_description);
            _commentEditText = contentView.FindViewById<EditText>(Resource.Id.textview_comment);
            Button shareWithTextButton = contentView.FindViewById<Button>(Resource.Id.button_share);

            titleTextView.Typeface = _boldTypeface;
            descriptionTextView.Typeface = _regularTypeface;
            _commentEditText.Typeface = _lightTypeface;
            shareWithTextButton.Typeface = _boldTypeface;

            titleTextView.Text = _resourceManager.GetString("app-share-commentpopup-title", _cultureInfo);
            descriptionTextView.Text = _resourceManager.GetString("app-share-commentpopup-description", _cultureInfo);
            _commentEditText.Hint = _resourceManager.GetString("app-share-comment", _cultureInfo);
            shareWithTextButton.Text = _resourceManager.GetString("app-share", _cultureInfo);

            closeImageView.Click += delegate { _popupWindow.Dismiss(); };
            shareWithTextButton.Click += shareWithCommentButton_Click;

            // The popup must be shown before its window parameters change, because
            // UpdateViewLayout works only on a view already added to the window manager.
            _popupWindow.ShowAtLocation(_relative, GravityFlags.Center, 0, 0);
            var windowService = this.GetSystemService(WindowService).JavaCast<IWindowManager>();
            try
            {
                // Dims the activity behind the popup to 0.65 by changing the window parameters of
                // the content view's parent. If that parent cast fails, the catch applies the same
                // change to the content view itself.
                var container = (View)_popupWindow.ContentView.Parent;
                var layoutParams = (WindowManagerLayoutParams)container.LayoutParameters;
                layoutParams.Flags = WindowManagerFlags.DimBehind;
                layoutParams.DimAmount = 0.65f;
                windowService.UpdateViewLayout(container, layoutParams);
            }
            catch (Exception)
            {
                var container = contentView;
                var layoutParams = (WindowManagerLayoutParams)container.LayoutParameters;
                layoutParams.Flags = WindowManagerFlags.DimBehind;
                layoutParams.DimAmount = 0.65f;
                windowService.UpdateViewLayout(container, layoutParams);
            }

        }

        private void shareWithCommentButton_Click(object sender, EventArgs e)
        {
            PostActivity();
        }

        private bool HasPublishPermission()
        {
            var accessToken = AccessToken.CurrentAccessToken;
            // Returns true only when a current access token exists and it lists "publish_actions".
            return accessToken != null && accessToken.Permissions.Contains("publish_actions");
        }
        void ShowAlert(string title, string msg, string buttonText = null)
        {
            // Uses Parent as the dialog context. The positive button only closes the dialog, and
            // its label defaults to null.
            new Android.App.AlertDialog.Builder(Parent,Resource.Style.myDialog)
                .SetTitle(title)
                .SetMessage(msg)
                .SetPositiveButton(buttonText, (s2, e2) => { })
                .Show();
        }
    }
}
