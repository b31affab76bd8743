namespace ALBEVAN.Common.Core.ViewModels.Interfaces
{
    /// <summary>
    /// Marks view models whose navigation bar shows the TransparentLogo background.
    /// </summary>
    public interface INavigationBarBackgroundTransparentLogo
    {
    }
}
