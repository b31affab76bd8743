/*
 * Declares the same members as IMenueNavigation but is a separate type, so the two can be
 * implemented independently.
 */
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Core.ViewModels
{
    public interface ISecondaryNavigation : INormalNavigation
    {
        void PopTo<TViewModel>() where TViewModel : IMvxViewModel;
        void PopRoot();
        void Replace<TViewModel> () where TViewModel : IMvxViewModel;
    }
}
