/*
 * Server shape of a class interest; DBClassType's constructor copies its id and both descriptions.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ALBEVAN.Common.Core.Entity.Net
{
    public class Interest
    {
        public Interest() { }

        public int id { get; set; }


        public string short_desc { get; set; }
        
        public string long_desc { get; set; }
    }
}
