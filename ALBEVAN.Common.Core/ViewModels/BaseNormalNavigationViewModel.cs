/*
 * Gives view models outside the menu the basic navigation calls. Push shows a view model and waits
 * for a boolean result when the target implements IDialogNavigation. A second Push passes an id
 * parameter, and Pop closes the current view model through a close hint. LoginCompleted uses Push
 * to move on to HomeViewModel after marking a session with the data manager.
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
    public class BaseNormalNavigationViewModel : BaseViewModel, INormalNavigation
    {
        public BaseNormalNavigationViewModel()
        {
            UseNoInternetMessage = true;
        }
        protected void LoginCompleted()
        {
            // The session is tracked before navigating; the Push task is not awaited, so the
            // method returns as soon as the show request is made.
            _dataManager.TrackSession(true);
                Push<HomeViewModel>();
        }

        #region Base Navigations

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


            // Dialog targets make the caller wait for the dialog's boolean; all other targets
            // return true.
            if (this.IsTypeContainsInterface<TViewModel, IDialogNavigation>())
                return await BaseDialogViewModel.BooleanResultTask();
            else
                return true;
        }

        public void Push<TViewModel>(int id) where TViewModel : IMvxViewModel
        {
            if (AppRes.Platform == PlatformType.Anroid)
            {
                ShowViewModel<TViewModel>(new { id = id });
            }
            else if (AppRes.Platform == PlatformType.iOS)
            {
                ShowViewModel<TViewModel>(new { id = id });
            }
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

        #endregion
    }
}
