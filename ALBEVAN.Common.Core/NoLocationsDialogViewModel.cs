/*
 * Builds the dialog shown when location access is missing, with an empty title and a message from
 * resources. On Android the right button opens location settings and then closes the root with
 * BooleanResult true. On iOS that button is hidden, and other platforms keep the base dialog's
 * button state.
 */
using Cirrious.CrossCore;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.ViewModels.Dialogs;

namespace ALBEVAN.Common.Core
{
    public class NoLocationsDialogViewModel : BaseDialogViewModel
    {
        public static bool IsLocationsEnabled { get; set; }

        public NoLocationsDialogViewModel()
        {
            Title = string.Empty;
            Message = AppRes.FilterSelectionViewModel.WeWouldLike;
            if (AppRes.Platform == PlatformType.Anroid)
            {
                RightButtonText = AppRes.Strings.Settings;
                RightButtonEnabled = true;
                _rightButtonCommand = new CMvxCommand(() =>
                {
                    IRunSettingsHelper runSettingsHelper;
                    // If no IRunSettingsHelper is registered, the dialog still reports true and
                    // closes.
                    if (Cirrious.CrossCore.Mvx.TryResolve<IRunSettingsHelper>(out runSettingsHelper))
                    {
                        runSettingsHelper.RunLocationsSettings();
                    }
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
