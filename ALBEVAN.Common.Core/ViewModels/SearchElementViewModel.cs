/*
 * Represents one saved-search row on the home screen, or a fixed "Home club" row when built
 * without a model. Tapping a row that has a model loads it into the shared
 * FilterOptions.CurrentSearch and replaces the current screen with the schedule results. Deleting
 * passes the search id up to the parent HomeViewModel. Both commands share the base
 * CanExecuteCommand check.
 */
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Models;
using System.Windows.Input;
using System;
using Newtonsoft.Json;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.ViewModels.Dialogs;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class SearchElementViewModel : BaseMenueNavigationViewModel
    {
        /// <summary>
        /// Held weakly so this row does not keep its parent alive. The target may be collected,
        /// which the delete command checks before use.
        /// </summary>
        WeakReference _parent;

        public SearchElementViewModel()
        {
        }

        public SearchElementViewModel(DBSavedSearch model, WeakReference parent)
        {
            _parent = parent;
            Model = model;
        }

        public DBSavedSearch Model { get; private set; }

        public string Text
        {
            get
            {
                // With no model, as after the parameterless constructor, the row shows the fixed
                // "Home club" label.
                return Model != null ? Model.SearchName : "Home club";
            }
        }

        CMvxCommand _itemClickedCommand;

        [JsonIgnore]
        public ICommand ItemClickedCommand
        {
            get
            {
                _itemClickedCommand = _itemClickedCommand ?? new CMvxCommand(() =>
                {
                    if (Model != null)
                    {
                        // A fresh FilterOptions is built from the saved model before navigating,
                        // so the shared current search holds the selected one.
                        FilterOptions.CurrentSearch = new FilterOptions(Model);
                        Replace<ScheduleResultsViewModel>();
                    }
                }, CanExecuteCommand);
                return _itemClickedCommand;
            }
        }

        CMvxCommand _itemDeleteCommand;

        [JsonIgnore]
        public ICommand ItemDeleteCommand
        {
            get
            {
                _itemDeleteCommand = _itemDeleteCommand ?? new CMvxCommand(() =>
                {                   
                    // Does nothing when no parent was given or the parent has since been
                    // collected.
                    if (_parent != null && _parent.Target != null)
                    {
                        var parent = _parent.Target as HomeViewModel;
                        parent.DeleteSavedSearch(Model.SearchId);
                    }                    
                }, CanExecuteCommand);
                return _itemDeleteCommand;
            }
        }

        public string ArrowRightImage
        {
            get
            {
                if (AppRes.Platform == PlatformType.Anroid)
                {
                    return AppRes.Images.ArrowRight;
                }
                if (AppRes.Platform == PlatformType.iOS)
                {
                    return Enums.HomeImage.ArrowRight.GetFullPath();
                }
                // Platforms other than the two handled get no image.
                return string.Empty;
            }
        }

        public bool IsEnabledBottomBorder { get; set; }
    }
}
