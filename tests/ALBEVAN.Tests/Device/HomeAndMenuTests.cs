using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ALBEVAN.Tests.Device
{
    /// <summary>
    /// Jobs 5, 6 and 14–17 through the device, as ann.lee (card 1000123456, home club Eden Prairie): home with the saved
    /// schedules as swipe rows (open, delete), the welcome overlay once, the slide menu with every entry and sign out,
    /// club information, the membership card, settings with the licence, the privacy policy and the build version,
    /// the feedback form, and the no-internet dialog with the API server unreachable.
    /// The manifest's versionName is @string/version, 1.0.3.
    /// </summary>
    public class HomeAndMenuTests
    {
        #region Jobs

        [Fact]
        public void HomeListsTheSavedSchedulesOpensAndDeletesThem()
        {
            using (var device = new DeviceDriver())
            {
                // The welcome overlay shows over home once; behind it the home club's schedule is saved at login.
                var screen = LogIn(device);
                // Logging in does not land on home: the welcome overlay comes first on a fresh
                // install.
                Assert.Contains("activity: WelcomeOverlayView", screen);
                screen = device.Send("tap button_ok");
                Assert.Contains("fragment: HomeView", screen);
                // The home club's row shows the club's name, never a generic "Home club" label.
                Assert.Contains("#list_item TextView \"Eden Prairie\"", screen);
                Assert.DoesNotContain("\"Home club\"", screen);

                // A saved search is a new row.
                SaveSearch(device, "Morning flow");
                // SaveSearch ends on the saved schedule; menu entry 0 brings home back with the
                // new row.
                screen = device.Send("tap image_hamburger");
                screen = device.Send("item left_drawer 0");
                // Order matters: the club saved at login comes before the later search.
                AssertInOrder(screen, "#list_item TextView \"Eden Prairie\"", "#list_item TextView \"Morning flow\"");

                // A row opens its schedule.
                screen = device.Send("tap list_item 1");
                Assert.Contains("fragment: ScheduleResultsView", screen);
                Assert.Contains("action bar: \"Morning flow\"", screen);
                screen = device.Send("back");
                Assert.Contains("fragment: HomeView", screen);

                // Swiped, a row shows its delete button; delete takes it off home and off the menu.
                screen = device.Send("swipe list_item 0");
                Assert.Contains("#delete_button Button \"Delete\"", screen);
                screen = device.Send("tap delete_button");
                Assert.DoesNotContain("\"Eden Prairie\"", screen);
                Assert.Contains("#list_item TextView \"Morning flow\"", screen);
                screen = device.Send("tap image_hamburger");
                // Saved schedules sit between the header and "Find a Class", so every later menu
                // index shifts with their count.
                AssertInOrder(screen, "[1] \"LifePower Yoga Schedules\"", "[2] \"Morning flow\"", "[3] \"Find a Class\"");
                Assert.DoesNotContain("\"Eden Prairie\"", screen);
                Assert.Equal(0, device.Quit());

                // Next start: straight to home (no overlay), the deletion kept.
                screen = device.Start();
                Assert.Contains("fragment: HomeView", screen);
                Assert.DoesNotContain("WelcomeOverlay", screen);
                Assert.Contains("#list_item TextView \"Morning flow\"", screen);
                Assert.DoesNotContain("\"Eden Prairie\"", screen);

                // Home's buttons: find a class and the membership card.
                Assert.Contains("fragment: CustomFilterView", device.Send("tap create_button"));
                // Home is reopened from the menu before its membership card button is tapped.
                device.Send("tap image_hamburger");
                device.Send("item left_drawer 0");
                Assert.Contains("fragment: MembershipCardView", device.Send("tap btn_membership_card"));
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void TheSlideMenuOpensEachEntryAndSignOutAsksFirst()
        {
            using (var device = new DeviceDriver())
            {
                LogIn(device);
                device.Send("tap button_ok");
                var screen = device.Send("tap image_hamburger");
                // Eleven rows including the header rows; the indices used below assume exactly the
                // one schedule saved at login.
                AssertInOrder(screen,
                    "#left_drawer MvxListView 11 rows",
                    "[0] \"Home\"",
                    "[1] \"LifePower Yoga Schedules\"",
                    "[2] \"Eden Prairie\"",
                    "[3] \"Find a Class\"",
                    "[4] \"Membership\"",
                    "[5] \"Membership Card\"",
                    "[6] \"My Club Information\"",
                    "[7] \"More\"",
                    "[8] \"Settings\"",
                    "[9] \"Feedback\"",
                    "[10] \"Sign Out\"");
                // A second tap on the hamburger closes the drawer.
                Assert.DoesNotContain("#left_drawer", device.Send("tap image_hamburger"));

                // Each entry must close the drawer and stay inside the slide menu activity; entry
                // 0 goes last to end on home.
                AssertEntry(device, 2, "fragment: ScheduleResultsView", "action bar: \"Eden Prairie\"");
                AssertEntry(device, 3, "fragment: CustomFilterView", "action bar: \"Class Schedule\"");
                AssertEntry(device, 5, "fragment: MembershipCardView", "action bar: \"Membership Card\"");
                AssertEntry(device, 6, "fragment: ClubInformationView", "action bar: \"Club Information\"");
                AssertEntry(device, 8, "fragment: SettingsView", "action bar: \"Settings\"");
                AssertEntry(device, 9, "fragment: FeedbackWebView", "action bar: \"Yoga App Feedback\"");
                AssertEntry(device, 0, "fragment: HomeView", "#btn_membership_card");
                // A header row is not an entry: the drawer stays as it is.
                device.Send("tap image_hamburger");
                // Row 1 is a header; tapping it leaves the drawer open with all 11 rows.
                Assert.Contains("#left_drawer MvxListView 11 rows", device.Send("item left_drawer 1"));

                // Sign out asks; cancel keeps the member in, confirm returns to the login screen.
                screen = device.Send("item left_drawer 10");
                Assert.Contains("activity: QuitConfirmationDialogView", screen);
                Assert.Contains("#Title TextView \"Sign Out\"", screen);
                Assert.Contains("#message TextView \"Are you sure you want to sign out?\"", screen);
                Assert.Contains("#CancelButton Button \"Cancel\"", screen);
                Assert.Contains("#ConfirmButton Button \"Sign Out\"", screen);
                screen = device.Send("tap CancelButton");
                // Cancel returns to the menu activity with home still under it.
                Assert.Contains("activity: SlideMenuView", screen);
                Assert.Contains("fragment: HomeView", screen);

                device.Send("item left_drawer 10");
                screen = device.Send("tap ConfirmButton");
                Assert.Contains("activity: LoginView", screen);
                Assert.Equal(0, device.Quit());

                // Signed out: the next start is the login screen, not home.
                Assert.Contains("activity: LoginView", device.Start());
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void ClubInformationShowsTheHomeClubCallsAndMapsIt()
        {
            using (var device = new DeviceDriver())
            {
                LogIn(device);
                device.Send("tap button_ok");
                device.Send("tap image_hamburger");
                var screen = device.Send("item left_drawer 6");
                Assert.Contains("#title TextView \"LifePower\"", screen);
                Assert.Contains("#text TextView \"Eden Prairie\"", screen);
                // The escaped backslash-n matches the two characters the screen prints for the
                // address's line break.
                Assert.Contains("#location_text TextView \"755 Prairie Center Drive\\nEden Prairie, MN 55344\"", screen);
                Assert.Contains("#phone TextView \"952-555-0101\"", screen);
                Assert.Contains("#button_call Button \"Call Club\"", screen);

                // The club's phone uses the dial action, not a plain view of the tel link.
                Assert.Contains("intent: android.intent.action.DIAL tel:952-555-0101", device.Send("tap button_call"));
                Assert.Contains("intent: android.intent.action.VIEW http://maps.google.com/maps?q=loc:44.8547,-93.4708", device.Send("tap location_layout"));

                // On a phone set to German the map still gets the coordinates as numbers with a point.
                Assert.Equal(0, device.Quit());
                // German uses a decimal comma; formatting the coordinates with the current culture
                // would give "44,8547" and break the map query.
                device.Start("--locale", "de-DE");
                device.Send("tap image_hamburger");
                device.Send("item left_drawer 6");
                Assert.Contains("intent: android.intent.action.VIEW http://maps.google.com/maps?q=loc:44.8547,-93.4708", device.Send("tap location_layout"));
            }
        }

        [Fact]
        public void TheMembershipCardShowsTheMembersBarcode()
        {
            using (var device = new DeviceDriver())
            {
                LogIn(device);
                device.Send("tap button_ok");
                var screen = device.Send("tap btn_membership_card");
                Assert.Contains("fragment: MembershipCardView", screen);
                Assert.Contains("action bar: \"Membership Card\"", screen);
                // Both sizes must be non-zero: the pattern refuses 0 and leading zeros.
                Assert.Matches("#barcode_image ImageView \\(image [1-9][0-9]*x[1-9][0-9]*\\)", screen);
                Assert.Contains("#member_name TextViewX \"Ann\"", screen);
                Assert.Contains("#member_number TextViewX \"1000123456\"", screen);
                // A card shown from the menu has no confirm / not-you buttons.
                Assert.DoesNotContain("#ConfirmButton", screen);
                Assert.DoesNotContain("#CancelButton", screen);
            }
        }

        [Fact]
        public void SettingsShowTheLicenceThePrivacyPolicyAndTheBuildVersionAndFeedbackOpensTheForm()
        {
            using (var device = new DeviceDriver())
            {
                LogIn(device);
                device.Send("tap button_ok");
                device.Send("tap image_hamburger");
                var screen = device.Send("item left_drawer 8");
                Assert.Contains("#view_license_agreement RelativeLayout \"View License Agreement\"", screen);
                Assert.Contains("#build_version TextView \"1.0.3\"", screen);
                // The licence starts folded.
                Assert.DoesNotContain("#main_text", screen);

                // The licence opens and closes.
                Assert.Contains("#main_text TextView \"PLEASE READ THE TERMS AND CONDITIONS", device.Send("tap view_license_agreement"));
                Assert.DoesNotContain("#main_text", device.Send("tap view_license_agreement"));

                screen = device.Send("tap link_text");
                Assert.Contains("fragment: SettingsPrivacyPolicyWebView", screen);
                // Only the scheme of the policy page is checked.
                Assert.Contains("#privacyPolicyWebView WebView https://", screen);
                Assert.Contains("fragment: SettingsView", device.Send("back"));

                // Feedback: the form of the API's host with the member id, the app and its version from the manifest.
                device.Send("tap image_hamburger");
                screen = device.Send("item left_drawer 9");
                // The host is the API server's loopback address with a port chosen at start, so
                // any port is accepted; the dots and the query's question mark are escaped for the
                // regex.
                Assert.Matches("#webViewFeedback WebView http://127\\.0\\.0\\.1:[0-9]+/forms/mobile_app_feedback\\?member_id=1000123456&mobile_app=Yoga&mobile_app_version=1\\.0\\.3", screen);
            }
        }

        [Fact]
        public void WithTheServerUnreachableTheNoInternetDialogShowsOnceAndOpensTheSettings()
        {
            using (var device = new DeviceDriver())
            {
                LogIn(device);
                device.Send("tap button_ok");
                // The login is saved so the offline start below skips it.
                Assert.Equal(0, device.Quit());

                // Logged in before, the member comes in offline; the dialog shows over home.
                var api = "http://127.0.0.1:" + ClosedPort();
                // --api points the device at that port instead of its own server.
                var screen = device.Start("--api", api);
                Assert.Contains("activity: NoInternetDialogView", screen);
                Assert.Contains("#message TextView \"No internet connection. Please turn on mobile data or Wi-Fi in Settings.\"", screen);
                Assert.Contains("#CancelButton Button \"Cancel\"", screen);
                Assert.Contains("#ConfirmButton Button \"Settings\"", screen);
                // Unlike the sign-out dialog, this one has no title.
                Assert.DoesNotContain("#Title", screen);

                // Cancel: back home; the dialog does not come again while the connection stays down.
                screen = device.Send("tap CancelButton");
                Assert.Contains("fragment: HomeView", screen);
                // Moving on while still offline must not raise the dialog a second time.
                Assert.DoesNotContain("NoInternetDialogView", device.Send("tap create_button"));
                Assert.Equal(0, device.Quit());

                // Next start, still offline: settings opens the device's Wi-Fi settings.
                screen = device.Start("--api", api);
                Assert.Contains("activity: NoInternetDialogView", screen);
                device.Send("tap ConfirmButton");
                // The Wi-Fi settings action is checked on the screen after a one-second wait.
                screen = device.Send("wait 1000");
                Assert.Contains("fragment: HomeView", screen);
                Assert.Contains("intent: android.settings.WIFI_SETTINGS", screen);
                Assert.Equal(0, device.Quit());
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Needs a fresh HOME: legal consent is asked only on a first run. Returns the screen after
        /// login, which is the welcome overlay.
        /// </summary>
        private static string LogIn(DeviceDriver device)
        {
            device.Start();
            device.Send("tap button_i_agree");
            device.Send("tap login_manually");
            device.Send("type EditTextLogin ann.lee");
            device.Send("type EditTextPassword Namaste1");
            return device.Send("tap ButtonLogin");
        }

        /// <summary>Saves the home club's search under a name as a member does: find a class, view classes, save.</summary>
        private static void SaveSearch(DeviceDriver device, string name)
        {
            // Find a class, then view classes, then save, as a member taps them from home.
            device.Send("tap create_button");
            device.Send("tap two_buttons_right_button");
            device.Send("tap two_buttons_right_button");
            device.Send("type search_text " + name);
            // Saving opens the schedule under the name given.
            Assert.Contains("action bar: \"" + name + "\"", device.Send("tap ConfirmButton"));
        }

        /// <summary>
        /// Opens the drawer each time, since picking an entry closes it.
        /// </summary>
        private static void AssertEntry(DeviceDriver device, int row, params string[] expected)
        {
            device.Send("tap image_hamburger");
            var screen = device.Send("item left_drawer " + row);
            Assert.Contains("activity: SlideMenuView", screen);
            Assert.DoesNotContain("#left_drawer", screen);
            foreach (var text in expected)
            {
                Assert.Contains(text, screen);
            }
        }

        /// <summary>
        /// Each search starts just past the end of the previous match, so the lines must appear in
        /// this order without overlap. Ordinal, so the culture plays no part.
        /// </summary>
        private static void AssertInOrder(string screen, params string[] lines)
        {
            var at = 0;
            foreach (var line in lines)
            {
                var found = screen.IndexOf(line, at, System.StringComparison.Ordinal);
                Assert.True(found >= 0, "missing in order: " + line + "\n" + screen);
                at = found + line.Length;
            }
        }

        /// <summary>A loopback port nothing listens on.</summary>
        internal static int ClosedPort()
        {
            // Port 0 makes the OS pick a free port; stopping the listener frees it again with
            // nothing listening on it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        #endregion
    }
}
