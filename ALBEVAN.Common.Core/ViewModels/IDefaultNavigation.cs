/*
 * Pushes a view model type, passing it an integer id.
 */
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Core.ViewModels
{
    public interface IDefaultNavigation
    {
        void Push<TViewModel>(int id) where TViewModel : IMvxViewModel;
    }
}
