/*
 * Screen model for choosing instructors in a search filter. On creation it loads the current
 * week's classes for the searched clubs and derives the instructor list from them. It then
 * flattens that list into section headers followed by instructors, which the view binds through
 * ViewSourceList. Typing in TextToSearch hides rows that don't match. Done stores the choice in
 * the shared FilterOptions.CurrentSearch, then either opens InstructorLocationsViewModel for extra
 * clubs or closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Extensions;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Resources;
using Newtonsoft.Json;

namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    public class InstructorFilterSelectionViewModel : BaseFilterSelectionViewModel
    {
        private string _instructorSearchDescription = AppRes.FilterSelectionViewModel.BasedOnSelection;
        private string _textToSearch;
        private CMvxCommand _clearSearchTextCommand;
      
        private List<MvxViewModel> _viewSourceList;

        public InstructorFilterSelectionViewModel()
        {
            // This call is not awaited, so the constructor returns before data arrives, and
            // ViewSourceList reads as an empty list until then.
            PopulateDataAsync();
        }

        protected override int MaxSelectedItems
        {
            get
            {
                return Int32.MaxValue;
            }
        }

        public event EventHandler ItemClick;

        protected async override Task PopulateDataAsync()
        {
            var options = FilterOptions.CurrentSearch;
            var now = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);
            var classesResponce = await _dataManager.GetClasses(options.ClubIds, now.WeekStartDate(), now.WeekEndDate(),false);
            var classes = classesResponce.Result;
            var instructorFilters = options.GetFilteredInstructors(classes, now.WeekStartDate(), now.WeekEndDate());
      
            // Builds Source with the instructors already stored in the current search passed as
            // the selected set, then derives the grouped view list from Source.
            Source = CreateSource(instructorFilters, options.Instructors);
            DoneEnabled = false;
            ViewSourceList = GetList(Source);
            // Loading is cleared only when the search has clubs; with none, IsLoading is left as
            // it was.
            if(FilterOptions.CurrentSearch.ClubIds.Any())
            {
                IsLoading = false;
            }
        }

        public override ICommand DoneCommand
        {
            get
            {
                _doneCommand = _doneCommand ?? new CMvxCommand(async () =>
                {                    
                    var list = GetSelectedParameters();
                    var filterOptions = FilterOptions.CurrentSearch;
                    
                    filterOptions.Instructors = list.Cast<InstructorFilterParameter>().ToList();
                    FilterOptions.IsDirty = true;
                    IsLoading = true;
                    // Fetches clubs linked to the selected instructor ids; the response status
                    // goes through SetInternetStatus before Result is read.
                    var responce = await _dataManager.GetClubsForInstructors(list.Select(x => x.Id).ToList());
                    await SetInternetStatus(responce.Status);
                    // Keeps only clubs not already in the search: with ClubIds {1, 2} and returned
                    // clubs 2 and 5, clubIds becomes {5}. With no searched clubs, every returned
                    // club passes.
                    var clubs = responce.Result.Where(x => filterOptions.ClubIds.All(y => x.ClubId != y));
                    var clubIds = clubs.Select(x => x.ClubId).ToList();
                    // The locations screen reads AdditionalClubIds in its constructor, so the ids
                    // must be set before Push. With nothing new to offer, this screen just closes.
                    if (clubIds.Any())
                    {
                        filterOptions.AdditionalClubIds = clubIds;
                        Push<InstructorLocationsViewModel>();
                        IsLoading = false;
                    }
                    else 
                    {
                        Close();
                    }
                }, CanExecuteCommand);

                return _doneCommand;
            }
        }
        [JsonIgnore]
        public ICommand ClearSearchTextCommand
        {
            get
            {
                // Clearing sets the text to empty, which through TextToSearch reruns FilterList.
                // Every name starts with an empty string, so every row becomes visible again.
                _clearSearchTextCommand = _clearSearchTextCommand ?? new CMvxCommand(() => TextToSearch = string.Empty, CanExecuteCommand);

                return _clearSearchTextCommand;
            }
        }

        public List<MvxViewModel> ViewSourceList
        {
            // A fresh empty list is returned, not stored, when nothing has been loaded, so edits
            // to it are lost.
            get { return _viewSourceList != null ? _viewSourceList : new List<MvxViewModel>(); }
            set
            {
                _viewSourceList = value;
                RaisePropertyChanged(() => ViewSourceList);
            }
        }

        public string InstructorSearchDescription
        {
            get
            {
                return _instructorSearchDescription;
            }
            set
            {
                _instructorSearchDescription = value;
                RaisePropertyChanged(() => InstructorSearchDescription);
            }
        }

        public string TextToSearch
        {
            get { return _textToSearch; }
            set
            {
                _textToSearch = value;
                RaisePropertyChanged(() => TextToSearch);
                FilterList(ViewSourceList , _textToSearch);
            }
        }

        protected override void OnListItemClicked(MvxViewModel clickedModel)
        {
            base.OnListItemClicked(clickedModel);
            // ItemClick fires, with the clicked model as sender, only while search text is
            // present; the TextToSearch notification is raised again first.
            if (!string.IsNullOrEmpty(TextToSearch) )
            {
                RaisePropertyChanged(() => TextToSearch);
                if (ItemClick != null)
                {
                    ItemClick(clickedModel, new EventArgs());
                }
            }
        }

        public void FilterList(List<MvxViewModel> parameters, string nameFilter)
        {
            var instructors = parameters.Where(x => x is FilterParameterViewModel).Cast<FilterParameterViewModel>().ToList();

            foreach (var item in instructors)
            {
                // Case-insensitive prefix match on the whole name: "jo" shows "John" but hides
                // "Mojo".
                item.Visible = item.Name.ToUpper().StartsWith(nameFilter.ToUpper());
            }

            foreach (var filter in parameters.Where(x => x is FilterSectionViewModel).Cast<FilterSectionViewModel>())
            {
                // A header stays visible only while at least one instructor in its section is
                // visible.
                filter.Visible = instructors.Any(x => x.Section == filter.Name && x.Visible == true);
            }
           

            RaisePropertyChanged(() => ViewSourceList);
        }

        public List<MvxViewModel> GetList(List<MvxViewModel> parameters)
        {
            var instructors = parameters.Where(x => x is FilterParameterViewModel).Cast<FilterParameterViewModel>().ToList();
            var result = new List<MvxViewModel>();

            var sections = instructors.Select(p => p.Section).Distinct().
                OrderBy(s => s);

            foreach (var sec in sections)
            {
                // Instructors with a null or empty section never appear in the result, since no
                // header is built for them.
                if (!string.IsNullOrEmpty(sec))
                {
                    result.Add(new FilterSectionViewModel(sec));
                    // Headers come in sorted order, each followed by its instructors sorted by
                    // name; sections B, A give A, its rows, then B, its rows.
                    result.AddRange(instructors.Where(p => p.Section == sec).OrderBy(n => n.Name));
                }
            }
            return result;
        }

        public string SearchImage
        {
            get { return AppRes.Images.Search; }
        }

        public string CancelSearchImage
        {
            get { return AppRes.Images.Remove; }
        }

        public FilterImage DoneImage
        {
            get { return FilterImage.Done; }
        }

        public FilterImage CancelImage
        {
            get { return FilterImage.Cancel; }
        }
        public string WeekClasses
        {
            get { return AppRes.FilterSelectionViewModel.WeekClasses; }
        }
    }
}
