using Xunit;

namespace LanneTra.Tests
{
    [Collection("device")]
    public class DeviceTests
    {
        // With no one logged in, the launcher's splash screen hands over to the intro screen.
        [Fact]
        public void TheAppStartsFromItsLauncherAndReachesTheIntroScreen()
        {
            var phone = AppHost.NewPhone();

            Assert.Equal("IntroActivity", phone.Current?.GetType().Name);
            Assert.Contains("#intro_email Button", phone.Screen());
            Assert.NotNull(phone.Find("intro_buttonRegister"));
        }
    }
}
