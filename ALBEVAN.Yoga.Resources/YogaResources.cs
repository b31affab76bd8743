/*
 * Applies one app's look and text to the shared static AppRes holder by overwriting its members in
 * place. Initialize records the application type, then sets colours, then styles, then view-model
 * texts, image names and links. Nothing is returned; every effect is a write to AppRes, and a
 * repeat call writes the same values again. The style step copies two colours set just before it,
 * so the colour step must run first.
 */
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Yoga.Resources
{
	/// <summary>
	/// Static holder with no fields of its own; it only pushes values into AppRes, so whatever runs
	/// after Initialize sees these values in place of the ones AppRes held before.
	/// </summary>
	public static class YogaResources
	{
		/// <summary>
		/// Entry point and the only public member; the three private helpers are reachable only
		/// through it, in the order below.
		/// </summary>
		public static void Initialize()
		{
		    // The application type is written before any resource value, so it is already set when
		    // colours, styles and view-model texts change.
		    AppRes.AppType = ApplicationType.Yoga;
		    // Colours go first because ReinitStyles reads AppRes.Colors.PressedState and
		    // AppRes.Colors.PrimaryBrand; run after it, the styles would take whatever colours
		    // AppRes held earlier.
		    ReinitColors();
		    ReinitStyles();
		    ReinitViewModels();
		}

        /// <summary>
        /// Each line replaces one named colour slot with a new XColor built from three numeric
        /// components; slots not named here keep the values AppRes already had.
        /// </summary>
        private static void ReinitColors()
        {
			AppRes.Colors.PrimaryBrand = new XColor (140, 184, 202);
			AppRes.Colors.BackgroundPage = new XColor(255, 255, 255);
			// PressedState is also the value ReinitStyles copies into both button Text_Disabled
			// entries, so changing it here changes those disabled button texts too.
			AppRes.Colors.PressedState = new XColor(87, 142, 164);
			AppRes.Colors.DayPartIcons = new XColor(44, 92, 111);
			// DeActivatedButton is given the same three components as PressedState, but as its own
			// XColor; changing one of these lines does not change the other.
			AppRes.Colors.DeActivatedButton = new XColor(87, 142, 164);
			AppRes.Colors.TextColorOnBackground = new XColor(153, 153, 153);
			AppRes.Colors.ActionBarScheduleBackground = new XColor (96, 96, 96);
            AppRes.Colors.DrawerLinkSeparator = new XColor(198, 220, 229);
            AppRes.Colors.DrawerSeparator = new XColor(110, 159, 180);
            AppRes.Colors.DrawerHeader = new XColor(123, 170, 190);
            AppRes.Colors.ActionBarScheduleBackground = new XColor(96, 96, 96);
            AppRes.Colors.NavigationBarBackground = new XColor(88, 88, 88);
        }

        /// <summary>
        /// Links some style entries to colour slots set in ReinitColors and gives others their own
        /// literal XColor values.
        /// </summary>
        private static void ReinitStyles()
        {
			// The disabled text of both the plain and the in-page button style is read from
			// AppRes.Colors.PressedState as it stands at this point in Initialize.
			AppRes.Styles.Button.Text_Disabled = AppRes.Colors.PressedState;
			AppRes.Styles.Button_InPage.Text_Disabled = AppRes.Colors.PressedState;
            // Literal colours here are built fresh rather than read from AppRes.Colors, so a later
            // edit to a colour slot does not reach these two styles.
            AppRes.Styles.CardScanErrorMessage.Text = new XColor(255, 255, 255);
			AppRes.Styles.ScanCardHeader.Text = new XColor (68, 68, 68);
			// Link text takes the primary brand colour set in ReinitColors, so links match that
			// colour slot.
			AppRes.Styles.Link.Text = AppRes.Colors.PrimaryBrand;
        }

        /// <summary>
        /// Fills in login, image, home, legal, feedback, class-detail and card-scan texts in one
        /// pass; the other helpers do not read any of these values.
        /// </summary>
        private static void ReinitViewModels()
        {
            // Both slogan words are set to empty strings, so they no longer hold whatever text
            // AppRes had in them before.
            AppRes.LoginViewModel.SloganFirstWord = string.Empty;
            AppRes.LoginViewModel.SloganSecondWord = string.Empty;
            // Image entries are stored as bare names with no path or file extension, and these
            // strings are all that this code passes on for them.
            AppRes.Images.Logo = "logo_yoga";
            AppRes.Images.LogoLight = "logo_yoga_light";
			AppRes.Images.ActionBarLogo = "actionbar_logo";
			AppRes.Images.Slogan = "icon_breathe";
			AppRes.Images.YogaHomeBackground = "home_background";
			AppRes.Images.ShareSocial = "share_social_yoga";
			// Plain display string for saved schedules; it contains no placeholders, unlike the
			// feedback and sharing strings further down.
			AppRes.HomeViewModelResources.SavedClassSchedules = "LifePower Yoga Schedules";
			AppRes.AcquireLegalConsentViewModel.LicenseAgreement = "PLEASE READ THE TERMS AND CONDITIONS OF THIS END USER LICENSE AGREEMENT CAREFULLY: \n" +
				"THIS AGREEMENT CONTAINS WARRANTY AND LIABILITY DISCLAIMERS THAT MAY AFFECT YOUR LEGAL RIGHTS. BY INSTALLING, COPYING, OR OTHERWISE USING THE APP, YOU AGREE TO BE BOUND BY THE TERMS OF THIS EULA. THIS EULA REPRESENTS THE ENTIRE AGREEMENT CONCERNING THE APP BETWEEN YOU AND SUMMIT WELLNESS, AND IT SUPERSEDES ANY PRIOR PROPOSAL, REPRESENTATION, OR UNDERSTANDING BETWEEN THE PARTIES. IF YOU DO NOT AGREE TO THE TERMS OF THIS EULA, DO NOT INSTALL OR USE THE APP.\n" +
				"ALBEVAN Club Operations Company, Inc.’s End-User License Agreement (\"EULA\") is a legal agreement between you and ALBEVAN Club Operations Company, Inc. (“Summit Wellness”) for the Summit Wellness LifePower Yoga Mobile Application (“App”), including any associated software components. Summit Wellness, not the app store operator, is responsible for the App. The App is protected by copyright laws and international copyright treaties, as well as other intellectual property laws and treaties. The App is licensed, not sold. Summit Wellness reserves all rights not expressly granted to you.\n" +
				"1. GRANT OF LICENSE. Summit Wellness hereby agrees to license the App to you on a non-exclusive and non-transferable basis to you for download on any compatible device you own or control and in accordance with the terms of use set forth in this EULA and in the App. You may not rent, lease, lend, sell, redistribute or sublicense the App. You may not copy (except as expressly permitted by this EULA), decompile, reverse engineer, disassemble, attempt to derive source code of, modify, or create derivative works of the App, any updates or any part thereof (except to the extent any restriction is prohibited by law or may be permitted by the licensing terms of any open source components included in the App). Any attempt of the aforementioned actions is a violation of the rights of Summit Wellness and its licensors.\n" +
				"2. DATA COLLECTION AND USE CONSENT. You agree that Summit Wellness may collect and use certain information about you and the device with which you access the App in accordance with the terms of its Privacy Policy, which is incorporated herein by reference. This information includes but is not limited to technical information about your device, systems, software and peripherals as well as information about your use of the App, purchases made through the App, and information you provide to Summit Wellness through the App.\n" +
				"3. THIRD PARTY MATERIALS AND SERVICES. By using the App, you may encounter or access certain goods or services provided by Summit Wellness, its subsidiaries and affiliates, or third parties. Accessing, using or purchasing such goods or services may require payment of additional fees and agreeing to additional terms of use or purchase terms and conditions. Summit Wellness is not responsible for any content, collection of information or for any goods and services on any third party site.\n" +
				"4. COMPLIANCE WITH RULES, APPLICABLE LAWS AND EXPORT. Your use of the App is subject to the applicable rules and regulations of Summit Wellness, including those of its websites and programs accessible through the App, which are subject to change at any time. You must comply with all applicable laws regarding use of the App. You agree not to export or re-export the App to any country in violation of the export control laws of the United States of America which includes but it not limited to (a) any U.S. embargoed countries or (b) to anyone on the U.S. Treasury Department’s list of Specifically Designated Nationals or the U.S. Department of Commerce Denied Person’s or Entity List. By using the App, you represent and warrant that you are not located in any such country or on any such list. You also agree that you will not use this App for any purpose prohibited by United States law, including without limitation, the development, design, manufacture or production of nuclear, chemical or biological weapons.\n" +
				"5. TERMINATION. This license is effective until terminated by you or Summit Wellness. If you fail to comply with any term(s) of this EULA, this license will terminate automatically without notice from Summit Wellness. In such event, you must cease all use of the App and destroy all copies of the App. Summit Wellness reserves the right to terminate this EULA for any reason and without any further notice to you.\n" +
				"6. COPYRIGHT. All title, including but not limited to copyrights, in and to the App and any copies thereof are owned by Summit Wellness. All title and intellectual property rights in and to the content which may be accessed through use of the App is the property of the respective content owner and may be protected by applicable copyright or other intellectual property laws and treaties. This EULA grants you no rights to use such content. All rights not expressly granted are reserved by Summit Wellness.\n" +
				"7. NO WARRANTIES. Summit Wellness and the app store operator expressly disclaim any warranty for the App. The App is provided “As Is” and “AS AVAILABLE” without any express or implied warranty of any kind, including but not limited to any warranties of merchantability, noninfringement, or fitness of a particular purpose. Summit Wellness does not warrant or\u00A0assume responsibility for the accuracy or completeness of any information, text, graphics, links or other items contained within the App. no oral or written information or advice given by Summit Wellness or its representatives shall create a warranty. Summit Wellness makes no warranties respecting any harm that may be caused by the transmission of a computer virus, worm, time bomb, logic bomb, or other such computer program. Summit Wellness further expressly disclaims any warranty or representation to you or to any third party. Additionally, Summit Wellness makes no representation that the App is appropriate or available for use in any particular location or country outside of the United States and Canada. To the extent that you choose to access the App, you do so at your own initiative and are responsible for compliance with any applicable laws, including but not limited to applicable local laws. Summit Wellness and its licensors, reserve the right to change, suspend, remove or disable access to the App or to third-parties at any time, without notice to you.\n" +
				"8. LIMITATION OF LIABILITY. IN NO EVENT SHALL SUMMIT WELLNESS, THE APP STORE OPERATOR, OR THEIR SUPPLIERS, INCLUDING ANY THIRD PARTY DATA PROVIDERS, BE LIABLE TO YOU OR ANY OTHER PARTY FOR ANY ACCIDENTS, PROPERTY DAMAGE, PERSONAL INJURY, DEATH, OR ANY COMPENSATORY, INDIRECT, INCIDENTAL, SPECIAL, OR CONSEQUENTIAL DAMAGES (INCLUDING, WITHOUT LIMITATION, INDIRECT, DIRECT, SPECIAL, PUNITIVE, OR EXEMPLARY DAMAGES FOR LOSS OF BUSINESS, LOSS OF PROFITS, BUSINESS INTERRUPTION, OR LOSS OF BUSINESS INFORMATION) ARISING OUT OF THE USE OF OR INABILITY TO USE THE APP AND ANY THIRD-PARTY GOODS, SERVICES, DATA OR CONTENT, EVEN IF SUMMIT WELLNESS HAS BEEN ADVISED OF THE POSSIBILITY OF SUCH DAMAGES. SUMMIT WELLNESS AND THE APP STORE OPERATOR SHALL HAVE NO LIABILITY WITH RESPECT TO THE CONTENT OF THE APP OR ANY PART THEREOF, INCLUDING BUT NOT LIMITED TO ERRORS OR OMISSIONS CONTAINED THEREIN, LIBEL, INFRINGEMENTS OF RIGHTS OF PUBLICITY, PRIVACY, TRADEMARK RIGHTS, BUSINESS INTERRUPTION, PERSONAL INJURY, LOSS OF PRIVACY, MORAL RIGHTS OR THE DISCLOSURE OF CONFIDENTIAL INFORMATION. SOME STATES AND COUNTRIES DO NOT ALLOW THE EXCLUSION OF INCIDENTAL OR CONSEQUENTIAL DAMAGES, SO THE ABOVE LIMITATIONS MAY NOT APPLY TO YOU.\n" +
				"9. THIRD PARTY BENEFICIARY. Each app store operator and their subsidiaries, are third party beneficiaries of this EULA, and upon your acceptance of this EULA, will have the right to enforce such EULA against you as a third party beneficiary thereof.\n" +
				"10. MISCELLANEOUS. You may contact Summit Wellness at memberrelations@summitwellness.example for any customer service issues. This EULA and the use of the App shall be subject to and governed by the laws of Minnesota, excluding its conflicts of law rules. Your use of the App may also be subject to other local, state, national or international laws. Any disputes arising out of this EULA or the App shall be heard by the state or federal courts within the state of Minnesota and you hereby waive any right to a trial by jury. You are responsible for any applicable charges and fees associated with any data plan fees or charges of any kind that may be required by your carrier when accessing or using the App. You are also responsible for charges for any purchases made within the App and for compliance with any additional terms and conditions associated with the purchase of goods or services from Summit Wellness or a third party using the App. Summit Wellness may assign or transfer its rights and obligations under this EULA at any time. No delay or failure by Summit Wellness to enforce any right or provision of this EULA shall be considered a waiver thereof. This EULA will bind and inure to the benefit of any permitted successors and permitted assigns of the parties. If any provision of the EULA is determined to be invalid, illegal or unenforceable, the remaining provisions of this EULA will remain in full force, if the essential provisions of this EULA for each party remain, valid, legal and enforceable. Summit Wellness reserves the right to amend this EULA or the App at any time and without notice to you. If you do not agree to, or cannot comply with the EULA as amended, you must stop using the App. You will be deemed to have accepted the EULA as amended if you continue to use the App after any amendments have been made to the EULA.\n\n";
			// Format template appended to AppSettings.FormStackUrl, with {0} for the member id and
			// {1} for the app version. For example, with a base value B, member 42 and version
			// 3.1, string.Format gives
			// B/forms/mobile_app_feedback?member_id=42&mobile_app=Yoga&mobile_app_version=3.1. The
			// arguments are not URL-encoded here, and any literal brace added to the template
			// would need doubling.
			AppRes.FeedbackWebViewModelResources.FeedbackLink = AppSettings.FormStackUrl + "/forms/mobile_app_feedback?member_id={0}&mobile_app=Yoga&mobile_app_version={1}";
			AppRes.FeedbackWebViewModelResources.Title = "Yoga App Feedback";
			// Template with five placeholders, {0} to {4}; a string.Format call that gives it
			// fewer than five arguments throws FormatException. It uses a typographic apostrophe
			// rather than an ASCII one.
			AppRes.ClassDetailsViewModelResources.SharingMessage = "I’m heading to {0} at {1} {2} on {3} at {4}.";
			// Fixed link string with no placeholders, kept next to the sharing message in the same
			// class-details resource.
			AppRes.ClassDetailsViewModelResources.SharingLink = "http://bit.ly/1vwPQYI";
			// The card-scan title is cleared to an empty string in the same step that sets
			// IsNavBarContainsLogo to true on the line below.
			AppRes.CardScanLoginViewModel.Title = string.Empty;
			AppRes.CardScanLoginViewModel.IsNavBarContainsLogo = true;
        }
	}
}
