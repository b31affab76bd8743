/*
 * No-internet dialog with an empty title and a fixed message. On Android the right button,
 * labelled Settings, sets BooleanResult to true and closes through CloseRoot; on iOS that button
 * is hidden.
 */
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.ViewModels.Dialogs
{
    public class NoInternetDialogViewModel : BaseDialogViewModel
    {
        public NoInternetDialogViewModel()
        {
			Title = string.Empty;
			Message = AppRes.NoAccessDialogViewModelResources.NoAccessToTheInternet;
			if (AppRes.Platform == PlatformType.Anroid)
            {
                RightButtonText = AppRes.Strings.Settings;
                RightButtonEnabled = true;
                _rightButtonCommand = new CMvxCommand(() =>
                {
                    BooleanResult = true;
                    CloseRoot();
                });
            }
            if (AppRes.Platform == PlatformType.iOS)
            {
                RightButtonVisible = false;
            }
        }
    }
}
