/*
 * Shows the details of one scheduled class. Init(id) loads the class, its media and class type
 * from _dataManager, picks the regular instructor and any substitute covering the selected date,
 * then fetches the description without waiting for it. Most display properties read _class
 * directly, so Init must run before they are used. Every date-dependent value (cancellation,
 * calendar times, substitute) uses the date in FilterOptions.CurrentDate rather than the class's
 * own dates. Commands open instructor details or call the club, and log analytics on the way;
 * GetState and RestoreSavedState save and reload the screen by class id alone.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Plugins.PhoneCall;
using Newtonsoft.Json;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services.Interfaces;
using Cirrious.CrossCore;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class ClassDetailsViewModel : SecondaryNavigationViewModel, IRestorableViewModel
    {
        private DBClass _class;
        private DBMedia _media;
        private DBClassType _classType;
		/// <summary>
		/// Regular instructor chosen by Init; null when the class has none, and the name properties
		/// then return an empty string.
		/// </summary>
		private InstructorClass _instructor;
		/// <summary>
		/// Substitute whose date range covers the selected date, or null when no substitute applies
		/// on that day.
		/// </summary>
		private InstructorClass _substituteInstructor;

        private CMvxCommand _viewInstructor;
        private CMvxCommand _viewSubstituteInstructor;
        private CMvxCommand _callCommand;

        /// <summary>
        /// Filled later by InitInThread, so it is null until the asynchronous lookup completes.
        /// </summary>
        private string _description;
        private int _classId;

        public ClassDetailsViewModel() { }

        public DBClass CurrentClass => _class;

        public DetailsImage ArrowLeft
        {
            get
            {
                return DetailsImage.ArrowLeft;
            }
        }
        /// <summary>
        /// True when any cancellation date equals the selected date exactly, so a stored
        /// cancellation with a time part other than midnight never matches.
        /// </summary>
        public bool IsCancelled
        {
            get
            {
                var currentDate = FilterOptions.CurrentDate.Date;

                return _class.Cancellations.Any(x => x == currentDate);
            }
        }

        public string Name
        {
            get
            {
                return _class.UpcDescription;
            }
        }

        public string Title
        {
		  get
		  {
                return _class.UpcDescription;
		  }
		}

		/// <summary>
		/// Turns the TimeSpans into DateTimes so date format strings apply; start uses h:mm without
		/// AM/PM and end uses the culture's short time, both lowercased, then the weekday and date
		/// on a second line, e.g. "9:00 - 10:00 am" in en-US.
		/// </summary>
		public string FullTime
		{
			get
			{
				return string.Format("{0} - {1}\n{2}", new DateTime(_class.StartTime.Ticks).ToString("h:mm").ToLower(),
								     new DateTime(_class.EndTime.Ticks).ToString("t").ToLower(), CalendarStartDateTime.ToString("dddd, MMMM d, yyyy"));
			}
		}

	  public string Instructor
	  {
		  get
		  {
                if (_instructor != null)
                {
                    return _instructor.Instructor.ShortName;
                }
			    return string.Empty;
		  }
	  }

		public string SubstituteInstructor
		{
			get
			{
				if (_substituteInstructor != null)
				{
					return _substituteInstructor.Instructor.ShortName;
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// True only when a substitute covering the selected date exists and has a non-empty short
		/// name.
		/// </summary>
		public bool InstructorChanged => !string.IsNullOrEmpty(SubstituteInstructor);

		public string Club
		{
			get
			{
                return _class.Club.MarketingName;
			}
		}

	  public string Studio
	  {
		  get
		  {
                return _class.ResourceName;
		  }
	  }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }

	  public DateTime CalendarStartDateTime
	  {
		  get
		  {
                // Adds the class start time to the selected date, then rebuilds it from its parts
                // to drop fractions of a second and mark it Local, e.g. 18:30:15.5 becomes
                // 18:30:15.
                var startTime = FilterOptions.CurrentDate.Date.Add(CurrentClass.StartTime);
                startTime = DateTime.SpecifyKind(new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, startTime.Second), DateTimeKind.Local);
                return startTime;
		  }
	  }

	  public DateTime CalendarEndDateTime
	  {
		  get
		  {
                // Built the same way as CalendarStartDateTime, from the class end time on the
                // selected date.
                var endTime =  FilterOptions.CurrentDate.Date.Add(CurrentClass.EndTime);
                endTime = DateTime.SpecifyKind(new DateTime(endTime.Year, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute, endTime.Second), DateTimeKind.Local);
                return endTime;
		  }
	  }

	  public DateTime EndDateOfClasses => _class.EndDate;

	  public string VideoUrl => _media.VideoUrl;

	  public string ImageUrl => _media.ImageUrl;

      /// <summary>
      /// The only member that checks _media for null; a video also needs a non-zero media Id and
      /// the class must not be cancelled on the selected date.
      /// </summary>
      public bool HaveVideo => _media != null && _media.Id != 0 && !IsCancelled;

	  public string PlayImage => AppRes.Images.Play;

	  public string ClassPreview => AppRes.ScheduleResultsViewModel.ClassPreview;

        [JsonIgnore]
        public ICommand ViewInstructor
        {
            get
            {
                // Created once and cached; it pushes InstructorDetailsViewModel with the regular
                // instructor's id and does nothing when there is no regular instructor.
                _viewInstructor = _viewInstructor ?? new CMvxCommand(() =>
                {
                    if (_instructor != null)
                    {
                        this.Push<InstructorDetailsViewModel>(_instructor.InstructorId);
                    }
                },
                CanExecuteCommand);

                return _viewInstructor;
            }
        }

	    [JsonIgnore]
	    public ICommand ViewSubstituteInstructor
	    {
		    get
		    {
			    // Same pattern as ViewInstructor, but for the substitute selected for the current
			    // date.
			    _viewSubstituteInstructor = _viewSubstituteInstructor ?? new CMvxCommand(() =>
			    {
				    if (_substituteInstructor != null)
				    {
					    this.Push<InstructorDetailsViewModel>(_substituteInstructor.InstructorId);
				    }
			    },
			    CanExecuteCommand);

			    return _viewSubstituteInstructor;
		    }
	    }

        [JsonIgnore]
        public ICommand CallCommand
        {
            get
            {
                // Logs the club name and phone number to analytics first, then resolves the
                // phone-call plugin and dials the club phone with an empty display name.
                _callCommand = _callCommand ?? new CMvxCommand(() =>
                {
                    _dataManager.TrackState(AnalyticsCategory.CallButton.Display(), string.Empty,
                        $"Call to club {_class.Club.ClubName}. Phone number {_class.Club.Phone}");
                    var phoneCall = Mvx.Resolve<IMvxPhoneCallTask>();
                    phoneCall.MakePhoneCall(string.Empty, _class.Club.Phone);
                },
                CanExecuteCommand);

                return _callCommand;
            }
        }

        /// <summary>
        /// Records analytics only; opening the map is left to the caller.
        /// </summary>
        public void TrackOpenMap()
        {
            _dataManager.TrackState(AnalyticsCategory.MapButton.Display(), string.Empty,
                $"Club {_class.Club.ClubName} location link is clicked from ClassDetailsView. Club address {_class.Club.Address}");
        }

        public string Cancelled
        {
            get
            {
                return AppRes.ScheduleResultsViewModel.Cancelled;
            }
        }

        public string CancelledImage
        {
            get { return AppRes.Images.IconClassCancelled; }
        }

		public string InstructorImage
		{
			get
			{
				return AppRes.Images.Instructor;
			}
		}

		public DetailsImage InstructorImageEnum
		{
			get
			{
				return DetailsImage.Instructor;
			}
		}

		public string LocationImage
		{
			get
			{
				return AppRes.Images.Location;
			}
		}

		public DetailsImage LocationImageEnum
		{
			get
			{
				return DetailsImage.Location;
			}
		}

        public string CallImage
        {
            get { return AppRes.Images.Call; }
        }

		public DetailsImage CallImageEnum
		{
			get
			{
				return DetailsImage.Call;
			}
		}

		public DetailsImage AddToCallImageEnum
		{
			get
			{
				return DetailsImage.AddToCall;
			}
		}

		public DetailsImage ShareImageEnum
		{
			get
			{
				return DetailsImage.Share;
			}
		}

		public DetailsImage CancelledImageEnum
		{
			get
			{
				return DetailsImage.CancelledNotFilled;
			}
		}

        public string CallClub
        {
            get { return AppRes.ScheduleResultsViewModel.CallClub; }
        }

        public string AddToCalendar
        {
            get { return AppRes.ScheduleResultsViewModel.AddToCalendar; }
        }

        public string Share
        {
            get { return AppRes.ScheduleResultsViewModel.Share; }
        }

		public string ImageToShare => DetailsImage.CancelledNotFilled.GetFullPath();

	    public string Organizer
	    {
		    get
		    {
			    return AppRes.ScheduleResultsViewModel.Organizer;
		    }
	    }
		
		public string AppLink
		{
			// Returns the group fitness link for the ALBEVANGroupFitness application type and the
			// yoga link for every other type.
			get { return  AppRes.AppType == ApplicationType.ALBEVANGroupFitness ? AppRes.Strings.LinkGroupFitness : AppRes.Strings.LinkYoga;}
		}

	  public string ShareSocialText
	  {
		  get
		  {
                // Fills the sharing template with class description, brand name, marketing name,
                // weekday and lowercased "h:mm tt" start time, e.g. "6:30 pm"; the weekday comes
                // from the class StartDate, not the selected date.
                return string.Format(AppRes.ClassDetailsViewModelResources.SharingMessage, CurrentClass.UpcDescription,
				  CurrentClass.Club.BrandName,
                  CurrentClass.Club.MarketingName, CurrentClass.StartDate.ToString("dddd"),
				  new DateTime(CurrentClass.StartTime.Ticks).ToString("h:mm tt").ToLower());
		  }
	  }

        /// <summary>
        /// Saves the id first so GetState can return it. Picks the first non-substitute instructor,
        /// and the first substitute whose start and end dates both include the selected date,
        /// inclusive at each end. InitInThread is not awaited, so Init returns before Description
        /// is set.
        /// </summary>
        public void Init(int id)
        {
			_classId = id;
            _class = _dataManager.GetClass(id);
            _media = _dataManager.GetClassMedia(_class.InterestId,_class.UpcCode);
            _classType = _dataManager.GetClassType(_class.InterestId);

			var currentDate = FilterOptions.CurrentDate.Date;
			_instructor = _class.Instructors.FirstOrDefault(x => !x.Substitute);
			_substituteInstructor = _class.Instructors.FirstOrDefault(x => x.Substitute && x.StartDate.Date <= currentDate && x.EndDate.Date >= currentDate);

			InitInThread();
        }

        /// <summary>
        /// async void, so Init cannot await it or observe its exceptions; assigning through the
        /// Description setter raises PropertyChanged so bound views show the text once it arrives.
        /// </summary>
        public async void InitInThread()
        {
			Description = await _dataManager.GetClassDescription(_class.InterestId, _class.UpcCode);
        }

        /// <summary>
        /// Expects the text produced by GetState; anything that does not parse as an integer is
        /// ignored and leaves the view model uninitialised.
        /// </summary>
        public void RestoreSavedState(string stateData)
        {
            int id;
            if (Int32.TryParse(stateData, out id))
                Init(id);
        }

        /// <summary>
        /// Only the class id is saved; everything else is reloaded by Init on restore.
        /// </summary>
        public string GetState()
        {
            return _classId.ToString();
        }
    }
}
