/*
 * Sign-out confirmation dialog. Its right button logs out, answers true to any awaiting
 * BooleanResultTask and closes the root. The inherited left button cancels with false.
 */
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;

namespace ALBEVAN.Common.Core.ViewModels.Dialogs
{
    public class QuitConfirmationDialogViewModel : BaseDialogViewModel
    {
        public QuitConfirmationDialogViewModel()
            : base()
        {
            Title = AppRes.Strings.SignOut;
            Message = AppRes.Strings.SignOutMessage;

            RightButtonText = AppRes.Strings.SignOut;

            // The command is assigned in the constructor, so the base getter keeps it instead of
            // creating its empty default.
            _rightButtonCommand = new CMvxCommand(() => 
                {
                    _dataManager.LogOut();
                    BooleanResult = true;
                    CloseRoot();
                });
        }
    }
}
