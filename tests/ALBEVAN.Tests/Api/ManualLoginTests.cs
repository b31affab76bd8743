/*
 * Drives username-and-password login through DataManager against the shared fixture's loopback
 * API. It checks the stored member, the details that arrive in the background, and the failure
 * message. Both tests use one fixture, so they share one database and one DataManager.
 */
using System.Linq;
using System.Threading.Tasks;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Services.Interfaces;
using Cirrious.CrossCore;
using Xunit;

namespace ALBEVAN.Tests.Api
{
    /// <summary>Login with a username and password, through DataManager, ApiService and WebWorker to the API.</summary>
    public class ManualLoginTests : IClassFixture<ApiFixture>
    {
        private readonly DataManager _dataManager;

        public ManualLoginTests(ApiFixture fixture)
        {
            _dataManager = fixture.DataManager;
        }

        [Fact]
        public async Task RightPasswordLogsInAndSavesTheMembersDetailsWithTheHomeClubAsDefaultSearch()
        {
            var state = await _dataManager.LoginAsync("Ann.Lee", "Namaste1");

            Assert.Equal(LoginErrorState.Success, state.State);
            // The username is stored lower-cased: "Ann.Lee" goes in and "ann.lee" comes out.
            // Single also requires exactly one DBMember row.
            Assert.Equal("ann.lee", Mvx.Resolve<IDBService>().Get<DBMember>().Single().UserName);

            // The user's details, the member lookup and the home club's search arrive in the background.
            Assert.True(await ApiFixture.Eventually(() => _dataManager.GetSavedSearches().Result.Any()));
            var user = _dataManager.GetCurrentUser();
            Assert.Equal("1000123456", user.MembershipId);
            Assert.Equal("Ann", user.MemberFirstName);
            Assert.Equal(1, user.MemberClubId);
            Assert.Equal(128, user.NumberOfVisits);
            Assert.Equal(MembershipLevel.Platinum, user.MembershipType);

            var search = Assert.Single(_dataManager.GetSavedSearches().Result);
            Assert.Equal("Eden Prairie", search.SearchName);
            // The home club id, 1, which MemberClubId gives, is the only club in both the saved
            // search's filter and the default filter.
            Assert.Equal(new[] { 1 }, _dataManager.GetFilterOptions(search.SearchId).ClubIds);
            Assert.Equal(new[] { 1 }, (await _dataManager.GetDefaultFilterOptionsAsync()).ClubIds);
            Assert.Equal("952-555-0101", _dataManager.GetCurrentClub().Phone);

            // The class types came with the login.
            Assert.True(await ApiFixture.Eventually(() => _dataManager.GetClassTypes().Any()));
            Assert.Equal("Yoga", _dataManager.GetClassType(11).ShortDescription);
        }

        [Fact]
        public async Task WrongPasswordOrUnknownUserGivesTheLoginMessage()
        {
            // The password differs from the one that succeeds only by case, and the test expects
            // LoginError, so passwords must match case-sensitively.
            var wrongPassword = await _dataManager.LoginAsync("ann.lee", "namaste1");
            var unknownUser = await _dataManager.LoginAsync("nobody", "Namaste1");

            Assert.Equal(LoginErrorState.LoginError, wrongPassword.State);
            Assert.Equal("Unable to login with Userid/Password. Please try again.", wrongPassword.Message);
            Assert.Equal(LoginErrorState.LoginError, unknownUser.State);
            // Both failures must give identical text, so the message cannot tell a wrong password
            // from an unknown user.
            Assert.Equal(wrongPassword.Message, unknownUser.Message);
        }
    }
}
