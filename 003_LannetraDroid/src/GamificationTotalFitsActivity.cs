/*
 * Shows the user's fit-point total against the threshold of their next rank, counts it up from the
 * pre-session total, and plays a rank-up sequence when a threshold is crossed. OnCreate works out
 * the totals from intent extras, the stored profile and unsynced points, then loads the rank
 * ladder through FitStorageManager.GetAllRanks. It must pick the current, next and third ranks
 * before InitializeViewComponents, which loads their images. When a threshold is crossed, the
 * score animator's end starts RankUpAnimation, which moves the rank window up one step and replays
 * the plain animations. FitStorageManager keeps point distributions and ranks in one local SQLite
 * file, opening a fresh connection per call.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Android.Animation;
using System.Collections.Generic;
using Lannetra.Droid;
using System.Linq;
using LanneTra.Droid.Activities;
using Square.Picasso;
using System.IO;
using DrariZo.Models.DTO;
using Lannetra.Droid.Models;
using System.Threading;
using LanneTra.Resources;
using System.Resources;
using System.Globalization;
using Android.Media;
using Android.Views.Animations;

namespace LanneTra.Droid
{
    [Activity(Label = "GamificationTotalFitsActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class GamificationTotalFitsActivity : Activity
    {
        /// <summary>
        /// Max is the absolute fit threshold of the target rank and Progress is the user's absolute
        /// total, not an amount relative to the previous rank.
        /// </summary>
        private ProgressBar _progressBar;
        private Button _finishButton;
        private Button _shareButton;
        private TextView _pointsTextView;
        private TextView _title;
        private TextView _currentRankTextView;
        private TextView _nextRankTextView;
        private TextView _rankUpTextView;
        private TextView _googleFitDownloadLink;
        private ImageView _currentRankImageView;
        private ImageView _nextRankImageView;
        private ImageButton _explanationImageButton;
        /// <summary>
        /// Total after this session, including the session's points.
        /// </summary>
        private int _achievedFits;
        /// <summary>
        /// Points earned in the session just finished; zero means no session. After a rank-up it is
        /// reset to the amount above the reached threshold.
        /// </summary>
        private int _lastActivityFits;
        private RelativeLayout _bodyRelative;
        private ImageView _levelUpRankImageView;
        private ImageView _confetti1ImageView;
        private ImageView _confetti2ImageView;
        private LocalStorageManager _localStorageManager;
        private UserDTO _user;
        private FitRanksModel _currentRank;
        private FitRanksModel _nextRank;
        /// <summary>
        /// Rank two above the user's stored rank; it becomes the target after a rank-up.
        /// </summary>
        private FitRanksModel _thirdFitRankModel;
        private int _nextRankFits;
        private int _previousRankFits;
        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;
        private Button _communityButton;
        /// <summary>
        /// Total the caller had before its update; zero when the extra is absent.
        /// </summary>
        private int _fitsBeforeUpdate;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_gamification_total);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            var cultureManager = new CultureInfoManager();
            _cultureInfo = cultureManager.DetermineCulture(_cultureInfo);

            _localStorageManager = new LocalStorageManager();
            _user = _localStorageManager.ReadUserProfile(this);

            // A missing extra gives 0, which the code treats as no session.
            _lastActivityFits = Intent.GetIntExtra("sessionPoints", 0);

			Bundle extras = Intent.Extras;
			// Read only when present, so the field otherwise keeps its default of 0.
			if (Intent.HasExtra("fitsBeforeUpdate"))
				_fitsBeforeUpdate = extras.GetInt("fitsBeforeUpdate", 0);

			//Fits du user a afficher au user reprise de son activité
			if (_fitsBeforeUpdate > 0)
			{
				// Example: 120 before the update plus 30 from the session gives 150.
				_achievedFits = _fitsBeforeUpdate + _lastActivityFits;
			}
			else
			{
				// Falls back to the stored profile total when no pre-update total was passed.
				_achievedFits = _user.TotalFitPoints + _lastActivityFits;
			}

			//Si on a pas fait d'entrainement on recupere le total en attente a la synchronisation
			if (_lastActivityFits == 0)
			{
				// Overrides both branches above: with no session, the displayed total is the
				// profile total plus the points waiting for sync.
				_achievedFits = _user.TotalFitPoints + _localStorageManager.GetUnsyncFits(this);
			}

			// GetAllRanks creates a missing table and returns an empty list for it, so an empty
			// ladder is caught here.
			var ranks = FitStorageManager.GetAllRanks();

            // With no ranks there is nothing to show, so the activity jumps to HomeActivity and
            // skips all view setup.
            if (ranks == null || ranks.Count() == 0)
            {
                Intent intent = new Intent(ApplicationContext, typeof(HomeActivity));
                StartActivity(intent);
                return;
            }

            // Ranks are matched by their Rank number. Past the top rank the top one stands in for
            // the ranks above it.
            _currentRank = ranks.FirstOrDefault(r => r.Rank == (int)_user.FitRank);
            // When the fallback applies, _nextRank is the same object as _currentRank, and that
            // identity later marks the top of the ladder.
            _nextRank = ranks.FirstOrDefault(r => r.Rank == ((int)_user.FitRank + 1)) ?? _currentRank;
            _thirdFitRankModel = ranks.FirstOrDefault(r => r.Rank == ((int)_user.FitRank + 2)) ?? _nextRank;

            // Views are found first because the text and font setup write to them, and the image
            // loading needs the ranks chosen above.
            InitializeViewComponents();
            InitializeActivityText();
            InitializeFontTypeFace();

            // Kept as the lower bound of the rank window; RankUpAnimation replaces it with the
            // reached rank's threshold.
            _previousRankFits = _currentRank.Fits;

			_nextRankFits = _nextRank.Fits;


			// Shows the total before this session. Example: 150 achieved with 30 from the session
			// against 200 shows "120 / 200", and the animators count up from there.
			_pointsTextView.Text = string.Format("{0} / {1}", _achievedFits - _lastActivityFits, _nextRankFits);

            // Starts the bar at the pre-session total so the animation fills only the session's
            // share.
            _progressBar.Max = _nextRankFits;
            _progressBar.Progress = _achievedFits - _lastActivityFits;

            // The sound and animations run only when the session earned points.
            if (_lastActivityFits > 0)
            {
                PlayCoinFallSound();

                // The full path runs only when the new total reaches the threshold and a higher
                // rank exists. Example: 190 plus 30 against 200 fills the bar to 200 and then
                // ranks up, while 120 plus 30 stops at 150.
                if (_achievedFits >= _nextRankFits && _nextRank != _currentRank)
                {
                    RunOnUiThread(() => AnimateProgressBar(true));
                    RunOnUiThread(() => AnimateScore(true));
                }
                else
                {
                    RunOnUiThread(() => AnimateProgressBar(false));
                    RunOnUiThread(() => AnimateScore(false));
                }
            }
			else
			{
				// With no session _lastActivityFits is 0, so this shows the whole total against
				// the threshold.
				_pointsTextView.Text = string.Format("{0} / {1}", _achievedFits - _lastActivityFits, _nextRankFits);
			}
        }

        /// <summary>
        /// GetPackageInfo throws when the package is absent; any exception is read as not
        /// installed.
        /// </summary>
        private bool IsPackageInstalled(string packagename, PackageManager packageManager)
        {
            try
            {
                packageManager.GetPackageInfo(packagename, 0);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private void InitializeViewComponents()
        {
            _progressBar = FindViewById<ProgressBar>(Resource.Id.activity_gamification_points_progressBar);

            _finishButton = FindViewById<Button>(Resource.Id.activity_gamification_home_button);

            _communityButton = FindViewById<Button>(Resource.Id.activity_gamification_community_button);

            // Rounded, solid background drawn in code for the community button.
            var communityShape = new Android.Graphics.Drawables.GradientDrawable();
            communityShape.SetCornerRadius(6);
            communityShape.SetColor(Color.ParseColor("#DF930D"));
            _communityButton.Background = communityShape;
            _communityButton.Click += _communityButton_Click;

            _finishButton.Click += _finishButton_Click;

            _title = FindViewById<TextView>(Resource.Id.activity_gamification_title);

            _pointsTextView = FindViewById<TextView>(Resource.Id.activity_gamification_points_textView);
            _pointsTextView.Text = "-";

            _explanationImageButton = FindViewById<ImageButton>(Resource.Id.activity_gamification_explanation_imageButton);
            _explanationImageButton.Click += _explanationImageButton_Click;

            _googleFitDownloadLink = FindViewById<TextView>(Resource.Id.activity_gamification_googleFit_link);
            // Underlines the link text.
            _googleFitDownloadLink.PaintFlags = PaintFlags.UnderlineText;

            var pm = PackageManager;
            // The link is visible only when the fitness app is missing, and only then does it get
            // a click handler.
            bool isInstalled = IsPackageInstalled("com.google.android.apps.fitness", pm);
            if (isInstalled)
            {
                _googleFitDownloadLink.Visibility = Android.Views.ViewStates.Invisible;
            }
            else
            {
                _googleFitDownloadLink.Visibility = Android.Views.ViewStates.Visible;
                _googleFitDownloadLink.Click += _googleFitDownloadLink_Click;
            }


            _currentRankImageView = FindViewById<ImageView>(Resource.Id.activity_gamification_current_rank_imageView);
            // Each rank image is read from a local file named by the rank label. Invalidate drops
            // Picasso's cached copy of that file so a later load reads it from disk again.
            var fileName = new Java.IO.File(_localStorageManager.GetPathToGamificationRankImage(this, _currentRank.RankLabel));
            RunOnUiThread(() => Picasso.With(this).Load(fileName).Fit().CenterInside().Into(_currentRankImageView));
            Picasso.With(this).Invalidate(fileName);
            fileName.Dispose();

            _nextRankImageView = FindViewById<ImageView>(Resource.Id.activity_gamification_next_rank_imageView);
            fileName = new Java.IO.File(_localStorageManager.GetPathToGamificationRankImage(this, _nextRank.RankLabel));
            RunOnUiThread(() => Picasso.With(this).Load(fileName).Fit().CenterInside().Into(_nextRankImageView));
            Picasso.With(this).Invalidate(fileName);
            fileName.Dispose();

            _levelUpRankImageView = FindViewById<ImageView>(Resource.Id.activity_gamification_levelup_rank_imageView);
            // The level-up image also shows the next rank; it stays hidden until RankUpAnimation
            // reveals it.
            fileName = new Java.IO.File(_localStorageManager.GetPathToGamificationRankImage(this, _nextRank.RankLabel));
            RunOnUiThread(() => Picasso.With(this).Load(fileName).Fit().CenterInside().Into(_levelUpRankImageView));
            Picasso.With(this).Invalidate(fileName);
            fileName.Dispose();

            _bodyRelative = FindViewById<RelativeLayout>(Resource.Id.activity_gamification_body_relative);

            _confetti1ImageView = FindViewById<ImageView>(Resource.Id.activity_gamification_confetti1_imageView);
            _confetti2ImageView = FindViewById<ImageView>(Resource.Id.activity_gamification_confetti2_imageView);

            _rankUpTextView = FindViewById<TextView>(Resource.Id.activity_gamification_rankup_textView);
        }

        /// <summary>
        /// Opens the app's store page through the store app, and falls back to the store's web page
        /// when no activity can handle the market link.
        /// </summary>
        private void _googleFitDownloadLink_Click(object sender, System.EventArgs e)
        {
            string packageName = "com.google.android.apps.fitness";
            try
            {
                Intent intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse("market://details?id=" + packageName));
                intent.SetPackage("com.android.vending");
                StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                StartActivity(new Intent(Intent.ActionView,
                  Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id="
                        + packageName)));
            }



        }

        /// <summary>
        /// Labels come from the shared string resources in the culture chosen by CultureInfoManager
        /// in OnCreate.
        /// </summary>
        private void InitializeActivityText()
        {
            _communityButton.Text = _resourceManager.GetString("app-ranking", _cultureInfo);

            _finishButton.Text = _resourceManager.GetString("app-terminate", _cultureInfo);
            _title.Text = _resourceManager.GetString("app-gamification-myfits", _cultureInfo);

            _googleFitDownloadLink.Text = _resourceManager.GetString("app-gamification-downloadGoogleFit", _cultureInfo);
        }

        /// <summary>
        /// Only the rank-up text, the finish button and the title receive the bold typeface.
        /// </summary>
        private void InitializeFontTypeFace()
        {
            var regularFontTypefaceRoboto = Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            var boldFontTypefaceRoboto = Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            var lightFontTypefaceRoboto = Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            _rankUpTextView.Typeface = boldFontTypefaceRoboto;
            _finishButton.Typeface = boldFontTypefaceRoboto;
            _title.Typeface = boldFontTypefaceRoboto;
        }

        /// <summary>
        /// Fills the bar either to the rank threshold (full) or to the achieved total. The 1300 ms
        /// matches AnimateScore, so bar and text finish together.
        /// </summary>
        private void AnimateProgressBar(bool full = false)
        {
            if (full)
            {
				// ObjectAnimator drives the bar's progress property by name.
				ObjectAnimator animation = ObjectAnimator.OfInt(this._progressBar, "progress", this._nextRankFits);
				animation.SetDuration(1300);
                animation.SetInterpolator(new LinearInterpolator());
                animation.Start();
            }
            else
            {
                ObjectAnimator animation = ObjectAnimator.OfInt(this._progressBar, "progress", this._achievedFits);
                animation.SetDuration(1300);
                animation.SetInterpolator(new LinearInterpolator());
                animation.Start();
            }
        }

        /// <summary>
        /// Counts the points text up from the pre-session total, either to the threshold (full) or
        /// to the achieved total; ValueAnimator_Update writes each frame.
        /// </summary>
        private void AnimateScore(bool full = false)
        {
            if (full)
            {
                ValueAnimator animation = ValueAnimator.OfInt(_achievedFits - _lastActivityFits, _nextRankFits);
                animation.SetDuration(1300);
                animation.Update += ValueAnimator_Update;
                animation.Start();
                // The rank-up is chained to the end of the score count rather than to the progress
                // bar.
                animation.AnimationEnd += (a, b) =>
                {
                    RankUpAnimation();
                };

            }
            else
            {
                ValueAnimator animation = ValueAnimator.OfInt(_achievedFits - _lastActivityFits, _achievedFits);
                animation.SetDuration(1300);
                animation.Update += ValueAnimator_Update;
                animation.Start();
            }
        }

        /// <summary>
        /// Slides the title and body off the bottom and fades them, then brings in the new rank
        /// image and label from below with confetti from above. It bobs the image, slides it out,
        /// restores the page, and replays the plain animations against the following rank.
        /// </summary>
        private void RankUpAnimation()
        {
            PlayRankUpSound();

            // Y is an absolute position; 2000 pixels is used to move the views below the visible
            // area.
            _title.Animate().Y(2000).Alpha(0).SetDuration(500).Start();
            _bodyRelative.Animate().Y(2000).Alpha(0).SetDuration(500).WithEndAction(new Java.Lang.Runnable(() =>
            {
                _levelUpRankImageView.Visibility = Android.Views.ViewStates.Visible;
                _rankUpTextView.Text = _nextRank.RankLabel;
                _rankUpTextView.Visibility = Android.Views.ViewStates.Visible;

                // Translation deltas go from 2000 pixels below the laid-out position up to it;
                // FillAfter keeps the end position.
                var animation = new Android.Views.Animations.TranslateAnimation(0, 0, 2000, 0);
                animation.Duration = 500;
                animation.FillAfter = true;

                _confetti1ImageView.Visibility = Android.Views.ViewStates.Visible;
                _confetti2ImageView.Visibility = Android.Views.ViewStates.Visible;

                // The confetti falls from 2000 pixels above into place.
                var animation2 = new Android.Views.Animations.TranslateAnimation(0, 0, -2000, 0);
                animation2.Duration = 500;
                animation2.FillAfter = true;
                _confetti1ImageView.StartAnimation(animation2);
                _confetti2ImageView.StartAnimation(animation2);

                // The next stage waits for the entry slide to end.
                animation.AnimationEnd += (a, b) =>
                {

                    // A 10 pixel bob; RepeatCount 10 means 11 passes of 400 ms, and Reverse makes
                    // the passes alternate down and up. It runs on the image only.
                    var animation3 = new Android.Views.Animations.TranslateAnimation(0, 0, 0, 10);
                    animation3.RepeatCount = 10;
                    animation3.RepeatMode = Android.Views.Animations.RepeatMode.Reverse;
                    animation3.Duration = 400;
                    // When the bob ends, the image and label slide 2000 pixels down while the
                    // confetti fades.
                    animation3.AnimationEnd += (h, i) =>
                    {
                        var animationEnd = new Android.Views.Animations.TranslateAnimation(0, 0, 0, 2000);
                        animationEnd.Duration = 500;
                        animationEnd.FillAfter = true;

                        _confetti1ImageView.Animate().Alpha(0).SetDuration(500).Start();
                        _confetti2ImageView.Animate().Alpha(0).SetDuration(500).Start();

                        // Once the slide-out ends, the overlay views are hidden and the title and
                        // body return to Y 0 with full opacity.
                        animationEnd.AnimationEnd += (d, e) =>
                        {
                            _levelUpRankImageView.Visibility = Android.Views.ViewStates.Invisible;
                            _rankUpTextView.Visibility = Android.Views.ViewStates.Invisible;


                            _confetti1ImageView.Visibility = Android.Views.ViewStates.Invisible;
                            _confetti2ImageView.Visibility = Android.Views.ViewStates.Invisible;

                            _title.Animate().Y(0).Alpha(1).SetDuration(500).Start();
                            _bodyRelative.Animate().Y(0).Alpha(1).SetDuration(500).Start();

                            // After the rank-up, the window shifts up one rank. The reached rank's
                            // threshold becomes the lower bound, and the rank two above becomes
                            // the target.
                            _nextRankFits = _thirdFitRankModel.Fits;
                            // Example: total 220, reached threshold 200 and next target 350 leave
                            // _lastActivityFits at 20, so the score counts from 200 to 220 out of
                            // 350. At the top rank _thirdFitRankModel is _nextRank, so the target
                            // stays the same.
                            _previousRankFits = _nextRank.Fits;
                            _lastActivityFits = _achievedFits - _previousRankFits;

                            // The current image now shows the reached rank and the next image
                            // shows the rank two above the original one.
                            var fileName = new Java.IO.File(_localStorageManager.GetPathToGamificationRankImage(this, _nextRank.RankLabel));
                            RunOnUiThread(() => Picasso.With(this).Load(fileName).Fit().CenterInside().Into(_currentRankImageView));
                            Picasso.With(this).Invalidate(fileName);
                            fileName.Dispose();

                            fileName = new Java.IO.File(_localStorageManager.GetPathToGamificationRankImage(this, _thirdFitRankModel.RankLabel));
                            RunOnUiThread(() => Picasso.With(this).Load(fileName).Fit().CenterInside().Into(_nextRankImageView));
                            Picasso.With(this).Invalidate(fileName);
                            fileName.Dispose();

                            // The bar is reset to zero against the new target, so the following
                            // animation fills it from 0 up to the full total.
                            _progressBar.Max = _nextRankFits;
                            _progressBar.Progress = 0;


                            // Only the plain animations replay, so a session crossing two
                            // thresholds shows a single rank-up.
                            AnimateScore(false);
                            AnimateProgressBar(false);
                        };

                        _levelUpRankImageView.StartAnimation(animationEnd);
                        _rankUpTextView.StartAnimation(animationEnd);
                    };

                    _levelUpRankImageView.StartAnimation(animation3);
                };


                _levelUpRankImageView.StartAnimation(animation);
                _rankUpTextView.StartAnimation(animation);


            })).Start();
        }

        /// <summary>
        /// Creates a player for the raw rank-up sound and starts it at once.
        /// </summary>
        private void PlayRankUpSound()
        {
            var mediaPlayer = MediaPlayer.Create(this, Resource.Raw.rankUpSound);
            mediaPlayer.Start();
        }

        /// <summary>
        /// Creates a player for the raw coin sound played when a session earned points.
        /// </summary>
        private void PlayCoinFallSound()
        {
            var mediaPlayer = MediaPlayer.Create(this, Resource.Raw.coinfallsound);
            mediaPlayer.Start();
        }





        /// <summary>
        /// Both score animators share this handler. It reads _nextRankFits on every frame, so after
        /// the rank window moves the label shows the new target.
        /// </summary>
        private void ValueAnimator_Update(object sender, ValueAnimator.AnimatorUpdateEventArgs e)
        {
            int animatedValue = (int)e.Animation.AnimatedValue;
            _pointsTextView.Text = string.Format("{0} / {1}", animatedValue.ToString(), _nextRankFits.ToString());
        }

        /// <summary>
        /// Returns to HomeActivity by starting it.
        /// </summary>
        private void _finishButton_Click(object sender, System.EventArgs e)
        {
            Intent intent = new Intent(ApplicationContext, typeof(HomeActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Shows a dialog with a fixed French message and a single neutral button whose handler
        /// does nothing beyond closing it.
        /// </summary>
        private void _shareButton_Click(object sender, System.EventArgs e)
        {
            AlertDialog.Builder ab = new AlertDialog.Builder(this, Resource.Style.AlertDialogStyleCustom);
            ab.SetMessage("Bientôt disponible")
                .SetTitle("Partage de Fits")
                .SetNeutralButton("ok", (a, b) => { });

            ab.Create().Show();
        }

        private void _explanationImageButton_Click(object sender, System.EventArgs e)
        {
            StartActivity(typeof(GamificationExplanationActivity));
        }

        /// <summary>
        /// The base method is not called, so back always starts HomeActivity instead of returning
        /// to the previous screen.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent intent = new Intent(ApplicationContext, typeof(HomeActivity));
            StartActivity(intent);
        }

        private void _communityButton_Click(object sender, System.EventArgs e)
        {
            StartActivity(typeof(FitRankingActivity));
        }
    }



    /// <summary>
    /// Static helpers over one SQLite file. Each call opens its own connection and disposes it at
    /// the end of the using block.
    /// </summary>
    public class FitStorageManager
    {
        /// <summary>
        /// File name shared by every method through GetPath.
        /// </summary>
        private const string _fitsDbName = "FitsV1.db3";


        /// <summary>
        /// Retourne la version de notre distribution de fit en Db locale
        /// en lisant la première ligne de la table
        /// Si la table est vide, return ""
        /// </summary>
        /// <returns></returns>
        public static string GetVersion()
        {
            // GetTableInfo lists a table's columns, so an empty list means the table does not
            // exist. The version comes from the first row, and a missing table or no rows gives
            // "".
            using (var conn = new SQLite.SQLiteConnection(GetPath()))
            {
                if (conn.GetTableInfo("FitRanksModel").Count == 0)
                {
                    return "";
                }
                else if (conn.GetTableInfo("FitRanksModel").Count != 0)
                {
                    return conn.Table<FitRanksModel>().FirstOrDefault()?.Version ?? "";
                }

                return "";
            }
        }

        public static bool AreTablesMissing()
        {
            using (var conn = new SQLite.SQLiteConnection(GetPath()))
            {
                // This checks only that the three tables exist. A table that exists with no rows
                // still counts as present.
                if (conn.GetTableInfo("FitPointsDistributionModel").Count == 0)
                {
                    // Checks stop at the first missing table and return true.
                    return true;
                }
                else if (conn.GetTableInfo("BonusFitPointsDistributionDTO").Count == 0)
                {
                    return true;
                }
                else if (conn.GetTableInfo("FitRanksModel").Count == 0)
                {
                    return true;
                }


                return false;
            }
        }

        /// <summary>
        /// Dropping and recreating gives the table the current model's columns before all rows are
        /// inserted. An empty list leaves an empty table, which AreTablesMissing still treats as
        /// present.
        /// </summary>
        public static void ReplaceFitPointsDistribution(List<FitPointsDistributionModel> distribution)
        {
            try
            {
                using (var conn = new SQLite.SQLiteConnection(GetPath()))
                {
                    // The drop is skipped when the table does not exist yet.
                    if (conn.GetTableInfo("FitPointsDistributionModel").Count > 0)
                        conn.DropTable<FitPointsDistributionModel>();

                    conn.CreateTable<FitPointsDistributionModel>();
                    conn.InsertAll(distribution);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same drop, create and insert-all sequence as ReplaceFitPointsDistribution, applied to
        /// the bonus distribution table.
        /// </summary>
        public static void ReplaceBonusFitPointsDistribution(List<BonusFitPointsDistributionDTO> bonusDistribution)
        {
            try
            {
                using (var conn = new SQLite.SQLiteConnection(GetPath()))
                {
                    if (conn.GetTableInfo("BonusFitPointsDistributionDTO").Count > 0)
                        conn.DropTable<BonusFitPointsDistributionDTO>();

                    conn.CreateTable<BonusFitPointsDistributionDTO>();
                    conn.InsertAll(bonusDistribution);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same sequence for the rank ladder; an empty list here makes GetAllRanks return no rows,
        /// and the activity then goes straight home.
        /// </summary>
        public static void ReplaceRanks(List<FitRanksModel> ranks)
        {
            try
            {
                using (var conn = new SQLite.SQLiteConnection(GetPath()))
                {
                    if (conn.GetTableInfo("FitRanksModel").Count > 0)
                        conn.DropTable<FitRanksModel>();

                    conn.CreateTable<FitRanksModel>();
                    conn.InsertAll(ranks);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Creates the table when it is missing, then returns every row; a table without rows gives
        /// an empty list.
        /// </summary>
        public static List<FitPointsDistributionModel> GetAllFitPointsDistribution()
        {
            using (var conn = new SQLite.SQLiteConnection(GetPath()))
            {
                if (conn.GetTableInfo("FitPointsDistributionModel").Count == 0)
                {
                    conn.CreateTable<FitPointsDistributionModel>();
                }

                // The table info is read again because CreateTable may have just added the table.
                if (conn.GetTableInfo("FitPointsDistributionModel").Count != 0)
                {
                    return conn.Table<FitPointsDistributionModel>().ToList();
                }
                else
                {
                    return new List<FitPointsDistributionModel>();
                }       
            }
        }

        /// <summary>
        /// Same create-if-missing read as GetAllFitPointsDistribution, for the bonus table.
        /// </summary>
        public static List<BonusFitPointsDistributionDTO> GetAllBonusFitPointsDistribution()
        {
            using (var conn = new SQLite.SQLiteConnection(GetPath()))
            {
                if (conn.GetTableInfo("BonusFitPointsDistributionDTO").Count == 0)
                {
                    conn.CreateTable<BonusFitPointsDistributionDTO>();
                }

                if (conn.GetTableInfo("BonusFitPointsDistributionDTO").Count != 0)
                {

                    return conn.Table<BonusFitPointsDistributionDTO>().ToList();
                }
                else
                {
                    return new List<BonusFitPointsDistributionDTO>();
                }
            }
        }

        /// <summary>
        /// Same create-if-missing read, for the rank ladder the activity uses.
        /// </summary>
        public static List<FitRanksModel> GetAllRanks()
        {
            using (var conn = new SQLite.SQLiteConnection(GetPath()))
            {
                if (conn.GetTableInfo("FitRanksModel").Count == 0)
                {
                    conn.CreateTable<FitRanksModel>();
                }

                if (conn.GetTableInfo("FitRanksModel").Count != 0)
                {
                    return conn.Table<FitRanksModel>().ToList();
                }
                else
                {
                    return new List<FitRanksModel>();
                }
                  
            }
        }

        /// <summary>
        /// Joins the Personal special folder with the file name, so every method works on the same
        /// file.
        /// </summary>
        private static string GetPath()
        {
            return System.IO.Path.Combine(System.Environment.GetFolderPath(
              System.Environment.SpecialFolder.Personal), _fitsDbName);
        }
    }
}
