/*
 * Application kinds, where two extra names share GroupFitness's value.
 */
namespace ALBEVAN.Common.Core.Resources
{
	public enum ApplicationType
	{
		GroupFitness,
		Yoga,
		LandingApp,
		IntouchRewards,
		/// <summary>
		/// Both aliases equal 0, so ToString on this value may return any of the three names.
		/// </summary>
		GF = GroupFitness,
		ALBEVANGroupFitness = GroupFitness
	}
}
