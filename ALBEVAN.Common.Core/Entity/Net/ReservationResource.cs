/*
 * Server shape of a resource with an integer id and a name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ALBEVAN.Common.Core.Entity.Net
{
    public class ReservationResource
    {
        public ReservationResource() { }

        public int id { get; set; }


        public string name { get; set; }
    }
}
