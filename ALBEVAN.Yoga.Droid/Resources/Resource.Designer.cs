#pragma warning disable 1591

namespace ALBEVAN.Yoga.Droid
{
	public partial class Resource
	{
		
		public class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_grow_fade_in_from_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_popup_enter = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_popup_exit = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_shrink_fade_out_from_bottom = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_slide_in_bottom = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_slide_in_top = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_slide_out_bottom = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_slide_out_top = 2130968585;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public class Attribute
		{
			
			// aapt resource value: 0x7f0100f1
			public const int MvxBind = 2130772209;
			
			// aapt resource value: 0x7f0100f5
			public const int MvxDropDownItemTemplate = 2130772213;
			
			// aapt resource value: 0x7f0100f4
			public const int MvxItemTemplate = 2130772212;
			
			// aapt resource value: 0x7f0100f2
			public const int MvxLang = 2130772210;
			
			// aapt resource value: 0x7f0100f6
			public const int MvxSource = 2130772214;
			
			// aapt resource value: 0x7f0100f3
			public const int MvxTemplate = 2130772211;
			
			// aapt resource value: 0x7f010077
			public const int actionBarDivider = 2130772087;
			
			// aapt resource value: 0x7f010078
			public const int actionBarItemBackground = 2130772088;
			
			// aapt resource value: 0x7f010071
			public const int actionBarPopupTheme = 2130772081;
			
			// aapt resource value: 0x7f010076
			public const int actionBarSize = 2130772086;
			
			// aapt resource value: 0x7f010073
			public const int actionBarSplitStyle = 2130772083;
			
			// aapt resource value: 0x7f010072
			public const int actionBarStyle = 2130772082;
			
			// aapt resource value: 0x7f01006d
			public const int actionBarTabBarStyle = 2130772077;
			
			// aapt resource value: 0x7f01006c
			public const int actionBarTabStyle = 2130772076;
			
			// aapt resource value: 0x7f01006e
			public const int actionBarTabTextStyle = 2130772078;
			
			// aapt resource value: 0x7f010074
			public const int actionBarTheme = 2130772084;
			
			// aapt resource value: 0x7f010075
			public const int actionBarWidgetTheme = 2130772085;
			
			// aapt resource value: 0x7f010091
			public const int actionButtonStyle = 2130772113;
			
			// aapt resource value: 0x7f01008d
			public const int actionDropDownStyle = 2130772109;
			
			// aapt resource value: 0x7f010044
			public const int actionLayout = 2130772036;
			
			// aapt resource value: 0x7f010079
			public const int actionMenuTextAppearance = 2130772089;
			
			// aapt resource value: 0x7f01007a
			public const int actionMenuTextColor = 2130772090;
			
			// aapt resource value: 0x7f01007d
			public const int actionModeBackground = 2130772093;
			
			// aapt resource value: 0x7f01007c
			public const int actionModeCloseButtonStyle = 2130772092;
			
			// aapt resource value: 0x7f01007f
			public const int actionModeCloseDrawable = 2130772095;
			
			// aapt resource value: 0x7f010081
			public const int actionModeCopyDrawable = 2130772097;
			
			// aapt resource value: 0x7f010080
			public const int actionModeCutDrawable = 2130772096;
			
			// aapt resource value: 0x7f010085
			public const int actionModeFindDrawable = 2130772101;
			
			// aapt resource value: 0x7f010082
			public const int actionModePasteDrawable = 2130772098;
			
			// aapt resource value: 0x7f010087
			public const int actionModePopupWindowStyle = 2130772103;
			
			// aapt resource value: 0x7f010083
			public const int actionModeSelectAllDrawable = 2130772099;
			
			// aapt resource value: 0x7f010084
			public const int actionModeShareDrawable = 2130772100;
			
			// aapt resource value: 0x7f01007e
			public const int actionModeSplitBackground = 2130772094;
			
			// aapt resource value: 0x7f01007b
			public const int actionModeStyle = 2130772091;
			
			// aapt resource value: 0x7f010086
			public const int actionModeWebSearchDrawable = 2130772102;
			
			// aapt resource value: 0x7f01006f
			public const int actionOverflowButtonStyle = 2130772079;
			
			// aapt resource value: 0x7f010070
			public const int actionOverflowMenuStyle = 2130772080;
			
			// aapt resource value: 0x7f010046
			public const int actionProviderClass = 2130772038;
			
			// aapt resource value: 0x7f010045
			public const int actionViewClass = 2130772037;
			
			// aapt resource value: 0x7f010099
			public const int activityChooserViewStyle = 2130772121;
			
			// aapt resource value: 0x7f0100ba
			public const int alertDialogButtonGroupStyle = 2130772154;
			
			// aapt resource value: 0x7f0100bb
			public const int alertDialogCenterButtons = 2130772155;
			
			// aapt resource value: 0x7f0100b9
			public const int alertDialogStyle = 2130772153;
			
			// aapt resource value: 0x7f0100bc
			public const int alertDialogTheme = 2130772156;
			
			// aapt resource value: 0x7f0100c1
			public const int autoCompleteTextViewStyle = 2130772161;
			
			// aapt resource value: 0x7f01001f
			public const int background = 2130771999;
			
			// aapt resource value: 0x7f010021
			public const int backgroundSplit = 2130772001;
			
			// aapt resource value: 0x7f010020
			public const int backgroundStacked = 2130772000;
			
			// aapt resource value: 0x7f0100da
			public const int backgroundTint = 2130772186;
			
			// aapt resource value: 0x7f0100db
			public const int backgroundTintMode = 2130772187;
			
			// aapt resource value: 0x7f01003e
			public const int barSize = 2130772030;
			
			// aapt resource value: 0x7f0100ed
			public const int border_width = 2130772205;
			
			// aapt resource value: 0x7f010096
			public const int borderlessButtonStyle = 2130772118;
			
			// aapt resource value: 0x7f0100e3
			public const int bottom_icon = 2130772195;
			
			// aapt resource value: 0x7f0100e7
			public const int bottom_text = 2130772199;
			
			// aapt resource value: 0x7f010093
			public const int buttonBarButtonStyle = 2130772115;
			
			// aapt resource value: 0x7f0100bf
			public const int buttonBarNegativeButtonStyle = 2130772159;

            // aapt resource value: 0x7f0100c0
			public const int buttonBarNeutralButtonStyle = 2130772160;
			
			// aapt resource value: 0x7f0100be
			public const int buttonBarPositiveButtonStyle = 2130772158;
			
			// aapt resource value: 0x7f010092
			public const int buttonBarStyle = 2130772114;
			
			// aapt resource value: 0x7f010032
			public const int buttonPanelSideLayout = 2130772018;
			
			// aapt resource value: 0x7f0100c2
			public const int buttonStyle = 2130772162;
			
			// aapt resource value: 0x7f0100c3
			public const int buttonStyleSmall = 2130772163;
			
			// aapt resource value: 0x7f010001
			public const int cameraBearing = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int cameraTargetLat = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int cameraTargetLng = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int cameraTilt = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int cameraZoom = 2130771973;
			
			// aapt resource value: 0x7f0100c4
			public const int checkboxStyle = 2130772164;
			
			// aapt resource value: 0x7f0100c5
			public const int checkedTextViewStyle = 2130772165;
			
			// aapt resource value: 0x7f010012
			public const int circleCrop = 2130771986;
			
			// aapt resource value: 0x7f0100ea
			public const int clear_keyboard = 2130772202;
			
			// aapt resource value: 0x7f01004e
			public const int closeIcon = 2130772046;
			
			// aapt resource value: 0x7f01002f
			public const int closeItemLayout = 2130772015;
			
			// aapt resource value: 0x7f0100d4
			public const int collapseContentDescription = 2130772180;
			
			// aapt resource value: 0x7f0100d3
			public const int collapseIcon = 2130772179;
			
			// aapt resource value: 0x7f010038
			public const int color = 2130772024;
			
			// aapt resource value: 0x7f0100b3
			public const int colorAccent = 2130772147;
			
			// aapt resource value: 0x7f0100b7
			public const int colorButtonNormal = 2130772151;
			
			// aapt resource value: 0x7f0100b5
			public const int colorControlActivated = 2130772149;
			
			// aapt resource value: 0x7f0100b6
			public const int colorControlHighlight = 2130772150;
			
			// aapt resource value: 0x7f0100b4
			public const int colorControlNormal = 2130772148;
			
			// aapt resource value: 0x7f0100b1
			public const int colorPrimary = 2130772145;
			
			// aapt resource value: 0x7f0100b2
			public const int colorPrimaryDark = 2130772146;
			
			// aapt resource value: 0x7f0100b8
			public const int colorSwitchThumbNormal = 2130772152;
			
			// aapt resource value: 0x7f010053
			public const int commitIcon = 2130772051;
			
			// aapt resource value: 0x7f01002a
			public const int contentInsetEnd = 2130772010;
			
			// aapt resource value: 0x7f01002b
			public const int contentInsetLeft = 2130772011;
			
			// aapt resource value: 0x7f01002c
			public const int contentInsetRight = 2130772012;
			
			// aapt resource value: 0x7f010029
			public const int contentInsetStart = 2130772009;
			
			// aapt resource value: 0x7f0100de
			public const int crossed = 2130772190;
			
			// aapt resource value: 0x7f010022
			public const int customNavigationLayout = 2130772002;
			
			// aapt resource value: 0x7f01004d
			public const int defaultQueryHint = 2130772045;
			
			// aapt resource value: 0x7f01008b
			public const int dialogPreferredPadding = 2130772107;
			
			// aapt resource value: 0x7f01008a
			public const int dialogTheme = 2130772106;
			
			// aapt resource value: 0x7f01005a
			public const int disableChildrenWhenDisabled = 2130772058;
			
			// aapt resource value: 0x7f010018
			public const int displayOptions = 2130771992;
			
			// aapt resource value: 0x7f01001e
			public const int divider = 2130771998;
			
			// aapt resource value: 0x7f010098
			public const int dividerHorizontal = 2130772120;
			
			// aapt resource value: 0x7f010042
			public const int dividerPadding = 2130772034;
			
			// aapt resource value: 0x7f010097
			public const int dividerVertical = 2130772119;
			
			// aapt resource value: 0x7f01003a
			public const int drawableSize = 2130772026;
			
			// aapt resource value: 0x7f0100eb
			public const int drawable_direction = 2130772203;
			
			// aapt resource value: 0x7f010013
			public const int drawerArrowStyle = 2130771987;
			
			// aapt resource value: 0x7f0100a9
			public const int dropDownListViewStyle = 2130772137;
			
			// aapt resource value: 0x7f01008e
			public const int dropdownListPreferredItemHeight = 2130772110;
			
			// aapt resource value: 0x7f01009f
			public const int editTextBackground = 2130772127;
			
			// aapt resource value: 0x7f01009e
			public const int editTextColor = 2130772126;
			
			// aapt resource value: 0x7f0100c6
			public const int editTextStyle = 2130772166;
			
			// aapt resource value: 0x7f01002d
			public const int elevation = 2130772013;
			
			// aapt resource value: 0x7f010031
			public const int expandActivityOverflowButtonDrawable = 2130772017;
			
			// aapt resource value: 0x7f01003b
			public const int gapBetweenBars = 2130772027;
			
			// aapt resource value: 0x7f01004f
			public const int goIcon = 2130772047;
			
			// aapt resource value: 0x7f010014
			public const int height = 2130771988;
			
			// aapt resource value: 0x7f010028
			public const int hideOnContentScroll = 2130772008;
			
			// aapt resource value: 0x7f010090
			public const int homeAsUpIndicator = 2130772112;
			
			// aapt resource value: 0x7f010023
			public const int homeLayout = 2130772003;
			
			// aapt resource value: 0x7f01001c
			public const int icon = 2130771996;
			
			// aapt resource value: 0x7f01004b
			public const int iconifiedByDefault = 2130772043;
			
			// aapt resource value: 0x7f010011
			public const int imageAspectRatio = 2130771985;
			
			// aapt resource value: 0x7f010010
			public const int imageAspectRatioAdjust = 2130771984;
			
			// aapt resource value: 0x7f010025
			public const int indeterminateProgressStyle = 2130772005;
			
			// aapt resource value: 0x7f010030
			public const int initialActivityCount = 2130772016;
			
			// aapt resource value: 0x7f010015
			public const int isLightTheme = 2130771989;
			
			// aapt resource value: 0x7f010027
			public const int itemPadding = 2130772007;
			
			// aapt resource value: 0x7f0100f0
			public const int item_heigth = 2130772208;
			
			// aapt resource value: 0x7f01004a
			public const int layout = 2130772042;
			
			// aapt resource value: 0x7f0100e8
			public const int left_button_enabled = 2130772200;
			
			// aapt resource value: 0x7f0100e0
			public const int left_icon = 2130772192;
			
			// aapt resource value: 0x7f0100e4
			public const int left_text = 2130772196;
			
			// aapt resource value: 0x7f0100b0
			public const int listChoiceBackgroundIndicator = 2130772144;
			
			// aapt resource value: 0x7f01008c
			public const int listDividerAlertDialog = 2130772108;
			
			// aapt resource value: 0x7f010036
			public const int listItemLayout = 2130772022;
			
			// aapt resource value: 0x7f010033
			public const int listLayout = 2130772019;
			
			// aapt resource value: 0x7f0100aa
			public const int listPopupWindowStyle = 2130772138;
			
			// aapt resource value: 0x7f0100a4
			public const int listPreferredItemHeight = 2130772132;
			
			// aapt resource value: 0x7f0100a6
			public const int listPreferredItemHeightLarge = 2130772134;
			
			// aapt resource value: 0x7f0100a5
			public const int listPreferredItemHeightSmall = 2130772133;
			
			// aapt resource value: 0x7f0100a7
			public const int listPreferredItemPaddingLeft = 2130772135;
			
			// aapt resource value: 0x7f0100a8
			public const int listPreferredItemPaddingRight = 2130772136;
			
			// aapt resource value: 0x7f010006
			public const int liteMode = 2130771974;
			
			// aapt resource value: 0x7f01001d
			public const int logo = 2130771997;

            // aapt resource value: 0x7f0100ee
			public const int main_content = 2130772206;
			
			// aapt resource value: 0x7f010000
			public const int mapType = 2130771968;
			
			// aapt resource value: 0x7f0100d2
			public const int maxButtonHeight = 2130772178;
			
			// aapt resource value: 0x7f010040
			public const int measureWithLargestChild = 2130772032;
			
			// aapt resource value: 0x7f01003d
			public const int middleBarArrowSize = 2130772029;

            // aapt resource value: 0x7f010034
			public const int multiChoiceItemLayout = 2130772020;
			
			// aapt resource value: 0x7f0100d6
			public const int navigationContentDescription = 2130772182;
			
			// aapt resource value: 0x7f0100d5
			public const int navigationIcon = 2130772181;
			
			// aapt resource value: 0x7f010017
			public const int navigationMode = 2130771991;
			
			// aapt resource value: 0x7f010048
			public const int overlapAnchor = 2130772040;
			
			// aapt resource value: 0x7f0100d8
			public const int paddingEnd = 2130772184;
			
			// aapt resource value: 0x7f0100d7
			public const int paddingStart = 2130772183;
			
			// aapt resource value: 0x7f0100ad
			public const int panelBackground = 2130772141;
			
			// aapt resource value: 0x7f0100af
			public const int panelMenuListTheme = 2130772143;
			
			// aapt resource value: 0x7f0100ae
			public const int panelMenuListWidth = 2130772142;
			
			// aapt resource value: 0x7f01009c
			public const int popupMenuStyle = 2130772124;
			
			// aapt resource value: 0x7f010059
			public const int popupPromptView = 2130772057;
			
			// aapt resource value: 0x7f01002e
			public const int popupTheme = 2130772014;
			
			// aapt resource value: 0x7f01009d
			public const int popupWindowStyle = 2130772125;
			
			// aapt resource value: 0x7f010047
			public const int preserveIconSpacing = 2130772039;
			
			// aapt resource value: 0x7f010026
			public const int progressBarPadding = 2130772006;
			
			// aapt resource value: 0x7f010024
			public const int progressBarStyle = 2130772004;
			
			// aapt resource value: 0x7f010057
			public const int prompt = 2130772055;
			
			// aapt resource value: 0x7f010055
			public const int queryBackground = 2130772053;
			
			// aapt resource value: 0x7f01004c
			public const int queryHint = 2130772044;
			
			// aapt resource value: 0x7f0100c7
			public const int radioButtonStyle = 2130772167;

            // aapt resource value: 0x7f0100c8
			public const int ratingBarStyle = 2130772168;

            // aapt resource value: 0x7f0100e9
			public const int right_button_enabled = 2130772201;
			
			// aapt resource value: 0x7f0100ef
			public const int right_content = 2130772207;
			
			// aapt resource value: 0x7f0100e1
			public const int right_icon = 2130772193;
			
			// aapt resource value: 0x7f0100e5
			public const int right_text = 2130772197;
			
			// aapt resource value: 0x7f0100ec
			public const int round_corners = 2130772204;
			
			// aapt resource value: 0x7f010051
			public const int searchHintIcon = 2130772049;
			
			// aapt resource value: 0x7f010050
			public const int searchIcon = 2130772048;
			
			// aapt resource value: 0x7f0100a3
			public const int searchViewStyle = 2130772131;
			
			// aapt resource value: 0x7f010094
			public const int selectableItemBackground = 2130772116;
			
			// aapt resource value: 0x7f010095
			public const int selectableItemBackgroundBorderless = 2130772117;
			
			// aapt resource value: 0x7f010043
			public const int showAsAction = 2130772035;
			
			// aapt resource value: 0x7f010041
			public const int showDividers = 2130772033;
			
			// aapt resource value: 0x7f010061
			public const int showText = 2130772065;
			
			// aapt resource value: 0x7f010035
			public const int singleChoiceItemLayout = 2130772021;
			
			// aapt resource value: 0x7f010039
			public const int spinBars = 2130772025;
			
			// aapt resource value: 0x7f01008f
			public const int spinnerDropDownItemStyle = 2130772111;
			
			// aapt resource value: 0x7f010058
			public const int spinnerMode = 2130772056;
			
			// aapt resource value: 0x7f0100c9
			public const int spinnerStyle = 2130772169;
			
			// aapt resource value: 0x7f010060
			public const int splitTrack = 2130772064;
			
			// aapt resource value: 0x7f010049
			public const int state_above_anchor = 2130772041;
			
			// aapt resource value: 0x7f010056
			public const int submitBackground = 2130772054;
			
			// aapt resource value: 0x7f010019
			public const int subtitle = 2130771993;
			
			// aapt resource value: 0x7f0100cc
			public const int subtitleTextAppearance = 2130772172;

            // aapt resource value: 0x7f01001b
			public const int subtitleTextStyle = 2130771995;
			
			// aapt resource value: 0x7f010054
			public const int suggestionRowLayout = 2130772052;
			
			// aapt resource value: 0x7f01005e
			public const int switchMinWidth = 2130772062;
			
			// aapt resource value: 0x7f01005f
			public const int switchPadding = 2130772063;
			
			// aapt resource value: 0x7f0100ca
			public const int switchStyle = 2130772170;
			
			// aapt resource value: 0x7f01005d
			public const int switchTextAppearance = 2130772061;
			
			// aapt resource value: 0x7f010037
			public const int textAllCaps = 2130772023;
			
			// aapt resource value: 0x7f010088
			public const int textAppearanceLargePopupMenu = 2130772104;
			
			// aapt resource value: 0x7f0100ab
			public const int textAppearanceListItem = 2130772139;
			
			// aapt resource value: 0x7f0100ac
			public const int textAppearanceListItemSmall = 2130772140;
			
			// aapt resource value: 0x7f0100a1
			public const int textAppearanceSearchResultSubtitle = 2130772129;
			
			// aapt resource value: 0x7f0100a0
			public const int textAppearanceSearchResultTitle = 2130772128;
			
			// aapt resource value: 0x7f010089
			public const int textAppearanceSmallPopupMenu = 2130772105;
			
			// aapt resource value: 0x7f0100bd
			public const int textColorAlertDialogListItem = 2130772157;
			
			// aapt resource value: 0x7f0100a2
			public const int textColorSearchUrl = 2130772130;
			
			// aapt resource value: 0x7f0100d9
			public const int theme = 2130772185;
			
			// aapt resource value: 0x7f01003f
			public const int thickness = 2130772031;
			
			// aapt resource value: 0x7f01005c
			public const int thumbTextPadding = 2130772060;
			
			// aapt resource value: 0x7f010016
			public const int title = 2130771990;
			
			// aapt resource value: 0x7f0100d1
			public const int titleMarginBottom = 2130772177;
			
			// aapt resource value: 0x7f0100cf
			public const int titleMarginEnd = 2130772175;
			
			// aapt resource value: 0x7f0100ce
			public const int titleMarginStart = 2130772174;
			
			// aapt resource value: 0x7f0100d0
			public const int titleMarginTop = 2130772176;
			
			// aapt resource value: 0x7f0100cd
			public const int titleMargins = 2130772173;
			
			// aapt resource value: 0x7f0100cb
			public const int titleTextAppearance = 2130772171;
			
			// aapt resource value: 0x7f01001a
			public const int titleTextStyle = 2130771994;
			
			// aapt resource value: 0x7f01009b
			public const int toolbarNavigationButtonStyle = 2130772123;
			
			// aapt resource value: 0x7f01009a
			public const int toolbarStyle = 2130772122;
			
			// aapt resource value: 0x7f01003c
			public const int topBottomBarArrowSize = 2130772028;
			
			// aapt resource value: 0x7f0100e2
			public const int top_icon = 2130772194;
			
			// aapt resource value: 0x7f0100e6
			public const int top_text = 2130772198;
			
			// aapt resource value: 0x7f01005b
			public const int track = 2130772059;
			
			// aapt resource value: 0x7f0100df
			public const int typeface = 2130772191;
			
			// aapt resource value: 0x7f010007
			public const int uiCompass = 2130771975;
			
			// aapt resource value: 0x7f01000f
			public const int uiMapToolbar = 2130771983;
			
			// aapt resource value: 0x7f010008
			public const int uiRotateGestures = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int uiScrollGestures = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int uiTiltGestures = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int uiZoomControls = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int uiZoomGestures = 2130771980;
			
			// aapt resource value: 0x7f0100dd
			public const int underline = 2130772189;
			
			// aapt resource value: 0x7f01000d
			public const int useViewLifecycle = 2130771981;
			
			// aapt resource value: 0x7f010052
			public const int voiceIcon = 2130772050;
			
			// aapt resource value: 0x7f010062
			public const int windowActionBar = 2130772066;
			
			// aapt resource value: 0x7f010064
			public const int windowActionBarOverlay = 2130772068;
			
			// aapt resource value: 0x7f010065
			public const int windowActionModeOverlay = 2130772069;
			
			// aapt resource value: 0x7f010069
			public const int windowFixedHeightMajor = 2130772073;
			
			// aapt resource value: 0x7f010067
			public const int windowFixedHeightMinor = 2130772071;
			
			// aapt resource value: 0x7f010066
			public const int windowFixedWidthMajor = 2130772070;
			
			// aapt resource value: 0x7f010068
			public const int windowFixedWidthMinor = 2130772072;
			
			// aapt resource value: 0x7f01006a
			public const int windowMinWidthMajor = 2130772074;
			
			// aapt resource value: 0x7f01006b
			public const int windowMinWidthMinor = 2130772075;
			
			// aapt resource value: 0x7f010063
			public const int windowNoTitle = 2130772067;
			
			// aapt resource value: 0x7f0100dc
			public const int xstyle = 2130772188;
			
			// aapt resource value: 0x7f01000e
			public const int zOrderOnTop = 2130771982;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Boolean
		{
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_bar_embed_tabs = 2131427330;
			
			// aapt resource value: 0x7f0b0000
			public const int abc_action_bar_embed_tabs_pre_jb = 2131427328;

            // aapt resource value: 0x7f0b0003
			public const int abc_action_bar_expanded_action_views_exclusive = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_config_actionMenuItemAllCaps = 2131427332;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_config_allowActionMenuItemTextWithIcon = 2131427329;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_config_closeDialogWhenTouchOutside = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int ga_autoActivityTracking = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int ga_reportUncaughtExceptions = 2131427336;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f07003e
			public const int abc_background_cache_hint_selector_material_dark = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int abc_background_cache_hint_selector_material_light = 2131165247;
			
			// aapt resource value: 0x7f07000a
			public const int abc_input_method_navigation_guard = 2131165194;
			
			// aapt resource value: 0x7f070040
			public const int abc_primary_text_disable_only_material_dark = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int abc_primary_text_disable_only_material_light = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int abc_primary_text_material_dark = 2131165250;
			
			// aapt resource value: 0x7f070043
			public const int abc_primary_text_material_light = 2131165251;
			
			// aapt resource value: 0x7f070044
			public const int abc_search_url_text = 2131165252;
			
			// aapt resource value: 0x7f07000b
			public const int abc_search_url_text_normal = 2131165195;

            // aapt resource value: 0x7f07000c
			public const int abc_search_url_text_pressed = 2131165196;

            // aapt resource value: 0x7f07000d
			public const int abc_search_url_text_selected = 2131165197;

            // aapt resource value: 0x7f070045
			public const int abc_secondary_text_material_dark = 2131165253;

            // aapt resource value: 0x7f070046
			public const int abc_secondary_text_material_light = 2131165254;

            // aapt resource value: 0x7f07000e
			public const int accent_material_dark = 2131165198;

            // aapt resource value: 0x7f07000f
			public const int accent_material_light = 2131165199;

            // aapt resource value: 0x7f070010
			public const int background_floating_material_dark = 2131165200;

            // aapt resource value: 0x7f070011
			public const int background_floating_material_light = 2131165201;

            // aapt resource value: 0x7f070012
			public const int background_material_dark = 2131165202;

            // aapt resource value: 0x7f070013
			public const int background_material_light = 2131165203;

            // aapt resource value: 0x7f07003d
			public const int black = 2131165245;
			
			// aapt resource value: 0x7f070014
			public const int bright_foreground_disabled_material_dark = 2131165204;

            // aapt resource value: 0x7f070015
			public const int bright_foreground_disabled_material_light = 2131165205;

            // aapt resource value: 0x7f070016
			public const int bright_foreground_inverse_material_dark = 2131165206;

            // aapt resource value: 0x7f070017
			public const int bright_foreground_inverse_material_light = 2131165207;

            // aapt resource value: 0x7f070018
			public const int bright_foreground_material_dark = 2131165208;

            // aapt resource value: 0x7f070019
			public const int bright_foreground_material_light = 2131165209;

            // aapt resource value: 0x7f07001a
			public const int button_material_dark = 2131165210;

            // aapt resource value: 0x7f07001b
			public const int button_material_light = 2131165211;

            // aapt resource value: 0x7f070009
			public const int common_action_bar_splitter = 2131165193;

            // aapt resource value: 0x7f070000
			public const int common_signin_btn_dark_text_default = 2131165184;

            // aapt resource value: 0x7f070002
			public const int common_signin_btn_dark_text_disabled = 2131165186;

            // aapt resource value: 0x7f070003
			public const int common_signin_btn_dark_text_focused = 2131165187;

            // aapt resource value: 0x7f070001
			public const int common_signin_btn_dark_text_pressed = 2131165185;
			
			// aapt resource value: 0x7f070008
			public const int common_signin_btn_default_background = 2131165192;
			
			// aapt resource value: 0x7f070004
			public const int common_signin_btn_light_text_default = 2131165188;
			
			// aapt resource value: 0x7f070006
			public const int common_signin_btn_light_text_disabled = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int common_signin_btn_light_text_focused = 2131165191;
			
			// aapt resource value: 0x7f070005
			public const int common_signin_btn_light_text_pressed = 2131165189;
			
			// aapt resource value: 0x7f070047
			public const int common_signin_btn_text_dark = 2131165255;
			
			// aapt resource value: 0x7f070048
			public const int common_signin_btn_text_light = 2131165256;
			
			// aapt resource value: 0x7f07001c
			public const int dim_foreground_disabled_material_dark = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public const int dim_foreground_disabled_material_light = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int dim_foreground_material_dark = 2131165214;
			
			// aapt resource value: 0x7f07001f
			public const int dim_foreground_material_light = 2131165215;
			
			// aapt resource value: 0x7f070020
			public const int highlighted_text_material_dark = 2131165216;
			
			// aapt resource value: 0x7f070021
			public const int highlighted_text_material_light = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int hint_foreground_material_dark = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int hint_foreground_material_light = 2131165219;
			
			// aapt resource value: 0x7f070024
			public const int link_text_material_dark = 2131165220;
			
			// aapt resource value: 0x7f070025
			public const int link_text_material_light = 2131165221;
			
			// aapt resource value: 0x7f070026
			public const int material_blue_grey_800 = 2131165222;
			
			// aapt resource value: 0x7f070027
			public const int material_blue_grey_900 = 2131165223;
			
			// aapt resource value: 0x7f070028
			public const int material_blue_grey_950 = 2131165224;
			
			// aapt resource value: 0x7f070029
			public const int material_deep_teal_200 = 2131165225;

            // aapt resource value: 0x7f07002a
			public const int material_deep_teal_500 = 2131165226;

            // aapt resource value: 0x7f07002b
			public const int primary_dark_material_dark = 2131165227;

            // aapt resource value: 0x7f07002c
			public const int primary_dark_material_light = 2131165228;

            // aapt resource value: 0x7f07002d
			public const int primary_material_dark = 2131165229;

            // aapt resource value: 0x7f07002e
			public const int primary_material_light = 2131165230;

            // aapt resource value: 0x7f07002f
			public const int primary_text_default_material_dark = 2131165231;

            // aapt resource value: 0x7f070030
			public const int primary_text_default_material_light = 2131165232;

            // aapt resource value: 0x7f070031
			public const int primary_text_disabled_material_dark = 2131165233;

            // aapt resource value: 0x7f070032
			public const int primary_text_disabled_material_light = 2131165234;

            // aapt resource value: 0x7f070033
			public const int ripple_material_dark = 2131165235;

            // aapt resource value: 0x7f070034
			public const int ripple_material_light = 2131165236;

            // aapt resource value: 0x7f070035
			public const int secondary_text_default_material_dark = 2131165237;

            // aapt resource value: 0x7f070036
			public const int secondary_text_default_material_light = 2131165238;

            // aapt resource value: 0x7f070037
			public const int secondary_text_disabled_material_dark = 2131165239;

            // aapt resource value: 0x7f070038
			public const int secondary_text_disabled_material_light = 2131165240;

            // aapt resource value: 0x7f070039
			public const int switch_thumb_disabled_material_dark = 2131165241;

            // aapt resource value: 0x7f07003a
			public const int switch_thumb_disabled_material_light = 2131165242;

            // aapt resource value: 0x7f070049
			public const int switch_thumb_material_dark = 2131165257;

            // aapt resource value: 0x7f07004a
			public const int switch_thumb_material_light = 2131165258;
			
			// aapt resource value: 0x7f07003b
			public const int switch_thumb_normal_material_dark = 2131165243;
			
			// aapt resource value: 0x7f07003c
			public const int switch_thumb_normal_material_light = 2131165244;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Dimension
		{
			
			// aapt resource value: 0x7f09000c
			public const int abc_action_bar_content_inset_material = 2131296268;
			
			// aapt resource value: 0x7f090001
			public const int abc_action_bar_default_height_material = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int abc_action_bar_default_padding_material = 2131296258;

            // aapt resource value: 0x7f090010
			public const int abc_action_bar_icon_vertical_padding_material = 2131296272;

            // aapt resource value: 0x7f09000d
			public const int abc_action_bar_navigation_padding_start_material = 2131296269;

            // aapt resource value: 0x7f09000e
			public const int abc_action_bar_overflow_padding_end_material = 2131296270;

            // aapt resource value: 0x7f090011
			public const int abc_action_bar_overflow_padding_start_material = 2131296273;

            // aapt resource value: 0x7f090003
			public const int abc_action_bar_progress_bar_size = 2131296259;

            // aapt resource value: 0x7f090012
			public const int abc_action_bar_stacked_max_height = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int abc_action_bar_stacked_tab_max_width = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int abc_action_bar_subtitle_top_margin_material = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int abc_action_button_min_height_material = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int abc_action_button_min_width_material = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int abc_action_button_min_width_overflow_material = 2131296280;
			
			// aapt resource value: 0x7f090000
			public const int abc_alert_dialog_button_bar_height = 2131296256;
			
			// aapt resource value: 0x7f090019
			public const int abc_button_inset_horizontal_material = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int abc_button_inset_vertical_material = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int abc_button_padding_horizontal_material = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int abc_button_padding_vertical_material = 2131296284;

            // aapt resource value: 0x7f090006
			public const int abc_config_prefDialogWidth = 2131296262;
			
			// aapt resource value: 0x7f09001d
			public const int abc_control_corner_material = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int abc_control_inset_material = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public const int abc_control_padding_material = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int abc_dialog_list_padding_vertical_material = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int abc_dialog_min_width_major = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int abc_dialog_min_width_minor = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int abc_dialog_padding_material = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int abc_dialog_padding_top_material = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int abc_disabled_alpha_material_dark = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int abc_disabled_alpha_material_light = 2131296294;
			
			// aapt resource value: 0x7f090027
			public const int abc_dropdownitem_icon_width = 2131296295;

            // aapt resource value: 0x7f090028
			public const int abc_dropdownitem_text_padding_left = 2131296296;

            // aapt resource value: 0x7f090029
			public const int abc_dropdownitem_text_padding_right = 2131296297;

            // aapt resource value: 0x7f09002a
			public const int abc_edit_text_inset_bottom_material = 2131296298;

            // aapt resource value: 0x7f09002b
			public const int abc_edit_text_inset_horizontal_material = 2131296299;

            // aapt resource value: 0x7f09002c
			public const int abc_edit_text_inset_top_material = 2131296300;

            // aapt resource value: 0x7f09002d
			public const int abc_floating_window_z = 2131296301;

            // aapt resource value: 0x7f09002e
			public const int abc_list_item_padding_horizontal_material = 2131296302;

            // aapt resource value: 0x7f09002f
			public const int abc_panel_menu_list_width = 2131296303;

            // aapt resource value: 0x7f090030
			public const int abc_search_view_preferred_width = 2131296304;

            // aapt resource value: 0x7f090007
			public const int abc_search_view_text_min_width = 2131296263;
			
			// aapt resource value: 0x7f09000f
			public const int abc_switch_padding = 2131296271;
			
			// aapt resource value: 0x7f090031
			public const int abc_text_size_body_1_material = 2131296305;
			
			// aapt resource value: 0x7f090032
			public const int abc_text_size_body_2_material = 2131296306;
			
			// aapt resource value: 0x7f090033
			public const int abc_text_size_button_material = 2131296307;
			
			// aapt resource value: 0x7f090034
			public const int abc_text_size_caption_material = 2131296308;
			
			// aapt resource value: 0x7f090035
			public const int abc_text_size_display_1_material = 2131296309;
			
			// aapt resource value: 0x7f090036
			public const int abc_text_size_display_2_material = 2131296310;
			
			// aapt resource value: 0x7f090037
			public const int abc_text_size_display_3_material = 2131296311;
			
			// aapt resource value: 0x7f090038
			public const int abc_text_size_display_4_material = 2131296312;
			
			// aapt resource value: 0x7f090039
			public const int abc_text_size_headline_material = 2131296313;
			
			// aapt resource value: 0x7f09003a
			public const int abc_text_size_large_material = 2131296314;
			
			// aapt resource value: 0x7f09003b
			public const int abc_text_size_medium_material = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public const int abc_text_size_menu_material = 2131296316;
			
			// aapt resource value: 0x7f09003d
			public const int abc_text_size_small_material = 2131296317;

            // aapt resource value: 0x7f09003e
			public const int abc_text_size_subhead_material = 2131296318;

            // aapt resource value: 0x7f090004
			public const int abc_text_size_subtitle_material_toolbar = 2131296260;

            // aapt resource value: 0x7f09003f
			public const int abc_text_size_title_material = 2131296319;

            // aapt resource value: 0x7f090005
			public const int abc_text_size_title_material_toolbar = 2131296261;

            // aapt resource value: 0x7f090008
			public const int dialog_fixed_height_major = 2131296264;

            // aapt resource value: 0x7f090009
			public const int dialog_fixed_height_minor = 2131296265;

            // aapt resource value: 0x7f09000a
			public const int dialog_fixed_width_major = 2131296266;

            // aapt resource value: 0x7f09000b
			public const int dialog_fixed_width_minor = 2131296267;

            // aapt resource value: 0x7f090040
			public const int disabled_alpha_material_dark = 2131296320;
			
			// aapt resource value: 0x7f090041
			public const int disabled_alpha_material_light = 2131296321;
			
			// aapt resource value: 0x7f090047
			public const int double_page_side_padding = 2131296327;
			
			// aapt resource value: 0x7f09004b
			public const int item_top_bottom_padding = 2131296331;
			
			// aapt resource value: 0x7f090042
			public const int notification_large_icon_height = 2131296322;
			
			// aapt resource value: 0x7f090043
			public const int notification_large_icon_width = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int notification_subtext_size = 2131296324;
			
			// aapt resource value: 0x7f090048
			public const int page_side_image_padding = 2131296328;
			
			// aapt resource value: 0x7f090046
			public const int page_side_padding = 2131296326;
			
			// aapt resource value: 0x7f090049
			public const int page_top_padding = 2131296329;
	
            // aapt resource value: 0x7f090045
			public const int tab_host_default_height = 2131296325;
			
			// aapt resource value: 0x7f09004a
			public const int text_left_padding = 2131296330;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
	}
}
#pragma warning restore 1591
