/*
 * Represents one class row in a day's schedule. The constructor copies a ScheduleEventModel into
 * bindable properties. The other members format those values for display or return fixed resource
 * strings, images and DetailsImage values. ScheduleDateViewModel.CalculateEvents builds these rows
 * and sets Last on the final row of each day part. Both commands act only when InternetStatus
 * reports NetworkStatus.Success and do nothing otherwise.
 */
using System;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.Location;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.PhoneCall;
using ALBEVAN.Common.Core.Resources;
using Newtonsoft.Json;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Enums;
namespace ALBEVAN.Common.Core.ViewModels
{
    public class ScheduleEventViewModel : BaseScheduleEvent
    {

        public ScheduleEventViewModel()
        {

        }

        public ScheduleEventViewModel(ScheduleEventModel model, DateTime date)
        {
            ClassId = model.ClassId;
            StartTime = model.StartTime;
            EndTime = model.EndTime;
            Name = model.Name;
            // The location and the resource name go on two lines joined by CRLF; a null part
            // simply leaves its line empty.
            Location = string.Format("{0}\r\n{1}", model.Location, model.ResourceName);
            // A null instructor becomes empty so bindings never see null.
            Instructor = string.IsNullOrEmpty(model.Instructor) ? string.Empty : model.Instructor;
            IsCancelled = model.IsCancelled;
            NewInstructor = model.NewInstructor;
            IsFee = model.IsFee;
        }

        public int ClassId { get; set; }

        public TimeSpan StartTime { get; set; }

        public string StartTimeString
        {
            get
            {
                // The TimeSpan is turned into a DateTime on day one so time formatting can be
                // used. The h specifier is the 12-hour clock with no AM/PM, so 13:30 shows as
                // 1:30. A negative span throws.
                return new DateTime(StartTime.Ticks).ToString("h:mm");
            }
        }

        public TimeSpan EndTime { get; set; }

        public string EndTimeString
        {
            get
            {
                // Formatted the same way as StartTimeString.
                return new DateTime(EndTime.Ticks).ToString("h:mm");
            }
        }

        public string Name { get; set; }

        public string NameWithFee
        {
            get
            {
                // Fee classes get two spaces and a dollar sign appended, so Yoga becomes "Yoga
                // $".
                return string.Format("{0}{1}", Name, IsFee ? "  $" : string.Empty);
            }
        }

        public string Location { get; set; }

        public string Instructor { get; set; }

        public string NewInstructor { get; set; }

        private bool _isFee;
        public bool IsFee
        {
            get
            {
                return _isFee;
            }
            set
            {
                _isFee = value;
                RaisePropertyChanged(() => IsFee);
            }
        }

        public bool InstructorChanged
        {
            get
            {
                // True when a replacement instructor is given; null or empty means no change.
                return !string.IsNullOrEmpty(NewInstructor);
            }
        }

        public bool IsCancelled { get; set; }

        /// <summary>
        /// Set only on the final row of a day-part group.
        /// </summary>
        public bool Last { get; set; }

        public string To
        {
            get
            {
                return AppRes.ScheduleResultsViewModel.To;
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

        public string Cancelled
        {
            get
            {
                return AppRes.ScheduleResultsViewModel.Cancelled;
            }
        }

        public string CancelledImage
        {
            get
            {
                return AppRes.Images.IconErrorRed;
            }
        }

        public DetailsImage CancelledImageEnum
        {
            get
            {
                return DetailsImage.Cancelled;
            }
        }

        #region commands
        private CMvxCommand _selectResultCommand;
        [JsonIgnore]
        public ICommand SelectResultCommand
        {
            get
            {
                // Built once and cached; it pushes the class details view with ClassId as its
                // parameter.
                _selectResultCommand = _selectResultCommand ?? new CMvxCommand(() =>
                {
                    if (InternetStatus == NetworkStatus.Success)
                    {
                        Push<ClassDetailsViewModel>(ClassId);
                    }
                }, CanExecuteCommand
                );

                return _selectResultCommand;
            }
        }

        private CMvxCommand _editSearchCommand;
        [JsonIgnore]
        public ICommand EditSearchCommand
        {
            get
            {
                // Opens the custom filter view with Replace, not Push as SelectResultCommand does.
                _editSearchCommand = _editSearchCommand ?? new CMvxCommand(() =>
                {
                    if (InternetStatus == NetworkStatus.Success)
                    {
                        Replace<ViewModels.CustomFilter.CustomFilterViewModel>();
                    }
                }, CanExecuteCommand
                );

                return _editSearchCommand;
            }
        }

        #endregion
   }
}
