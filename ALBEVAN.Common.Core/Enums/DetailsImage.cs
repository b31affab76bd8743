/*
 * Lists the image keys for detail views, valued zero through eight in declaration order.
 */
namespace ALBEVAN.Common.Core.Enums
{
	public enum DetailsImage
	{
		Location,
		Instructor,
		Cancelled,
		CancelledNotFilled,
		ArrowLeft,
		Call,
		AddToCall,
		Share,
		ViewSchedule
	}
}
