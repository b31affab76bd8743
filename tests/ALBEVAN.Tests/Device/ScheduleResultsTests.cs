/*
 * Drives the app through a DeviceDriver to the results of a Find a Class search and checks them
 * against the Eden Prairie Yoga timetable. The checks cover the calendar, the day list, class
 * details and instructor details. Every test begins with OpenResults, which logs Ann in and runs
 * the search. Expected dates come from Sunday on the local clock, so every check is relative to
 * the week the tests run in. List rows appear in the screen text as [index] followed by their
 * quoted texts, and widgets as #id, type and text. One test edits a copy of data.json and restarts
 * ClubApiServer on the same port to show which actions reload data.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ApiServer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ALBEVAN.Tests.Device
{
    /// <summary>
    /// Jobs 10, 12 and 13 through the device: the schedule results of a search (this week's calendar, one day at a time
    /// grouped by day part, no classes, cancelled classes, paging, refresh, edit search), a class's details with its
    /// actions, and an instructor's details with view schedule. Ann's search is her home club, Eden Prairie, whose Yoga
    /// classes (stubs/ApiServer/data.json) are Monday 6:00 Vinyasa Flow and 18:00 Hatha, Tuesday 9:30 Yin, Wednesday
    /// 6:00 Vinyasa, Friday 7:00 Hot Flow (cancelled in even ISO weeks), Saturday 9:00 Vinyasa and Sunday 16:00 Yin;
    /// none on Thursday.
    /// </summary>
    public class ScheduleResultsTests
    {
        /// <summary>
        /// The class details test formats its expected long date with en-US, the form the app's
        /// time line is expected to use.
        /// </summary>
        private static readonly CultureInfo Phone = new CultureInfo("en-US");

        /// <summary>This week, Sunday first, as the app's calendar shows it.</summary>
        private static DateTime Sunday
        {
            get
            {
                // DayOfWeek counts from Sunday as 0, so subtracting it gives this week's Sunday;
                // on a Wednesday (3) the result is three days earlier.
                var today = DateTime.Now.Date;
                return today.AddDays(-(int)today.DayOfWeek);
            }
        }

        [Fact]
        public void ResultsShowADayOfThisWeekByDayPartAndTheDayChangesByCalendarAndPaging()
        {
            using (var device = new DeviceDriver())
            {
                var screen = OpenResults(device);
                Assert.Contains("fragment: ScheduleResultsView", screen);
                // The seven #date lines are the calendar's day numbers from Sunday to Saturday,
                // compared in order. AddDays rolls over month ends, so a week starting on the 30th
                // of a 31-day month expects 30, 31, 1, 2, 3, 4, 5.
                var dates = Lines(screen, "#date ");
                Assert.Equal(Enumerable.Range(0, 7).Select(i => "#date TextViewX \"" + Sunday.AddDays(i).Day + "\""), dates);

                // tap date N selects calendar day N, counting from Sunday as 0, so 1 is Monday.
                screen = device.Send("tap date 1");
                AssertMonday(screen);

                // Paging to the next day, then back.
                screen = device.Send("item scheduleDay 2");
                // After paging from Monday to Tuesday, Tuesday's Early Morning has no class, so
                // its header carries the no-classes message, and the 9:30 Yin comes under Late
                // Morning.
                Assert.Contains("[0] \"Early Morning\" \"5:00 - 8:00AM\" \"Your search has no classes at this time of day.\" (disabled)", screen);
                Assert.Contains("[1] \"Late Morning\" \"8:00 - 11:00AM\" (disabled)", screen);
                Assert.Contains("[2] \"9:30\" \"to\" \"10:30\" \"Yin Yoga\" \"Eden Prairie\\nStudio B\" \"Sofia R.\"", screen);
                AssertMonday(device.Send("item scheduleDay 0"));

                // Thursday has no Yoga class at Eden Prairie.
                screen = device.Send("tap date 4");
                // Thursday (date 4) has no classes, so an empty-state title and message replace
                // the class list altogether.
                Assert.Contains("#title TextView \"No classes\"", screen);
                Assert.Contains("#message TextView \"Please select a different day.\"", screen);
                Assert.DoesNotContain("#class_list_view", screen);

                // Edit search goes back to the custom filter.
                screen = device.Send("tap two_buttons_left_button");
                // two_buttons_left_button is Edit search; the filter still has Ann's home club as
                // its location.
                Assert.Contains("fragment: CustomFilterView", screen);
                Assert.Contains("\"Location\" \"Eden Prairie\"", screen);
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void PagingPastTheWeeksEdgesMovesTheCalendarToTheNeighbouringWeek()
        {
            using (var device = new DeviceDriver())
            {
                OpenResults(device);
                // Saturday is date 6, and its only class is the 9:00 Vinyasa Flow.
                var screen = device.Send("tap date 6");
                Assert.Contains("\"9:00\" \"to\" \"10:30\" \"Vinyasa Flow\" \"Eden Prairie\\nStudio A\" \"Sofia R.\"", screen);

                // Saturday's next day is next week's Sunday: the calendar follows.
                screen = device.Send("item scheduleDay 2");
                // The first #date line is the calendar's Sunday. After paging past Saturday it
                // must be next week's Sunday, seven days on, whose list includes the 16:00 Yin
                // shown as 4:00.
                Assert.Equal("#date TextViewX \"" + Sunday.AddDays(7).Day + "\"", Lines(screen, "#date ").First());
                Assert.Contains("[4] \"4:00\" \"to\" \"5:00\" \"Yin Yoga\" \"Eden Prairie\\nStudio B\" \"Maya L.\"", screen);

                // And back to this week's Saturday.
                screen = device.Send("item scheduleDay 0");
                // Paging back returns the calendar to this week, with Saturday's class listed
                // again.
                Assert.Equal("#date TextViewX \"" + Sunday.Day + "\"", Lines(screen, "#date ").First());
                Assert.Contains("\"9:00\" \"to\" \"10:30\" \"Vinyasa Flow\" \"Eden Prairie\\nStudio A\" \"Sofia R.\"", screen);

                // A swipe on the calendar moves a whole week: Saturday to next Saturday.
                screen = device.Send("item calendar 2");
                // item calendar 2 swipes the calendar forward a whole week and keeps the weekday,
                // so next Saturday's Vinyasa Flow is listed.
                Assert.Equal("#date TextViewX \"" + Sunday.AddDays(7).Day + "\"", Lines(screen, "#date ").First());
                Assert.Contains("\"9:00\" \"to\" \"10:30\" \"Vinyasa Flow\" \"Eden Prairie\\nStudio A\" \"Sofia R.\"", screen);
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void AClassIsCancelledOnlyInTheWeeksTheServerCancelsItAndItsDetailsSayIt()
        {
            using (var device = new DeviceDriver())
            {
                OpenResults(device);
                var friday = Sunday.AddDays(5);
                // The data cancels Hot Flow in even ISO weeks, so this Friday's marker depends on
                // the week the test runs in, and next week's Friday is expected to show the
                // opposite.
                var cancelledThisWeek = ISOWeek.GetWeekOfYear(friday) % 2 == 0;
                // The row text before any Cancelled marker; the two spaces and the $ are part of
                // the name as the list shows it.
                var hotFlow = "[1] \"7:00\" \"to\" \"8:00\" \"Hot Flow  $\" \"Eden Prairie\\nHot Room\" \"Daniel O.\"";

                var screen = device.Send("tap date 5");
                // A newline is appended to both sides so the expected text must end the line;
                // otherwise a row expected without the marker would also match a row that has it.
                Assert.Contains(hotFlow + (cancelledThisWeek ? " \"Cancelled\"" : string.Empty) + "\n", screen + "\n");
                screen = device.Send("item calendar 2");
                Assert.Contains(hotFlow + (cancelledThisWeek ? string.Empty : " \"Cancelled\"") + "\n", screen + "\n");

                // The cancelled week's class: its details say so and offer no video; the other week's has its preview.
                if (cancelledThisWeek)
                {
                    // The cancelled week is opened first. If that is this week, the calendar
                    // swipes back from next week; otherwise it stays on next week's Friday.
                    device.Send("item calendar 0");
                }
                screen = device.Send("item class_list_view 1");
                Assert.Contains("fragment: ClassDetailsView", screen);
                Assert.Contains("#cancel_text TextView \"Cancelled\"", screen);
                Assert.DoesNotContain("#video", screen);

                device.Send("back");
                // After going back, the calendar swipes to the other week: forward when the
                // cancelled Friday was this week, back otherwise.
                device.Send(cancelledThisWeek ? "item calendar 2" : "item calendar 0");
                screen = device.Send("item class_list_view 1");
                Assert.Contains("#class_name TextViewX \"Hot Flow\"", screen);
                Assert.DoesNotContain("#cancel_text", screen);
                Assert.Contains("#video RelativeLayout \"Class Preview\"", screen);
                Assert.Contains("#image_for_video ImageView (image 1x1)", screen);
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void RefreshReloadsTheWeekFromTheServerWhileChangingTheDayKeepsWhatWasLoaded()
        {
            // A temp file with a unique name holds the edited copy, so the data.json copied next
            // to the tests stays unchanged.
            var changed = Path.Combine(Path.GetTempPath(), "albevan-data-" + Guid.NewGuid().ToString("N") + ".json");
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
            // Timetable entry 101 is Monday's early Vinyasa Flow. Its start moves to 06:30 and its
            // instructor to 303, which the later checks expect to show as Sofia R.
            var monday = data["timetable"].First(t => (int)t["id"] == 101);
            monday["start"] = "06:30";
            monday["instructor_id"] = 303;
            File.WriteAllText(changed, data.ToString());

            // server is replaced inside the try, so the finally block stops whichever instance was
            // started last.
            var server = new ClubApiServer();
            try
            {
                server.Start();
                // The port is kept so the replacement server listens where the app already sends
                // its requests.
                var port = server.Port;
                using (var device = new DeviceDriver())
                {
                    OpenResults(device, "--api", server.BaseUrl);
                    AssertMonday(device.Send("tap date 1"));

                    // The club changes Monday's first class on the server.
                    server.Stop();
                    server = new ClubApiServer(changed);
                    server.Start(port);

                    // Changing the day away and back must still show the Monday loaded before the
                    // edit, not the changed data.
                    device.Send("tap date 2");
                    AssertMonday(device.Send("tap date 1"));

                    // The refresher reloads the week, so Monday's first class now shows the new
                    // time and instructor, and Maya L. no longer appears that day.
                    var screen = device.Send("tap refresher");
                    Assert.Contains("[1] \"6:30\" \"to\" \"7:30\" \"Vinyasa Flow\" \"Eden Prairie\\nStudio A\" \"Sofia R.\"", screen);
                    Assert.DoesNotContain("\"Maya L.\"", screen);
                    Assert.Equal(0, device.Quit());
                }
            }
            finally
            {
                server.Stop();
                File.Delete(changed);
            }
        }

        [Fact]
        public void AClassOpensItsDetailsWhoseActionsSendIntents()
        {
            using (var device = new DeviceDriver())
            {
                OpenResults(device);
                device.Send("tap date 1");
                var screen = device.Send("item class_list_view 1");
                Assert.Contains("fragment: ClassDetailsView", screen);
                Assert.Contains("#class_name TextViewX \"Vinyasa Flow\"", screen);
                // The time line holds the class hours and this Monday's long date in en-US form.
                // U+202F narrow spaces are replaced by plain spaces, so the comparison does not
                // depend on which space the formatter used.
                Assert.Contains("#time TextView \"6:00 - 7:00 am\\n" + Sunday.AddDays(1).ToString("dddd, MMMM d, yyyy", Phone) + "\"", screen.Replace('\u202f', ' '));
                Assert.Contains("#instructor_text TextViewX \"Maya L.\"", screen);
                Assert.Contains("#location TextViewX \"Eden Prairie\"", screen);
                Assert.Contains("#studio TextView \"Studio A\"", screen);
                Assert.Contains("#description TextView \"A flowing practice that links breath and movement through sun salutations, standing poses and a long final rest. All levels welcome.\"", screen);
                Assert.Contains("#video RelativeLayout \"Class Preview\"", screen);

                // Each action's intent is the last line of the screen after the tap, which is why
                // EndsWith is used.
                Assert.EndsWith("intent: android.intent.action.DIAL tel:952-555-0101", device.Send("tap button_call"));
                // The calendar gets the class's start and end.
                var monday = Sunday.AddDays(1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                // The date is formatted with the invariant culture, so yyyy-MM-dd reads the same
                // whatever the computer's culture is.
                Assert.EndsWith("intent: android.intent.action.EDIT vnd.android.cursor.item/event " + monday + " 06:00 - " + monday + " 07:00", device.Send("tap calendar_button"));
                // The map link is loc: followed by latitude and longitude with dot decimals.
                Assert.EndsWith("intent: android.intent.action.VIEW http://maps.google.com/maps?q=loc:44.8547,-93.4708", device.Send("tap location"));
                Assert.EndsWith("intent: android.intent.action.VIEW https://media.example/videos/yoga/vinyasa-flow.m3u8 video/*", device.Send("tap video"));

                // Share offers the apps that can send text; the one picked gets the class.
                screen = device.Send("tap share_button");
                // Share opens a chooser dialog. Picking item 1, Email, closes it and sends the
                // class as plain text.
                Assert.Contains("dialog: AlertDialog \"Share via\"", screen);
                Assert.Contains("[0] \"Messaging\"", screen);
                Assert.Contains("[1] \"Email\"", screen);
                screen = device.Send("item list 1");
                Assert.DoesNotContain("dialog:", screen);
                Assert.Contains("intent: android.intent.action.SEND text/plain \"I’m heading to Vinyasa Flow at LifePower Eden Prairie on Monday at 6:00 am.", screen.Replace('\u202f', ' '));

                // A class without media has no preview.
                device.Send("back");
                // back returns to Monday's results, where row 6 is the evening Hatha class, which
                // has no media.
                screen = device.Send("item class_list_view 6");
                Assert.Contains("#class_name TextViewX \"Hatha Yoga\"", screen);
                Assert.Contains("#time TextView \"6:00 - 7:15 pm\\n", screen.Replace('\u202f', ' '));
                Assert.DoesNotContain("#video", screen);
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void OnAPhoneSetToGermanTheMapStillGetsTheClubsCoordinates()
        {
            using (var device = new DeviceDriver())
            {
                // Under de-DE the decimal separator is a comma, yet the map link must still carry
                // the same dot-separated coordinates.
                OpenResults(device, "--locale", "de-DE");
                device.Send("tap date 1");
                Assert.Contains("fragment: ClassDetailsView", device.Send("item class_list_view 1"));
                Assert.EndsWith("intent: android.intent.action.VIEW http://maps.google.com/maps?q=loc:44.8547,-93.4708", device.Send("tap location"));
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void TheInstructorOpensTheirDetailsAndViewScheduleShowsOnlyTheirClasses()
        {
            using (var device = new DeviceDriver())
            {
                OpenResults(device);
                device.Send("tap date 1");
                device.Send("item class_list_view 1");
                // The instructor's name on the class details opens that instructor's page.
                var screen = device.Send("tap instructor_text");
                Assert.Contains("fragment: InstructorDetailsView", screen);
                Assert.Contains("action bar: \"Maya L.\"", screen);
                // Maya's Eden Prairie classes this week: Vinyasa Flow on Monday and Wednesday, Yin Yoga on Sunday.
                Assert.Contains("#left_text_divider TextView \"Classes This Week\"\n#right_text_divider TextView \"3\"", screen);
                // The count says three classes, and the list checked is Yin Yoga followed directly
                // by Vinyasa Flow.
                Assert.Contains("#text TextView \"·  Yin Yoga\"\n#text TextView \"·  Vinyasa Flow\"\n", screen);
                Assert.Contains("#left_text_divider TextView \"Club Locations\"\n#right_text_divider TextView \"1\"", screen);
                Assert.Contains("#text TextView \"·  LifePower Eden Prairie\"", screen);

                // View schedule replaces the search with one for this instructor, so Monday lists
                // her Vinyasa Flow but not the Hatha class taught by Daniel O.
                screen = device.Send("tap button_view_schedule");
                Assert.Contains("fragment: ScheduleResultsView", screen);
                screen = device.Send("tap date 1");
                Assert.Contains("[1] \"6:00\" \"to\" \"7:00\" \"Vinyasa Flow\" \"Eden Prairie\\nStudio A\" \"Maya L.\"", screen);
                Assert.DoesNotContain("Hatha Yoga", screen);

                // The search is now Maya's: edit search shows her as its instructor.
                screen = device.Send("tap two_buttons_left_button");
                Assert.Contains("\"Filter by\" \"Instructor\" \"Maya L.\"", screen);
                Assert.Equal(0, device.Quit());
            }
        }

        /// <summary>Logs Ann in on a fresh install and opens the results of Find a Class's search (her home club).</summary>
        private static string OpenResults(DeviceDriver device, params string[] args)
        {
            // Extra arguments such as --api or --locale are passed on to Start.
            device.Start(args);
            device.Send("tap button_i_agree");
            device.Send("tap login_manually");
            device.Send("type EditTextLogin ann.lee");
            // ann.lee with Namaste1 is the login the manual login test accepts.
            device.Send("type EditTextPassword Namaste1");
            device.Send("tap ButtonLogin");
            device.Send("tap button_ok");
            // create_button opens the custom filter set to Ann's home club, and the right button
            // runs its search.
            Assert.Contains("fragment: CustomFilterView", device.Send("tap create_button"));
            return device.Send("tap two_buttons_right_button");
        }

        /// <summary>Monday at Eden Prairie: Vinyasa Flow early in the morning, Hatha in the evening.</summary>
        private static void AssertMonday(string screen)
        {
            // Seven rows, with disabled day-part headers placed among the class rows. A day part
            // with no class gets the no-classes message on its header.
            Assert.Contains("#class_list_view MvxListView 7 rows", screen);
            Assert.Contains("[0] \"Early Morning\" \"5:00 - 8:00AM\" (disabled)", screen);
            Assert.Contains("[1] \"6:00\" \"to\" \"7:00\" \"Vinyasa Flow\" \"Eden Prairie\\nStudio A\" \"Maya L.\"", screen);
            Assert.Contains("[2] \"Late Morning\" \"8:00 - 11:00AM\" \"Your search has no classes at this time of day.\" (disabled)", screen);
            Assert.Contains("[5] \"Evening\" \"5:00 - 10:00PM\" (disabled)", screen);
            Assert.Contains("[6] \"6:00\" \"to\" \"7:15\" \"Hatha Yoga\" \"Eden Prairie\\nStudio A\" \"Daniel O.\"", screen);
        }

        private static string[] Lines(string screen, string prefix)
        {
            // Ordinal StartsWith compares characters exactly; lines stay in screen order, so
            // callers can take First to read the calendar's Sunday.
            return screen.Split('\n').Where(l => l.StartsWith(prefix, StringComparison.Ordinal)).ToArray();
        }
    }
}
