/*
 * Turns database class records into schedule view data. A date holds its events, and each event is
 * filled from one DBClass as it stands on a given date. The date decides which substitute
 * instructor shows and whether the class counts as cancelled. A class-time record becomes a
 * time-period filter option keyed by its DayPart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Core.Models
{
	public class ScheduleDateModel
	{
		public DateTime Date { get; set; }

		public List<ScheduleEventModel> Events { get; set; }

		public ScheduleDateModel()
		{ 
		}
	}

	public class ScheduleEventModel
	{
		public int ClassId { get; set; }

		public TimeSpan StartTime { get; set; }

		public TimeSpan EndTime { get; set; }

		public string Name { get; set; }

		public string Location { get; set; }

		public string ResourceName { get; set; }

		public string Instructor { get; set; }

		public string NewInstructor { get; set; }

		public bool IsCancelled { get; set; }

		public bool IsFee { get; set; }

		public string City { get; set; }

		public ScheduleEventModel()
		{ 
		}

		public ScheduleEventModel(DBClass classModel, DateTime currentDate)
		{
			ClassId = classModel.ClassId;
			StartTime = classModel.StartTime;
			EndTime = classModel.EndTime;
			Name = classModel.UpcDescription;

			if (classModel.Club != null) 
			{
				Location = classModel.Club.MarketingName;
				City = classModel.Club.City;
			}

			ResourceName = classModel.ResourceName;

			// The regular instructor is the first non-substitute entry; Instructor stays null when
			// there is none.
			var instructor = classModel.Instructors.FirstOrDefault(x => !x.Substitute);
			if (instructor != null) 
			{
				Instructor = instructor.Instructor.ShortName;
			}

			// A substitute applies when currentDate falls inside its start and end dates, both
			// inclusive, after their times of day are dropped.
			var newInstructor = classModel.Instructors
				.FirstOrDefault(x => x.Substitute && 
					x.StartDate.Date <= currentDate && 
					x.EndDate.Date >= currentDate);
			
			if (newInstructor != null) 
			{
				NewInstructor = newInstructor.Instructor.ShortName;
			}

			// The comparison ignores case, so "free" or "Free" gives false and a price such as
			// "10.00" gives true.
			IsFee = classModel.DisplayPrice.ToUpper() != "FREE";

			// The match needs exact DateTime equality, so a currentDate carrying a time of day
			// matches no midnight cancellation entry.
			if (classModel.Cancellations != null)
			{ IsCancelled = classModel.Cancellations.Any(x => x == currentDate); }
			else
			{ IsCancelled = false; }
		}
			
	}

	public class TimePeriodFilterParameter : IFilterParameter
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// Section always reads null and its setter discards the value.
		/// </summary>
		public string Section { get { return null; } set { } }
		public int Count { get; set; }

		public FilterType Type
		{
			get { return FilterType.TimePeriod; }
		}

		public DayPart DayPart { get; set; }

		public TimePeriodFilterParameter()
		{ }

		public TimePeriodFilterParameter(DBClassTimes classTime)
		{
			Id = classTime.ClassTimeId;

			DayPart part;
			// TryParse is case-sensitive here. A description that names no DayPart leaves Name,
			// Description and DayPart at their defaults while Id is still set.
			if (Enum.TryParse<DayPart>(classTime.ClassTimeDescription, out part))
			{
				Name = part.Display();
				DayPart = part;
				Description = part.DisplayTimeRange();
			}
		}
	}
}
