// Stands in for the clubs' back end behind their web API (not served here): the data the API answers from,
// read from data.json beside the server (clubs, class types, instructors, products, members, weekly timetable, class videos).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace ApiServer
{
    public class ClubData
    {
        public List<ClubRecord> clubs { get; set; } = new List<ClubRecord>();

        public List<InterestRecord> interests { get; set; } = new List<InterestRecord>();

        public List<InstructorRecord> instructors { get; set; } = new List<InstructorRecord>();

        public List<ProductRecord> products { get; set; } = new List<ProductRecord>();

        public List<MemberRecord> members { get; set; } = new List<MemberRecord>();

        public List<TimetableRecord> timetable { get; set; } = new List<TimetableRecord>();

        public List<MediaRecord> media { get; set; } = new List<MediaRecord>();

        public static ClubData Load(string path)
        {
            return JsonConvert.DeserializeObject<ClubData>(File.ReadAllText(path));
        }
    }

    public class ClubRecord
    {
        public int id { get; set; }
        public string brandname { get; set; }
        public string marketingname { get; set; }
        public string name { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string phone { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }

        /// <summary>The club's offset from UTC, as local times are written ("-06:00").</summary>
        public string utc_offset { get; set; }
    }

    public class InterestRecord
    {
        public int id { get; set; }
        public int format_id { get; set; }
        public string short_desc { get; set; }
        public string long_desc { get; set; }
    }

    public class InstructorRecord
    {
        public int id { get; set; }
        public int employee_id { get; set; }
        public string name { get; set; }
        public string nickname { get; set; }
    }

    public class ProductRecord
    {
        public string upccode { get; set; }
        public string name { get; set; }
        public string details { get; set; }
        public string description { get; set; }
        public string product_type { get; set; }
        public int format_id { get; set; }
        public int interest_id { get; set; }
    }

    /// <summary>A class video of the clubs' media feed: the class (upc, interest), its still image and its video.</summary>
    public class MediaRecord
    {
        public string upccode { get; set; }
        public int interest_id { get; set; }
        public string name { get; set; }
        public string image_url { get; set; }
        public string video_url { get; set; }
    }

    public class MemberRecord
    {
        /// <summary>The member id, printed as the card's barcode.</summary>
        public string member_id { get; set; }
        public long party_id { get; set; }
        public int user_id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
        public int club_id { get; set; }
        public string join_date { get; set; }
        public string membership_type_id { get; set; }
        public string membership_type { get; set; }
        public string membership_type_group { get; set; }
        public int visits { get; set; }
        public int visit_days { get; set; }
    }

    public class ResourceRecord
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>A class that takes place every week: day, start time, length, where, what (upc) and who.</summary>
    public class TimetableRecord
    {
        public int id { get; set; }
        public string day { get; set; }
        public string start { get; set; }
        public int duration { get; set; }
        public int club_id { get; set; }
        public string upccode { get; set; }
        public int instructor_id { get; set; }
        public ResourceRecord resource { get; set; }
        public string display_price { get; set; }

        /// <summary>When set (N), the class is cancelled in the ISO weeks whose number divides by N.</summary>
        public int cancelled_every_weeks { get; set; }
    }
}
