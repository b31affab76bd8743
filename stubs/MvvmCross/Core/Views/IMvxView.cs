// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Views): a view bound to a view model.
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Views
{
    public interface IMvxView
    {
        object DataContext { get; set; }

        IMvxViewModel ViewModel { get; set; }
    }
}
