// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Droid.Fragging's fragment extension methods): gives a fragment
// its Android binding context (on its activity, with the fragment's data context) the first time it needs one.
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;

namespace Cirrious.MvvmCross.Droid.Fragging.Dialogs
{
    public static class MvxFragmentExtensions
    {
        public static void EnsureBindingContextIsSet(this IMvxFragmentView fragment, LayoutInflater inflater)
        {
            var actualFragment = (Android.Support.V4.App.Fragment)fragment;
            if (fragment.BindingContext == null)
            {
                fragment.BindingContext = new MvxAndroidBindingContext(actualFragment.Activity, new MvxSimpleLayoutInflater(inflater), fragment.DataContext);
                return;
            }
            var androidContext = fragment.BindingContext as IMvxAndroidBindingContext;
            if (androidContext != null)
            {
                androidContext.LayoutInflater = new MvxSimpleLayoutInflater(inflater);
            }
        }
    }
}
