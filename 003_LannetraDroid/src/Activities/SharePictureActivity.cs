/*
 * Lets the user take or pick a photo, lays a statistics overlay for one training activity over it,
 * then saves the result to the device or shares it through the Facebook share dialog. The activity
 * to show is read from the static _selectedActivity, which must be set before the screen starts.
 * The picture comes from the media plugin and is loaded by Picasso into a TargetCallback built
 * with this activity. The raw picture is kept in _bitmap, and every overlay button redraws the
 * preview from it with DrawCanvas. Saving and sharing both use the bitmap currently shown in the
 * preview, and a successful share leads on to the DetailHistory screen.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using CrashlyticsKit;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Newtonsoft.Json;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Square.Picasso;
using Xamarin.Facebook;
using Xamarin.Facebook.Share;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using Enum = System.Enum;
using File = Java.IO.File;
using IDialogInterfaceOnClickListener = Android.Content.IDialogInterfaceOnClickListener;


namespace LanneTra.Droid.Activities
{
    [Activity(Label = "SharePictureActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SharePictureActivity : AppCompatActivity
    {
        /// <summary>
        /// Filled in OnCreate from the shared string resources and used, together with
        /// _cultureInfo, for nearly every visible text on this screen.
        /// </summary>
        private System.Resources.ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;
        private ImageView _previewImageView;

        private ImageButton _downloadOnDeviceImageButton;
        private Button _fitButton;
        private Button _simpleCanvasButton;
        private Button _complexCanvasButton;
        private Button _shareButton;
        private Button _vmaButton;

        /// <summary>
        /// Raw picture with no overlay. Every overlay is drawn on a fresh copy of it, so switching
        /// between overlays never stacks one drawing on another.
        /// </summary>
        private Bitmap _bitmap;
        private Typeface _boldTypeFace;
        private Typeface _regularTypeFace;
        private Typeface _lightTypeFace;

        /// <summary>
        /// Local copy of _selectedActivity taken in OnCreate; all overlay numbers come from this
        /// object.
        /// </summary>
        private ActivityDTO _activityDto;
        private ShareDialog _shareDialog;
        private IFacebookCallback _shareCallback;
        /// <summary>
        /// Receives the results that OnActivityResult forwards and passes them on to the share
        /// callback registered on _shareDialog.
        /// </summary>
        private ICallbackManager _callbackManager;

        private RelativeLayout _relative;

        private ProgressBar _progressBar;
        private LinearLayout _mainLinear;
        private PopupWindow _popupWindow;
        private EditText _commentEditText;

        /// <summary>
        /// Static hand-off slot: the screen that opens this activity puts the activity to share
        /// here, because nothing is passed through the Intent.
        /// </summary>
        public static ActivityDTO _selectedActivity;

        /// <summary>
        /// Rotation in degrees taken from the photo's EXIF orientation tag, set in ManagePicture
        /// just before the picture is loaded.
        /// </summary>
        public int CameraOrientationDegree { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be inflated before InitializeViewComponents looks up its views.
            SetContentView(Resource.Layout.layout_share_picture);
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;

            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            var cultureManager = new CultureInfoManager();
            // The thread's culture is only a starting point; DetermineCulture can return a
            // different one, and that result is what the string lookups use.
            _cultureInfo = cultureManager.DetermineCulture(_cultureInfo);

            _activityDto = _selectedActivity;
            // Without an activity there is nothing to draw, so the screen closes right away. The
            // return keeps the view setup below from reading _activityDto while it is null.
            if(_activityDto == null){
                OnBackPressed();
                return;
            }

            _callbackManager = CallbackManagerFactory.Create();
            _shareDialog = new ShareDialog(this);
            _shareCallback = new MySharedDialogCallback<Xamarin.Facebook.Share.SharerResult>(this);
            // The share dialog reports its outcome through _callbackManager, which only hears
            // about results that OnActivityResult hands to it.
            _shareDialog.RegisterCallback(_callbackManager, _shareCallback);

            InitializeViewComponents();
            InitializeFontTypeFaces();
            SetTexts();

            // The picker opens as soon as the screen appears, and the buttons stay disabled until
            // a picture has been loaded.
            ShowPicturePicker();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Forwards every activity result, including the one coming back from the Facebook
            // share dialog; without this, MySharedDialogCallback would never be called.
            _callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
        }

        private void InitializeViewComponents()
        {
            _relative = FindViewById<RelativeLayout>(Resource.Id.path_relative);
            _progressBar = FindViewById<ProgressBar>(Resource.Id.ProgressBar);
            _mainLinear = FindViewById<LinearLayout>(Resource.Id.MainLinear);
            _previewImageView = FindViewById<ImageView>(Resource.Id.previewImageView);
            _downloadOnDeviceImageButton = FindViewById<ImageButton>(Resource.Id.downloadOnDeviceImageButton);
            _fitButton = FindViewById<Button>(Resource.Id.fitButton);
            _simpleCanvasButton = FindViewById<Button>(Resource.Id.simpleCanvasButton);
            _complexCanvasButton = FindViewById<Button>(Resource.Id.complexCanvasButton);
            _vmaButton = FindViewById<Button>(Resource.Id.vmaButton);
            _shareButton = FindViewById<Button>(Resource.Id.shareButton);

            // The VMA button stays visible only for a RunningTrainingTest, or for a
            // RunningTrainingFirstTest whose Laps list is null, empty or holds exactly 21 laps.
            // For example, a first test with 10 laps passes this test and then the inner one, so
            // the button is hidden.
            if(_activityDto.ActivityType != ActivityType.RunningTrainingFirstTest || _activityDto.Laps != null && _activityDto.Laps.Any() && _activityDto.Laps.Count != 21){
                if(_activityDto.ActivityType != ActivityType.RunningTrainingTest){
                    // With the VMA button gone, the other three buttons get equal weights of 33 so
                    // they share the row between them.
                    _vmaButton.Visibility = ViewStates.Gone;

                    LinearLayout.LayoutParams layoutParams = (LinearLayout.LayoutParams)_fitButton.LayoutParameters;
                    layoutParams.Weight = 33;
                    _fitButton.LayoutParameters = layoutParams;

                    layoutParams = (LinearLayout.LayoutParams)_simpleCanvasButton.LayoutParameters;
                    layoutParams.Weight = 33;
                    _simpleCanvasButton.LayoutParameters = layoutParams;

                    layoutParams = (LinearLayout.LayoutParams)_complexCanvasButton.LayoutParameters;
                    layoutParams.Weight = 33;
                    _complexCanvasButton.LayoutParameters = layoutParams;
                }
            }

            // Every action stays disabled until EnableButtons runs, so no handler works on a null
            // _bitmap or an empty preview.
            _downloadOnDeviceImageButton.Enabled = false;
            _fitButton.Enabled = false;
            _simpleCanvasButton.Enabled = false;
            _complexCanvasButton.Enabled = false;
            _shareButton.Enabled = false;
            _vmaButton.Enabled = false;

            _previewImageView.Click += _previewImageView_Click;
            _downloadOnDeviceImageButton.Click += _downloadOnDeviceImageButton_Click;
            _fitButton.Click += _fitButton_Click;
            _simpleCanvasButton.Click += _simpleCanvasButton_Click;
            _complexCanvasButton.Click += _complexCanvasButton_Click;
            _vmaButton.Click += _vmaButton_Click;
            _shareButton.Click += _shareButton_Click;
        }

        private void SetTexts()
        {
            // With no fit points the fit overlay draws only the icon, so the button is labelled as
            // a picture without the mark.
            if (_activityDto.SessionFitPoints > 0)
            {
                _fitButton.Text = "FIT";
            }
            else 
            {
                _fitButton.Text = _resourceManager.GetString("app-share-withoutMark", _cultureInfo);
            }
            
            _simpleCanvasButton.Text = _resourceManager.GetString("app-share-picture-simple", _cultureInfo);
            _complexCanvasButton.Text = _resourceManager.GetString("app-share-full", _cultureInfo);
            _shareButton.Text = _resourceManager.GetString("app-share", _cultureInfo);
        }

        private void InitializeFontTypeFaces()
        {
            // The same three font files are loaded again by path in DrawCanvas and
            // ShowCommentPopUp; any change to the asset paths has to be made in all of those
            // places.
            _boldTypeFace = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            _regularTypeFace = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            _lightTypeFace = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            _fitButton.Typeface = _lightTypeFace;
            _simpleCanvasButton.Typeface = _lightTypeFace;
            _complexCanvasButton.Typeface = _lightTypeFace;
            _vmaButton.Typeface = _lightTypeFace;
        }

        /// <summary>
        /// The main layout is made Invisible, not Gone, so it keeps its space and the screen does
        /// not jump while the progress bar shows.
        /// </summary>
        private void ShowProgressBar()
        {
            _mainLinear.Visibility = ViewStates.Invisible;
            _progressBar.Visibility = ViewStates.Visible;
        }

        private void HideProgressBar()
        {
            _mainLinear.Visibility = ViewStates.Visible;
            _progressBar.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Public so it can be called from outside this class once a picture is ready; no method
        /// here calls it.
        /// </summary>
        public void EnableButtons()
        {
            _downloadOnDeviceImageButton.Enabled = true;
            _simpleCanvasButton.Enabled = true;
            _complexCanvasButton.Enabled = true;
            _fitButton.Enabled = true;
            _shareButton.Enabled = true;
            _vmaButton.Enabled = true;
        }

        /// <summary>
        /// Tapping the preview opens the picker again so the user can swap the picture.
        /// </summary>
        void _previewImageView_Click(object sender, EventArgs e)
        {
            ShowPicturePicker();
        }

        void _downloadOnDeviceImageButton_Click(object sender, EventArgs e)
        {
            SaveBitmapToFile();
        }

        /// <summary>
        /// Writes the preview as it is shown now, overlay included, into a Lannetra folder on
        /// external storage. Any failure is reported and the user sees an error toast instead of a
        /// crash.
        /// </summary>
        private void SaveBitmapToFile() {
            try {
                ShowProgressBar();

                // Files go to the root of external storage, in a Lannetra folder that is created
                // on first use.
                var dir = Android.OS.Environment.ExternalStorageDirectory.ToString();
                var dirFile = new File(string.Format("{0}/Lannetra",dir));
                if (!dirFile.Exists()) {
                    dirFile.Mkdirs();
                }

                // The name carries a timestamp with one-second resolution, for example
                // lannetra_share_2000_01_31_13_05_09.jpg. Two saves in the same second produce the
                // same name, so the older file is deleted first.
                string fileName = string.Format("lannetra_share_{0}.jpg",DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss", CultureInfo.InvariantCulture));
                var file = new File(dirFile, fileName);
                if (file.Exists()) {
                    file.Delete();
                }
                using (var outStream = new FileStream(file.Path, FileMode.Create)) {
                    ((Android.Graphics.Drawables.BitmapDrawable)_previewImageView.Drawable).Bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, outStream);
                }

                // Asks the media scanner to index the new file so it appears in the gallery
                // without waiting for the next scan.
                Intent intent = new Intent(Intent.ActionMediaScannerScanFile);
                Android.Net.Uri uri = Android.Net.Uri.FromFile(file);
                intent.SetData(uri);
                this.SendBroadcast(intent);

                HideProgressBar();
                Toast.MakeText(this, _resourceManager.GetString("app-share-photoSaved", _cultureInfo), ToastLength.Long).Show();

            } catch (Exception ex) {
                // The exception is sent to Crashlytics and the progress bar is hidden again, so
                // the screen does not stay stuck on the spinner.
                CrashlyticsKit.Crashlytics.Instance.RecordException(ex);

                HideProgressBar();
                Toast.MakeText(this, _resourceManager.GetString("app-share-errorSaving", _cultureInfo), ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// The four overlay buttons act as a radio group. The chosen one gets the empty background
        /// and dark text, the others the selector background and white text, and the preview is
        /// redrawn with the matching overlay.
        /// </summary>
        void _vmaButton_Click(object sender, EventArgs e)
        {
            _vmaButton.SetBackgroundResource(Resource.Drawable.login_button_empty);
            _vmaButton.SetTextColor(Android.Graphics.Color.ParseColor("#3a3a3a"));

            _complexCanvasButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _complexCanvasButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _simpleCanvasButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _simpleCanvasButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _fitButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _fitButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            // DrawCanvas returns null if drawing throws, and that null is passed straight to the
            // preview.
            _previewImageView.SetImageBitmap(DrawCanvas(_bitmap ,"vma"));
        }

        void _complexCanvasButton_Click(object sender, EventArgs e)
        {
            _complexCanvasButton.SetBackgroundResource(Resource.Drawable.login_button_empty);
            _complexCanvasButton.SetTextColor(Android.Graphics.Color.ParseColor("#3a3a3a"));

            _simpleCanvasButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _simpleCanvasButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _fitButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _fitButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _vmaButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _vmaButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _previewImageView.SetImageBitmap(DrawCanvas(_bitmap ,"complex"));
        }

        void _simpleCanvasButton_Click(object sender, EventArgs e)
        {
            _simpleCanvasButton.SetBackgroundResource(Resource.Drawable.login_button_empty);
            _simpleCanvasButton.SetTextColor(Android.Graphics.Color.ParseColor("#3a3a3a"));

            _complexCanvasButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _complexCanvasButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _fitButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _fitButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _vmaButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _vmaButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _previewImageView.SetImageBitmap(DrawCanvas(_bitmap ,"simple"));
        }

        public void _fitButton_Click(object sender, EventArgs e)
        {
            _fitButton.SetBackgroundResource(Resource.Drawable.login_button_empty);
            _fitButton.SetTextColor(Android.Graphics.Color.ParseColor("#3a3a3a"));

            _simpleCanvasButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _simpleCanvasButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _complexCanvasButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _complexCanvasButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _vmaButton.SetBackgroundResource(Resource.Drawable.radio_button_selector);
            _vmaButton.SetTextColor(Android.Graphics.Color.ParseColor("#ffffff"));

            _previewImageView.SetImageBitmap(DrawCanvas(_bitmap ,"fit"));
        }

        /// <summary>
        /// The result of the share dialog arrives later, through OnActivityResult and then
        /// MySharedDialogCallback.
        /// </summary>
        void _shareButton_Click(object sender, EventArgs e)
        {
            // Shares the preview as it is currently drawn, not the raw _bitmap. Nothing happens
            // until a picture has been loaded and the preview holds a bitmap.
            if (_bitmap != null && (_previewImageView.Drawable as Android.Graphics.Drawables.BitmapDrawable)?.Bitmap != null) {
                // CanShow reports whether photo content can be shared on this device; if not, the
                // user gets a warning instead of the dialog.
                if (ShareDialog.CanShow (Java.Lang.Class.FromType (typeof(SharePhotoContent)))) {
                    var photo = new SharePhoto.Builder().SetBitmap(((Android.Graphics.Drawables.BitmapDrawable)_previewImageView.Drawable).Bitmap).Build();
                    var content = new SharePhotoContent.Builder().AddPhoto(photo).Build();

                    // Automatic mode leaves it to the Facebook SDK to choose how the dialog is
                    // shown.
                    _shareDialog.Show(content, ShareDialog.Mode.Automatic);
                } else {

                    new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.design_default_theme).SetTitle(_resourceManager.GetString("app-caution",_cultureInfo)).SetMessage(_resourceManager.GetString("app_noGFacebookApp",_cultureInfo))
                        .SetNeutralButton("Ok", (a, b) => { return; }).Show();
                    return;
                }
            }
        }

        /// <summary>
        /// Stores the raw picture that every overlay is drawn on. It does not update the preview or
        /// enable the buttons; EnableButtons has to be called separately.
        /// </summary>
        public void SetBitmap(Bitmap srcBitmap) {
            _bitmap = srcBitmap;
        }

        private void ShowPicturePicker()
        {
            // These strings are looked up without _cultureInfo, so they follow the resource
            // manager's current UI culture rather than the culture chosen in OnCreate.
            string[] items = { _resourceManager.GetString("app-profile-camera"), _resourceManager.GetString("app-profile-gallery"), _resourceManager.GetString("app-cancel") };
            using (var dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.design_default_theme))
            {
                dialog.SetTitle(_resourceManager.GetString("app-profile-selectSource"));
                // The handler is async, so the dialog closes at once and the picture is handled
                // when the camera or gallery returns. Index 0 is the camera, 1 the gallery, and
                // any other index (Cancel) does nothing.
                dialog.SetItems(items, async (d, args) =>
                {
                    if (args.Which == 0)
                    {
                        // If the user backs out of the camera or gallery and no file comes back,
                        // ManagePicture gets null and ignores it.
                        ManagePicture(await TakePicture());
                    }
                    else if (args.Which == 1)
                    {
                        ManagePicture(await PickPicture());
                    }
                    else
                    {
                        return;
                    }
                });
                dialog.Show();
            }
        }

        /// <summary>
        /// Asks for the rear camera. The two availability values are read here but play no part in
        /// the result.
        /// </summary>
        private async Task<MediaFile> TakePicture()
        {
            var isCameraAvailable = CrossMedia.Current.IsCameraAvailable;
            var isTakePhotoSupported = CrossMedia.Current.IsTakePhotoSupported;

            return await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear
            });
        }

        private async Task<MediaFile> PickPicture()
        {
            return await CrossMedia.Current.PickPhotoAsync();
        }

        private void ManagePicture(MediaFile file)
        {
            // A null file means no picture was chosen, and the current preview and buttons stay as
            // they are.
            if (file != null)
            {
                var uriFile = new File(file.Path);

                TargetCallback targetCallback = new TargetCallback(this);
                // Tag values follow the EXIF standard; 1 is used when the tag is missing and
                // stands for normal orientation.
                int orientation = new ExifInterface(file.Path).GetAttributeInt(ExifInterface.TagOrientation, 1);

                // EXIF values map to rotations: 6 to 90 degrees, 3 to 180, and 8 to 270. Every
                // other value, including mirrored ones, gives 0.
                switch (orientation) {

                case 6: {
                    CameraOrientationDegree = 90;
                    break;
                }

                case 3: {
                    CameraOrientationDegree = 180;
                    break;
                }

                case 8: {

                    CameraOrientationDegree = 270;
                    break;
                }

                default:
                    {
                        CameraOrientationDegree = 0;
                        break;
                    }
                }

                // Loading runs asynchronously and its result goes to targetCallback. The MediaFile
                // is disposed just after the load is queued; the load itself uses the path held in
                // uriFile.
                Picasso.With(this).Load(uriFile).Into(targetCallback);
                file.Dispose();
            }
        }

        /// <summary>
        /// Returns a new bitmap of the same size and config as srcBitmap with the picture, the app
        /// icon and the overlay for type drawn on it, and leaves srcBitmap unchanged. An unknown
        /// type gets only the icon. If any step throws, for example the vma branch reading a lap
        /// index the Laps list does not have, null is returned.
        /// </summary>
        public Bitmap DrawCanvas(Bitmap srcBitmap, string type) {
            try {
                var bitmapNew = Bitmap.CreateBitmap(srcBitmap.Width, srcBitmap.Height, srcBitmap.GetConfig());
                var canvas = new Canvas(bitmapNew);
                canvas.DrawBitmap(srcBitmap, 0, 0, null);

                var activityIcon = ThumbnailUtils.ExtractThumbnail(BitmapFactory.DecodeResource(Resources,
                    Resource.Mipmap.ic_launcher), 150, 150);

                // The icon, scaled to 150x150, goes at x 910 and y 20, which puts it in the
                // top-right corner only when the picture is about 1080 pixels wide; the other
                // fixed positions below assume a 1080x1080 picture as well.
                canvas.DrawBitmap(activityIcon, 910, 20, null);

                if (type == "fit" && _activityDto.SessionFitPoints > 0) {
                    var paint = new Paint();
                    paint.Color = Android.Graphics.Color.White;
                    paint.TextSize = 90;
                    paint.AntiAlias = true;
                    paint.TextAlign = Paint.Align.Center;
                    paint.SetTypeface(Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf"));
                    paint.SetShadowLayer(7f, 0f, 0f, Android.Graphics.Color.Black);

                    // Ascent is negative, so this sum is negative and lifts the baseline. For
                    // example, with ascent -80 and descent 20 on a 1080-pixel picture, y is 1080 -
                    // 60 + 20 = 1040, near the bottom edge.
                    var textCenterOffset = paint.Descent() + paint.Ascent();
                    var x = canvas.Width / 2;
                    var y = canvas.Height + textCenterOffset + 20;

                    var fitPoints = _activityDto.SessionFitPoints;
                    // Points are rounded to a whole number, for example 87.6 is drawn as "88".
                    canvas.DrawText(fitPoints.ToString("0"), x, y, paint);

                    var drawable = ThumbnailUtils.ExtractThumbnail(BitmapFactory.DecodeResource(Resources,
                        Resource.Drawable.ic_triangle), 65, 65);

                    // A three-digit number is wider, so the triangle moves 30 pixels to the right
                    // to stay clear of the text.
                    if (fitPoints < 100) {
                        canvas.DrawBitmap(drawable, 600, 972, null);
                    } else {
                        canvas.DrawBitmap(drawable, 630, 972, null);
                    }

                } else if (type == "simple") {
                    var paint = new Paint();
                    paint.Color = Android.Graphics.Color.White;
                    paint.TextSize = 90;
                    paint.AntiAlias = true;
                    paint.TextAlign = Paint.Align.Center;
                    paint.SetTypeface(Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf"));
                    paint.SetShadowLayer(7f, 0f, 0f, Android.Graphics.Color.Black);

                    var textCenterOffset = paint.Descent() + paint.Ascent();
                    var x = canvas.Width / 2;
                    var y = canvas.Height + textCenterOffset + 20;

                    // Formatted with the thread's current culture, so 12.34 becomes "12.3km" and
                    // the decimal separator follows that culture.
                    var distanceString = String.Format("{0}km", _activityDto.TotalDistance.ToString("0.0"));

                    canvas.DrawText(distanceString, x, y, paint);

                } else if(type == "vma") {
                    var paint = new Paint();
                    paint.Color = Android.Graphics.Color.White;
                    paint.TextSize = 90;
                    paint.AntiAlias = true;
                    paint.TextAlign = Paint.Align.Center;
                    paint.SetTypeface(Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf"));
                    paint.SetShadowLayer(7f, 0f, 0f, Android.Graphics.Color.Black);

                    var textCenterOffset = paint.Descent() + paint.Ascent();
                    var x = canvas.Width / 2;
                    var y = canvas.Height + textCenterOffset + 20;
                    double vma = 0;

                    // For a first test, VMA is lap 20 (index 19) times 10 when laps exist. With no
                    // laps the total distance is used: times 17 for a run under 3:10 and times 10
                    // under 6:10, for example 0.9 km in 3:00 gives 15.3. Longer runs keep 0. Every
                    // other activity type uses lap 5 (index 4) times 10.
                    if(_activityDto.ActivityType == ActivityType.RunningTrainingFirstTest){

                        if (_activityDto.Laps != null && _activityDto.Laps.Any())
                        {
                            vma = _activityDto.Laps[19].TotalDistance * 10;

                        }
                        else if (_activityDto.TotalDuration < new TimeSpan(0, 3, 10))
                        {

                            vma = _activityDto.TotalDistance * 17;

                        }
                        else if (_activityDto.TotalDuration < new TimeSpan(0, 6, 10))
                        {

                            vma = _activityDto.TotalDistance * 10;

                        }

                    }else{

                        vma = _activityDto.Laps[4].TotalDistance * 10;

                    }

                    var vmaString = string.Format("VMA: {0}", vma.ToString("0.0"));
                    canvas.DrawText(vmaString, x, y, paint);

                } else if (type == "complex") {
                    var rectPaint = new Paint();
                    rectPaint.SetStyle(Paint.Style.Fill);
                    rectPaint.Color = Android.Graphics.Color.ParseColor("#803A3A3A");
                    // A band with the colour's alpha set for translucency covers the last 168
                    // pixels (from y 912 to 1080) across the full width, and the stats are written
                    // on it.
                    canvas.DrawRect(0, 1080 - 168, 1080 , 1080, rectPaint);

                    var textPaint = new Paint();
                    textPaint.Color = Android.Graphics.Color.White;
                    textPaint.TextSize = 80;
                    textPaint.AntiAlias = true;
                    textPaint.SetTypeface(Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf"));
                    var textCenterOffset = textPaint.Descent() + textPaint.Ascent();
                    var x = canvas.Width / 2;
                    // Unlike the single-line overlays, there is no +20 here, so this baseline sits
                    // higher, inside the band.
                    var y = canvas.Height + textCenterOffset;

                    Bitmap iconClock = ThumbnailUtils.ExtractThumbnail(BitmapFactory.DecodeResource(this.Resources,
                        Resource.Drawable.clock), 60, 60);

                    canvas.DrawBitmap(iconClock, 30, 966, null);

                    string total_running_time = string.Empty;

                    // At an hour or more the time reads H:MM:SS, for example 1:05:09; below that
                    // it reads M:SS, for example 45:07.
                    if (_activityDto.TotalDuration >= new TimeSpan(1, 0, 0))
                    {
                        total_running_time = String.Format("{0}:{1}:{2}", _activityDto.TotalDuration.Hours.ToString("0"), _activityDto.TotalDuration.Minutes.ToString("00"), _activityDto.TotalDuration.Seconds.ToString("00"));
                    }
                    else
                    {
                        total_running_time = string.Format("{0}:{1}", _activityDto.TotalDuration.Minutes.ToString("0"), _activityDto.TotalDuration.Seconds.ToString("00"));
                    }

                    // textPaint is still left-aligned here, so the time starts at x 100, just
                    // right of the clock icon.
                    canvas.DrawText(total_running_time, 100, y, textPaint);

                    // Activities that are not Strengthening or Other show time, pace and distance.
                    // Those two types show distance and average speed instead, since pace is left
                    // out for them.
                    if (_activityDto.ActivityType != ActivityType.Strengthening && _activityDto.ActivityType != ActivityType.Other)
                    {
                        Bitmap iconPace = ThumbnailUtils.ExtractThumbnail(BitmapFactory.DecodeResource(this.Resources,
                            Resource.Drawable.setting), 60, 60);

                        canvas.DrawBitmap(iconPace, 780, 966, null);

                        var averagePaceString = string.Empty;

                        // Pace is written as M:SS, for example 5:07; any whole hours in Pace are
                        // not shown.
                        averagePaceString = string.Format("{0}:{1}", _activityDto.Pace.Minutes.ToString("0"), _activityDto.Pace.Seconds.ToString("00"));

                        canvas.DrawText(averagePaceString, 850, y, textPaint);

                        // The alignment is switched to centred only after the left-aligned time
                        // and pace have been drawn, so the distance is centred on x.
                        textPaint.TextAlign = Android.Graphics.Paint.Align.Center;
                        var totalDistanceString = String.Format("{0}km", _activityDto.TotalDistance.ToString("0.0"));
                        canvas.DrawText(totalDistanceString, x, y, textPaint); ;

                    }
                    else
                    {
                        var distancePaint = new Android.Graphics.Paint();
                        distancePaint.Color = Android.Graphics.Color.White;
                        distancePaint.TextSize = 50;
                        distancePaint.AntiAlias = true;
                        distancePaint.SetTypeface(Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf"));
                        var unitTextCenterOffset = distancePaint.Descent() + distancePaint.Ascent();
                        var x2 = canvas.Width / 2;
                        // The offset is added twice to move the smaller unit text above the main
                        // baseline. For example, with an offset of -45 on a 1080-pixel picture, y2
                        // is 1080 - 90 + 13 = 1003.
                        var y2 = canvas.Height + unitTextCenterOffset + unitTextCenterOffset + 13;

                        textPaint.TextAlign = Paint.Align.Center;

                        string distance = String.Format("{0}", _activityDto.TotalDistance.ToString("0.0"));
                        string unitText = "km";


                        // Values from 10 upward have one more digit, so the number and its unit
                        // are moved apart by 10 pixels each way to keep them from overlapping.
                        if (_activityDto.TotalDistance < 10)
                        {
                            canvas.DrawText(distance, 520, y, textPaint); ;
                            canvas.DrawText(unitText, 580, y2, distancePaint);
                        }
                        else
                        {
                            canvas.DrawText(distance, 510, y, textPaint); ;
                            canvas.DrawText(unitText, 590, y2, distancePaint);
                        }

                        Bitmap iconSpeed = ThumbnailUtils.ExtractThumbnail(BitmapFactory.DecodeResource(this.Resources, Resource.Drawable.ic_speedmeter), 75, 75);

                        Android.Graphics.Paint iconSpeedPaint = new Android.Graphics.Paint();
                        // SrcIn keeps the icon's shape and paints it white, so it matches the text
                        // whatever its own colours are.
                        Android.Graphics.ColorFilter filter = new Android.Graphics.PorterDuffColorFilter(Android.Graphics.Color.White, Android.Graphics.PorterDuff.Mode.SrcIn);
                        iconSpeedPaint.SetColorFilter(filter);

                        var averageSpeed = String.Format("{0}", _activityDto.AverageSpeed.ToString("0.0"));
                        unitText = "km/h";

                        // The same width idea applies here: under 10 km/h the icon and number sit
                        // further right, while the unit keeps the same x in both cases.
                        if (_activityDto.AverageSpeed < 10)
                        {
                            canvas.DrawBitmap(iconSpeed, 720 + 25, 951, iconSpeedPaint);
                            canvas.DrawText(averageSpeed, 830 + 55, y, textPaint);
                            canvas.DrawText(unitText, 890 + 55, y2, distancePaint);
                        }
                        else
                        {
                            canvas.DrawBitmap(iconSpeed, 720 - 10, 951, iconSpeedPaint);
                            canvas.DrawText(averageSpeed, 850 + 15, y, textPaint);
                            canvas.DrawText(unitText, 890 + 55, y2, distancePaint);
                        }
                    }
                }

                return bitmapNew;

            }catch(Exception ex){
                return null;
            }
        }

        /// <summary>
        /// Shows a full-screen comment popup over _relative with the share fonts and localised
        /// texts, and keeps its text field in _commentEditText. No method in this class opens it.
        /// </summary>
        private void ShowCommentPopUp()
        {
            var customView = LayoutInflater.Inflate(Resource.Layout.comment_pop_up, null);
            _popupWindow = new PopupWindow(customView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            // Elevation only exists on Lollipop and later, so older versions skip it.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) {
                _popupWindow.Elevation = 5f;
            }

            ImageView btnCloseReasonsPopup = (ImageView)customView.FindViewById(Resource.Id.btnClosePopup);
            TextView popUpTitle = (TextView)customView.FindViewById(Resource.Id.popupTitle);
            TextView commentText = (TextView)customView.FindViewById(Resource.Id.commentTxt);
            _commentEditText = (EditText)customView.FindViewById(Resource.Id.placeHolder);
            Button commentButton = (Button)customView.FindViewById(Resource.Id.commentButton);

            popUpTitle.Typeface = _boldTypeFace;
            commentText.Typeface = _regularTypeFace;
            _commentEditText.Typeface = _lightTypeFace;
            commentButton.Typeface = _boldTypeFace;

            popUpTitle.Text = _resourceManager.GetString("app-share-commentpopup-title", _cultureInfo);
            commentText.Text = _resourceManager.GetString("app-share-commentpopup-description", _cultureInfo);
            _commentEditText.Hint = _resourceManager.GetString("app-share-comment", _cultureInfo);
            commentButton.Text = _resourceManager.GetString("app-share", _cultureInfo);

            //close the popup window on button click

            btnCloseReasonsPopup.Click += delegate {
                _popupWindow.Dismiss();
            };
            // The popup has to be shown before its window layout parameters can be changed below.
            _popupWindow.ShowAtLocation(_relative, GravityFlags.Center, 0, 0);

            //Opacity
            var wm = GetSystemService (Context.WindowService).JavaCast<IWindowManager> ();

            try {
                // The popup's content is normally wrapped in a parent view that owns the window
                // parameters. The flags are replaced by DimBehind alone, and 0.65 dims the screen
                // behind the popup.
                var popupParentView = (View)_popupWindow.ContentView.Parent;
                var layoutParam = (WindowManagerLayoutParams) popupParentView.LayoutParameters;
                layoutParam.Flags = WindowManagerFlags.DimBehind;
                layoutParam.DimAmount = 0.65f;
                wm.UpdateViewLayout(popupParentView, layoutParam);
            } catch (Exception ex) {
                // If the parent cannot be used, the same dimming is applied to the content view's
                // own window parameters.
                var layoutParam = (WindowManagerLayoutParams) customView.LayoutParameters;
                layoutParam.Flags = WindowManagerFlags.DimBehind;
                layoutParam.DimAmount = 0.65f;
                wm.UpdateViewLayout(customView, layoutParam);
            }
        }

        private void GoToSummary()
        {
            System.GC.Collect();
            Intent intent = new Intent(this, typeof(DetailHistory));
            // DetailHistory receives only the activity's start time, serialised as JSON under
            // "serializedDate", and uses it to find the activity.
            intent.PutExtra("serializedDate", JsonConvert.SerializeObject(_selectedActivity.StartTime));
            StartActivity(intent);
        }

        public override void OnBackPressed()
        {
            // The system back handling finishes this screen first, and only then is a garbage
            // collection requested.
            base.OnBackPressed();

            GC.Collect();
        }

        /// <summary>
        /// The generic parameter is named SharerResult, which hides the Facebook type of the same
        /// name inside this class. That is why OnSuccess casts to the fully qualified
        /// Xamarin.Facebook.Share.SharerResult.
        /// </summary>
        private class MySharedDialogCallback<SharerResult> : Java.Lang.Object, IFacebookCallback where SharerResult : Java.Lang.Object
        {
            private SharePictureActivity owner;

            /// <summary>
            /// Holds the activity so the callbacks can reach its string resources, its culture, its
            /// progress bar and its navigation.
            /// </summary>
            public MySharedDialogCallback(SharePictureActivity owner)
            {
                this.owner = owner;
            }

            public void OnCancel()
            {
                // A cancelled share is only logged; no dialog is shown and the user stays on this
                // screen.
                Android.Util.Log.Debug("SharePicture", "Canceled");
            }

            public void OnError(FacebookException error)
            {
                Android.Util.Log.Debug("SharePicture", string.Format("Error: {0}", error.Message.ToString()));
                CrashlyticsKit.Crashlytics.Instance.RecordException(error);

                var title = owner._resourceManager.GetString("app-error", owner._cultureInfo);
                // The message shown to the user is the SDK's own error text, not a localised
                // string.
                var message = error.Message;

                ShowResult(title, message, false);
            }

            public void OnSuccess(Java.Lang.Object obj)
            {
                Android.Util.Log.Debug("SharePicture", "Success!");

                // The cast result is not used; the success dialog is built only from resource
                // strings.
                var data = (Xamarin.Facebook.Share.SharerResult)obj;

                var title = owner._resourceManager.GetString("app-share-itsShared", owner._cultureInfo);
                var message = owner._resourceManager.GetString("app-share-picture-shared",owner._cultureInfo);

                ShowResult(title, message, true);
            }

            private void ShowResult(string title, string alertMessage, bool success)
            {
                // Hides the progress bar whatever the outcome, so the main layout is visible again
                // under the dialog.
                owner.HideProgressBar();

                if (success)
                {
                    AnswersKit.Answers.Instance.LogCustom("Shared Activity with picture", null);

                    // The success dialog cannot be cancelled, so OK is the only way out, and it
                    // leads to the summary screen.
                    new Android.Support.V7.App.AlertDialog.Builder(owner, Resource.Style.design_default_theme).SetTitle(title).SetMessage(alertMessage).SetCancelable(false)
                     .SetPositiveButton("Ok", (a, b) => { owner.GoToSummary(); }).Show();
                    return;
                }

                // A null listener means OK only closes the error dialog and the user stays on this
                // screen to try again.
                IDialogInterfaceOnClickListener IDialogInterfaceOnClickListener = null;

                new Android.Support.V7.App.AlertDialog.Builder(owner, Resource.Style.design_default_theme).SetTitle(title).SetMessage(alertMessage)
                 .SetPositiveButton("Ok", IDialogInterfaceOnClickListener).Show();
            }
        }
    }
}
