/*
 * Base no-access dialog showing the location services message, which the base constructor reads
 * through this GetMessage override.
 */
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.ViewModels.Dialogs
{
    public class NoAccessToLocationServicesDialogViewModel : NoAccessDialogViewModel
    {
        public NoAccessToLocationServicesDialogViewModel()
        {   
        }

        protected override string GetMessage()
        {
            return AppRes.NoAccessDialogViewModelResources.NoAccessToLocationServicesMessage;
        }

    }
}
