/*
 * Adds nothing of its own; all behaviour comes from SecondaryNavigationViewModel.
 */
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class BaseScheduleEvent : SecondaryNavigationViewModel
    {
        public BaseScheduleEvent()
        {
            
        }
    }
}
