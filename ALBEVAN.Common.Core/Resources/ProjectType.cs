/*
 * Two project kinds: GroupFitness (0) and Yoga (1).
 */
namespace ALBEVAN.Common.Core.Resources
{
	public enum ProjectType
	{
		GroupFitness,
		Yoga
	}
}
