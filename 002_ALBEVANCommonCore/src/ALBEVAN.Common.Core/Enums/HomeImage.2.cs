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
}
