/*
 * Secondary navigation model whose Push hides the base version and shows the target view model
 * with an anonymous object carrying the id.
 */
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;

namespace ALBEVAN.Common.Core
{
    public class SecondaryNavigationViewModel : BaseSecondaryNavigationViewModel, IDefaultNavigation, INormalNavigation
    {
        public SecondaryNavigationViewModel()
            : base()
        {
        }

        public new void Push<TViewModel>(int id) where TViewModel : IMvxViewModel
        {
            // Both branches make the same call. On any other platform value, Push does nothing.
            if (AppRes.Platform == PlatformType.Anroid)
            {
                ShowViewModel<TViewModel>(new { id = id });
            }
            else if (AppRes.Platform == PlatformType.iOS)
            {
                ShowViewModel<TViewModel>(new { id = id });
            }
        }
    }
}
