/*
 * Runs the sign-up screen. It sends the email and both passwords, along with app and device
 * details, as a registration request, then signs in with the same credentials and stores the
 * token, login and profile locally. It then starts a background refresh of rank data. If the
 * registration reply holds teams, a picker popup lets the user choose one or skip to the home
 * screen; otherwise the home screen opens at once. Any failure in that chain shows an error dialog
 * and re-enables the register button. The attempt counter is reported to analytics only on
 * success.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using AnswersKit;
using CrashlyticsKit;
using Lannetra.Droid;
using Lannetra.Droid.Models;
using LanneTra.BLL.Requests;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
using Java.Lang.Reflect;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;

namespace LanneTra.Droid
{
    /// <summary>
    /// Portrait-only activity. It reads an optional integer "businessId" extra from its starting
    /// intent.
    /// </summary>
    [Activity(Label = "RegisterActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RegisterActivity : AppCompatActivity
    {
        /// <summary>
        /// The resource manager and the culture resolved in OnCreate are passed together to every
        /// string lookup on this screen.
        /// </summary>
        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;
        private EditText _emailEditText;
        private EditText _passwordEditText;
        private EditText _confirmPasswordEditText;
        private TextView _versionTextView;
        private TextView _titleTextView;
        private TextView _termsTextview;
        private Button _registerButton;

        private ProgressBar _progressBar;
        private LinearLayout _mainLinear;

        private TextView _existingAccountTextView;
        private Button _authenticateButton;

        /// <summary>
        /// Holds the "businessId" extra, or 0 when the intent carries none. Only values above 0 are
        /// sent with the registration.
        /// </summary>
        private int _businessId;
        /// <summary>
        /// Filled with the team list returned by registration. The picker index chosen in the popup
        /// selects an entry of this list.
        /// </summary>
        private List<BusinessTeamDTO> _teams;

        private NetworkConnectionManager _networkConnectionManager;
        private LocalStorageManager _localStorageManager;
        private IApiRequests _requests;

        /// <summary>
        /// Team choice popup: the popup layout, its title, the team picker and its two buttons. It
        /// stays invisible until a registration returns at least one team.
        /// </summary>
        private LinearLayout _popup;
        private TextView _popupTitleTextView;
        private NumberPicker _teamNumberPicker;
        private Button _laterButton;
        private Button _validateButton;


        /// <summary>
        /// Starts at 1 and grows by one per failed try, so the analytics event on success reports
        /// which try worked. For example, two failures then a success reports 3.
        /// </summary>
        private int _attempts = 1;

        /// <summary>
        /// Order matters here: the culture and managers are set up first, then views are looked up,
        /// and only then are texts, fonts and picker styling applied, since those steps dereference
        /// the view fields.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            Crashlytics.Instance.Log("OnCreateRegisterActivity");
            SetContentView(Resource.Layout.Register);

            // The language is taken from the current thread culture and passed through
            // CultureInfoManager. Its result is the culture used for all later lookups.
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            var cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _requests = new JsonApiRequests();
            _localStorageManager = new LocalStorageManager();
            _networkConnectionManager = new NetworkConnectionManager(this, _progressBar);


            var globalIntent = Intent;
            _businessId = globalIntent.GetIntExtra("businessId", 0);

            // Must run before the three calls below and the popup visibility line, which all use
            // the fields it assigns.
            InitializeViewComponents();
            InitializeTextsAndHints();
            InitializeFontTypeFace();

            // Styles the team picker once at start-up, before any team names are loaded into it.
            UpdateNumberPickerStyle(_teamNumberPicker);

            _popup.Visibility = ViewStates.Invisible;

            Crashlytics.Instance.Log("OnCreateRegisterActivity");

        }
        /// <summary>
        /// Loads the three condensed weights from the app assets. Inputs and popup controls get the
        /// light weight, the title gets bold, and the buttons and links get regular.
        /// </summary>
        private void InitializeFontTypeFace()
        {
            var robotoCondensedBold = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            var robotoCondensedRegular = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            var robotoCondensedLight = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            _emailEditText.Typeface = robotoCondensedLight;
            _passwordEditText.Typeface = robotoCondensedLight;
            _confirmPasswordEditText.Typeface = robotoCondensedLight;

            _titleTextView.Typeface = robotoCondensedBold;
            _registerButton.Typeface = robotoCondensedRegular;
            _termsTextview.Typeface = robotoCondensedRegular;
            _existingAccountTextView.Typeface = robotoCondensedRegular;
            _authenticateButton.Typeface = robotoCondensedRegular;

            _popupTitleTextView.Typeface = robotoCondensedLight;
            _laterButton.Typeface = robotoCondensedLight;
            _validateButton.Typeface = robotoCondensedLight;
        }

        /// <summary>
        /// Looks up every view from the Register layout and wires the click and focus handlers. The
        /// team popup buttons are wired later, in RegisterAsync.
        /// </summary>
        private void InitializeViewComponents()
        {
            _emailEditText = FindViewById<EditText>(Resource.Id.register_email_edittext);
            _passwordEditText = FindViewById<EditText>(Resource.Id.register_password_edittext);
            _confirmPasswordEditText = FindViewById<EditText>(Resource.Id.register_confirm_password_edittext);

            _registerButton = FindViewById<Button>(Resource.Id.register_button);

            _titleTextView = FindViewById<TextView>(Resource.Id.register_title_textview);
            _versionTextView = FindViewById<TextView>(Resource.Id.version_textview);

            _progressBar = FindViewById<ProgressBar>(Resource.Id.register_progressbar);
            // The progress bar starts hidden. ShowProgressBar and HideProgressBar swap it with the
            // main form.
            _progressBar.Visibility = ViewStates.Invisible;

            _mainLinear = FindViewById<LinearLayout>(Resource.Id.register_main_linear);

            _existingAccountTextView = FindViewById<TextView>(Resource.Id.already_account_textview);
            _authenticateButton = FindViewById<Button>(Resource.Id.authenticate_button);
            // The register button's paint flags are ORed with UnderlineText. The authenticate
            // button therefore takes the register button's other flags as well as the underline.
            _authenticateButton.PaintFlags = _registerButton.PaintFlags | PaintFlags.UnderlineText;

            _popup = FindViewById<LinearLayout>(Resource.Id.popup_choice);
            _popupTitleTextView = FindViewById<TextView>(Resource.Id.title_choice_txt);
            _teamNumberPicker = FindViewById<NumberPicker>(Resource.Id.teams);
            _laterButton = FindViewById<Button>(Resource.Id.cancel_btn);
            _validateButton = FindViewById<Button>(Resource.Id.validate_btn);

            _termsTextview = FindViewById<TextView>(Resource.Id.terms_textview);
            // Tapping the terms text opens the in-app web activity and passes the conditions page
            // address in the "url" extra.
            _termsTextview.Click += (a, b) =>
            {
                var intent = new Intent(this, typeof(Activities.WebActivity));
                intent.PutExtra("url", "https://www.fitapp.example/legal/conditions");
                StartActivity(intent);
            };

            // RegisterAsync is async void, so the handler returns at once and the button state
            // guards against repeat taps.
            _registerButton.Click += (a, b) => RegisterAsync();

            // FocusChange fires when focus enters and when it leaves, so the requirement toast can
            // appear twice per visit to the password field.
            _passwordEditText.FocusChange += (a, b) => ShowPassAdvice();

            _authenticateButton.Click += (a, b) =>
            {
                StartActivity(typeof(AuthenticateActivity));
            };


            _isTermsChecked = false;

        }

        private bool _isTermsChecked;

        /// <summary>
        /// Shows the localized password requirement text as a short toast.
        /// </summary>
        private void ShowPassAdvice()
        {
            string passText = _resourceManager.GetString("passwordRequirement", _cultureInfo);
            Toast.MakeText(ApplicationContext, passText, ToastLength.Short).Show();
        }

        /// <summary>
        /// Fills hints and labels from the resource strings. The title and the register button
        /// share the "registerButton" string.
        /// </summary>
        private void InitializeTextsAndHints()
        {
            _emailEditText.Hint = _resourceManager.GetString("emailAdress", _cultureInfo);
            _passwordEditText.Hint = _resourceManager.GetString("passwordHintText", _cultureInfo);
            _confirmPasswordEditText.Hint = _resourceManager.GetString("passwordHintText", _cultureInfo);
            _registerButton.Text = _resourceManager.GetString("registerButton", _cultureInfo);
            _titleTextView.Text = _resourceManager.GetString("registerButton", _cultureInfo);
            _termsTextview.Text = _resourceManager.GetString("app-drawer-terms", _cultureInfo);
            // Flags 0 are enough to read VersionName, which is shown under the form and sent again
            // as AppVersion in the registration payload.
            PackageInfo pinfo = PackageManager.GetPackageInfo(PackageName, 0);
            _versionTextView.Text = string.Format("Lannetra version {0}", pinfo.VersionName);

            _existingAccountTextView.Text = _resourceManager.GetString("app-authenticate-noAccount", _cultureInfo);
            _authenticateButton.Text = _resourceManager.GetString("app-authenticate-createAccount", _cultureInfo);
        }

        /// <summary>
        /// Runs the whole sign-up chain: build the payload, check connectivity, register,
        /// authenticate, save the token and login, fetch and save the profile, log analytics, start
        /// the rank sync, then show the team popup or open home. It is called from the register
        /// button and from OnActivityResult.
        /// </summary>
        private async void RegisterAsync()
        {
            // Disabled for the whole request. It is re-enabled only on failure or when no
            // connection is found, so after a success it stays disabled.
            _registerButton.Enabled = false;


            var registerDTO = new RegisterDTO
            {
                Email = _emailEditText.Text,
                Password = _passwordEditText.Text,
                ConfirmPassword = _confirmPasswordEditText.Text,
            };

            // The device fields describe the client. Idiom is the two-letter language of the
            // resolved culture, for example "fr" for a French culture, and DeviceModel joins
            // manufacturer and model with " - ".
            registerDTO.Device = DrariZo.Models.Enums.DevicePlatform.Android;
            registerDTO.AppVersion = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName;
            registerDTO.Idiom = this._cultureInfo.TwoLetterISOLanguageName;
            registerDTO.DeviceModel = Android.OS.Build.Manufacturer + " - " + Android.OS.Build.Model;
            registerDTO.OSVersion = Android.OS.Build.VERSION.Release;

            // With no "businessId" extra the value is 0, so BusinessId keeps its default and no
            // business is attached.
            if (_businessId > 0)
            {
                registerDTO.BusinessId = _businessId;
            }

            // The same email and password are reused to sign in right after registering, so the
            // user never types them twice.
            var userToAuthenticate = new AuthenticationDTO
            {
                Email = registerDTO.Email,
                Password = registerDTO.Password
            };

            // When no connection is available, nothing is sent, and the button is enabled again.
            if (_networkConnectionManager.IsConnectionAvailable())
            {
                // One try covers registration, authentication and the profile fetch. A failure at
                // any step, including after the account was created, lands in the same catch and
                // the same error dialog.
                try
                {
                    ShowProgressBar();


                    // Le serveur renvoie la liste des équipes
                    _teams = await Services.RequestsSingleton.Instance.RegisterAsync(JsonConvert.SerializeObject(registerDTO));

                    // On enregistre le token d'authentification en prime
                    // On devrait donc toujours récupérer le token
                    string token = await _requests.AuthenticateAsync(userToAuthenticate);
                    // The token is stored before the profile request, and that request and the
                    // rank sync both use it.
                    _localStorageManager.SaveToken(this.ApplicationContext, token);

                    // On sauvegarde également les infos d'authentification
                    _localStorageManager.SaveLogin(ApplicationContext, userToAuthenticate);


                    

                    // On télécharge le profil utilisateur
                    var profile = await _requests.GetUserProfileAsync(token);

                    // On sauvegarde ces infos
                    _localStorageManager.SaveProfile(this, profile);

                    // Success is logged only after the profile has been saved.
                    Answers.Instance.LogSignUp("Email registration", true, null);
                    AnalyticsService.RegisterEvent(this, profile, _attempts);

                    // On synchronise les images de FitRanks
                    SyncFits(token);


                    // On affiche le popup pour sélectionner sa team (ou non)
                    if (_teams != null && _teams.Count > 0)
                    {
                        // "Later" skips the team choice and opens home without sending any team.
                        _laterButton.Click += (a, b) =>
                        {

                            StartActivity(typeof(LanneTra.Droid.Activities.HomeActivity));
                        };

                        // Validate sends the team under the picker's current index.
                        _validateButton.Click += _validateButton_Click;

                        // Picker positions match list indexes. With three teams the range is 0 to
                        // 2, and the team names replace the numbers on the wheel.
                        _teamNumberPicker.MaxValue = _teams.Count - 1;
                        _teamNumberPicker.MinValue = 0;


                        _teamNumberPicker.SetDisplayedValues(_teams.Select(t => t.Name).ToArray());

                        // Keeps the form from being submitted again while the popup is visible.
                        _registerButton.Enabled = false;
                        _popup.Visibility = ViewStates.Visible;
                        
                    }
                    else
                    {
                        // With no teams returned, home opens directly.
                        var homeIntent = new Intent(ApplicationContext, typeof(Activities.HomeActivity));
                        StartActivity(homeIntent);
                    }
                }
                catch (Exception ex)
                {
                    // Counts this failed try for the next successful analytics event.
                    _attempts++;

                    Crashlytics.Instance.RecordException(ex);

                    Answers.Instance.LogSignUp("Email registration", false, null);

                    // Brings the form back before the dialog appears. The dialog's OK only
                    // dismisses it, leaving the user on the form with the same field values.
                    HideProgressBar();
                    var builder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AppCompatAlertDialogStyle);
                    builder.SetMessage(ex.Message).SetTitle(@"Erreur").SetPositiveButton(@"Ok", (a, b) =>
                    {
                    });
                    builder.Create().Show();
                    _registerButton.Enabled = true;
                }
            }
            else
            {
                _registerButton.Enabled = true;
            }

        }

        /// <summary>
        /// Serializes the chosen team and sends it. Home opens on success, and on failure the
        /// caution dialog's OK also opens home, so validating always ends on the home screen.
        /// </summary>
        private async void _validateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // _teams[_teamNumberPicker.Value] relies on the picker range set in RegisterAsync,
                // which limits Value to 0 through Count - 1.
                await Services.RequestsSingleton.Instance.SetTeamAsync(this, JsonConvert.SerializeObject(_teams[_teamNumberPicker.Value]));

                StartActivity(typeof(LanneTra.Droid.Activities.HomeActivity));
            }
            catch (Exception ex)
            {
                var builder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AppCompatAlertDialogStyle);
                builder.SetMessage(ex.Message).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo)).SetPositiveButton(@"Ok", (a, b) =>
                {
                    StartActivity(typeof(LanneTra.Droid.Activities.HomeActivity));
                });
                builder.Create().Show();
            }
        }

        /// <summary>
        /// Exact inverse of HideProgressBar: it hides the form and shows the spinner.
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
        /// Any result, whatever its request code, result code or data, reruns the full registration
        /// with the current field contents.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            RegisterAsync();
        }



        /// <summary>
        /// Refreshes the locally stored rank data. The server version is compared with the local
        /// one, and all three tables are refetched when the versions differ or tables are missing.
        /// RegisterAsync starts this without awaiting it. Every exception is swallowed, so a
        /// failure midway leaves the tables replaced before it with new data and later ones with
        /// old data.
        /// </summary>
        private async Task SyncFits(string _token)
        {
            try
            {
                // On récupère la localSyncVersion
                string localVersion = FitStorageManager.GetVersion();

                // On demande au serveur la dernière version
                string remoteVersion = await _requests.GetFitRanksVersionAsync(_token);

                //Si c'est la même version, on s'arrête là
                if (remoteVersion != localVersion || FitStorageManager.AreTablesMissing())
                {
                    // On récupère la liste des FitPoints données par objectifs
                    var fetcheddistribution = JsonConvert.DeserializeObject<List<FitPointsDistributionDTO>>(await _requests.GetFitsDistributionAsync(_token));
                    // On en fait une version local
                    var distributionToSave = new List<FitPointsDistributionModel>();

                    // Each server entry maps to one local model, and the whole table is then
                    // replaced. An empty server list therefore empties the local table.
                    foreach (var distDTO in fetcheddistribution)
                    {
                        distributionToSave.Add(FitPointsDistributionHelper.ConvertIntoModel(distDTO));
                    }

                    // On sauvegarde localement les données
                    FitStorageManager.ReplaceFitPointsDistribution(distributionToSave);

                    // On récupère les paliers de FitPoints bonus donnés
                    var fetchedBonusDistrib = JsonConvert.DeserializeObject<List<BonusFitPointsDistributionDTO>>(await _requests.GetBonusFitsDistributionAsync(_token));
                    // Et on les sauvegarde, pas de transformation de modèle ici.
                    FitStorageManager.ReplaceBonusFitPointsDistribution(fetchedBonusDistrib);

                    // On récupère la liste des différents rangs
                    var fetchedRanks = JsonConvert.DeserializeObject<List<FitRankDTO>>(await _requests.GetFitsRankAsync(_token));
                    // On en fait une version local
                    var ranksToSave = new List<FitRanksModel>();

                    // On récupère les images des FitRanks
                    foreach (FitRankDTO rankDTO in fetchedRanks)
                    {
                        // The icon is downloaded and saved under the rank label. Each model is
                        // stamped with the remote version string.
                        _localStorageManager.SaveGamificationRankImageBitmap(this, rankDTO.FitRankIconUri, rankDTO.FitRankLabel);
                        ranksToSave.Add(FitRanksHelper.ConvertIntoModel(rankDTO, remoteVersion));
                    }


                    // On sauvegarde localement les données 
                    FitStorageManager.ReplaceRanks(ranksToSave);
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Reaches the picker's private divider and wheel paint fields through Java reflection to
        /// restyle them. A null picker returns at once. Each pass has its own catch, so if a field
        /// cannot be read or set the default styling simply stays.
        /// </summary>
        private void UpdateNumberPickerStyle(NumberPicker picker)
        {
            if (picker == null)
                return;
            else
            {
                // The divider is reassigned on every pass. Only EditText children trigger the text
                // styling.
                int count = picker.ChildCount;
                for (int i = 0; i < count; i++)
                {
                    try
                    {
                        Java.Lang.Reflect.Field dividerField = picker.Class.GetDeclaredField("mSelectionDivider");
                        dividerField.Accessible = true;
                        // The alpha of 0 makes the selection divider fully transparent.
                        ColorDrawable colorDrawable = new ColorDrawable(new Android.Graphics.Color(255, 255, 255, 0));
                        dividerField.Set(picker, colorDrawable);

                        View child = picker.GetChildAt(i);
                        if (child is EditText)
                        {
                            Java.Lang.Reflect.Field selectorWheelPaintField = picker.Class.GetDeclaredField("mSelectorWheelPaint");
                            selectorWheelPaintField.Accessible = true;
                            Android.Graphics.Color numberPickerColor = new Android.Graphics.Color(111, 113, 121);
                            Typeface robotoCondensedRegular = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
                            Paint selectorWheelPaint = (Paint)selectorWheelPaintField.Get(picker);
                            // Converts 20 scaled pixels to raw pixels. At a ScaledDensity of 3
                            // this gives 60, and that same number sizes both the wheel paint and
                            // the EditText.
                            float textSize = 20f * Resources.DisplayMetrics.ScaledDensity;
                            selectorWheelPaint.TextSize = textSize;
                            selectorWheelPaint.SetTypeface(robotoCondensedRegular);
                            selectorWheelPaint.Color = numberPickerColor;


                            EditText view = (EditText)child;
                            // The same pixel value is applied in pixels, so the visible EditText
                            // matches the wheel items.
                            view.SetTextSize(ComplexUnitType.Px, textSize);
                            view.SetTextColor(numberPickerColor);
                            view.Typeface = robotoCondensedRegular;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
