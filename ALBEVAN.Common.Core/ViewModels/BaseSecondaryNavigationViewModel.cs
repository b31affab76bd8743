/*
 * Gives view models in a secondary navigation stack calls to push, close, unwind and replace
 * screens. Each call becomes an MvvmCross show request or presentation hint chosen by platform.
 * Push waits for a dialog's boolean result when the target implements IDialogNavigation and
 * otherwise returns true. Android handles PopTo and Replace with dedicated hints, while iOS simply
 * shows the target view model.
 */
using System;
using System.Threading.Tasks;
using Cirrious.MvvmCross.Plugins.Location;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.Plugins.PhoneCall;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.ViewModels.Dialogs;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class BaseSecondaryNavigationViewModel : BaseViewModel, ISecondaryNavigation, INormalNavigation
    {
        public BaseSecondaryNavigationViewModel()
        {
            UseNoInternetMessage = true;
        }


        #region Navigations

        public async Task<bool> Push<TViewModel>() where TViewModel : IMvxViewModel
        {
            if (AppRes.Platform == PlatformType.Anroid)
            {
                ShowViewModel<TViewModel>();
            }
            else if (AppRes.Platform == PlatformType.iOS)
            {
                ShowViewModel<TViewModel>();
            }


            // The await comes after the show request, so a dialog target is requested before its
            // result task is awaited.
            if (this.IsTypeContainsInterface<TViewModel, IDialogNavigation>())
                return await BaseDialogViewModel.BooleanResultTask();
            else
                return true;
        }


       

        public void Pop()
        {
            if (AppRes.Platform == PlatformType.Anroid)
            {
                ChangePresentation(new MvxClosePresentationHint(this));
            }
            else if (AppRes.Platform == PlatformType.iOS)
            {
                ChangePresentation(new MvxClosePresentationHint(this));
            }
        }

        /// <summary>
        /// Android unwinds the stack back to TViewModel through PopToPresentationHint; iOS shows a
        /// TViewModel instead.
        /// </summary>
        public void PopTo<TViewModel>() where TViewModel : IMvxViewModel
        {
            if (AppRes.Platform == PlatformType.Anroid)
            {
                ChangePresentation(new PopToPresentationHint<TViewModel>());
            }
            else if (AppRes.Platform == PlatformType.iOS)
            {
                ShowViewModel<TViewModel>();
            }
        }


        public void PopRoot()
        {
            if (AppRes.Platform == PlatformType.Anroid)
            {
                ChangePresentation(new PopRootPresentationHint(this));
            }
            else if (AppRes.Platform == PlatformType.iOS)
            {
                ChangePresentation(new PopRootPresentationHint(this));
            }
        }

        /// <summary>
        /// Unlike the menu base class, this Replace records no current-screen type; Android swaps
        /// screens through ReplacePresentationHint, and iOS shows the target.
        /// </summary>
        public void Replace<TViewModel>() where TViewModel : IMvxViewModel
        {
            if (AppRes.Platform == PlatformType.Anroid)
            {
                ChangePresentation(new ReplacePresentationHint<TViewModel>());
            }
            else if (AppRes.Platform == PlatformType.iOS)
            {
                ShowViewModel<TViewModel>();
            }
        }
        #endregion
    }
}
