using ALBEVAN.Common.Core.Enums;
using Xunit;

namespace ALBEVAN.Tests.Core
{
    public class SettingsTests
    {
        [Fact]
        public void LegalConsentIsAskedUntilAcceptedAndKeptInTheDatabase()
        {
            var path = CoreSetup.NewDatabasePath();
            var dataManager = CoreSetup.CreateDataManager(path);
            Assert.False(dataManager.IsLegalConsentApproved());

            dataManager.LegalConsentApproved();

            Assert.True(CoreSetup.CreateDataManager(path).IsLegalConsentApproved());
        }

        [Fact]
        public void LocationApprovalAndRecentLocationScreen()
        {
            var dataManager = CoreSetup.CreateDataManager();
            Assert.False(dataManager.IsUsingLocationApproved());
            Assert.Equal(LocationScreen.None, dataManager.GetRecentLocationFilterScreen());

            dataManager.UsingLocationApproved(true);
            Assert.True(dataManager.IsUsingLocationApproved());
            dataManager.UsingLocationApproved(false);
            Assert.False(dataManager.IsUsingLocationApproved());

            dataManager.RecentLocationFilterScreen(LocationScreen.ViewClubsNearby);
            Assert.Equal(LocationScreen.ViewClubsNearby, dataManager.GetRecentLocationFilterScreen());
        }
    }
}
