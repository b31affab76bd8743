/*
 * Navigation base for view models. Push shows a view model and, if the target implements
 * IDialogNavigation, waits for that dialog's boolean result. Pop and CloseRoot close screens
 * through presentation hints chosen per platform.
 */
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ALBEVAN.Common.Core.Resources;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Core.ViewModels.Dialogs
{
    public class BaseDialogNavigationViewModel : MvxViewModel, IDialogNavigation , INormalNavigation
    {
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
            // Screens that are not dialogs resolve to true at once, without waiting for them to
            // close.
            if (IsTypeContainsInterface<TViewModel, IDialogNavigation>() == false)
            {
                return true;
            }
            else
            {

                return await BaseDialogViewModel.BooleanResultTask();
            }

        }

        protected bool IsTypeContainsInterface<T, I>()
        {
            var typeInfo = typeof(T).GetTypeInfo();
            // True when a value of T can be assigned to I, that is, when T implements or inherits
            // the interface.
            return typeof(I).GetTypeInfo().IsAssignableFrom(typeInfo);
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

        public void CloseRoot()
        {
            if (AppRes.Platform == PlatformType.Anroid)
            {
                ChangePresentation(new MvxClosePresentationHint(this));
            }
            else if (AppRes.Platform == PlatformType.iOS)
            {
                // On iOS, closing the root sends a LogoutHint carrying LoginViewModel's type
                // instead of closing only this model.
                ChangePresentation(new LogoutHint(typeof(LoginViewModel)));
            }
        }
    }
}
