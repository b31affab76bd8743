/*
 * Plain data for a member: a numeric id, member and party ids kept as strings, a name, and a Club.
 */
namespace ALBEVAN.Common.Core.Entity.Net
{
    public class User
    {
        public User() { }

        public int id { get; set; }

        public string member_id { get; set; }

        public string party_id { get; set; }

        public string first_name { get; set; }

        public string last_name { get; set; }

        public Club Club { get; set; }
    }
}
