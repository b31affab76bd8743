/*
 * Minimal MvvmCross view model with one bindable Hello string, preset to a greeting, whose setter
 * notifies bound views of each change.
 */
namespace ALBEVAN.Common.Core.ViewModels
{
    public class FirstViewModel : Cirrious.MvvmCross.ViewModels.MvxViewModel
    {
        private string _hello = "Hello MvvmCross";

        public FirstViewModel()
        {
        }

        public string Hello
        {
            get { return _hello; }
            set
            {
                _hello = value;
                RaisePropertyChanged(() => Hello);
            }
        }
    }
}
