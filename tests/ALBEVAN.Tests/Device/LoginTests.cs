/*
 * Runs the login jobs on the app through a DeviceDriver, each test from a fresh start. A test
 * sends text commands such as tap, type, scan and wait, then checks the screen text each command
 * returns for activities, widget ids with their texts, or the intents the app reports. Each
 * command acts on the screen the previous one left, so step order matters, and consent must be
 * agreed before any login screen is reached. Two tests point the app, through --api, at a local
 * HttpListener from EmptyPageServer, so that the member lookup or the connection check gets an
 * empty page with a chosen status. Each test ends by asserting that Quit returns 0.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace ALBEVAN.Tests.Device
{
    /// <summary>
    /// Jobs 2-4 (legal consent, card login, manual login and login help) through the device, each from a fresh install
    /// as a new user does it.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// The assistance phone link; tapping a phone number on the card scan screen, the manual
        /// login screen or the login help screen must report a VIEW intent with this value.
        /// </summary>
        private const string Assistance = "tel:18005550199";

        [Fact]
        public void LegalConsentShowsTheLicenceAndThePrivacyPolicyThenAgreeing()
        {
            // The using block disposes the driver even when an assertion throws partway through
            // the test.
            using (var device = new DeviceDriver())
            {
                // On a fresh start the first screen is the consent view, with the licence text
                // collapsed.
                var screen = device.Start();
                Assert.Contains("activity: AcquireLegalConsentView", screen);
                Assert.DoesNotContain("#main_text", screen);

                // The licence opens under its row and closes again from its plus icon.
                screen = device.Send("tap view_license_agreement");
                // Expanding the licence shows its scroll view and text and hides the divider;
                // tapping plus_button reverses both.
                Assert.Contains("#scroll_view_license ScrollView", screen);
                Assert.Contains("#main_text TextView \"PLEASE READ THE TERMS AND CONDITIONS OF THIS END USER LICENSE AGREEMENT", screen);
                Assert.DoesNotContain("#scroll_view_license_divider", screen);
                screen = device.Send("tap plus_button");
                Assert.DoesNotContain("#main_text", screen);
                Assert.Contains("#scroll_view_license_divider View", screen);

                // The privacy policy opens its page; its back button returns to the terms.
                screen = device.Send("tap arrow_right");
                Assert.Contains("activity: LegalConsentPrivacyPolicyWebView", screen);
                Assert.Contains("#actionbar_label TextView \"Privacy Policy\"", screen);
                // Only the page's shape is checked: any https URL ending in privacy-policy
                // matches, wherever it appears in the screen text.
                Assert.Matches(new Regex(@"#privacyPolicyWebView WebView https://\S+privacy-policy"), screen);
                Assert.Contains("activity: AcquireLegalConsentView", device.Send("tap back_button"));

                // Agreeing moves on to the login choice screen, which is why every other test
                // sends this tap first.
                Assert.Contains("activity: LoginView", device.Send("tap button_i_agree"));
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void ScanningAKnownCardShowsTheMemberAndConfirmingLeadsHome()
        {
            using (var device = new DeviceDriver())
            {
                device.Start();
                device.Send("tap button_i_agree");
                var screen = device.Send("tap button_scan");
                Assert.Contains("activity: CardScanLoginView", screen);
                Assert.Contains("#greet_message TextViewX \"Scan your membership card\"", screen);

                // scan hands a card number to the open scanner; 1000123456 is a known member, so
                // the confirmation view shows her name, number, level and visit count.
                screen = device.Send("scan 1000123456");
                Assert.Contains("activity: CardScanConfirmationView", screen);
                Assert.Contains("#member_name TextViewX \"Ann\"", screen);
                Assert.Contains("#member_number TextViewX \"1000123456\"", screen);
                Assert.Contains("#membership_level TextViewX \"Platinum\"", screen);
                Assert.Contains("#club_visits TextViewX \"128\"", screen);
                // The card's barcode is drawn for the member's number.
                var image = Regex.Match(screen, @"#barcode_image ImageView \(image (\d+)x(\d+)\)");
                // The barcode is checked only by size, read from the screen's "(image WxH)" text:
                // width above 100 and height above 10. Passing screen as the message prints the
                // whole screen if the check fails.
                Assert.True(image.Success, screen);
                Assert.True(int.Parse(image.Groups[1].Value) > 100 && int.Parse(image.Groups[2].Value) > 10, screen);

                // Confirming shows the welcome overlay first; its OK leads to the slide menu with
                // the home fragment.
                Assert.Contains("activity: WelcomeOverlayView", device.Send("tap ConfirmButton"));
                screen = device.Send("tap button_ok");
                Assert.Contains("activity: SlideMenuView", screen);
                Assert.Contains("fragment: HomeView", screen);
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void CardScanTimesOutRejectsAnUnknownCardAndNotYouLogsTheMemberOut()
        {
            using (var device = new DeviceDriver())
            {
                device.Start();
                device.Send("tap button_i_agree");
                device.Send("tap button_scan");
                // The assistance number is a phone link.
                Assert.Contains("intent: android.intent.action.VIEW " + Assistance, device.Send("tap phoneNumber"));

                // No card within five seconds: the camera closes and the screen says so.
                var screen = device.Send("wait 6000");
                // Waiting 6000 ms goes past the five-second window, so the error is shown and the
                // scanner closes; a scan sent now is refused and the card scan view stays current.
                Assert.Contains("#greet_error_message TextViewX \"Unable to read your card. Please try again.\"", screen);
                Assert.Contains("scan: no scanner is open", device.Send("scan 1000123456"));
                // device.Screen is read here instead of the result of a new command, to show that
                // the refused scan left the card scan view in place.
                Assert.Contains("activity: CardScanLoginView", device.Screen);

                // Try again opens the camera; a card the clubs do not know is refused.
                screen = device.Send("tap button_try_again");
                // Try again reopens the scanner and sets the error text back to empty.
                Assert.Contains("#greet_error_message TextViewX \"\"", screen);
                // 1000999999 is not a member, so the app stays on the scan view with the not-found
                // message and another Try Again button.
                screen = device.Send("scan 1000999999");
                Assert.Contains("activity: CardScanLoginView", screen);
                Assert.Contains("#greet_error_message TextViewX \"We could not find a member with this card.", screen);
                Assert.Contains("#button_try_again Button \"Try Again\"", screen);

                device.Send("tap button_try_again");
                // A second known card, 1000654321, shows a different member, so the confirmation
                // reflects the card that was scanned.
                screen = device.Send("scan 1000654321");
                Assert.Contains("#member_name TextViewX \"Bo\"", screen);
                Assert.Contains("#membership_level TextViewX \"Gold\"", screen);

                // Not you: back to the login screen, and the scanned member is not kept.
                Assert.Contains("activity: LoginView", device.Send("tap CancelButton"));
                // Quitting and starting again on the same driver lands on the login view and not
                // on consent: the agreement is kept, but the member dismissed by Not you is not.
                Assert.Equal(0, device.Quit());
                Assert.Contains("activity: LoginView", device.Start());
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void ACardCheckThatFailsEndsWithTheErrorShown()
        {
            // A server that answers every request with an empty page: the member lookup gives no member to read.
            string url;
            // EmptyPageServer returns the listener, so this using block disposes it. The usings
            // dispose in reverse order, the device first.
            using (EmptyPageServer(200, out url))
            using (var device = new DeviceDriver())
            {
                // --api with the local URL makes the app send its requests to this server.
                device.Start("--api", url);
                device.Send("tap button_i_agree");
                device.Send("tap button_scan");
                var screen = device.Send("scan 1000123456");
                Assert.Contains("activity: CardScanLoginView", screen);
                // No progress indicator may remain, because the failed lookup must end the wait as
                // well as show the error.
                Assert.DoesNotContain("#progress", screen);
                Assert.Contains("#greet_error_message TextViewX \"We could not find a member with this card.", screen);
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void ACardScanWhileTheServiceIsUnavailableChecksTheConnectionOnceAndSaysSo()
        {
            // The count is raised with Interlocked because the server callback runs on a
            // background task, not on the test thread.
            int checks = 0;
            string url;
            // Every request gets a 503 answer, and only requests for the root path are counted as
            // connection checks.
            using (EmptyPageServer(503, out url, () => Interlocked.Increment(ref checks)))
            using (var device = new DeviceDriver())
            {
                device.Start("--api", url);
                device.Send("tap button_i_agree");
                // With the service unavailable, tapping scan shows a "No internet connection"
                // message. Cancelling it leaves the scan view with the network error and a retry
                // button.
                Assert.Contains("#message TextView \"No internet connection.", device.Send("tap button_scan"));
                var screen = device.Send("tap CancelButton");
                Assert.Contains("#greet_error_message TextViewX \"The network is unavailable.", screen);
                Assert.Contains("#button_try_again", screen);
                // Exactly one root request was made, so the connection check ran once for this
                // scan.
                Assert.Equal(1, checks);
                Assert.Equal(0, device.Quit());
            }
        }

        /// <summary>A server of the test's own that answers every request with an empty page of the status given; a request for its root (the app's connection check) is reported.</summary>
        private static HttpListener EmptyPageServer(int status, out string url, Action rootRequested = null)
        {
            url = "http://127.0.0.1:" + HomeAndMenuTests.ClosedPort();
            var server = new HttpListener();
            // An HttpListener prefix must end in a slash; this one covers every path on that port.
            server.Prefixes.Add(url + "/");
            server.Start();
            // Requests are served on a background task, so the method returns the started listener
            // at once. The loop keeps going while the listener is listening.
            Task.Run(async () =>
            {
                while (server.IsListening)
                {
                    var context = await server.GetContextAsync();
                    // The root request is reported before the response is closed, so the count is
                    // already updated by the time the app gets its answer.
                    if (context.Request.Url.AbsolutePath == "/" && rootRequested != null)
                    {
                        rootRequested();
                    }
                    // No body is written, so each answer is an empty page carrying the given
                    // status.
                    context.Response.StatusCode = status;
                    context.Response.Close();
                }
            });
            return server;
        }

        [Fact]
        public void ManualLoginRefusesEmptyFieldsAndAWrongPasswordThenLogsIn()
        {
            using (var device = new DeviceDriver())
            {
                device.Start();
                device.Send("tap button_i_agree");
                var screen = device.Send("tap login_manually");
                Assert.Contains("activity: ManualLoginView", screen);
                Assert.DoesNotContain("#message", screen);

                // Empty fields are refused before asking the server, also with only the username.
                Assert.Contains("#message TextView \"Please enter correct username & password.\"", device.Send("tap ButtonLogin"));
                // Typing into a field clears the message. With only the username filled in, the
                // next tap fails the same check again.
                Assert.DoesNotContain("#message", device.Send("type EditTextLogin ann.lee"));
                Assert.Contains("#message TextView \"Please enter correct username & password.\"", device.Send("tap ButtonLogin"));

                // A wrong password: the server's refusal shows; typing again clears it.
                device.Send("type EditTextPassword Namaste2");
                // ann.lee with Namaste2 reaches the server and is refused, so the view stays on
                // manual login and shows the server's message.
                screen = device.Send("tap ButtonLogin");
                Assert.Contains("activity: ManualLoginView", screen);
                Assert.Contains("#message TextView \"Unable to login with Userid/Password. Please try again.\"", screen);
                Assert.DoesNotContain("#message", device.Send("type EditTextPassword Namaste1"));

                // With Namaste1 the login succeeds and shows the welcome overlay, as a card
                // confirmation does.
                Assert.Contains("activity: WelcomeOverlayView", device.Send("tap ButtonLogin"));
                screen = device.Send("tap button_ok");
                Assert.Contains("fragment: HomeView", screen);
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void AMemberWithoutAHomeClubLogsInAndTheAppKeepsRunning()
        {
            using (var device = new DeviceDriver())
            {
                device.Start();
                device.Send("tap button_i_agree");
                device.Send("tap login_manually");
                // dev.patel is the member whose profile has no home club.
                device.Send("type EditTextLogin dev.patel");
                device.Send("type EditTextPassword Lotus-pose4");

                // The member's details are fetched in the background; a profile without a club does not crash the app.
                var screen = device.Send("tap ButtonLogin");
                Assert.Contains("activity: WelcomeOverlayView", screen);
                // Both screens are checked for a crash: line, because the background fetch of the
                // member's details may finish after the overlay is already shown.
                Assert.DoesNotContain("crash:", screen);
                screen = device.Send("tap button_ok");
                Assert.Contains("fragment: HomeView", screen);
                Assert.DoesNotContain("crash:", screen);
                Assert.Equal(0, device.Quit());
            }
        }

        [Fact]
        public void LoginHelpOpensEachWebPageAndCallsAssistance()
        {
            using (var device = new DeviceDriver())
            {
                device.Start();
                device.Send("tap button_i_agree");

                // The assistance number is a phone link on the log-in screen too.
                device.Send("tap login_manually");
                // Each link tap reports a VIEW intent carrying the URI it would open.
                Assert.Contains("intent: android.intent.action.VIEW " + Assistance, device.Send("tap phoneNumber"));

                var screen = device.Send("tap LinkLoginHelp");
                Assert.Contains("activity: LoginHelpView", screen);
                Assert.Contains("#actionbar_label TextView \"Login Help\"", screen);
                // link_text opens the site's home page; the three arrow rows open the help pages
                // for a forgotten username or password and the account creation page.
                Assert.Contains("intent: android.intent.action.VIEW https://www.fitnessclub.example", device.Send("tap link_text"));
                Assert.Contains("intent: android.intent.action.VIEW https://www.fitnessclub.example/en/log-in-help.html?destination=forgotUsername", device.Send("tap arrow_right_forgot_username"));
                Assert.Contains("intent: android.intent.action.VIEW https://www.fitnessclub.example/en/log-in-help.html?destination=forgotPassword", device.Send("tap arrow_right_forgot_password"));
                Assert.Contains("intent: android.intent.action.VIEW https://www.fitnessclub.example/en/create-an-account.html", device.Send("tap arrow_right_create_account"));
                screen = device.Send("tap button_call");
                // The call button reports the same assistance link, and the help view stays the
                // current activity.
                Assert.Contains("intent: android.intent.action.VIEW " + Assistance, screen);
                Assert.Contains("activity: LoginHelpView", screen);
                Assert.Equal(0, device.Quit());
            }
        }
    }
}
