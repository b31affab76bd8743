/*
 * Saves, lists, replaces and deletes named searches through a data manager over a new SQLite file.
 * Searches only belong to a stored member, so a login is required first. The ScheduleSaved and
 * ScheduleDeleted events are collected to show when each save or delete is announced.
 */
using System.Collections.Generic;
using System.Linq;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Models;
using Xunit;

namespace ALBEVAN.Tests.Core
{
    public class SavedSearchTests
    {
        /// <summary>
        /// Builds a named search whose clubs are the given ids, each with a "Club n" label.
        /// </summary>
        private static FilterOptions Search(string name, params int[] clubIds)
        {
            var options = new FilterOptions { Name = name };
            options.AddLocations(clubIds.Select(id => new LocationFilterParameter { Id = id, Name = "Club " + id }));
            return options;
        }

        [Fact]
        public void SaveListRenameAndDelete()
        {
            var dataManager = CoreSetup.CreateDataManager();
            // A member has to be stored first, otherwise SaveSearch keeps nothing, as the next
            // test shows.
            CoreSetup.LogIn();
            var saved = new List<DBSavedSearch>();
            var deleted = new List<DBSavedSearch>();
            dataManager.ScheduleSaved += s => saved.Add(s);
            dataManager.ScheduleDeleted += s => deleted.Add(s);

            var morningId = dataManager.SaveSearch(Search("Morning flow", 1));
            dataManager.SaveSearch(Search("Weekend", 2));
            Assert.Equal(new[] { "Morning flow", "Weekend" }, dataManager.GetSavedSearches().Result.Select(s => s.SearchName).OrderBy(n => n));
            Assert.Equal(2, saved.Count);

            // Saving under a name that exists replaces that search instead of adding one.
            var againId = dataManager.SaveSearch(Search("Morning flow", 1, 3));
            var searches = dataManager.GetSavedSearches().Result;
            // The replacing save returns the id of the existing search, and the list still has 2
            // entries rather than 3.
            Assert.Equal(morningId, againId);
            Assert.Equal(2, searches.Count);
            // The stored filter is rebuilt from the database with the new club list 1 and 3.
            Assert.Equal(new[] { 1, 3 }, dataManager.GetFilterOptions(morningId).ClubIds);
            Assert.Equal("Morning flow", dataManager.GetSearchName(morningId));

            dataManager.DeleteSavedSearch(morningId);
            // The deleted event fires once and carries the removed search.
            Assert.Equal("Morning flow", Assert.Single(deleted).SearchName);
            Assert.Equal("Weekend", Assert.Single(dataManager.GetSavedSearches().Result).SearchName);
        }

        [Fact]
        public void NothingIsSavedWithoutAMember()
        {
            var dataManager = CoreSetup.CreateDataManager();
            // With no member stored, SaveSearch returns 0 and writes nothing.
            Assert.Equal(0, dataManager.SaveSearch(Search("Lost", 1)));
            Assert.Empty(dataManager.GetSavedSearches().Result);
        }

        [Fact]
        public void SearchesBelongToTheMemberWhoSavedThem()
        {
            var dataManager = CoreSetup.CreateDataManager();
            CoreSetup.LogIn("700100");
            dataManager.SaveSearch(Search("Mine", 1));
            dataManager.LogOut();
            CoreSetup.LogIn("700200");
            // After logging out and in as another member, the first member's search is not listed.
            Assert.Empty(dataManager.GetSavedSearches().Result);
        }
    }
}
