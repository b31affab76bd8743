/*
 * Drives the app on a device through DeviceDriver, which takes text commands such as tap, item,
 * type, location and back. Each command returns a text dump of the screen, and the tests match
 * substrings of that dump. Every test starts a new device and goes through OpenCustomFilter to
 * reach the custom filter. It then walks the location, instructor and time-period screens and
 * checks the rows, enabled states and the View Classes count. Those counts add up the per-club
 * Yoga totals given in the summary; for example, the home club plus Plymouth is 7 + 4 = 11.
 */
using Xunit;

namespace ALBEVAN.Tests.Device
{
    /// <summary>
    /// Jobs 7–9 and 11 (class search) through the device: find a class opens the custom filter with the home club; a
    /// location is added from all clubs by state, from the clubs near the device (after the location confirmation; also
    /// for a member with no home club) and, with no club near, from the clubs-not-found screen; an instructor is found
    /// by typing part of the name and the clubs the instructor also teaches at follow; a time period; a parameter is
    /// removed; the counts are this week's Yoga classes of the timetable (the Yoga app has no class type section: Yoga
    /// is predefined); the search is saved under a name and is on home and in the menu; view classes opens the schedule
    /// results.
    /// Eden Prairie (ann.lee's home club) has 7 Yoga classes a week, Plymouth 4, Highland Park 3, Scottsdale 4.
    /// </summary>
    public class ClassSearchTests
    {
        #region Jobs

        [Fact]
        public void FindAClassOpensTheCustomFilterWithTheHomeClub()
        {
            // Each test owns its device and disposes it at the end, so no screen state carries
            // over between tests.
            using (var device = new DeviceDriver())
            {
                // In the dump, a row reads "[index] texts #view-ids". Ending an expected row with
                // a newline proves that nothing, such as a remove button, follows on that row.
                var screen = OpenCustomFilter(device);
                Assert.Contains("fragment: CustomFilterView", screen);
                // Each filter opens through its own plus button; the only club has no remove button.
                Assert.Contains("[0] \"Location\" \"Eden Prairie\" #plus_button\n", screen);
                Assert.Contains("[1] \"Filter by\" \"Instructor\" #plus_button\n", screen);
                Assert.Contains("[2] \"Time Period\" #plus_button\n", screen);
                Assert.DoesNotContain("Class Type", screen);
                // The count is the home club's 7 Yoga classes a week.
                Assert.Contains("#two_buttons_right_button ButtonX \"View Classes (7)\"", screen);

                // The only club of the search cannot be removed.
                Assert.Contains("error: no view #remove_button on screen", device.Send("tap remove_button"));
            }
        }

        [Fact]
        public void ALocationIsAddedFromAllClubsByState()
        {
            using (var device = new DeviceDriver())
            {
                OpenCustomFilter(device);
                // plus_button 0 is the location row's plus button. The location question comes
                // first because nothing has been answered yet.
                var screen = device.Send("tap plus_button 0");
                Assert.Contains("fragment: LocationConfirmationView", screen);

                // Not allowing the location leads to all clubs grouped by state. State headers are
                // disabled rows and the home club is already ticked.
                screen = device.Send("tap button_do_not_allow");
                Assert.Contains("fragment: LocationFilterSelectionView", screen);
                Assert.Contains("#clubs_near_you MvxLinearLayoutX \"Clubs Near You\"", screen);
                AssertLines(screen,
                    "[0] \"Arizona\" (disabled)",
                    "[1] \"Scottsdale\"",
                    "[2] \"Minnesota\" (disabled)",
                    "[3] \"Eden Prairie\" checked",
                    "[4] \"Highland Park\"",
                    "[5] \"Plymouth\"");
                // Done stays disabled until the ticked clubs change.
                Assert.Contains("#two_buttons_right_button ButtonX \"Done\" (disabled)", screen);

                Assert.Contains("[5] \"Plymouth\" checked", device.Send("item filter_listview 5"));
                screen = device.Send("tap two_buttons_right_button");
                Assert.Contains("fragment: CustomFilterView", screen);
                Assert.Contains("[0] \"Location\" \"Eden Prairie\" \"Plymouth\"", screen);
                // 7 at the home club plus 4 at Plymouth gives 11.
                Assert.Contains("\"View Classes (11)\"", screen);
            }
        }

        [Fact]
        public void ALocationIsAddedFromTheClubsNearTheDeviceAfterTheConfirmation()
        {
            using (var device = new DeviceDriver())
            {
                OpenCustomFilter(device);
                // Sets the device's position, so that "near" is measured from here.
                device.Send("location 44.90 -93.40");
                Assert.Contains("#message TextView \"We would like to use your location to find the clubs near you.\"", device.Send("tap plus_button 0"));

                // Within 25 miles, nearest first; Scottsdale is far.
                var screen = device.Send("tap button_ok");
                Assert.Contains("fragment: LocationFilterSelectionView", screen);
                Assert.Contains("#button_view_all_locations MvxLinearLayoutX \"View All Locations\"", screen);
                // Clubs within 25 miles are listed nearest first, and the home club comes ticked.
                AssertLines(screen, "[0] \"Eden Prairie\" checked", "[1] \"Plymouth\"", "[2] \"Highland Park\"");
                Assert.DoesNotContain("Scottsdale", screen);

                device.Send("item filter_listview 2");
                screen = device.Send("tap two_buttons_right_button");
                Assert.Contains("[0] \"Location\" \"Eden Prairie\" \"Highland Park\"", screen);
                // 7 at the home club plus 3 at Highland Park gives 10.
                Assert.Contains("\"View Classes (10)\"", screen);
            }
        }

        [Fact]
        public void WithNoClubNearTheClubsNotFoundScreenLeadsToAllClubs()
        {
            using (var device = new DeviceDriver())
            {
                OpenCustomFilter(device);
                // A position more than 25 miles from every club, so the near list is empty.
                device.Send("location 40.71 -74.00");
                device.Send("tap plus_button 0");
                var screen = device.Send("tap button_ok");
                Assert.Contains("fragment: LocationClubsNotFoundView", screen);
                Assert.Contains("#message TextView \"There are no clubs near your location.\"", screen);

                screen = device.Send("tap layout_button_view_all_clubs");
                Assert.Contains("fragment: LocationFilterSelectionView", screen);
                Assert.Contains("[1] \"Scottsdale\"", screen);
                device.Send("item filter_listview 1");
                screen = device.Send("tap two_buttons_right_button");
                Assert.Contains("fragment: CustomFilterView", screen);
                // The newly chosen club is listed before the home club. The count is 4 + 7 = 11.
                Assert.Contains("[0] \"Location\" \"Scottsdale\" \"Eden Prairie\"", screen);
                Assert.Contains("\"View Classes (11)\"", screen);
            }
        }

        [Fact]
        public void AMemberWithNoHomeClubAddsClubsNearTheDevice()
        {
            using (var device = new DeviceDriver())
            {
                // A member with no home club starts with an empty location row.
                Assert.Contains("[0] \"Location\" #plus_button\n", OpenCustomFilter(device, "dev.patel", "Lotus-pose4"));
                device.Send("location 44.90 -93.40");
                device.Send("tap plus_button 0");
                device.Send("tap button_ok");
                // In the near list for this position, row 1 is Plymouth, since Eden Prairie is
                // nearer at row 0.
                device.Send("item filter_listview 1");
                Assert.Contains("[0] \"Location\" \"Plymouth\" #plus_button\n", device.Send("tap two_buttons_right_button"));

                // A second club near the device: done keeps both.
                device.Send("tap plus_button 0");
                device.Send("item filter_listview 0");
                var screen = device.Send("tap two_buttons_right_button");
                Assert.Contains("fragment: CustomFilterView", screen);
                Assert.Contains("[0] \"Location\" \"Eden Prairie\" \"Plymouth\"", screen);
                // The test also requires Quit to return 0 after these steps.
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void AnInstructorIsFoundByPartOfTheNameWithTheClubsTheInstructorAlsoTeachesAt()
        {
            using (var device = new DeviceDriver())
            {
                OpenCustomFilter(device);
                // plus_button 1 opens the instructor list, which shows each instructor's classes
                // this week at the chosen clubs.
                var screen = device.Send("tap plus_button 1");
                Assert.Contains("fragment: InstructorFilterSelectionView", screen);
                Assert.Contains("#title TextView \"Classes this week\"", screen);
                // The counts 2 + 3 + 2 add up to the home club's 7 classes. The even rows are
                // letter headers.
                AssertLines(screen, "[1] \"Daniel O.\" \"(2)\"", "[3] \"Maya L.\" \"(3)\"", "[5] \"Sofia R.\" \"(2)\"");

                // Typing keeps only names whose start matches, ignoring case, and each kept row
                // keeps its index and its letter header.
                screen = device.Send("type search_text so");
                AssertLines(screen, "[4] \"S\" (disabled)", "[5] \"Sofia R.\" \"(2)\"");
                Assert.DoesNotContain("Maya", screen);
                Assert.DoesNotContain("Daniel", screen);

                device.Send("item filter_listview 5");
                screen = device.Send("tap two_buttons_right_button");
                // This instructor also teaches at other clubs, so choosing them opens a screen
                // that offers those clubs.
                Assert.Contains("fragment: InstructorLocationsView", screen);
                Assert.Contains("#message TextView \"Also teaches at\"", screen);
                AssertLines(screen, "[0] \"Highland Park\"", "[1] \"Plymouth\"");
                Assert.Contains("#two_buttons_left_button ButtonX \"Skip\"", screen);

                device.Send("item filter_listview 0");
                screen = device.Send("tap two_buttons_right_button");
                Assert.Contains("[0] \"Location\" \"Eden Prairie\" \"Highland Park\"", screen);
                Assert.Contains("[1] \"Filter by\" \"Instructor\" \"Sofia R.\"", screen);
                // The count 3 is the instructor's 2 classes at the home club plus 1 at Highland
                // Park.
                Assert.Contains("\"View Classes (3)\"", screen);
            }
        }

        [Fact]
        public void ATimePeriodIsAddedAndAParameterRemoved()
        {
            using (var device = new DeviceDriver())
            {
                OpenCustomFilter(device);
                // plus_button 2 opens the time periods. The counts 3 + 2 + 0 + 1 + 1 add up to the
                // week's 7, and a period with 0 classes is disabled.
                var screen = device.Send("tap plus_button 2");
                Assert.Contains("fragment: TimePeriodView", screen);
                AssertLines(screen,
                    "[0] \"Early Morning\" \"5:00 - 8:00am\" \"(3)\"",
                    "[1] \"Late Morning\" \"8:00 - 11:00am\" \"(2)\"",
                    "[2] \"Lunch Hour\" \"11:00am - 1:00pm\" \"(0)\" (disabled)",
                    "[3] \"Afternoon\" \"1:00 - 5:00pm\" \"(1)\"",
                    "[4] \"Evening\" \"5:00 - 10:00pm\" \"(1)\"");

                device.Send("item filter_listview 0");
                screen = device.Send("tap two_buttons_right_button");
                Assert.Contains("[2] \"Time Period\" \"Early Morning\" \"5:00 - 8:00am\"", screen);
                Assert.Contains("\"View Classes (3)\"", screen);

                // The time period's remove button is the only one shown (the single club keeps its place).
                screen = device.Send("tap remove_button 0");
                Assert.Contains("[2] \"Time Period\" #plus_button\n", screen);
                // With the time period removed, the count returns to all 7 classes.
                Assert.Contains("\"View Classes (7)\"", screen);
            }
        }

        [Fact]
        public void TheSearchIsSavedUnderANameAndIsOnHomeAndInTheMenu()
        {
            using (var device = new DeviceDriver())
            {
                OpenCustomFilter(device);
                device.Send("tap plus_button 2");
                device.Send("item filter_listview 0");
                device.Send("tap two_buttons_right_button");

                // The right button on the custom filter is View Classes, which opens the results.
                var screen = device.Send("tap two_buttons_right_button");
                Assert.Contains("fragment: ScheduleResultsView", screen);
                Assert.Contains("#two_buttons_right_button ButtonX \"Save Schedule\"", screen);

                // On the results screen, the same right button is Save Schedule, which opens the
                // naming dialog.
                screen = device.Send("tap two_buttons_right_button");
                Assert.Contains("activity: SaveScheduleDialogView", screen);
                Assert.Contains("#Title TextView \"Save Schedule\"", screen);
                Assert.Contains("#ConfirmButton ButtonX \"Done\" (disabled)", screen);

                screen = device.Send("type search_text Early flow");
                // Appending a newline to the screen lets the row match even when it is the last
                // line. The line's ending proves Done is no longer disabled.
                Assert.Contains("#ConfirmButton ButtonX \"Done\"\n", screen + "\n");
                screen = device.Send("tap ConfirmButton");
                Assert.Contains("fragment: ScheduleResultsView", screen);
                Assert.Contains("#actionbar_label TextView \"Early flow\"", screen);
                // Once saved, the search's name becomes the title and Save Schedule turns
                // disabled.
                Assert.Contains("#two_buttons_right_button ButtonX \"Save Schedule\" (disabled)", screen);

                screen = device.Send("tap image_hamburger");
                // Searching only from the drawer onward makes sure the name is in the menu, not
                // just in the action bar.
                Assert.Contains("\"Early flow\"", screen.Substring(screen.IndexOf("#left_drawer")));

                screen = device.Send("item left_drawer 0");
                Assert.Contains("fragment: HomeView", screen);
                Assert.Contains("#list_item TextView \"Early flow\"", screen);

                // Tapping the saved search on home opens its results under the same name.
                screen = device.Send("tap list_item 1");
                Assert.Contains("fragment: ScheduleResultsView", screen);
                Assert.Contains("#actionbar_label TextView \"Early flow\"", screen);
            }
        }

        #endregion

        #region Rules and branches

        [Fact]
        public void TheLocationAnswerIsRememberedAndClubsNearYouAsksForItWhenNotGiven()
        {
            using (var device = new DeviceDriver())
            {
                OpenCustomFilter(device);
                device.Send("location 44.90 -93.40");
                device.Send("tap plus_button 0");
                device.Send("tap button_do_not_allow");
                // The left button cancels, so nothing is added to the search.
                Assert.Contains("fragment: CustomFilterView", device.Send("tap two_buttons_left_button"));

                // Not allowed before: straight to all clubs; clubs near you asks first.
                var screen = device.Send("tap plus_button 0");
                Assert.Contains("fragment: LocationFilterSelectionView", screen);
                Assert.Contains("[0] \"Arizona\" (disabled)", screen);
                // Switching to clubs near you from there asks for the location first.
                Assert.Contains("fragment: LocationConfirmationView", device.Send("tap clubs_near_you"));
                screen = device.Send("tap button_ok");
                AssertLines(screen, "[0] \"Eden Prairie\" checked", "[1] \"Plymouth\"", "[2] \"Highland Park\"");

                // View all locations and back to the clubs near: no more questions.
                Assert.Contains("[1] \"Scottsdale\"", device.Send("tap button_view_all_locations"));
                Assert.Contains("[2] \"Highland Park\"", device.Send("tap clubs_near_you"));
                // Back leaves the selection without changes.
                device.Send("back");

                // Allowed now: straight to the clubs near.
                screen = device.Send("tap plus_button 0");
                Assert.Contains("fragment: LocationFilterSelectionView", screen);
                Assert.Contains("#button_view_all_locations", screen);
                Assert.DoesNotContain("Scottsdale", screen);
            }
        }

        [Fact]
        public void WithLocationOffTheNoLocationsDialogLeadsToTheLocationSettings()
        {
            using (var device = new DeviceDriver())
            {
                OpenCustomFilter(device);
                // The device reports no position at all.
                device.Send("location off");
                device.Send("tap plus_button 0");
                var screen = device.Send("tap button_ok");
                Assert.Contains("activity: NoLocationsDialogView", screen);
                Assert.Contains("#message TextView \"We would like to use your location to find the clubs near you.\"", screen);
                Assert.Contains("#ConfirmButton Button \"Settings\"", screen);

                // Settings sends the system's location settings intent. Without a position, the
                // near list then has no rows.
                screen = device.Send("tap ConfirmButton");
                Assert.Contains("intent: android.settings.LOCATION_SOURCE_SETTINGS", screen);
                Assert.Contains("fragment: LocationFilterSelectionView", screen);
                Assert.Contains("#filter_listview MvxListView 0 rows", screen);
            }
        }

        [Fact]
        public void AtMostThreeClubsCanBeChosenAndTheLastClubCannotBeRemoved()
        {
            using (var device = new DeviceDriver())
            {
                OpenCustomFilter(device);
                device.Send("tap plus_button 0");
                device.Send("tap button_do_not_allow");
                device.Send("item filter_listview 4");
                // With the home club, ticking rows 4 and 5 makes three clubs, and the fourth club
                // is then disabled.
                var screen = device.Send("item filter_listview 5");
                AssertLines(screen, "[1] \"Scottsdale\" (disabled)", "[3] \"Eden Prairie\" checked", "[4] \"Highland Park\" checked", "[5] \"Plymouth\" checked");

                // A fourth is not taken; unticking one frees the others again.
                Assert.Contains("[1] \"Scottsdale\" (disabled)", device.Send("item filter_listview 1"));
                // Unticking Plymouth drops the choice to two, so Scottsdale becomes selectable
                // again.
                screen = device.Send("item filter_listview 5");
                AssertLines(screen, "[1] \"Scottsdale\"", "[5] \"Plymouth\"");
                // Plymouth is ticked again, so three clubs go back to the filter.
                device.Send("item filter_listview 5");

                screen = device.Send("tap two_buttons_right_button");
                Assert.Contains("[0] \"Location\" \"Eden Prairie\" \"Highland Park\" \"Plymouth\" #plus_button #remove_button #remove_button #remove_button\n", screen);
                // 7 + 3 + 4 gives 14 across the three clubs, and each club has its own remove
                // button.
                Assert.Contains("\"View Classes (14)\"", screen);

                // remove_button 0 removes the first club listed.
                Assert.Contains("[0] \"Location\" \"Highland Park\" \"Plymouth\"", device.Send("tap remove_button 0"));
                screen = device.Send("tap remove_button 0");
                Assert.Contains("[0] \"Location\" \"Plymouth\"", screen);
                // Plymouth alone gives 4, and the one remaining club has no remove button.
                Assert.Contains("\"View Classes (4)\"", screen);
                Assert.DoesNotContain("#remove_button", screen);
            }
        }

        [Fact]
        public void AnInstructorWhoTeachesOnlyAtTheChosenClubsNeedsNoLocationsAndCountsFollowTheOtherFilters()
        {
            using (var device = new DeviceDriver())
            {
                OpenCustomFilter(device);
                device.Send("tap plus_button 2");
                device.Send("item filter_listview 0");
                device.Send("tap two_buttons_right_button");

                // Early morning at Eden Prairie: Maya's two 6:00 classes and Daniel's Friday 7:00; Sofia teaches none.
                var screen = device.Send("tap plus_button 1");
                // The counts follow the early-morning filter: 1 + 2 gives 3, matching that
                // period's count. An instructor with none in that period is left out.
                AssertLines(screen, "[1] \"Daniel O.\" \"(1)\"", "[3] \"Maya L.\" \"(2)\"");
                Assert.DoesNotContain("Sofia", screen);

                // A name is matched from its start only; clearing the search shows all again.
                screen = device.Send("type search_text L.");
                // Matching starts at the beginning of a name, so text from the middle of a name
                // leaves no rows.
                Assert.Contains("#filter_listview MvxListView 0 rows", screen);
                Assert.DoesNotContain("\"Maya L.\"", screen);
                // cancel_image clears the typed text and brings every row back.
                Assert.Contains("[3] \"Maya L.\" \"(2)\"", device.Send("tap cancel_image"));

                // Cancel keeps the search as it was.
                device.Send("item filter_listview 3");
                Assert.Contains("[1] \"Filter by\" \"Instructor\" #plus_button\n", device.Send("tap two_buttons_left_button"));

                // Skip leaves the other clubs out.
                device.Send("tap plus_button 1");
                // This instructor also teaches at other clubs, so Done leads to the locations
                // screen instead of back to the filter.
                device.Send("item filter_listview 3");
                Assert.Contains("fragment: InstructorLocationsView", device.Send("tap two_buttons_right_button"));
                screen = device.Send("tap two_buttons_left_button");
                Assert.Contains("[0] \"Location\" \"Eden Prairie\" #plus_button\n", screen);
                Assert.Contains("[1] \"Filter by\" \"Instructor\" \"Maya L.\"", screen);
                // With Skip, only the home club remains, and 2 is this instructor's early-morning
                // classes there.
                Assert.Contains("\"View Classes (2)\"", screen);

                // Scottsdale only: Lucas teaches nowhere else, so done goes straight back.
                device.Send("tap plus_button 0");
                device.Send("tap button_do_not_allow");
                // Ticking Scottsdale (row 1) and unticking the home club (row 3) leaves Scottsdale
                // as the only club.
                device.Send("item filter_listview 1");
                device.Send("item filter_listview 3");
                Assert.Contains("[0] \"Location\" \"Scottsdale\" #plus_button\n", device.Send("tap two_buttons_right_button"));
                screen = device.Send("tap plus_button 1");
                // The early-morning filter still applies, so only the one instructor with a class
                // there is listed, with 1 class.
                AssertLines(screen, "[1] \"Lucas M.\" \"(1)\"");
                device.Send("item filter_listview 1");
                screen = device.Send("tap two_buttons_right_button");
                // That instructor teaches at no other club, so Done returns straight to the custom
                // filter.
                Assert.Contains("fragment: CustomFilterView", screen);
                Assert.Contains("[1] \"Filter by\" \"Instructor\" \"Lucas M.\"", screen);
            }
        }

        #endregion

        /// <summary>Logs in (by default as ann.lee, home club Eden Prairie) and taps find a class.</summary>
        private static string OpenCustomFilter(DeviceDriver device, string userName = "ann.lee", string password = "Namaste1")
        {
            // Every Send returns the screen after its step. Only the dump after tapping
            // create_button is returned, and that is the custom filter.
            device.Start();
            device.Send("tap button_i_agree");
            device.Send("tap login_manually");
            device.Send("type EditTextLogin " + userName);
            device.Send("type EditTextPassword " + password);
            device.Send("tap ButtonLogin");
            device.Send("tap button_ok");
            return device.Send("tap create_button");
        }

        /// <summary>Each line is on the screen whole, to its end (so a row that should not be ticked is not).</summary>
        private static void AssertLines(string screen, params string[] lines)
        {
            foreach (var line in lines)
            {
                // Appending a newline to both sides makes a row match only whole. For example,
                // "[5] \"Plymouth\"" would otherwise also match "[5] \"Plymouth\" checked".
                Assert.Contains(line + "\n", screen + "\n");
            }
        }
    }
}
