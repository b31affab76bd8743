namespace ALBEVAN.Common.Core.Enums
{
	public enum FilterImage
	{
		Done,
		DoneDisabled,
		Cancel,
		ViewClubs
	}
}
