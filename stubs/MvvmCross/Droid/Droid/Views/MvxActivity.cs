// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Droid.Views): the view contract of MvvmCross activities and the
// plain MvxActivity, whose layouts are binding-inflated and whose view model comes from its intent (AddEventListeners).
using Cirrious.CrossCore.Droid.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Views
{
    /// <summary>
    /// Setting ViewModel stores it as the DataContext of the binding context the constructor
    /// creates, and then calls OnViewModelSet. Layout ids passed to SetContentView are
    /// binding-inflated.
    /// </summary>
    public interface IMvxAndroidView : IMvxView, IMvxLayoutInflater, IMvxBindingContextOwner
    {
    }

    public abstract class MvxActivity : MvxEventSourceActivity, IMvxAndroidView
    {
        protected MvxActivity()
        {
            BindingContext = new MvxAndroidBindingContext(this, this);
            this.AddEventListeners();
        }

        public object DataContext
        {
            get { return BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        public IMvxBindingContext BindingContext { get; set; }

        public override void SetContentView(int layoutResId)
        {
            var view = this.BindingInflate(layoutResId, null);
            SetContentView(view);
        }

        protected virtual void OnViewModelSet()
        {
        }
    }
}
