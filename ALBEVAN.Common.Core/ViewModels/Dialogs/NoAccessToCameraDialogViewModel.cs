/*
 * Base no-access dialog showing the camera message, which the base constructor reads through this
 * GetMessage override.
 */
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.ViewModels.Dialogs
{
    public class NoAccessToCameraDialogViewModel : NoAccessDialogViewModel
    {
        public NoAccessToCameraDialogViewModel()
        {   
        }

        protected override string GetMessage()
        {
            return AppRes.NoAccessDialogViewModelResources.NoAccessToCameraMessage;
        }

    }
}
