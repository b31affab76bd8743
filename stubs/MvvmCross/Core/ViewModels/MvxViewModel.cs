// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.ViewModels): the view model base class.
namespace Cirrious.MvvmCross.ViewModels
{
    public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
    {
        protected MvxViewModel()
        {
            RequestedBy = MvxRequestedBy.Unknown;
        }

        public MvxRequestedBy RequestedBy { get; set; }

        public void Init(IMvxBundle parameters)
        {
        }

        public void ReloadState(IMvxBundle state)
        {
        }

        public virtual void Start()
        {
        }

        public void SaveState(IMvxBundle state)
        {
        }
    }
}
