// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.ViewModels): presentation hints handed to the presenter.
namespace Cirrious.MvvmCross.ViewModels
{
    public abstract class MvxPresentationHint
    {
    }

    public class MvxClosePresentationHint : MvxPresentationHint
    {
        public MvxClosePresentationHint(IMvxViewModel viewModelToClose)
        {
            ViewModelToClose = viewModelToClose;
        }

        public IMvxViewModel ViewModelToClose { get; private set; }
    }
}
