namespace ALBEVAN.Common.Core.ViewModels.Interfaces
{
    /// <summary>
    /// Marks view models whose navigation bar shows the ImageLogo background.
    /// </summary>
    public interface INavigationBarBackgroundImageLogo
    {
    }
}
