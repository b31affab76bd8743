/*
 * Common base that lets slide-menu headers and items share one type.
 */
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Core.ViewModels.SlideMenu
{
    public abstract class BaseNavigationItemViewModel : MvxViewModel
    {
        protected BaseNavigationItemViewModel()
        {
        }
    }
}
