/*
 * Compares navigation items by display name for any set or LINQ operation that accepts an
 * IEqualityComparer. Only NavigationItemViewModel entries can ever match; all other items stay
 * distinct.
 */
using System.Collections.Generic;

using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Services;

using ALBEVAN.Common.Core.ViewModels.SlideMenu;

namespace ALBEVAN.Common.Core.Helpers
{
    class SearchEqualityComparer : IEqualityComparer<BaseNavigationItemViewModel> 
    {
        public SearchEqualityComparer()
        {
        }

        public bool Equals(BaseNavigationItemViewModel item1, BaseNavigationItemViewModel item2)
        {
            // Two items are equal if their display names are equal.
            NavigationItemViewModel nItem1 = item1 as NavigationItemViewModel;
            NavigationItemViewModel nItem2 = item2 as NavigationItemViewModel;

            // Items of any other type, or null, compare unequal to everything, even to the same
            // instance.
            if (nItem1 == null || nItem2 == null) return false;

            return nItem1.DisplayName == nItem2.DisplayName;
        }

        public int GetHashCode(BaseNavigationItemViewModel item)
        {
            NavigationItemViewModel nItem = item as NavigationItemViewModel;

            // Other item types keep their own hash, which stays consistent because Equals never
            // matches them.
            if (nItem == null) return item.GetHashCode();

            // This must hash the same field that Equals compares, so that items with equal names
            // land in the same bucket.
            return nItem.DisplayName.GetHashCode();
        }
    }
}
