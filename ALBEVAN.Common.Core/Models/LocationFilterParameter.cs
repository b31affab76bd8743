/*
 * Turns a DBClub into an entry for the location filter list. Clubs are grouped by state, and
 * Distance is filled in only by FilterOptions.GetFilteredLocations.
 */
namespace ALBEVAN.Common.Core.Models
{
    using ALBEVAN.Common.Core.Entity.DB;
    using ALBEVAN.Common.Core.Enums;
    using ALBEVAN.Common.Core.ViewModels.CustomFilter;

    public class LocationFilterParameter : IFilterParameter
    {
        #region Constructors and Destructors

        public LocationFilterParameter()
        {
        }

        public LocationFilterParameter(DBClub model)
        {
            this.Id = model.ClubId;
            this.Name = model.MarketingName;
            // Section holds the club's State. GetFilteredLocations sets it back to null for
            // distance-sorted results.
            this.Section = model.State;
        }

        #endregion

        #region Properties

        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Section { get; set; }

        public int Count { get; set; }

        public double Distance { get; set; }

        public FilterType Type
        {
            get
            {
                return FilterType.Location;
            }
        }

        #endregion
    }
}
