namespace ALBEVAN.Common.Core.ViewModels
{
    /// <summary>
    /// Marks view models shown as dialogs.
    /// </summary>
    public interface IDialogNavigation
    {
    }
}
