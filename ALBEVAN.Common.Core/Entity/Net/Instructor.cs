/*
 * Server shape of an instructor assignment, read by both the DBInstructor and the InstructorClass
 * constructors.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ALBEVAN.Common.Core.Entity.Net
{
    public class Instructor
    {
        public Instructor() { }

        public int id { get; set; }

        public string name { get; set; }

        public int? employee_id { get; set; }
        
        /// <summary>
        /// Exactly "S" marks a substitute in InstructorClass, and startdate and enddate must be
        /// yyyy-MM-dd text.
        /// </summary>
        public string substitute { get; set; }

        public int instructor_id { get; set; }
        
        public string startdate { get; set; }
        
        public string enddate { get; set; }

        public string nickname { get; set; }
    }
}
