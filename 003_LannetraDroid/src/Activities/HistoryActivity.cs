/*
 * Shows the locally stored activity history, newest first, with a month header item placed before
 * each month's first activity. It follows sync progress through IsSyncingStatic events, which are
 * subscribed in OnCreate and removed in OnDestroy. A sync-status panel slides in while syncing,
 * and a reload is triggered when the sync ends. Swiping down from the top starts a sync of deleted
 * activities. Swiping up from the bottom fetches older activities from the server, stores them and
 * rebuilds the list, scrolled to the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CrashlyticsKit;
using LanneTra.BLL.Json;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Helpers;
using LanneTra.Droid.Models;
using DrariZo.Models.DTO;
using Com.Brariren.Github.Swipyrefreshlayout.Library;
using AnswersKit;

namespace LanneTra.Droid.Activities
{
	/// <summary>
	/// Fixed to portrait. The swipe layout reports both pull directions to OnRefresh.
	/// </summary>
	[Activity(Label = "HistoryActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class HistoryActivity : AppCompatActivity, SwipyRefreshLayout.IOnRefreshListener
	{
		private ResourceManager _resourceManager;
		private CultureInfo _cultureInfo;
		private Typeface _fontTypeface;

		private string _token;

		private LocalStorageManager _localStorageManager;
		private JsonManager _jsonManager;
		private ActivityHelper _activityHelper;

		private TextView _syncTextView;
		private TextView _statusTextView;
		private ProgressBar _progressBarHorizontale;
		private ListView _historyListView;
		private RelativeLayout _loadingView;

		/// <summary>
		/// Holds the sorted activities with the header items mixed in, so list positions from
		/// clicks index straight into it.
		/// </summary>
		private List<ActivityModel> _activityItems;
		private HistoryListAdapter _activityListViewAdapter;

		private Android.Support.V7.Widget.Toolbar _toolbar;
		private SwipyRefreshLayout _refreshLayout;
	    private SyncActivities _syncActivities;
	    /// <summary>
	    /// Stops a second bottom swipe from starting another fetch while one is still running.
	    /// </summary>
	    private bool _isLoadingNextMonth;
	    private SettingsApp _settings;
	    private IApiRequests _requests;
	    protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Crashlytics.Instance.Log("OnCreateHistoryActivity");

			// On SDK versions above 19 the layout is drawn behind a transparent status bar, and
			// the toolbar below is enlarged to make room for it.
			if (((int)Android.OS.Build.VERSION.SdkInt) > 19)
			{
				Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
				Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
			}
			else
			{
				SetTheme (Resource.Style.AppTheme_NoActionBar);
			}
			SetContentView(Resource.Layout.ActivitesList);
			
			_resourceManager = global::LanneTra.Resources.Strings.Resources.ResourceManager;
			_cultureInfo = Thread.CurrentThread.CurrentCulture;
			var cultureInfoManager = new CultureInfoManager();
			_cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

			_activityHelper = new ActivityHelper();
		    _syncActivities = new SyncActivities(this);
		    _settings = SettingsSingleton.GetInstance(this).GetSettings();
		    _requests = new JsonApiRequests();
            _toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.ToolBar);

		    // The toolbar grows by the status bar height in both padding and height. With a 24 px
		    // status bar, a 56 px toolbar becomes 80 px, and its content still sits below the bar.
		    int statusBarHeight = GetStatusBarHeight();
		    _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight,
		        _toolbar.PaddingBottom);
		    var params1 = _toolbar.LayoutParameters;
		    params1.Height = params1.Height + statusBarHeight;
		    _toolbar.LayoutParameters = params1;
            _toolbar.Title = _resourceManager.GetString("app-history-title", _cultureInfo);
			_toolbar.SetNavigationIcon(Resource.Drawable.ic_back_24dp);
		    _toolbar.NavigationClick += _toolbar_NavigationClick;

		    GradientDrawable gradientDrawable = new GradientDrawable(Android.Graphics.Drawables.GradientDrawable.Orientation.TopBottom, new int[] { new Android.Graphics.Color(53, 96, 139), new Android.Graphics.Color(140, 152, 165) });
			gradientDrawable.SetCornerRadius(0f);
			_toolbar.Background = gradientDrawable;

            _localStorageManager = new LocalStorageManager();
			_jsonManager = new JsonManager();

			// View lookups must come first, because the adapter setup writes to the list view and
			// the sync handler writes to the status views.
			InitializeViewComponents();
			InitializeFontTypeFace();
			InitializeListViewAdapter();

			// Sync progress and reload notifications come from a static source; OnDestroy
			// unsubscribes.
			IsSyncingStatic.ChangeEvent += IsSyncingStatic_ChangeEvent;
		    IsSyncingStatic.ReloadEvent += ReloadTableView;
        }

	    protected override void OnDestroy()
	    {
	        IsSyncingStatic.ChangeEvent -= IsSyncingStatic_ChangeEvent;
	        IsSyncingStatic.ReloadEvent -= ReloadTableView;
	        base.OnDestroy();
	    }

	    /// <summary>
	    /// Returns 0 when the platform does not define the status_bar_height dimension, which
	    /// leaves the toolbar unchanged.
	    /// </summary>
	    public int GetStatusBarHeight()
	    {
	        int result = 0;
	        int resourceId = this.Resources.GetIdentifier("status_bar_height", "dimen",
	            "android");
	        if (resourceId > 0)
	        {
	            result = this.Resources.GetDimensionPixelSize(resourceId);
	        }
	        return result;
        }


        /// <summary>
        /// Navigating back from the toolbar opens HomeActivity instead of finishing this activity.
        /// </summary>
        private void _toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            var intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
            StartActivity(intent);
        }

        private bool _syncingViewHidden = true;

		/// <summary>
		/// Moves the loading panel down by its own height while fading it in, and shifts the list
		/// by the same amount, so the panel does not cover the first rows.
		/// </summary>
		private void ShowSyncingView()
		{
			_loadingView.Animate().TranslationY(_loadingView.Height).Alpha(1).SetDuration(300);
			_historyListView.Animate().TranslationY(_loadingView.Height).SetDuration(300);
			_syncingViewHidden = false;
		}
	    /// <summary>
	    /// The back button also opens HomeActivity rather than returning to the previous screen.
	    /// </summary>
	    public override void OnBackPressed()
	    {
	        var intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
	        StartActivity(intent);
        }
		/// <summary>
		/// Undoes ShowSyncingView's offsets, so the panel fades out and the list returns to the
		/// top.
		/// </summary>
		private void HideSyncingView()
		{
			_loadingView.Animate().TranslationY(0).Alpha(0).SetDuration(300);
			_historyListView.Animate().TranslationY(0).SetDuration(300);
			_syncingViewHidden = true;
		}

		/// <summary>
		/// Applies the current sync state once at start, so a sync already running shows its panel
		/// before any change event arrives.
		/// </summary>
		protected override void OnPostCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnPostCreate(savedInstanceState);

			IsSyncingStatic_ChangeEvent();
		}
	    /// <summary>
	    /// Raised by IsSyncingStatic, possibly off the UI thread, so the rebuild is posted to the
	    /// UI thread.
	    /// </summary>
	    public void ReloadTableView()
	    {
            RunOnUiThread(() =>
            {
                InitializeListViewAdapter();
            });
	    }
		/// <summary>
		/// Inicializa nuestro control lista, asignandole lo datos a mostrar.
		/// </summary>
		private async void InitializeListViewAdapter (bool fromBottom = false)
		{
			_activityItems = new List<ActivityModel> ();
			try {
                await Task.Run(() => _activityItems = _localStorageManager.GetAllActivitiesForHistory(this.ApplicationContext));
                if (_activityItems != null && _activityItems.Any ()) {
						// Sorting descending comes before InsertMonthHeaders, because that method
						// only detects a new month when dates go backwards.
						_activityItems = _activityItems.OrderByDescending (c => c.StartTime).ToList();
						InsertMonthHeaders ();
						_activityListViewAdapter = new HistoryListAdapter (this, _activityItems);
						_historyListView.Visibility = ViewStates.Visible;
						_historyListView.Adapter = _activityListViewAdapter;
						
					}
			}
			catch (Exception e) {
				Crashlytics.Instance.RecordException(e);
			} finally {
			    if (fromBottom)
			    {
			        _historyListView.SetSelection(_activityItems.Count() - 1);
			    }
				// A background sync starts only when none is already running and either the last
				// sync was at least an hour ago or nothing was loaded. For a last sync at 10:00
				// and a reload at 11:30, 1.5 hours have passed, so it syncs.
				if (!IsSyncingStatic.IsSyncing  )
				{
					if (DateTime.Now.Subtract(_settings.LastTimeSync).TotalHours >= 1 || _activityItems ==null || !_activityItems.Any())
					{
						_syncActivities.SyncDeletedLocalyActivities();
					}
				}
			}
		}
		/// <summary>
		/// Evento que es provocado cuando se realiza alguna sincronización de datos.
		/// </summary>
		void IsSyncingStatic_ChangeEvent()
		{
			// Shows or hides the panel, sets a state text with a done/total count when Total is
			// non-zero, and turns Progress into a percentage: 0.456 becomes 45.
			if (IsSyncingStatic.IsSyncing)
			{
				ShowSyncingView();
			}
			else
			{
				HideSyncingView();
			}

			switch (IsSyncingStatic.State)
			{
				case SyncState.Deleting:
					_statusTextView.Text = _resourceManager.GetString("app-historic-cleaning", _cultureInfo);
					break;
				case SyncState.Receiving:
					if (IsSyncingStatic.Total != 0)
					{
						_statusTextView.Text = $"{_resourceManager.GetString("app-historic-receiving", _cultureInfo)} ({IsSyncingStatic.Done}/{IsSyncingStatic.Total})";
					}
					else
					{
						_statusTextView.Text = _resourceManager.GetString("app-historic-receiving", _cultureInfo);
					}
					break;
				case SyncState.Sending:
					if (IsSyncingStatic.Total != 0)
					{
						_statusTextView.Text = $"{_resourceManager.GetString("app-historic-sending", _cultureInfo)} ({IsSyncingStatic.Done}/{IsSyncingStatic.Total})";
					}
					else
					{
						_statusTextView.Text = _resourceManager.GetString("app-historic-sending", _cultureInfo);
					}
					break;
			}
			_progressBarHorizontale.Progress = (int)(IsSyncingStatic.Progress * 100);
		}

		/// <summary>
		/// Walks the descending list and inserts a header, an ActivityModel with only StartTime
		/// set, before the first item and whenever the month number or year drops. For Mar 2024,
		/// Feb 2024, Dec 2023, each item gets a header: the first because month is 0, then 3 &gt;
		/// 2, then 2024 &gt; 2023.
		/// </summary>
		private void InsertMonthHeaders ()
		{
			int month = 0;
			int year = 0;
			List<ActivityModel> itemsWithMonthHeaders = new List<ActivityModel> ();
            foreach (var activity in _activityItems)
            {
                if (month == 0 || month > activity.StartTime.Month || year > activity.StartTime.Year)
                {
                    var monthHeader = new ActivityModel { StartTime = activity.StartTime };
                    itemsWithMonthHeaders.Add(monthHeader);
                    itemsWithMonthHeaders.Add(activity);
                    month = activity.StartTime.Month;
                    year = activity.StartTime.Year;
                }
                else
                {
                    itemsWithMonthHeaders.Add(activity);
                }
            }

            _activityItems = itemsWithMonthHeaders;
        }

		private void InitializeFontTypeFace ()
		{
			_fontTypeface = Android.Graphics.Typeface.CreateFromAsset (Assets, "fonts/Maven Pro Regular.otf");
		}

		private void InitializeViewComponents ()
		{
			_historyListView = FindViewById<ListView> (Resource.Id.activities_historyActivity_listView);
			_loadingView = FindViewById<RelativeLayout> (Resource.Id.loadingView);
			_refreshLayout = FindViewById <SwipyRefreshLayout>(Resource.Id.refreshLayout);
			_syncTextView = FindViewById<TextView> (Resource.Id.syncStatusTextView);
			_statusTextView = FindViewById<TextView> (Resource.Id.statusTextView);
			_progressBarHorizontale = FindViewById<ProgressBar> (Resource.Id.progressBarHorizontale);
			_syncTextView.Text = _resourceManager.GetString("app-historic-syncing", _cultureInfo);
			_historyListView.ItemClick += (sender, args) => ListItemClicked(args.Position);
            _refreshLayout.SetOnRefreshListener(this);
        }

		/// <summary>
		/// Header items also carry a StartTime, so clicking one opens the detail view for the date
		/// of the activity below it.
		/// </summary>
		private void ListItemClicked(int position)
		{
			if (_activityItems.Any ()) {
				var intent = new Intent (this, typeof(DetailHistory));
				// The detail screen gets only the serialized start time of the tapped row.
				intent.PutExtra ("serializedDate", JsonManager.ObjectToStringJson (_activityItems [position].StartTime));
				StartActivity (intent);
			}
		}

	    /// <summary>
	    /// When a sync is already running, nothing new is started and only the spinner is cleared.
	    /// </summary>
	    private async Task Refresh()
	    {
	        if (!IsSyncingStatic.IsSyncing)
	        {
                await _syncActivities.SyncDeletedLocalyActivities();
            }
            _refreshLayout.Refreshing = false;
        }

	    /// <summary>
	    /// Top pulls sync with the server. Any other direction loads older activities.
	    /// </summary>
	    public void OnRefresh(SwipyRefreshLayoutDirection p0)
	    {
	        if (p0 == SwipyRefreshLayoutDirection.Top)
	        {
	            Refresh();
	        }
	        else
	        {
	            LoadNextMonth();
            }
	    }

	    /// <summary>
	    /// The flag is set before the fetch begins and cleared at the end of
	    /// LoadNextMonthActivities, so only one fetch runs at a time.
	    /// </summary>
	    void LoadNextMonth()
	    {
	        if (!IsSyncingStatic.IsSyncing && !_isLoadingNextMonth)
	        {
	            _isLoadingNextMonth = true;
                LoadNextMonthActivities();
	        }
	    }

	    private async Task LoadNextMonthActivities()
	    {
	        // Uses the last list item, which is the oldest shown because the list is sorted
	        // descending, as the starting date for the request; an empty list starts from now.
	        var activities = await _requests.SyncActivitiesFromDateAsync(_localStorageManager.ReadToken(this), _activityItems.LastOrDefault()?.StartTime ?? DateTime.Now);
	        if (activities.Any())
	        {
	            foreach (ActivityDTO activity in activities)
	            {
	                // Activities received from the server are marked as synced before they are
	                // saved locally.
	                activity.IsSynced = true;
                    await Task.Run(() => _localStorageManager.SaveActivity(this, activity));
	            }
            }
            // Rebuilds from local storage rather than appending, so the new activities are sorted
            // and given headers together with the existing ones.
            InitializeListViewAdapter(true);
            _refreshLayout.Refreshing = false;
	        _isLoadingNextMonth = false;
	    }
    }
}
