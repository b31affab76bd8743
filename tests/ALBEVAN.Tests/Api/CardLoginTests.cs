/*
 * Logs in with only a member id against the fixture's loopback API, then checks the returned state
 * and what DataManager holds afterwards. Both tests share one ApiFixture, and so one DataManager
 * and one database.
 */
using System.Threading.Tasks;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Services;
using Xunit;

namespace ALBEVAN.Tests.Api
{
    /// <summary>Login with the member id a card scan reads, checked with the API's member lookup.</summary>
    public class CardLoginTests : IClassFixture<ApiFixture>
    {
        private readonly DataManager _dataManager;

        public CardLoginTests(ApiFixture fixture)
        {
            _dataManager = fixture.DataManager;
        }

        [Fact]
        public async Task KnownMemberIdLogsInWithTheMembersDetailsAndHomeClubSearch()
        {
            var state = await _dataManager.LoginAsync("1000654321");

            Assert.Equal(LoginErrorState.Success, state.State);
            var user = _dataManager.GetCurrentUser();
            Assert.Equal("1000654321", user.MembershipId);
            Assert.Equal("Bo", user.MemberFirstName);
            Assert.Equal(4, user.MemberClubId);
            Assert.Equal(41, user.NumberOfVisits);
            Assert.Equal(MembershipLevel.Gold, user.MembershipType);
            // These are read straight after the await, with no Eventually wait, so the saved
            // search and the current club must already be stored when LoginAsync returns.
            Assert.Equal("Scottsdale", Assert.Single(await _dataManager.GetSavedSearches()).SearchName);
            Assert.Equal("AZ", _dataManager.GetCurrentClub().State);
        }

        [Fact]
        public async Task UnknownMemberIdIsNotExistsSavedUser()
        {
            var state = await _dataManager.LoginAsync("4242");

            Assert.Equal(LoginErrorState.NotExistsSavedUser, state.State);
            // Because the fixture is shared, another test may have left a user logged in. Only a
            // current user with id 4242 fails this check.
            Assert.True(_dataManager.GetCurrentUser() == null || _dataManager.GetCurrentUser().MembershipId != "4242");
        }
    }
}
