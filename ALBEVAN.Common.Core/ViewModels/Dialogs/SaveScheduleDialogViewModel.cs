/*
 * Lets the user name the current filter search and save it. The name is loaded from
 * FilterOptions.CurrentSearch, and whether it is empty decides both if this is a new search and
 * which title is shown. The right button is enabled only while Name is non-empty. It writes the
 * name back, saves the search, and reports BooleanResult true before popping.
 */
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;
using Newtonsoft.Json;
using System.Windows.Input;

namespace ALBEVAN.Common.Core.ViewModels.Dialogs
{
    public class SaveScheduleDialogViewModel : BaseDialogViewModel
    {
        string _name;
        bool _isNewSearch;

        public SaveScheduleDialogViewModel()
        {
            Name = FilterOptions.CurrentSearch.Name;
            // Computed after Name is set. A null or empty stored name, as on a fresh search, gives
            // true, the SaveSchedule title and a disabled save button.
            _isNewSearch = string.IsNullOrEmpty(Name);

            _rightButtonCommand = new CMvxCommand(() =>
            {
                FilterOptions.CurrentSearch.Name = Name;
                FilterOptions.IsDirty = false;

                // The id returned by SaveSearch is stored before SaveCurrentSearch, so the current
                // search saved next carries it.
                FilterOptions.CurrentSearch.Id = _dataManager.SaveSearch(FilterOptions.CurrentSearch);
                _dataManager.SaveCurrentSearch(FilterOptions.CurrentSearch);
                _dataManager.TrackState(AnalyticsCategory.CustomSearchSaved.Display(), string.Empty, string.Format("Search {0} was saved", Name));
                BooleanResult = true;
                Pop();
            });
            Title = _isNewSearch ? AppRes.SaveScheduleDialogViewModel.SaveSchedule : AppRes.SaveScheduleDialogViewModel.ChangeName;
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
                RightButtonEnabled = !string.IsNullOrEmpty(_name);
            }
        }

        CMvxCommand _clearSearchTextCommand;

        [JsonIgnore]
        public ICommand ClearSearchTextCommand
        {
            get
            {
                _clearSearchTextCommand = _clearSearchTextCommand ?? new CMvxCommand(() =>
                {
                    // Going through the setter means clearing also disables the save button.
                    Name = string.Empty;
                });
                return _clearSearchTextCommand;
            }
        }

        public string CancelSearchImage
        {
            get
            {
                return AppRes.Images.Remove;
            }
        }
    }
}
