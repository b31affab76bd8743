/*
 * Server shape of a club; the property names match the JSON keys, and DBClub's constructor copies
 * all eleven of them.
 */
using Newtonsoft.Json;

namespace ALBEVAN.Common.Core.Entity.Net
{
    public class Club
    {
        public Club() { }

        public int id { get; set; }

        public string brandname { get; set; }

        public string marketingname { get; set; }

        public string name { get; set; }

        public string address { get; set; }
        
        public string city { get; set; }
        
        public string state { get; set; }
        
        public string zip { get; set; }
        
        public string phone { get; set; }

        /// <summary>
        /// The coordinates are doubles and are copied unchanged into DBClub.
        /// </summary>
        public double latitude { get; set; }
        
        public double longitude { get; set; }
    }
}
