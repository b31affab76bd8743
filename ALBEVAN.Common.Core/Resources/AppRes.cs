/*
 * Holds every text, image name, colour and style that the shared code reads, as static settable
 * properties with defaults, grouped into nested classes by kind or by screen. Styles are composed
 * from Colors when Styles is initialized. Styles.GetStyle finds a style by its property name
 * through reflection, which is why System.Reflection is imported. Images.GetImage passes a name
 * through unchanged. Same-named texts in different nested classes are separate properties, so
 * changing one leaves the others as they were.
 */
using System.Reflection;

namespace ALBEVAN.Common.Core.Resources
{
    /// <summary>
    /// Texts, images, colours and styles of the application; an application variant assigns its own values at start.
    /// </summary>
    public static class AppRes
    {
        /// <summary>
        /// Holds the zero value of PlatformType until something assigns it.
        /// </summary>
        public static PlatformType Platform { get; set; }

        /// <summary>
        /// Like Platform, this stays at the enum's zero value until assigned.
        /// </summary>
        public static ApplicationType AppType { get; set; }

        /// <summary>
        /// Shared texts not tied to one screen. Cancel, Done, Settings, Sign Out, Call Club and
        /// Save Schedule also exist as separate properties in the screen classes below, so a
        /// variant has to set each copy it wants changed.
        /// </summary>
        public static class Strings
        {
            public static string BuildVersion { get; set; } = "Build Version";
            public static string CallClub { get; set; } = "Call Club";
            public static string Cancel { get; set; } = "Cancel";
            public static string ClassSchedule { get; set; } = "Class Schedule";
            public static string ClubInformation { get; set; } = "Club Information";
            public static string Done { get; set; } = "Done";
            public static string EditFilters { get; set; } = "Edit Filters";
            public static string EvsanixApiKey { get; set; } = "ALBEVAN-EVSANIX-KEY-0001";
            public static string FilterBy { get; set; } = "Filter by";
            public static string InternetFailureMessage { get; set; } = "Unable to connect to the internet. Please check your connection and try again.";
            /// <summary>
            /// Links are full URLs kept as plain strings; nothing in this class checks their form.
            /// </summary>
            public static string LinkGroupFitness { get; set; } = "https://www.fitclub.example/group-fitness";
            public static string LinkYoga { get; set; } = "https://www.fitclub.example/yoga";
            public static string SaveSchedule { get; set; } = "Save Schedule";
            public static string ScanYourCard { get; set; } = "Scan your card";
            public static string Settings { get; set; } = "Settings";
            public static string SignOut { get; set; } = "Sign Out";
            public static string SignOutMessage { get; set; } = "Are you sure you want to sign out?";
            public static string UseMyLTAccount { get; set; } = "Log in with my account";
        }

        /// <summary>
        /// Image names carry no folder or extension; screens pass them through GetImage below.
        /// </summary>
        public static class Images
        {
            public static string ActionBarLogo { get; set; } = "actionbar_logo";
            public static string Add { get; set; } = "icon_add";
            public static string ArrowRight { get; set; } = "icon_arrow_right";
            public static string BgFilter_1 { get; set; } = "home_bg_1";
            public static string BgFilter_2 { get; set; } = "home_bg_2";
            public static string BgFilter_3 { get; set; } = "home_bg_3";
            public static string BgFilter_4 { get; set; } = "home_bg_4";
            /// <summary>
            /// Call and ClubDetailsPhone start with the same drawable but are separate properties,
            /// so a variant may give them different icons.
            /// </summary>
            public static string Call { get; set; } = "icon_phone";
            public static string CardDirection { get; set; } = "card_direction";
            public static string Close { get; set; } = "icon_close";
            public static string ClubDetailsPhone { get; set; } = "icon_phone";
            public static string CreateScheduler { get; set; } = "menu_create_schedule";
            public static string EarlyMorning { get; set; } = "early_morning";
            public static string EditImage { get; set; } = "icon_edit";
            public static string Empty { get; set; } = "empty";
            public static string Feedback { get; set; } = "menu_feedback";
            public static string Home { get; set; } = "menu_home";
            public static string IconClassCancelled { get; set; } = "icon_class_cancelled";
            /// <summary>
            /// DetailsImageExtension.GetFullPath puts this name into its Images/{0}.png path for
            /// cancelled and unknown images, so reassigning it also changes those paths.
            /// </summary>
            public static string IconErrorRed { get; set; } = "icon_error_red";
            public static string IconView { get; set; } = "icon_view";
            public static string Info { get; set; } = "menu_info";
            public static string Instructor { get; set; } = "instructor";
            public static string Loading_1 { get; set; } = "loading1";
            public static string Location { get; set; } = "location";
            /// <summary>
            /// Logo and LogoLight default to the same drawable; a variant with a light logo sets
            /// LogoLight on its own.
            /// </summary>
            public static string Logo { get; set; } = "logo";
            public static string LogoLight { get; set; } = "logo";
            public static string MembershipCard { get; set; } = "icon_membershipcard";
            public static string Minus { get; set; } = "icon_minus";
            public static string NoInstructorPhoto { get; set; } = "no_instructor_image";
            public static string Play { get; set; } = "play";
            public static string Plus { get; set; } = "icon_plus";
            public static string Remove { get; set; } = "icon_remove";
            public static string ScanErrorImage { get; set; } = "icon_error";
            public static string ScanSuccessImage { get; set; } = "icon_scan_success";
            public static string Search { get; set; } = "abc_ic_search_api_mtrl_alpha";
            public static string Settings { get; set; } = "menu_settings";
            public static string ShareSocial { get; set; } = "icon_share";
            public static string Signout { get; set; } = "menu_signout";
            public static string Slogan { get; set; } = "icon_breathe";
            public static string Swipe { get; set; } = "swipe";
            public static string YogaHomeBackground { get; set; } = "home_background";

            /// <summary>
            /// Gives the Android drawable name of an image of this table.
            /// </summary>
            public static string GetImage(string drawableName)
            {
                return drawableName;
            }
        }

        /// <summary>
        /// Base palette. Most Styles below take their colours from these properties, while the
        /// error styles build their red inline.
        /// </summary>
        public static class Colors
        {
            public static XColor ActionBarScheduleBackground { get; set; } = new XColor(96, 96, 96);
            public static XColor BackgroundGray { get; set; } = new XColor(238, 238, 238);
            public static XColor BackgroundPage { get; set; } = new XColor(242, 242, 242);
            public static XColor BodyCopy { get; set; } = new XColor(68, 68, 68);
            public static XColor DayPartIcons { get; set; } = new XColor(0, 88, 140);
            /// <summary>
            /// Used as the disabled text colour of Button and Button_InPage.
            /// </summary>
            public static XColor DeActivatedButton { get; set; } = new XColor(153, 153, 153);
            public static XColor DrawerHeader { get; set; } = new XColor(40, 40, 40);
            public static XColor DrawerLinkSeparator { get; set; } = new XColor(70, 70, 70);
            public static XColor DrawerSeparator { get; set; } = new XColor(55, 55, 55);
            public static XColor NavigationBarBackground { get; set; } = new XColor(34, 34, 34);
            /// <summary>
            /// Serves as the pressed text or background colour in most of the styles below.
            /// </summary>
            public static XColor PressedState { get; set; } = new XColor(0, 90, 150);
            /// <summary>
            /// Read by Button, Button_InPage, CalendarButtonCurrent, CalendarButtonSelected,
            /// FilterParameterSelected, Link and Login_Edit, so a new value set before Styles is
            /// initialized restyles all of them.
            /// </summary>
            public static XColor PrimaryBrand { get; set; } = new XColor(0, 122, 194);
            /// <summary>
            /// Also the disabled text colour of most styles and Login_Edit's normal border colour.
            /// </summary>
            public static XColor TextColorOnBackground { get; set; } = new XColor(153, 153, 153);
            public static XColor Transparent { get; set; } = new XColor(0, 0, 0, 0);
            public static XColor WhiteBackground { get; set; } = new XColor(255, 255, 255);
        }

        /// <summary>
        /// Each style gives text and background colours, and for some a border, for normal, pressed
        /// and disabled states, plus a font and a size. The initializers read Colors once, when
        /// Styles is initialized, so a variant must assign its Colors before anything reads Styles,
        /// including GetStyle. A Colors value assigned later is not read again here.
        /// </summary>
        public static class Styles
        {
            /// <summary>
            /// In the disabled state the brand background stays and only the text turns grey.
            /// </summary>
            public static XStyle Button { get; set; } = new XStyle
            {
                Text = Colors.WhiteBackground,
                Text_Pressed = Colors.WhiteBackground,
                Text_Disabled = Colors.DeActivatedButton,
                Background = Colors.PrimaryBrand,
                Background_Pressed = Colors.PressedState,
                Background_Disabled = Colors.PrimaryBrand,
                Font = FontType.SwissBold,
                Size = 28
            };

            /// <summary>
            /// Outlined variant: brand text and border on white, with a grey background and darker
            /// brand when pressed. Only the text changes when disabled.
            /// </summary>
            public static XStyle Button_InPage { get; set; } = new XStyle
            {
                Text = Colors.PrimaryBrand,
                Text_Pressed = Colors.PressedState,
                Text_Disabled = Colors.DeActivatedButton,
                Background = Colors.WhiteBackground,
                Background_Pressed = Colors.BackgroundGray,
                Background_Disabled = Colors.WhiteBackground,
                BorderColor = Colors.PrimaryBrand,
                BorderColor_Pressed = Colors.PressedState,
                Font = FontType.SwissBold,
                Size = 28
            };

            /// <summary>
            /// CalendarButton, CalendarButtonCurrent and CalendarButtonSelected all use size 26 and
            /// differ in text colour and font weight. Only Selected fills its background with the
            /// brand colour, and it keeps white text even when disabled.
            /// </summary>
            public static XStyle CalendarButton { get; set; } = new XStyle
            {
                Text = Colors.BodyCopy,
                Text_Pressed = Colors.PressedState,
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.Transparent,
                Background_Pressed = Colors.BackgroundGray,
                Background_Disabled = Colors.Transparent,
                Font = FontType.SwissRoman,
                Size = 26
            };

            public static XStyle CalendarButtonCurrent { get; set; } = new XStyle
            {
                Text = Colors.PrimaryBrand,
                Text_Pressed = Colors.PressedState,
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.Transparent,
                Background_Pressed = Colors.BackgroundGray,
                Background_Disabled = Colors.Transparent,
                Font = FontType.SwissBold,
                Size = 26
            };

            public static XStyle CalendarButtonSelected { get; set; } = new XStyle
            {
                Text = Colors.WhiteBackground,
                Text_Pressed = Colors.WhiteBackground,
                Text_Disabled = Colors.WhiteBackground,
                Background = Colors.PrimaryBrand,
                Background_Pressed = Colors.PressedState,
                Background_Disabled = Colors.PrimaryBrand,
                Font = FontType.SwissBold,
                Size = 26
            };

            /// <summary>
            /// The red here is built inline, as in Login_Edit_Error, and not taken from Colors, so
            /// a palette change in a variant does not recolour it. All three text states use the
            /// same red.
            /// </summary>
            public static XStyle CardScanErrorMessage { get; set; } = new XStyle
            {
                Text = new XColor(204, 0, 0),
                Text_Pressed = new XColor(204, 0, 0),
                Text_Disabled = new XColor(204, 0, 0),
                Background = Colors.Transparent,
                Background_Pressed = Colors.Transparent,
                Background_Disabled = Colors.Transparent,
                Font = FontType.SwissRoman,
                Size = 24
            };

            /// <summary>
            /// The four FilterParameter styles keep transparent backgrounds in every state. Count
            /// uses size 24 and grey text. Default uses body text. Selected uses bold brand text.
            /// Disabled is grey in all states, so it gives no pressed feedback.
            /// </summary>
            public static XStyle FilterParameterCount { get; set; } = new XStyle
            {
                Text = Colors.TextColorOnBackground,
                Text_Pressed = Colors.PressedState,
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.Transparent,
                Background_Pressed = Colors.Transparent,
                Background_Disabled = Colors.Transparent,
                Font = FontType.SwissRoman,
                Size = 24
            };

            public static XStyle FilterParameterDefault { get; set; } = new XStyle
            {
                Text = Colors.BodyCopy,
                Text_Pressed = Colors.PressedState,
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.Transparent,
                Background_Pressed = Colors.Transparent,
                Background_Disabled = Colors.Transparent,
                Font = FontType.SwissRoman,
                Size = 26
            };

            public static XStyle FilterParameterDisabled { get; set; } = new XStyle
            {
                Text = Colors.TextColorOnBackground,
                Text_Pressed = Colors.TextColorOnBackground,
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.Transparent,
                Background_Pressed = Colors.Transparent,
                Background_Disabled = Colors.Transparent,
                Font = FontType.SwissRoman,
                Size = 26
            };

            public static XStyle FilterParameterSelected { get; set; } = new XStyle
            {
                Text = Colors.PrimaryBrand,
                Text_Pressed = Colors.PressedState,
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.Transparent,
                Background_Pressed = Colors.Transparent,
                Background_Disabled = Colors.Transparent,
                Font = FontType.SwissBold,
                Size = 26
            };

            /// <summary>
            /// Brand-coloured text on a transparent background with no border; the text darkens
            /// when pressed.
            /// </summary>
            public static XStyle Link { get; set; } = new XStyle
            {
                Text = Colors.PrimaryBrand,
                Text_Pressed = Colors.PressedState,
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.Transparent,
                Background_Pressed = Colors.Transparent,
                Background_Disabled = Colors.Transparent,
                Font = FontType.SwissRoman,
                Size = 24
            };

            /// <summary>
            /// The border goes from grey to the brand colour when pressed. Login_Edit_Error keeps
            /// the same layout but makes text and border red.
            /// </summary>
            public static XStyle Login_Edit { get; set; } = new XStyle
            {
                Text = Colors.BodyCopy,
                Text_Pressed = Colors.BodyCopy,
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.WhiteBackground,
                Background_Pressed = Colors.WhiteBackground,
                Background_Disabled = Colors.BackgroundGray,
                BorderColor = Colors.TextColorOnBackground,
                BorderColor_Pressed = Colors.PrimaryBrand,
                Font = FontType.SwissRoman,
                Size = 26
            };

            public static XStyle Login_Edit_Error { get; set; } = new XStyle
            {
                Text = new XColor(204, 0, 0),
                Text_Pressed = new XColor(204, 0, 0),
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.WhiteBackground,
                Background_Pressed = Colors.WhiteBackground,
                Background_Disabled = Colors.BackgroundGray,
                BorderColor = new XColor(204, 0, 0),
                BorderColor_Pressed = new XColor(204, 0, 0),
                Font = FontType.SwissRoman,
                Size = 26
            };

            /// <summary>
            /// White bold text on a transparent background; at size 30 it is the largest of these
            /// styles.
            /// </summary>
            public static XStyle ScanCardHeader { get; set; } = new XStyle
            {
                Text = Colors.WhiteBackground,
                Text_Pressed = Colors.WhiteBackground,
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.Transparent,
                Background_Pressed = Colors.Transparent,
                Background_Disabled = Colors.Transparent,
                Font = FontType.SwissBold,
                Size = 30
            };

            /// <summary>
            /// Grey day text with a grey pressed background. It differs from CalendarButton only in
            /// its normal text colour.
            /// </summary>
            public static XStyle WeekUIDayOfMonthNoClasses { get; set; } = new XStyle
            {
                Text = Colors.TextColorOnBackground,
                Text_Pressed = Colors.PressedState,
                Text_Disabled = Colors.TextColorOnBackground,
                Background = Colors.Transparent,
                Background_Pressed = Colors.BackgroundGray,
                Background_Disabled = Colors.Transparent,
                Font = FontType.SwissRoman,
                Size = 26
            };

            /// <summary>
            /// Finds a style by its name, as written in a layout's xstyle attribute; null if there is none.
            /// </summary>
            public static XStyle GetStyle(string name)
            {
                // The lookup matches the property name exactly, case included: "Link" returns the
                // Link style and "link" finds nothing.
                var property = typeof(Styles).GetRuntimeProperty(name);
                // GetValue gets null as its target because the properties are static. The as cast
                // would turn any non-XStyle property into null, though every property declared
                // here is an XStyle.
                return property != null ? property.GetValue(null) as XStyle : null;
            }
        }

        public static class AcquireLegalConsentViewModel
        {
            public static string HeaderMessage { get; set; } = "Please review and accept the terms of use before you continue.";
            public static string IAgree { get; set; } = "I Agree";
            /// <summary>
            /// A single string joined from literals; the heading line ends with a newline, and the
            /// rest is one paragraph.
            /// </summary>
            public static string LicenseAgreement { get; set; } = "END USER LICENSE AGREEMENT\n" +
                "By installing, copying or otherwise using this app you agree to be bound by the terms of this agreement. " +
                "The app is licensed, not sold, for use on devices you own or control. You may not rent, lease, sell, redistribute, " +
                "decompile or modify the app. Information about you and your device is collected and used as described in the Privacy Policy. " +
                "The app is provided \"as is\" without warranty of any kind. If you do not agree to these terms, do not use the app.";
            public static string Title { get; set; } = "Terms of Use";
            public static string ViewLicenseAgreement { get; set; } = "View License Agreement";
            public static string ViewPrivacyPolicy { get; set; } = "View Privacy Policy";
        }

        public static class CardScanConfirmationViewModel
        {
            public static string ClubVisitsLabel { get; set; } = "Club Visits";
            public static string ConfirmationLabel { get; set; } = "Is this you?";
            public static string ConfirmationTitle { get; set; } = "Confirm Membership";
            public static string MemberNumberLabel { get; set; } = "Member Number";
            public static string MembershipLevelLabel { get; set; } = "Membership Level";
            public static string NotYou { get; set; } = "Not you?";
        }

        public static class CardScanLoginViewModel
        {
            public static string Assistance { get; set; } = "Need assistance? Call us:";
            /// <summary>
            /// LoginHelpViewModel and ManualLoginViewModel hold the same number and Assistance text
            /// as separate properties, so a variant must set all three to change the number
            /// everywhere.
            /// </summary>
            public static string AssistancePhone { get; set; } = "1-800-555-0199";
            public static string BarCodeLogin { get; set; } = "Hold the barcode on the back of your membership card inside the frame.";
            public static string ErrorTitle { get; set; } = "Scan Error";
            public static string InvalidMember { get; set; } = "We could not find a member with this card. Please try again or log in with your account.";
            /// <summary>
            /// The only non-string member in this class; it is false unless a variant sets it.
            /// </summary>
            public static bool IsNavBarContainsLogo { get; set; }
            public static string NetworkPasswordNeeded { get; set; } = "This network requires a password. Please sign in to the network and try again.";
            public static string NetworkUnavailable { get; set; } = "The network is unavailable. Please check your connection and try again.";
            public static string ScanHeader { get; set; } = "Scan your membership card";
            public static string SuccessMessage { get; set; } = "Your card was scanned successfully.";
            public static string Title { get; set; } = "Card Login";
            public static string TryAgain { get; set; } = "Try Again";
            public static string UnableReadCard { get; set; } = "Unable to read your card. Please try again.";
            public static string WaitForCheck { get; set; } = "Checking your membership...";
        }

        public static class ClassDetailsViewModelResources
        {
            public static string SharingLink { get; set; } = "https://www.fitclub.example/classes";
            /// <summary>
            /// Holds five numbered format slots, {0} through {4}. A replacement text that drops or
            /// renumbers them changes which value lands where when it is formatted.
            /// </summary>
            public static string SharingMessage { get; set; } = "I'm heading to {0} at {1} {2} on {3} at {4}.";
        }

        public static class CustomFilterViewModel
        {
            public static string HeaderMessage { get; set; } = "Create your class search";
            public static string ViewClasses { get; set; } = "View Classes";
        }

        public static class FeedbackWebViewModelResources
        {
            /// <summary>
            /// Format template: {0} sits in the member_id query value and {1} in the app version
            /// value. A replacement URL should keep both slots in these positions.
            /// </summary>
            public static string FeedbackLink { get; set; } = "https://forms.example/forms/mobile_app_feedback?member_id={0}&mobile_app=GroupFitness&mobile_app_version={1}";
            public static string Title { get; set; } = "App Feedback";
        }

        public static class FilterSelectionViewModel
        {
            /// <summary>
            /// FilterSelectionViewModel repeats Cancel and Done from Strings as separate
            /// properties. SearchClasses, SearchInstructor and SearchTimePeriod hold the section
            /// titles.
            /// </summary>
            public static string AlsoTeach { get; set; } = "Also teaches at";
            public static string BasedOnSelection { get; set; } = "Based on your selections";
            public static string Cancel { get; set; } = "Cancel";
            public static string ClubsNearYou { get; set; } = "Clubs Near You";
            public static string Done { get; set; } = "Done";
            public static string DontAllow { get; set; } = "Don't Allow";
            public static string Ok { get; set; } = "OK";
            public static string SearchClasses { get; set; } = "Class Types";
            public static string SearchInstructor { get; set; } = "Instructors";
            public static string SearchTimePeriod { get; set; } = "Time Period";
            public static string Skip { get; set; } = "Skip";
            public static string ThereAreNoClubs { get; set; } = "There are no clubs near your location.";
            public static string ViewAllClubs { get; set; } = "View All Clubs";
            public static string ViewAllLocations { get; set; } = "View All Locations";
            public static string WeWouldLike { get; set; } = "We would like to use your location to find the clubs near you.";
            public static string WeekClasses { get; set; } = "Classes this week";
        }

        public static class HomeViewModelResources
        {
            /// <summary>
            /// Images holds menu drawables under matching names (Home, Feedback, Settings,
            /// Signout), but each text and image is set on its own.
            /// </summary>
            public static string Feedback { get; set; } = "Feedback";
            public static string FindAClass { get; set; } = "Find a Class";
            public static string Home { get; set; } = "Home";
            public static string Membership { get; set; } = "Membership";
            public static string MembershipCard { get; set; } = "Membership Card";
            public static string More { get; set; } = "More";
            public static string MyClubInformation { get; set; } = "My Club Information";
            public static string SavedClassSchedules { get; set; } = "Saved Class Schedules";
            public static string Settings { get; set; } = "Settings";
            public static string SignOut { get; set; } = "Sign Out";
        }

        public static class InstructorDetailsViewModelResources
        {
            public static string ClassesThisWeek { get; set; } = "Classes This Week";
            public static string ClubLocations { get; set; } = "Club Locations";
            public static string InstructorsBioComingSoon { get; set; } = "Instructor's bio coming soon.";
            public static string MyClasses { get; set; } = "My Classes";
            public static string MyLocations { get; set; } = "My Locations";
            public static string ViewSchedule { get; set; } = "View Schedule";
        }

        public static class LoginHelpViewModel
        {
            public static string Assistance { get; set; } = "Need assistance? Call us:";
            public static string AssistancePhone { get; set; } = "1-800-555-0199";
            public static string CreateAccount { get; set; } = "Create an account";
            public static string ForgotPassword { get; set; } = "Forgot password";
            public static string ForgotUsername { get; set; } = "Forgot username";
            public static string LoginHelp { get; set; } = "Login Help";
            public static string SameCredentials { get; set; } = "Use the same username and password as on the club's website.";
        }

        public static class LoginViewModel
        {
            public static string SloganFirstWord { get; set; } = "Move";
            public static string SloganSecondWord { get; set; } = "Together";
        }

        public static class ManualLoginViewModel
        {
            public static string Assistance { get; set; } = "Need assistance? Call us:";
            public static string AssistancePhone { get; set; } = "1-800-555-0199";
            public static string HelpLogging { get; set; } = "Help logging in";
            public static string LoginText { get; set; } = "Log In";
        }

        public static class NoAccessDialogViewModelResources
        {
            public static string NoAccessDefaultMessage { get; set; } = "The app has no access to a service it needs. You can allow it in Settings.";
            public static string NoAccessToCameraMessage { get; set; } = "The app has no access to the camera. Allow it in Settings to scan your card.";
            public static string NoAccessToLocationServicesMessage { get; set; } = "The app has no access to location services. Allow it in Settings to find the clubs near you.";
            public static string NoAccessToTheInternet { get; set; } = "No internet connection. Please turn on mobile data or Wi-Fi in Settings.";
        }

        public static class SaveScheduleDialogViewModel
        {
            public static string ChangeName { get; set; } = "Change Name";
            /// <summary>
            /// Separate from Strings.SaveSchedule even though the default text is the same.
            /// </summary>
            public static string SaveSchedule { get; set; } = "Save Schedule";
        }

        /// <summary>
        /// Texts for the schedule results, including five day parts: EarlyMorning, LateMorning,
        /// LunchHour, Afternoon and Evening. The nested Images class gives each day part two clock
        /// images.
        /// </summary>
        public static class ScheduleResultsViewModel
        {
            public static string AddToCalendar { get; set; } = "Add to Calendar";
            public static string Afternoon { get; set; } = "Afternoon";
            public static string CallClub { get; set; } = "Call Club";
            public static string Cancelled { get; set; } = "Cancelled";
            public static string ClassPreview { get; set; } = "Class Preview";
            public static string EarlyMorning { get; set; } = "Early Morning";
            public static string EditSearch { get; set; } = "Edit Search";
            public static string Evening { get; set; } = "Evening";
            public static string LateMorning { get; set; } = "Late Morning";
            public static string LunchHour { get; set; } = "Lunch Hour";
            public static string NoClasses { get; set; } = "No classes";
            public static string Organizer { get; set; } = "Summit Wellness";
            public static string ProvidedNoResults { get; set; } = "Your search provided no results.";
            public static string SelectDifferentDay { get; set; } = "Please select a different day.";
            public static string Share { get; set; } = "Share";
            /// <summary>
            /// A single connecting word, kept here so a variant can translate it along with the
            /// other texts.
            /// </summary>
            public static string To { get; set; } = "to";
            public static string YourSearchNoClasses { get; set; } = "Your search has no classes at this time of day.";

            /// <summary>
            /// Each day part has a clock image with classes and a _NoClasses one for when none fall
            /// in that part. The lunch pair is named Lunch, while the text above is LunchHour.
            /// </summary>
            public static class Images
            {
                public static string Afternoon { get; set; } = "clock_v2_afternoon";
                public static string Afternoon_NoClasses { get; set; } = "clock_afternoon";
                public static string EarlyMorning { get; set; } = "clock_v2_early_morning";
                public static string EarlyMorning_NoClasses { get; set; } = "clock_early_morning";
                public static string Evening { get; set; } = "clock_v2_evening";
                public static string Evening_NoClasses { get; set; } = "clock_evening";
                public static string LateMorning { get; set; } = "clock_v2_late_morning";
                public static string LateMorning_NoClasses { get; set; } = "clock_late_morning";
                public static string Lunch { get; set; } = "clock_v2_lunch";
                public static string Lunch_NoClasses { get; set; } = "clock_lunch";
            }
        }

        /// <summary>
        /// Title and address of the privacy policy page, kept together so a variant can replace
        /// both.
        /// </summary>
        public static class SettingsViewModelResources
        {
            public static string PrivacyPolicyTitle { get; set; } = "Privacy Policy";
            public static string PrivacyPolicyUrl { get; set; } = "https://www.fitclub.example/privacy-policy.html";
        }
    }
}
