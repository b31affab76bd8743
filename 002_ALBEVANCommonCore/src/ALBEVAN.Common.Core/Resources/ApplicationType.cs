namespace ALBEVAN.Common.Core.Resources
{
	public enum ApplicationType
	{
		GroupFitness,
		Yoga
	}
}
