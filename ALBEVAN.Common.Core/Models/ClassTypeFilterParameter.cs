/*
 * One class type offered as an option in the custom filter, always reporting FilterType.Classes.
 * It can be built from a DB class type, from an id and name, or empty, with the properties set
 * afterwards.
 */
namespace ALBEVAN.Common.Core.Models
{
    using ALBEVAN.Common.Core.Entity.DB;
    using ALBEVAN.Common.Core.Enums;
    using ALBEVAN.Common.Core.ViewModels.CustomFilter;

    public class ClassTypeFilterParameter : IFilterParameter
    {
        #region Constructors and Destructors

        public ClassTypeFilterParameter()
        {
        }

        /// <summary>
        /// The short description becomes the displayed Name and the long one becomes Description.
        /// </summary>
        public ClassTypeFilterParameter(DBClassType classType)
        {
            this.Id = classType.Id;
            this.Name = classType.ShortDescription;
            this.Description = classType.LongDescription;
        }

        /// <summary>
        /// Leaves Description null.
        /// </summary>
        public ClassTypeFilterParameter(int id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        #endregion

        #region Properties

        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Always reads null and discards assignments, so class-type options never carry a section.
        /// </summary>
        public string Section
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        /// <summary>
        /// No constructor sets this, so it starts at 0 until a caller fills it.
        /// </summary>
        public int Count { get; set; }

        public FilterType Type
        {
            get
            {
                return FilterType.Classes;
            }
        }

        #endregion
    }
}
