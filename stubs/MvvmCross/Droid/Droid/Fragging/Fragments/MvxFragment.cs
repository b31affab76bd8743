// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Droid.Fragging.Fragments): support-library fragments with a
// data context / view model and a binding context made on their activity when their view is created, so that
// this.BindingInflate(layout, null) binds the layout to the view model.
using Android.OS;
using Android.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging.Dialogs;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Fragging.Fragments
{
    public interface IMvxFragmentView : IMvxView, IMvxBindingContextOwner
    {
    }

    public class MvxFragment : Android.Support.V4.App.Fragment, IMvxFragmentView
    {
        private object _dataContext;

        public MvxFragment()
        {
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                if (BindingContext != null)
                {
                    BindingContext.DataContext = value;
                }
            }
        }

        public virtual IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        public virtual void OnViewModelSet()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet(inflater);
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            if (BindingContext != null)
            {
                BindingContext.ClearAllBindings();
            }
        }
    }

    public class MvxDialogFragment : Android.Support.V4.App.DialogFragment, IMvxFragmentView
    {
        private object _dataContext;

        public MvxDialogFragment()
        {
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                if (BindingContext != null)
                {
                    BindingContext.DataContext = value;
                }
            }
        }

        public virtual IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        public virtual void OnViewModelSet()
        {
        }

        public void EnsureBindingContextSet(Bundle savedState)
        {
            this.EnsureBindingContextIsSet(Activity.LayoutInflater);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet(inflater);
            return base.OnCreateView(inflater, container, savedInstanceState);
        }
    }
}
