/*
 * Runs account tasks end to end by driving the app's screens with Phone commands (tap, type, pick,
 * dialog, menu), then checks the type name of the activity in front and the screen text. Restart
 * checks build a second Phone over the same DataFolder, so only what the app stored there carries
 * the login or profile over. Tests that need an existing account get one from TestServer.NewUser
 * and sign in through AppHost.LoggedIn. The "device" collection keeps these tests from running in
 * parallel with each other, which matters because they change shared statics such as
 * DeviceHost.Online and the Facebook account.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using LanneTra.Api;
using LanneTra.Device;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>Account jobs through the app's own screens: register, log in, Facebook log-in, log out, business code, profile.</summary>
    [Collection("device")]
    public class AccountTests
    {
        /// <summary>
        /// Null when no activity is in front, so an assertion then fails on null instead of
        /// throwing.
        /// </summary>
        static string Name(Phone phone) => phone.Current?.GetType().Name;

        static Phone LoggedIn(string email, string password)
        {
            return AppHost.LoggedIn(email, password);
        }

        [Fact]
        public void RegisterThenARestartGoesStraightHome()
        {
            var phone = AppHost.NewPhone();
            // A new random address each run, so registration never meets an account left by an
            // earlier run.
            string email = $"r{Guid.NewGuid():N}@example.org";
            phone.Run("tap intro_email");
            phone.Run("type register_email_edittext " + email);
            phone.Run("type register_password_edittext secret1");
            phone.Run("type register_confirm_password_edittext other22");
            Android.App.DeviceHost.Online = false; // nothing is sent, and the button can be tapped again
            try { phone.Run("tap register_button"); }
            finally { Android.App.DeviceHost.Online = true; }
            // Online again, the same tap reaches the password check and shows the mismatch message
            // in a dialog.
            phone.Run("tap register_button");
            Assert.Contains("do not match", phone.Screen());
            phone.Run("dialog positive");
            phone.Run("type register_confirm_password_edittext secret1");
            phone.Run("tap register_button");
            Assert.Equal("HomeActivity", Name(phone));

            // A new Phone over the same data folder acts as a restart; it opens home only if the
            // login was stored.
            Assert.Equal("HomeActivity", Name(new Phone(phone.DataFolder)));
        }

        [Fact]
        public async Task AWrongPasswordIsRefused()
        {
            var (email, _) = await TestServer.NewUser();
            var phone = LoggedIn(email, "wrong11");
            Assert.Equal("AuthenticateActivity", Name(phone));
            // The server's 400 answer is shown on the log-in screen, and the app does not move on.
            Assert.Contains("(400) Bad Request", phone.Screen());
        }

        [Fact]
        public void AFacebookLogInMakesTheAccountAndOpensHome()
        {
            var phone = AppHost.NewPhone();
            string email = $"f{Guid.NewGuid():N}@example.org";
            try
            {
                // With no account named, the Facebook tap leaves the intro showing; the finally
                // block runs the bare command again so the named account does not carry into later
                // tests.
                phone.Run("facebook");
                phone.Run("tap intro_facebook");
                Assert.Equal("IntroActivity", Name(phone));
                phone.Run("facebook " + email);
                phone.Run("tap intro_facebook");
            }
            finally { phone.Run("facebook"); }
            Assert.Equal("HomeActivity", Name(phone));
            Assert.Contains(ApiServer.Store.ByEmail(email).Logins, l => l.StartsWith("Facebook/"));
        }

        [Fact]
        public async Task LogOutReturnsToTheIntroAndStaysThere()
        {
            var (email, _) = await TestServer.NewUser();
            var phone = LoggedIn(email, "secret1");
            Assert.Equal("HomeActivity", Name(phone));
            phone.Run("tap settingsImageButton");
            phone.Run("tap deconnectionPreference");
            Assert.Equal("IntroActivity", Name(phone));
            Assert.Equal("IntroActivity", Name(new Phone(phone.DataFolder)));
        }

        [Fact]
        public void TheBusinessCodeIsRefused()
        {
            var phone = AppHost.NewPhone();
            phone.Run("tap intro_atWork");
            phone.Run("type businessCodeEditText ACME-2024");
            phone.Run("tap emailButton");
            Assert.Equal("BusinessIntroActivity", Name(phone));
            Assert.Contains("message: not found", phone.Screen());
        }

        [Fact]
        public async Task AProfileEditIsKept()
        {
            var (email, _) = await TestServer.NewUser();
            var phone = LoggedIn(email, "secret1");
            // The picture is kept in the phone's data folder; the photo command makes the camera
            // and the gallery both return it, so either source chosen in the dialog gives back the
            // same file.
            string picture = Path.Combine(phone.DataFolder, "me.png");
            File.WriteAllBytes(picture, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC"));
            phone.Run("tap profileImageView");
            phone.Run("menu edit");
            phone.Run("type firstNameEditText Ann");
            phone.Run("type lastNameEditText Runner");
            phone.Run("pick birthDatePicker 1990-05-17");
            phone.Run("pick heightNumberPicker 168");
            phone.Run("pick weightNumberPicker 61");
            phone.Run("tap pictureButton");
            phone.Run("photo " + picture);
            phone.Run("dialog item 1");
            phone.Run("tap validateButton");

            phone = new Phone(phone.DataFolder);
            phone.Run("tap profileImageView");
            string screen = phone.Screen();
            // These values are read after the restart, so they show the edit was saved and not
            // only displayed.
            Assert.Contains("\"Ann Runner\"", screen);
            Assert.Contains("\"168 cm\"", screen);
            Assert.Contains("\"61 kg\"", screen);
            Assert.True(File.Exists(Path.Combine(phone.DataFolder, "Documents", "Profilepicture.png")));
        }
    }
}
