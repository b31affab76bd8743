/*
 * Server shape of an employee: a string id and a UserName value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ALBEVAN.Common.Core.Entity.Net
{
    public class Employee
    {
        public Employee() { }

        public string id { get; set; }

        public UserName name { get; set; }
    }
}
