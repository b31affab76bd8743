// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.ViewModels): the view model contract.
namespace Cirrious.MvvmCross.ViewModels
{
    public interface IMvxViewModel
    {
        void Init(IMvxBundle parameters);

        void ReloadState(IMvxBundle state);

        void Start();

        void SaveState(IMvxBundle state);

        MvxRequestedBy RequestedBy { get; set; }
    }
}
