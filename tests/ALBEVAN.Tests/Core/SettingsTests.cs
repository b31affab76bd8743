/*
 * Checks the consent and location settings a data manager keeps in its SQLite file. One test
 * reopens the same file with a second data manager to show that consent is stored rather than only
 * held in memory. Another holds a write lock from a separate connection to show that approving
 * still succeeds.
 */
using System.Threading.Tasks;
using ALBEVAN.Common.Core.Enums;
using SQLite.Net;
using SQLite.Net.Platform.XamarinAndroid;
using Xunit;

namespace ALBEVAN.Tests.Core
{
    public class SettingsTests
    {
        [Fact]
        public void LegalConsentIsAskedUntilAcceptedAndKeptInTheDatabase()
        {
            // The path is kept so that a second data manager can open the same file below.
            var path = CoreSetup.NewDatabasePath();
            var dataManager = CoreSetup.CreateDataManager(path);
            Assert.False(dataManager.IsLegalConsentApproved());

            dataManager.LegalConsentApproved();

            // A brand-new data manager over the same file reads the approval back from the
            // database.
            Assert.True(CoreSetup.CreateDataManager(path).IsLegalConsentApproved());
        }

        [Fact]
        public void LegalConsentIsKeptWhenTheDatabaseWasBusyForAWhile()
        {
            var path = CoreSetup.NewDatabasePath();
            var dataManager = CoreSetup.CreateDataManager(path);
            using (var other = new SQLiteConnection(new SQLitePlatformAndroid(), path))
            {
                // Another writer holds the database a little longer than SQLite waits (5 s).
                other.Execute("BEGIN IMMEDIATE");
                // The lock is released after 6 s on another thread, past the 5 s wait, so the
                // write must still get through.
                var release = Task.Delay(6000).ContinueWith(t => other.Execute("COMMIT"));

                dataManager.LegalConsentApproved();

                Assert.True(dataManager.IsLegalConsentApproved());
                // Waiting for the COMMIT before the using block ends keeps it from running on a
                // connection that has already been disposed.
                release.Wait();
            }
        }

        [Fact]
        public void LocationApprovalAndRecentLocationScreen()
        {
            var dataManager = CoreSetup.CreateDataManager();
            Assert.False(dataManager.IsUsingLocationApproved());
            Assert.Equal(LocationScreen.None, dataManager.GetRecentLocationFilterScreen());

            // Approval can be turned off again, so the setting is a stored value and not a one-way
            // flag.
            dataManager.UsingLocationApproved(true);
            Assert.True(dataManager.IsUsingLocationApproved());
            dataManager.UsingLocationApproved(false);
            Assert.False(dataManager.IsUsingLocationApproved());

            dataManager.RecentLocationFilterScreen(LocationScreen.ViewClubsNearby);
            Assert.Equal(LocationScreen.ViewClubsNearby, dataManager.GetRecentLocationFilterScreen());
        }
    }
}
