/*
 * Base type that carries an integer Id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ALBEVAN.Common.Core.Entity.Net
{
    public class BaseEntity
    {
        public BaseEntity() { }

        public int Id { get; set; }
 
    }
}
