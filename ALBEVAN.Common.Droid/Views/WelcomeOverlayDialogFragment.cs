using ALBEVAN.Common.Core.ViewModels;

namespace ALBEVAN.Common.Droid.Views
{
    /// <summary>
    /// The welcome overlay (help balloons over the home screen) as a dialog bound to its WelcomeOverlayViewModel.
    /// </summary>
    public class WelcomeOverlayDialogFragment : CommonDialogFragment
    {
        /// <summary>
        /// Android recreates fragments through a parameterless constructor; such an instance
        /// carries no view model.
        /// </summary>
        public WelcomeOverlayDialogFragment()
        {
        }

        public WelcomeOverlayDialogFragment(WelcomeOverlayViewModel viewModel, int resourceId)
            : base(viewModel, resourceId)
        {
        }
    }
}
