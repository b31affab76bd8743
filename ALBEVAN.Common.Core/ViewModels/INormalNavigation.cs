/*
 * Basic navigation in which Push is async and returns a bool result, while Pop is synchronous.
 */
using Cirrious.MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace ALBEVAN.Common.Core.ViewModels
{
    public interface INormalNavigation
    {
        Task<bool> Push<TViewModel>() where TViewModel : IMvxViewModel;
        void Pop();
    }
}
