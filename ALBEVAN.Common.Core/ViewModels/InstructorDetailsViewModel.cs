/*
 * Shows an instructor's profile. Init(id) loads the instructor and their classes, then builds one
 * list entry per class name and one per club. ViewScheduleCommand turns the instructor and those
 * clubs into a new FilterOptions search, then returns to the schedule by popping to the root on
 * Android or showing ScheduleResultsViewModel on iOS. Photo and icon paths also vary by platform.
 * GetState and RestoreSavedState save and reload the screen by instructor id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore.Core;
using Newtonsoft.Json;
using ALBEVAN.Common.Core.Entity;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services.Interfaces;

using Cirrious.CrossCore;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class InstructorDetailsViewModel :BaseSecondaryNavigationViewModel, IRestorableViewModel
    {
        private List<DBClass> _classes;
        private List<DBClub> _clubs;
        private DBInstructor _instructor;

	    private CMvxCommand _viewScheduleCommand;

        private int _instructorId;

        public InstructorDetailsViewModel() { }

        public List<ClubClassViewModel> Classes { get; set; }
        public List<ClubClassViewModel> Clubs { get; set; }
		/// <summary>
		/// Counted after grouping by ClassId but before Distinct, so two class ids with the same
		/// name count twice while Classes lists that name once.
		/// </summary>
		public int ClassCount { get; set; }

        public int ClubsCount
        {
            // Zero until Init has filled Clubs.
            get { return Clubs != null ? Clubs.Count : 0; }
        }

		public string InstructorName{ get; set; }

		public string Description
		{
			get
			{
				return AppRes.InstructorDetailsViewModelResources.InstructorsBioComingSoon;
			}
		}

		/// <summary>
		/// Android uses a resource image and iOS a fixed bundle path; any other platform gets an
		/// empty string.
		/// </summary>
		public string InstructorPhoto
		{
			get
			{
				switch(AppRes.Platform)
				{
					case PlatformType.Anroid:
						return AppRes.Images.NoInstructorPhoto;
					case PlatformType.iOS:
						return "Images/no-instructor-image.png";
					default:
						return string.Empty;
				}
			}
		}


		public string MyClasses
		{
			get
			{
				return AppRes.InstructorDetailsViewModelResources.MyClasses;
			}
		}

        public string MyLocations
        {
            get
            {
                return AppRes.InstructorDetailsViewModelResources.MyLocations;
            }
        }

        public string ViewSchedule
        {
            get
            {
                return AppRes.InstructorDetailsViewModelResources.ViewSchedule;
            }
        }

		public string IconView
		{
			get
			{
				switch (AppRes.Platform)
				{
					case PlatformType.Anroid:
						return AppRes.Images.IconView;
					case PlatformType.iOS:
						return DetailsImage.ViewSchedule.GetFullPath();
					default:
						return string.Empty;
				}
			}
		}

        public string ClassesThisWeek
        {
            get { return AppRes.InstructorDetailsViewModelResources.ClassesThisWeek; }
        }

        public string ClubLocations
        {
            get { return AppRes.InstructorDetailsViewModelResources.ClubLocations; }
        }

        [JsonIgnore]
        public ICommand ViewScheduleCommand
        {
            get
            {
                // Created once and cached; replaces the current search with one filtered to every
                // club of this instructor and to the instructor, and sets NeedToUpdate and
                // IsDirty. _clubs and _instructor come from Init, so it must run first.
                _viewScheduleCommand = _viewScheduleCommand ?? new CMvxCommand(
                () =>
                {
                    var filterOptions = new FilterOptions
                    {
                        Clubs = new List<LocationFilterParameter>(_clubs.Select(x => new LocationFilterParameter(x))),
                        Instructors = new List<InstructorFilterParameter> { new InstructorFilterParameter(_instructor) },
                        NeedToUpdate = true
                    };

                    FilterOptions.CurrentSearch = filterOptions;
                    FilterOptions.IsDirty = true;

                    // On platforms other than Android and iOS the search is still replaced but no
                    // navigation happens.
                    switch (AppRes.Platform)
                    {
                        case PlatformType.Anroid:
                            PopRoot();
                            break;
                        case PlatformType.iOS:
                            ShowViewModel<ScheduleResultsViewModel>();
                            break;
                        default:
                            break;
                    }
                },
                CanExecuteCommand);

                return _viewScheduleCommand;
            }
        }

        /// <summary>
        /// Names come from the first class in each ClassId group and clubs from the first class in
        /// each ClubId group, e.g. classes (id 1, club A), (id 1, club B), (id 2, club A) give the
        /// names of ids 1 and 2 and clubs A and B.
        /// </summary>
        public void Init(int id)
        {
            _instructorId = id;
            _instructor = _dataManager.GetInstructor(id);
            _classes = _dataManager.GetInstructorClasses(id);
            InstructorName = _instructor.ShortName;

            var classNames = _classes.GroupBy(x => x.ClassId)
            .Select(x =>x.First().UpcDescription).ToList();

            ClassCount = classNames.Count;
            Classes = classNames.Distinct()
                          .Select(x => new ClubClassViewModel(x))
                          .ToList();

            _clubs = _classes.GroupBy(x => x.ClubId)
                             .Select(x => x.First().Club)
                             .ToList();
            Clubs = _clubs.Select(x => new ClubClassViewModel(x.ClubName))
                          .ToList();
        }

        /// <summary>
        /// Expects the text produced by GetState; non-integer text is ignored and leaves the screen
        /// uninitialised.
        /// </summary>
        public void RestoreSavedState(string stateData)
        {
            int id;
            if (Int32.TryParse(stateData, out id))
                Init(id);
        }

        /// <summary>
        /// Only the instructor id is saved; classes and clubs are rebuilt by Init on restore.
        /// </summary>
        public string GetState()
        {
            return _instructorId.ToString();
        }
    }
}
