using Xunit;

namespace ALBEVAN.Tests.Device
{
    /// <summary>
    /// Job 1 (start) through the device: the README's start command launches the app; the login screen shows the Yoga
    /// slogan, scan your card and log in manually; quit ends the device; a member who logged in before is logged in
    /// again at the next start and lands on home.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsTheLoginScreenAndQuitEndsIt()
        {
            using (var device = new DeviceDriver())
            {
                // A fresh install asks for the legal consent first, over the login screen.
                var screen = device.Start();
                Assert.Contains("activity: AcquireLegalConsentView", screen);

                // Agreeing dismisses the consent, which is shown only on a fresh install.
                screen = device.Send("tap button_i_agree");
                AssertLoginScreen(screen);
                // Quit returns the device's exit code, and 0 means a normal end.
                Assert.Equal(0, device.Quit());

                // Next start: the consent was given, so the login screen is the first screen.
                screen = device.Start();
                AssertLoginScreen(screen);
                // The "screen" command renders the current screen again. Once its echoed command
                // is removed, the output must equal what Start returned, so the first screen is
                // complete.
                Assert.Equal(screen.Replace("> screen\n", string.Empty), device.Send("screen").Replace("> screen\n", string.Empty));
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void AMemberWhoLoggedInBeforeIsLoggedInAgainAndLandsOnHome()
        {
            using (var device = new DeviceDriver())
            {
                device.Start();
                device.Send("tap button_i_agree");
                Assert.Contains("activity: ManualLoginView", device.Send("tap login_manually"));
                device.Send("type EditTextLogin ann.lee");
                device.Send("type EditTextPassword Namaste1");
                // The first time home opens, the welcome overlay shows over it.
                Assert.Contains("activity: WelcomeOverlayView", device.Send("tap ButtonLogin"));
                // Dismissing the welcome overlay leaves home open.
                AssertHome(device.Send("tap button_ok"));
                Assert.Equal(0, device.Quit());

                // Next start: logged in again with the saved member, straight to home.
                AssertHome(device.Start());
                Assert.Equal(0, device.Quit());
            }
        }

        private static void AssertLoginScreen(string screen)
        {
            Assert.Contains("activity: LoginView", screen);
            Assert.Contains("#slogan ImageView (image", screen);
            Assert.Contains("#button_scan ButtonX \"Scan your card\"", screen);
            Assert.Contains("#login_manually TextViewX \"Log in with my account\"", screen);
        }

        private static void AssertHome(string screen)
        {
            Assert.Contains("activity: SlideMenuView", screen);
            Assert.Contains("fragment: HomeView", screen);
            Assert.Contains("#btn_membership_card ButtonX \"Membership Card\"", screen);
        }
    }
}
