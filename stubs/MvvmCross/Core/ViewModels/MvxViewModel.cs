// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.ViewModels): the view model base class.
namespace Cirrious.MvvmCross.ViewModels
{
    public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
    {
        public virtual void Start()
        {
        }
    }
}
