using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.Api;
using LanneTra.BLL.Requests;
using LanneTra.Device;
using LanneTra.Droid;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>The app on the phone stand-in, against the test run's backend (TestServer), with a fresh data folder per phone.</summary>
    public static class AppHost
    {
        public static Phone NewPhone()
        {
            // A new phone is a new app process: the app's request singleton reads the token again.
            LanneTra.Droid.Services.RequestsSingleton.Instance.DeleteToken();
            return new Phone(Path.Combine(Path.GetTempPath(), "lannetra-tests", Guid.NewGuid().ToString("N")));
        }

        /// <summary>A new phone on which the user logs in through the intro's log-in screen.</summary>
        public static Phone LoggedIn(string email, string password = "secret1")
        {
            var phone = NewPhone();
            foreach (var line in new[] { "tap intro_buttonRegister", "type login_emailEditText " + email, "type login_passwordEditText " + password, "tap login_loginButton" })
                Assert.DoesNotContain("! ", phone.Run(line));
            return phone;
        }
    }

    /// <summary>Tests of sessions: a user with a profile (and a plan, when asked) logged in on a new phone whose belt is
    /// connected from Home; the countdown is off (the app's setting) to keep them short, and given back after.</summary>
    public abstract class SessionUser : IDisposable
    {
        protected readonly StringBuilder _log = new StringBuilder();
        protected Phone _phone;
        SettingsApp _settings;
        bool _countdown;
        System.Collections.Generic.List<string> _keys;

        protected async Task<string> LoggedIn(bool plan)
        {
            var (email, token) = await TestServer.NewUser();
            var account = ApiServer.Store.ByEmail(email);
            (account.Profile.Gender, account.Profile.Birthday, account.Profile.Weight, account.Profile.Height) = (Gender.Male, new DateTime(1990, 5, 1), 70, 175);
            if (plan)
                await new JsonApiRequests().GeneratePlanAsync(token, TestServer.Requirements(56));
            _phone = AppHost.LoggedIn(email);
            foreach (var line in new[] { "tap HRMImageButton", "wait 1", "back" })
                Run(line);
            _settings = SettingsSingleton.GetInstance(_phone.Current).GetSettings();
            (_countdown, _keys, _settings.Countdown) = (_settings.Countdown, _settings.DataKeys?.ToList(), false);
            return email;
        }

        public void Dispose() { if (_settings != null) (_settings.Countdown, _settings.DataKeys) = (_countdown, _keys); }

        protected string Run(string line) { var text = _phone.Run(line); _log.Append(text); return text; }

        protected string Gps(double lat) => Run(string.Format(CultureInfo.InvariantCulture, "gps {0:F4} 4.35", lat));

        protected void Stop()
        {
            Run("tap Session_LockImageButton");
            Run("tap Session_StopButton");
            Run("dialog positive");
            Run("wait 1");
        }

        /// <summary>Feeds a fix every 33 m and a rising heart rate, a second apart, until the session ends on its summary.</summary>
        protected void RunToTheSummary()
        {
            var settle = Phone.MaxSettle;
            Phone.MaxSettle = TimeSpan.FromSeconds(1);
            try
            {
                for (int i = 1; i < 40 && !(_phone.Current is FreeRunSummaryActivity); i++)
                {
                    Gps(50.85 + i * 0.0003);
                    Run($"hr {140 + i}");
                }
            }
            finally { Phone.MaxSettle = settle; }
            Run("wait 1");
        }
    }

    /// <summary>The phone stand-in has one UI looper and one activity stack: app tests run one at a time, apart from the rest.</summary>
    [CollectionDefinition("device", DisableParallelization = true)]
    public class DeviceCollection { }
}
