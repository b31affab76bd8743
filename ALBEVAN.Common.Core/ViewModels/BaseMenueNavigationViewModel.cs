/*
 * Gives view models hosted in the menu their navigation calls, turning each one into an MvvmCross
 * request. Depending on the platform, a call uses either ShowViewModel or ChangePresentation with
 * a presentation hint. Push shows a view model and, when the target implements IDialogNavigation,
 * waits for the dialog's boolean result. Pop, PopTo, PopRoot and CloseRoot close or unwind
 * screens. Replace swaps the detail screen and records its type in a static field shared by every
 * instance. When the platform value is neither Android nor iOS, no call shows or closes anything.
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
    public class BaseMenueNavigationViewModel : BaseViewModel, IMenueNavigation, INormalNavigation
    {
        public BaseMenueNavigationViewModel()
        {
            UseNoInternetMessage = true;
        }

        /// <summary>
        /// The current screen active now inside the master detail screen.
        /// </summary>
        protected static Type _currentScreen = typeof(HomeViewModel);

        #region Navigations

        /// <summary>
        /// The show request is made before the interface check, so for a dialog target the returned
        /// task completes only when BaseDialogViewModel.BooleanResultTask yields; any other target
        /// gets true at once.
        /// </summary>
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

            if(this.IsTypeContainsInterface<TViewModel,IDialogNavigation>())           
                return await BaseDialogViewModel.BooleanResultTask();
             else
                return true;
        }


        /// <summary>
        /// The anonymous object's id property is passed to the target view model as a navigation
        /// parameter named id.
        /// </summary>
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

        public void PopTo<TViewModel>() where TViewModel : IMvxViewModel
        {
            if (AppRes.Platform == PlatformType.Anroid)
            {
                ShowViewModel<TViewModel>();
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
        /// Close menue navigation.
        /// </summary>
        public void CloseRoot()
        {
            // Android unwinds to the root by calling PopRoot; iOS instead sends a LogoutHint
            // carrying the LoginViewModel type.
            if (AppRes.Platform == PlatformType.Anroid)
            {
                PopRoot();
            }
            else if (AppRes.Platform == PlatformType.iOS)
            {
                ChangePresentation(new LogoutHint(typeof(LoginViewModel)));
            }
        }

        /// <summary>
        /// The new type is recorded before anything is presented, so _currentScreen holds it even
        /// on a platform where no request is made.
        /// </summary>
        public virtual void Replace<TViewModel>() where TViewModel : IMvxViewModel
        {
            _currentScreen = typeof(TViewModel);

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
