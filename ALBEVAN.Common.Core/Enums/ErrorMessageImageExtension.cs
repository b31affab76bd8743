/*
 * Maps an ErrorMessageImage value to a path of the form Images/{name}.png, using fixed names for
 * Error and Close and the AppRes IconErrorRed name otherwise.
 */
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.Enums
{
	public static class ErrorMessageImageExtension
	{
		public static string GetFullPath(this ErrorMessageImage type)
		{	
			const string format = "Images/{0}.png";
			var image =  AppRes.Images.IconErrorRed;
			switch (type)
			{
				case ErrorMessageImage.Error:
					image = "icon-error";
					break;
				case ErrorMessageImage.Close:
					image = "icon-close";
					break;
			}
			return string.Format(format,image);
		}
	}
}
