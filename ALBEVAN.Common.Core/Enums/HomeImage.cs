using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.Enums
{
	public enum HomeImage
	{
		Edit,
		ArrowRight,
		Find,
		MembershipCard,
		SavedClass,
		SavedClass1,
		SavedClass2,
		SavedClass3,
		SavedClass4,
		BallonUpCenter,
		BaloonBottom,
		BaloonUpLeft
	}

	public static class HomeImageExtension
	{
		/// <summary>
		/// Any value not listed, such as an out-of-range integer cast to HomeImage, falls back to
		/// the AppRes error icon name, which is formatted into the same "Images/{0}.png" pattern.
		/// </summary>
		public static string GetFullPath(this HomeImage type)
		{
			const string ImagePath = "Images/{0}.png";

			string imageFile;
			switch (type)
			{
				case HomeImage.Edit:
					imageFile = "icon-edit-blue";
					break;
				case HomeImage.ArrowRight:
					imageFile = "icon-arrow-circle";
					break;
				case HomeImage.Find:
					imageFile = "icon-filter-plus";
					break;
				case HomeImage.MembershipCard:
					imageFile = "icon-member-card";
					break;
				case HomeImage.SavedClass:
					imageFile = "bg-filter";
					break;
				case HomeImage.SavedClass1:
					imageFile = "bg-filter1";
					break;
				case HomeImage.SavedClass2:
					imageFile = "bg-filter2";
					break;
				case HomeImage.SavedClass3:
					imageFile = "bg-filter3";
					break;
				case HomeImage.SavedClass4:
					imageFile = "bg-filter4";
					break;
				case HomeImage.BallonUpCenter:
					imageFile = "ballon-up-center";
					break;
				case HomeImage.BaloonBottom:
					imageFile = "baloon-bottom";
					break;
				case HomeImage.BaloonUpLeft:
					imageFile = "baloon-up-left";
					break;
				default:
					imageFile = AppRes.Images.IconErrorRed;
					break;
			}

			return string.Format(ImagePath, imageFile);
		}
	}
}
