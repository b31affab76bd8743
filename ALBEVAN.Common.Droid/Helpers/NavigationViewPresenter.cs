/*
 * Routes MvvmCross navigation requests by the marker interfaces that the target view model
 * implements. ISecondaryNavigation requests go to BaseNavigationRootView, IMenueNavigation
 * requests go to SlideMenuView, and IDialogNavigation requests go to BaseDialogView, each as a
 * Push on the current activity. Any other request is serialised and started as a new activity,
 * whose type is found by scanning loaded assemblies for a matching ViewModel attribute.
 * ChangePresentation turns the app's presentation hints into Replace, PopRoot, PopTo or Pop
 * commands on the same hosts. The static helpers build a view of a requested kind, with its view
 * model, from a view model type.
 */
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Views;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Droid.Helpers
{
    public class NavigationViewPresenter : MvxAndroidViewPresenter, ICustomPresenter
    {
        public override void Show(MvxViewModelRequest request)
        {
            // The checks run in order, so a view model that implements several marker interfaces
            // goes to the first match: secondary, then menu, then dialog.
            if (request.ViewModelType.GetInterfaces().Contains(typeof(ISecondaryNavigation)))
            {
                BaseNavigationRootView.ChangePresentation(
                                                          this.Activity,
                                                          BaseNavigationRootView.CommandType.Push,
                                                          request.ViewModelType,
                                                          request);
            }
            else if (request.ViewModelType.GetInterfaces().Contains(typeof(IMenueNavigation)))
            {
                SlideMenuView.ChangePresentation(this.Activity,
                                                 BaseNavigationRootView.CommandType.Push,
                                                 request.ViewModelType,
                                                 request);
            }
            else if (request.ViewModelType.GetInterfaces().Contains(typeof(IDialogNavigation)))
            {
                BaseDialogView.ChangePresentation(this.Activity,
                                                  BaseNavigationRootView.CommandType.Push,
                                                  request.ViewModelType,
                                                  request);
            }
            else
            {

                // The request is serialised and stored under the MvxLaunchData extra, which is the
                // key MvvmCross reads when it rebuilds the view model for the new activity.
                var mxvSerialiser = Mvx.Resolve<IMvxNavigationSerializer>();
                string requestText = mxvSerialiser.Serializer.SerializeObject(request);

                // Translate returns null when no loaded type carries a ViewModel attribute for
                // this view model type.
                var translated = this.Translate(request);
                var intent = new Intent(Android.App.Application.Context, translated);
                intent.PutExtra("MvxLaunchData", requestText);

                // The intent is built on the application context rather than an activity, and
                // starting an activity from a non-activity context needs the NewTask flag.
                intent.AddFlags(ActivityFlags.NewTask);
                base.Show(intent);
            }
        }

        public override void ChangePresentation(MvxPresentationHint hint)
        {
            // Replace and PopTo pass the target view model type to the slide menu. Hints that
            // match none of the branches below are ignored.
            if(hint is ReplacePresentationHint)
            {
                SlideMenuView.ChangePresentation(this.Activity,
                                                 BaseNavigationRootView.CommandType.Replace,
                                                 ((ReplacePresentationHint)hint).GetViewModelType());                
            }
            else if(hint is PopRootPresentationHint)
            {
                // PopRoot acts on the navigation root only for secondary view models. Any other
                // type, dialog ones included, pops the slide menu to its root.
                if (((PopRootPresentationHint)hint).ViewModelType.GetInterfaces().Contains(typeof(ISecondaryNavigation)))
                {
                    BaseNavigationRootView.ChangePresentation(this.Activity,
                                                              BaseNavigationRootView.CommandType.PopRoot);
                }
                else
                {
                    SlideMenuView.ChangePresentation(this.Activity,
                                                     BaseNavigationRootView.CommandType.PopRoot);
                }
            }
            else if(hint is LogoutHint)
            {
                // Logout sends the same command as a non-secondary PopRoot and pops the slide menu
                // to its root.
                SlideMenuView.ChangePresentation(this.Activity,
                                                 BaseNavigationRootView.CommandType.PopRoot);
            }
            else if(hint is PopToPresentationHint)
            {
                SlideMenuView.ChangePresentation(this.Activity,
                                                 BaseNavigationRootView.CommandType.PopTo,
                                                 ((PopToPresentationHint)hint).GetViewModelType());
            }
            else if(hint is MvxClosePresentationHint)
            {
                // The host is chosen from the closing view model's interfaces. Secondary pops the
                // navigation root and menu pops the slide menu. Anything else, dialog view models
                // included, falls back to the standard MvvmCross close.
                if (((MvxClosePresentationHint)hint).ViewModelToClose.GetType().GetInterfaces().Contains(typeof(ISecondaryNavigation)))
                {
                    BaseNavigationRootView.ChangePresentation(this.Activity,
                                                              BaseNavigationRootView.CommandType.Pop);
                }
                else if (((MvxClosePresentationHint)hint).ViewModelToClose.GetType().GetInterfaces().Contains(typeof(IMenueNavigation)))
                {
                    SlideMenuView.ChangePresentation(this.Activity,
                                                    BaseNavigationRootView.CommandType.Pop);
                }
                else
                {
                    base.ChangePresentation(hint);
                }
            }            
        }

        /// <summary>
        /// Both ICustomPresenter members do nothing, so registering a host has no effect on
        /// routing.
        /// </summary>
        public void Register(Type viewModelType, IFragmentHost host)
        {
            
        }

        public void ClearRegistration()
        {
            
        }

        /// <summary>
        /// Assemblies are searched in the order AppDomain returns them, and the first matching view
        /// wins.
        /// </summary>
        private Type Translate(MvxViewModelRequest request)
        {
            // then find the Android View which matches each type
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            Type res = null;

            foreach (var assembly in assemblies)
            {
                res = GetTypeWithViewModelAttribute(request, assembly);
                if (res != null)
                {
                    break;
                }
            }

            return res;
        }

        private Type GetTypeWithViewModelAttribute(MvxViewModelRequest request, System.Reflection.Assembly assembly)
        {
            foreach (var type in assembly.GetTypes())
            {            
                // Only the first ViewModel attribute on a type is compared, and because inherit is
                // true, attributes from base classes count too.
                var attributes = type.GetCustomAttributes(typeof(ViewModel), true);
                if (attributes.Length > 0)
                {
                    if (((ViewModel)attributes[0]).ViewModelType == request.ViewModelType)
                    {
                        return type;

                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns default(T), which is null for reference types, when no view type maps to the
        /// view model type.
        /// </summary>
        public static T GetFragmentView<T>(Type viewModelType, MvxViewModelRequest request)
            where T : IMvxView
        {
            T result = default(T);
            var viewType = GetViewType<T>(viewModelType);
            if (viewType != null)
            {
                var viewModelLoader = Mvx.Resolve<IMvxViewModelLoader>();
                // Without a request, the view model is built by its parameterless constructor and
                // bypasses the MvvmCross loader. With a request, the loader builds it.
                var viewModel = request == null
                                    ? (MvxViewModel)Activator.CreateInstance(viewModelType)
                                    : viewModelLoader.LoadViewModel(request, null);

                // The view type needs a public parameterless constructor, and it must implement T
                // for the cast to succeed.
                result = (T)Activator.CreateInstance(viewType);
                result.ViewModel = viewModel;
            }
            return result;
        }

        public static Type GetViewType<T>(Type viewModelType) where T : IMvxView
        {
            // Only assemblies whose full name contains "ALBEVAN." are searched, whereas Translate
            // scans every loaded assembly.
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(x => x.FullName.Contains("ALBEVAN.")).ToArray();
            Type viewType = null;
            var viewInterface = typeof(T);

            foreach (var assembly in assemblies)
            {
                // An assembly is searched only if it defines T itself, so a matching view in any
                // other assembly is not found.
                if (assembly.GetTypes().Contains(viewInterface))
                {
                    foreach (var type in assembly.GetTypes())
                    {
                        var viewModels = type.GetCustomAttributes(typeof(ViewModel), true);
                        // Unlike Translate, every ViewModel attribute on a type is compared, so
                        // one view can serve several view models.
                        if (viewModels.Length > 0 && viewModels.Any(r => ((ViewModel)r).ViewModelType == viewModelType))
                        {
                            viewType = type;
                            break;
                        }
                    }
                }
                if (viewType != null)
                {
                    break;
                }
            }
            return viewType;
        }
    }
}
