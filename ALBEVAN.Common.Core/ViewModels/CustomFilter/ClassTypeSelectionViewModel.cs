/*
 * Lets the user pick class types for the current search. It loads the class types that have
 * classes this week at the search's clubs and preselects the ones already chosen. On Done it
 * writes the chosen types back, sorted by name, then marks the filters dirty and closes.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using System.Linq;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Extensions;
using System.Windows.Input;
using ALBEVAN.Common.Core.Enums;
using System.Threading.Tasks;

namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    public class ClassTypeSelectionViewModel : BaseFilterSelectionViewModel
    {
        public ClassTypeSelectionViewModel()
        {
            // Loading starts without being awaited and reads ClubIds from
            // FilterOptions.CurrentSearch, so that search must already exist.
            PopulateDataAsync();
        }

        protected override async Task PopulateDataAsync()
        {
            var filterOption = FilterOptions.CurrentSearch;

            var classTypes = _dataManager.GetClassTypes();
            // SpecifyKind relabels local time as UTC without converting it; the week start and end
            // used below come from this value.
            var today = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);

            var classes = await _dataManager.GetClasses(filterOption.ClubIds, today.WeekStartDate(), today.WeekEndDate());
            var items = classes.Result;

            var filteredClassTypes = filterOption.GetFilteredClassTypes(items, classTypes, today.WeekStartDate(), today.WeekEndDate());

            Source = CreateSource(filteredClassTypes, filterOption.ClassTypes);
            // Done starts disabled until a click leaves at least one row selected.
            DoneEnabled = false;
            IsLoading = false;
        }


        public override ICommand DoneCommand
        {
            get
            {
                _doneCommand = _doneCommand ?? new CMvxCommand(() =>
                    {
                        // Cast expects every selected parameter to be a ClassTypeFilterParameter.
                        FilterOptions.CurrentSearch.ClassTypes = GetSelectedParameters().OrderBy(x => x.Name).Cast<ClassTypeFilterParameter>().ToList();
                        FilterOptions.IsDirty = true;
                        Close();
                    }, CanExecuteCommand);

                return _doneCommand;
            }
        }

        public FilterImage DoneImage
        {
            get { return FilterImage.Done; }
        }

        public FilterImage DoneDisabledImage
        {
            get { return FilterImage.DoneDisabled; }
        }

        public FilterImage CancelImage
        {
            get { return FilterImage.Cancel; }
        }
    }
}
