// What aapt adds to the Resource class: the declare-styleable groups of the attrs in Resource.Designer.cs,
// and the ids that the layouts add (values follow the existing Id block).
#pragma warning disable 1591

namespace ALBEVAN.Yoga.Droid
{
	public partial class Resource
	{
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0c00de
			public const int member_name = 2131493086;
			
			// aapt resource value: 0x7f0c00df
			public const int member_number = 2131493087;
			
			// aapt resource value: 0x7f0c00e0
			public const int membership_level = 2131493088;
			
			// aapt resource value: 0x7f0c00e1
			public const int club_visits = 2131493089;
			
			// aapt resource value: 0x7f0c00e2
			public const int delete_button = 2131493090;
			
			// aapt resource value: 0x7f0c00e3
			public const int build_version = 2131493091;
			
			// aapt resource value: 0x7f0c00e4
			public const int remove_button = 2131493092;
			
			// aapt resource value: 0x7f0c00e5
			public const int substitute_instructor = 2131493093;
			
			// aapt resource value: 0x7f0c00e6
			public const int studio = 2131493094;
			
			// aapt resource value: 0x7f0c00e7
			public const int description = 2131493095;
			
			// aapt resource value: 0x7f0c00e8
			public const int button_view_schedule = 2131493096;
		}
		
		/// <summary>
		/// Each int[] lists attribute ids in ascending order, as obtainStyledAttributes expects.
		/// The matching constant is an index into that array. For example, XIcons_bottom_icon = 3
		/// picks the fourth entry, 2130772195. Reordering an array without renumbering its indices
		/// reads the wrong attribute.
		/// </summary>
		public class Styleable
		{
			
			public static int[] LayoutX = new int[] {
					2130772204};
			
			// aapt resource value: 0
			public const int LayoutX_round_corners = 0;
			
			public static int[] TextViewX = new int[] {
					2130772189,
					2130772190,
					2130772191};
			
			// aapt resource value: 0
			public const int TextViewX_underline = 0;
			
			// aapt resource value: 1
			public const int TextViewX_crossed = 1;
			
			// aapt resource value: 2
			public const int TextViewX_typeface = 2;
			
			public static int[] XIcons = new int[] {
					2130772192,
					2130772193,
					2130772194,
					2130772195};
			
			// aapt resource value: 0
			public const int XIcons_left_icon = 0;
			
			// aapt resource value: 1
			public const int XIcons_right_icon = 1;
			
			// aapt resource value: 2
			public const int XIcons_top_icon = 2;
			
			// aapt resource value: 3
			public const int XIcons_bottom_icon = 3;
			
			public static int[] XLabeled = new int[] {
					2130772196,
					2130772197,
					2130772198,
					2130772199};
			
			// aapt resource value: 0
			public const int XLabeled_left_text = 0;
			
			// aapt resource value: 1
			public const int XLabeled_right_text = 1;
			
			// aapt resource value: 2
			public const int XLabeled_top_text = 2;
			
			// aapt resource value: 3
			public const int XLabeled_bottom_text = 3;
			
			public static int[] XStyled = new int[] {
					2130772188};
			
			// aapt resource value: 0
			public const int XStyled_xstyle = 0;
			
			public static int[] XVisibility = new int[] {
					2130772200,
					2130772201};
			
			// aapt resource value: 0
			public const int XVisibility_left_button_enabled = 0;
			
			// aapt resource value: 1
			public const int XVisibility_right_button_enabled = 1;
			
			/// <summary>
			/// Runs only when a non-const member, such as one of the arrays, is first touched.
			/// Const fields are compiled into their callers and never trigger it.
			/// </summary>
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
