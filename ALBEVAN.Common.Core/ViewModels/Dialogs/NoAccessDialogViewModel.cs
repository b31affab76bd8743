/*
 * Dialog shown when access is missing, with an empty title and one Settings button that sets
 * BooleanResult to true and closes it. Subclasses change only the message, because the constructor
 * reads it through the virtual GetMessage.
 */
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.ViewModels.Dialogs
{
    public class NoAccessDialogViewModel : BaseDialogViewModel
    {
        public NoAccessDialogViewModel()
        {
            Title = string.Empty;
            Message = GetMessage();
            RightButtonText = AppRes.Strings.Settings;
            RightButtonEnabled = true;

            _rightButtonCommand = new CMvxCommand(() =>
            {
                BooleanResult = true;
                Pop();
            });

        }

        protected virtual string GetMessage()
        {
            return AppRes.NoAccessDialogViewModelResources.NoAccessDefaultMessage;
        }
    }
}
