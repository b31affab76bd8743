/*
 * View model state that GetState saves as a string and RestoreSavedState restores.
 */
namespace ALBEVAN.Common.Core.ViewModels
{
    public interface IRestorableViewModel
    {
        void RestoreSavedState(string stateData);

        string GetState();
    }
}
