// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.ViewModels): the view model contract.
namespace Cirrious.MvvmCross.ViewModels
{
    public interface IMvxViewModel
    {
        void Start();
    }
}
