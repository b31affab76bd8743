/*
 * Turns a DBInstructor into an entry for the instructor filter list, taking its Id and its short
 * name.
 */
namespace ALBEVAN.Common.Core.Models
{
    using ALBEVAN.Common.Core.Entity.DB;
    using ALBEVAN.Common.Core.Enums;
    using ALBEVAN.Common.Core.ViewModels.CustomFilter;

    public class InstructorFilterParameter : IFilterParameter
    {
        #region Constructors and Destructors

        public InstructorFilterParameter()
        {
        }

        public InstructorFilterParameter(DBInstructor instructor)
        {
            this.Id = instructor.InstructorId;
            this.Name = instructor.ShortName;
        }

        #endregion

        #region Properties

        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Section
        {
            get
            {
                // Section is the first character of Name, or null when Name is blank. Assigned
                // values are discarded, so deserialized data cannot change it.
                return !string.IsNullOrWhiteSpace(this.Name) ? this.Name.Substring(0, 1) : null;
            }

            set
            {
            }
        }

        public int Count { get; set; }

        public FilterType Type
        {
            get
            {
                return FilterType.Instructor;
            }
        }

        #endregion
    }
}
