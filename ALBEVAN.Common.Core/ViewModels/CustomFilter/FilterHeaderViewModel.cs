/*
 * One filter category on the custom filter screen, holding the items chosen for that category.
 * Create opens the screen for choosing more items, with the screen picked by FilterType. Delete
 * removes an item from this header's collection and from the shared FilterOptions.CurrentSearch.
 * It then saves the search and asks the parent screen to recount classes. The parent is reached
 * through a weak reference.
 */
namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using ALBEVAN.Common.Core.Entity.DB;
    using ALBEVAN.Common.Core.Enums;
    using ALBEVAN.Common.Core.Models;
    using ALBEVAN.Common.Core.Resources;
    using Newtonsoft.Json;
    using System.Collections.ObjectModel;

    public class FilterHeaderViewModel : BaseSecondaryNavigationViewModel
    {
        #region Constructors

        public FilterHeaderViewModel()
        {
        }

        /// <summary>
        /// Creates the empty item collection and stores the parent. The parameterless constructor
        /// sets neither, and Delete relies on both.
        /// </summary>
        public FilterHeaderViewModel(CustomFilterViewModel parent)
        {
            this.Filters = new ObservableCollection<FilterViewModel>();
            this._parentRef = new WeakReference(parent);
        }

        #endregion

        #region fields

        private CMvxCommand _create;
        private CMvxCommand<FilterViewModel> _delete;
        private CMvxCommand<FilterViewModel> _select;
        private ObservableCollection<FilterViewModel> _filters;

        /// <summary>
        /// Weak, so a header does not keep its parent screen alive; _parent returns null once the
        /// parent has been collected.
        /// </summary>
        WeakReference _parentRef;

        #endregion

        #region Private Properties

        [JsonIgnore]
        CustomFilterViewModel _parent
        {
            get { return (CustomFilterViewModel)_parentRef.Target; }
        }
       
        #endregion

        #region Properties

        public FilterType FilterType { get; set; }

        public string TopHeader { get; set; }

        public bool TopHeaderVisible 
        {
            // True only for headers given a non-empty TopHeader.
            get { return !string.IsNullOrEmpty(this.TopHeader); }
        }

        public string Type
        {
            get { return this.FilterType.Display(); }
        }
        
        public ObservableCollection<FilterViewModel> Filters 
        {
            get
            {
                return this._filters;
            }
            set
            {
                this._filters = value;
                this.RaisePropertyChanged(() => this.Filters);
            }
        }

        [JsonIgnore]
        public ICommand Create
        {
            get
            {
                // Created lazily once and reused, and gated by CanExecuteCommand; each filter type
                // opens its own selection screen.
                this._create = this._create ?? new CMvxCommand(
                    () =>
                    {
                        switch (this.FilterType)
                        {
                            case FilterType.Location:
                                {
                                    
                                    // The location screen to open depends on the one used most
                                    // recently. The static flag on
                                    // LocationFilterSelectionViewModel is set before the push so
                                    // the pushed screen can read it. None goes to a confirmation
                                    // screen instead.
                                    switch (_dataManager.GetRecentLocationFilterScreen())
                                    {
                                        case LocationScreen.ViewAllClubs:
                                            
                                             LocationFilterSelectionViewModel.IsViewAllLocationsButtonEnabled = false;
                                             
                                                 this.Push<LocationFilterSelectionViewModel>();
                                                 
                                            break;
                                        case LocationScreen.ViewClubsNearby: 
                                             LocationFilterSelectionViewModel.IsViewAllLocationsButtonEnabled = true;
                                            
                                                 this.Push<LocationFilterSelectionViewModel>();

                                            break;
                                        case LocationScreen.None:
                                                 this.Push<LocationConfirmationViewModel>();
                                           
                                            break;
                                    }
                                }
                                break;
                            case FilterType.Instructor:

                                this.IsLoading = true;

                                this.ShowViewModel<InstructorFilterSelectionViewModel>();

                                this.IsLoading = false;
                                break;
                            case FilterType.Classes:
                                this.IsLoading = true;

                                this.ShowViewModel<ClassTypeSelectionViewModel>();

                                this.IsLoading = false;
                                break;
                            case FilterType.TimePeriod:

                                this.IsLoading = true;

                                this.ShowViewModel<TimePeriodViewModel>();

                                this.IsLoading = false;

                                break;
                        }
                    }, 
                    this.CanExecuteCommand);

                return this._create;
            }
        }

        [JsonIgnore]
        public ICommand Delete
        {
            get
            {
                // Takes the item to remove as the command parameter; a null parameter does
                // nothing.
                this._delete = this._delete ?? new CMvxCommand<FilterViewModel>((FilterViewModel filter) =>
                                {
                                    if (filter != null)
                                    {
                                        // A location header never drops its last item, while other
                                        // types may be emptied. For example, with one club left
                                        // nothing happens.
                                        if (Filters.Count > 1 || FilterType != FilterType.Location)
                                        {
                                            this.Filters.Remove(filter);

                                            // After removal, location items hide their remove
                                            // buttons once one club remains, so deleting one of
                                            // two clubs hides the other's button.
                                            foreach (var f in Filters)
                                            {
                                                if(FilterType == FilterType.Location){
                                                    f.IsRemoveButtonHidden = this.Filters.Count < 2;
                                                }
                                            }

                                            // The visible collection changes first. The shared
                                            // search is then marked dirty, edited and saved, and
                                            // the parent recounts from it, so DeleteParameter must
                                            // run before UpdateClassesCount.
                                            FilterOptions.IsDirty = true;

                                            FilterOptions.CurrentSearch.DeleteParameter(filter.Id, this.FilterType);

                                            this._dataManager.SaveCurrentSearch(FilterOptions.CurrentSearch);

                                            this._parent.UpdateClassesCount();
                                        }
                                    }
                                },
                                this.CanExecuteMvxCommand<FilterViewModel>());

                return this._delete;
            }
        }

        [JsonIgnore]
        public ICommand Select
        {
            get
            {
                this._select = this._select ?? new CMvxCommand<FilterViewModel>((FilterViewModel filter) =>
                                {
                                    if (filter != null)
                                    {
                                    }
                                },
                                this.CanExecuteMvxCommand<FilterViewModel>());

                return this._select;
            }
        }

        public string AddImage
        {
            // Icon for the add button, taken from resources.
            get { return AppRes.Images.Add; }
        }

        #endregion


    }
}
