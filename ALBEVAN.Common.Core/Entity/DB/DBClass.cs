/*
 * Maps a class record from the server (NetClass) into an SQLite row, flattening nested data into
 * columns and comma-joined strings. The day plan and cancellation dates are stored as text and
 * parsed back through the ignored WeekDays and Cancellations properties. Each instructor becomes
 * an InstructorClass child row keyed by ClassId, and ClubId links the row to a DBClub.
 */
using ALBEVAN.Common.Core.Extensions;
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using ALBEVAN.Common.Core.Utilities;
using ALBEVAN.Common.Core.Entity.Net;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBClass
    {
        public DBClass() { }

        /// <summary>
        /// Requires netClass.resource, club, day_plan, instructors and cancellations to be
        /// non-null, since each is dereferenced without a check.
        /// </summary>
        public DBClass(global::ALBEVAN.Common.Core.Entity.Net.NetClass netClass)
        {
            ClassId = netClass.id;
            UpcDescription = netClass.description;
            PrintDescription = netClass.details;
            UpcCode = netClass.upccode;
            FormatId = netClass.format_id;
            InterestId = netClass.interest_id;
            Duration = netClass.duration;
            InstructorName = netClass.instructor;
            ResourceId = netClass.resource_id;
            ResourceName = netClass.resource.name;
            DisplayPrice = netClass.display_price;
            // The offset in the text is dropped rather than applied: an input ending in
            // T18:30:00-05:00 keeps the wall-clock time 18:30.
            var start = DateTimeOffset.ParseExact(netClass.local_start_date, @"yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture).DateTime;
            var end = DateTimeOffset.ParseExact(netClass.local_end_date, @"yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture).DateTime;
            // The day is split from the time, and SpecifyKind only relabels the midnight value as
            // Utc without shifting it, so the stored date is the calendar day written in the
            // source text.
            StartDate = DateTime.SpecifyKind(start.Date,DateTimeKind.Utc);
            EndDate = DateTime.SpecifyKind(end.Date, DateTimeKind.Utc);
            StartTime = start.TimeOfDay;
            EndTime = end.TimeOfDay;
            Status = netClass.status;
            ClubId = netClass.club.id;
            DayPlan = string.Join(",", netClass.day_plan);
            Instructors = netClass.instructors.Select(x => new InstructorClass(x, ClassId)).ToList();
            // Each cancellation is read as UTC and written back in the same pattern, so
            // CancelledDates holds comma-separated UTC stamps that Cancellations can parse again.
            var cnclDates = netClass.cancellations.Select(x => DateTime.ParseExact(x.date, @"yyyy-MM-ddTHH:mm:ssZ",
                                                    CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal)).ToList();
            CancelledDates = string.Join(",", cnclDates.Select(x => x.ToString(@"yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture)).ToArray());
        }

        /// <summary>
        /// The server's class id is used directly as the primary key, so there is one row per class
        /// id.
        /// </summary>
        [Column("class_id")]
        [PrimaryKey]
        public int ClassId { get; set; }

        [Column("comment")]
        public string UpcDescription { get; set; }

        [Column("details")]
        public string PrintDescription { get; set; }

        [Column("upccode")]
        public string UpcCode { get; set; }

        [Column("format_id")]
        public int FormatId { get; set; }

        [Column("interest_id")]
        public int InterestId { get; set; }

        [Column("duration")]
        public int Duration { get; set; }

        [Column("instructor")]
        public string InstructorName { get; set; }

        [Column("resource_id")]
        public int ResourceId { get; set; }

        [Column("resource_name")]
        public string ResourceName { get; set; }

        [Column("display_price")]
        public string DisplayPrice { get; set; }

        [Column("start_time")]
        public TimeSpan StartTime { get; set; }

        [Column("end_time")]
        public TimeSpan EndTime { get; set; }

        [Column("local_start_date")]
        public DateTime StartDate { get; set; }

        [Column("local_end_date")]
        public DateTime EndDate { get; set; }

        [Column("status")]
        public string Status { get; set; }

        [Column("day_plan")]
        public string DayPlan { get; set; }

        /// <summary>
        /// Foreign key behind the Club navigation property, which SQLiteNetExtensions resolves
        /// against DBClub.ClubId.
        /// </summary>
        [Column("club_id")]
        [ForeignKey(typeof(DBClub))]
        public int ClubId { get; set; }

        [ManyToOne]
        public DBClub Club { get; set; }

        [Column("cancelled_dates")]
        public string CancelledDates { get; set; }

        /// <summary>
        /// CascadeOperation.All lets SQLiteNetExtensions insert, read and delete these child rows
        /// together with the class when its WithChildren calls are used.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<InstructorClass> Instructors { get; set; }


        [Ignore]
        public List<DayOfWeek> WeekDays
        {
            get
            {
                // DayPlan must be non-null; each comma-separated item is handed to ParseDayPlan in
                // order, so the list has one entry per item.
                var days = DayPlan.Split(",".ToCharArray());
                return days.Select(DayOfWeekExtension.ParseDayPlan).ToList();
            }
        }
        
        [Ignore]
        public List<DateTime> Cancellations
        {
            get
            {
                // Any failure, including a null CancelledDates or a single malformed stamp, is
                // logged and yields an empty list, so one bad entry empties the whole result.
                try
                {
                    var cnclds = CancelledDates.Split(",".ToCharArray());
                    // An empty or whitespace string would split into one unparsable item, so it is
                    // treated as having no cancellations.
                    if (!string.IsNullOrWhiteSpace(CancelledDates))
                    {
                        return cnclds.Select(x => DateTime.ParseExact(x, @"yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture,
                                                        DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal)).ToList();
                    }
                    else { return new List<DateTime>(); }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Debug(ex.Message);
                    return new List<DateTime>();
                }
            }
        }
    }
}
