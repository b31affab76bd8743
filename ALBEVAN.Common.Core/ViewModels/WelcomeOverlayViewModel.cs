using ALBEVAN.Common.Core.ViewModels.Dialogs;

namespace ALBEVAN.Common.Core.ViewModels
{
    /// <summary>
    /// The welcome overlay (help balloons) shown once over the home screen on Android.
    /// Closing it (RightButtonCommand, or LeftButtonCommand on back) sets BooleanResult, so HomeViewModel's Push returns.
    /// </summary>
    public class WelcomeOverlayViewModel : BaseDialogViewModel
    {
        public WelcomeOverlayViewModel()
            : base()
        {
            RightButtonEnabled = true;
            _rightButtonCommand = new CMvxCommand(() =>
                {
                    // The result is set before Pop so that the caller awaiting Push reads true
                    // once the overlay closes.
                    BooleanResult = true;
                    Pop();
                });
        }
    }
}
