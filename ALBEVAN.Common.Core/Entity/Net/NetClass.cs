/*
 * Data shape for one class, with snake_case properties that match the API's field names and nested
 * club, resource, instructor and cancellation objects.
 */
using System.Collections.Generic;

namespace ALBEVAN.Common.Core.Entity.Net
{
    public class NetClass
    {
        public NetClass() { }

        public int id { get; set; }

        public string description { get; set; }

        public string details { get; set; }

        public string upccode { get; set; }

        /// <summary>
        /// Holds a Format value as a plain int; for example, Format.GroupX is 7.
        /// </summary>
        public int format_id { get; set; }

        public int interest_id { get; set; }

        public int duration { get; set; }

        public string instructor { get; set; }

        public int resource_id { get; set; }

        public ReservationResource resource { get; set; }

        public string display_price { get; set; }

        /// <summary>
        /// Start and end dates stay strings here, so any date arithmetic needs a parse first.
        /// </summary>
        public string local_start_date { get; set; }

        public string local_end_date { get; set; }

        public string status { get; set; }

        public Club club { get; set; }

        /// <summary>
        /// Each entry is one day name, in the form DayOfWeekExtension.ParseDayPlan reads.
        /// </summary>
        public List<string> day_plan { get; set; }

        public List<Instructor> instructors { get; set; }

        public List<Cancellation> cancellations { get; set; }
    }
}
