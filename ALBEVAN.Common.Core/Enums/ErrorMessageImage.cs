/*
 * Two image keys for an error message: Error is 0 and Close is 1.
 */
namespace ALBEVAN.Common.Core.Enums
{
	public enum ErrorMessageImage
	{
		Error,
		Close
	}
}
