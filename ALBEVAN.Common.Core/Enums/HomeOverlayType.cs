/*
 * Three overlay steps, First through Third, valued 0 to 2.
 */
namespace ALBEVAN.Common.Core.Enums
{
	public enum HomeOverlayType
	{
		First,
		Second,
		Third
	}
}
