/*
 * Downloads the clubs and one week's classes for club 2 while the fixture's API server is running.
 * It then stops that server and reads both again through the same data manager, so the answers
 * have to come from its cache. After the server stops, the schedule is asked for twice: once
 * normally and once with the refresh flag. The refreshed call reports NotReachable but still
 * carries the cached classes.
 */
using System.Linq;
using System.Threading.Tasks;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Extensions;
using ALBEVAN.Common.Core.Services;
using Xunit;

namespace ALBEVAN.Tests.Api
{
    /// <summary>What was downloaded is served from the cache once the API cannot be reached.</summary>
    public class OfflineTests : IClassFixture<ApiFixture>
    {
        private readonly ApiFixture _fixture;
        private readonly DataManager _dataManager;

        public OfflineTests(ApiFixture fixture)
        {
            _fixture = fixture;
            _dataManager = fixture.DataManager;
        }

        [Fact]
        public async Task ClubsAndAWeeksClassesAreServedFromTheCacheOnceTheServerIsStopped()
        {
            var start = ScheduleTests.Today.WeekStartDate();
            var clubs = await _dataManager.GetAllClubsAsync();
            var search = ScheduleTests.ClubSearch(_dataManager.GetClub(2));
            // The final true forces a download, so the week's classes are known to have reached
            // the cache from the server before it stops.
            var online = await _dataManager.GetScheduleForWeek(search, start, start.WeekEndDate(), true);

            // From here on, every answer has to come from what the data manager stored while the
            // server was up.
            _fixture.Server.Stop();
            var cachedClubs = await _dataManager.GetAllClubsAsync();
            var cached = await _dataManager.GetScheduleForWeek(search, start, start.WeekEndDate());
            var refreshed = await _dataManager.GetScheduleForWeek(search, start, start.WeekEndDate(), true);

            Assert.Equal(NetworkStatus.Success, clubs.Status);
            Assert.Equal(NetworkStatus.Success, online.Status);
            Assert.Equal(5, online.Result.Sum(d => d.Events.Count));
            Assert.Equal(clubs.Result.Select(c => c.ClubId).OrderBy(id => id), cachedClubs.Result.Select(c => c.ClubId).OrderBy(id => id));
            Assert.Equal(NetworkStatus.NotReachable, refreshed.Status);
            foreach (var schedule in new[] { cached, refreshed })
            {
                // Both cached reads are compared as sorted "id name instructor" strings, so only
                // the visible content must match. Day grouping and event order do not matter.
                Assert.Equal(
                    online.Result.SelectMany(d => d.Events).Select(e => e.ClassId + " " + e.Name + " " + e.Instructor).OrderBy(x => x),
                    schedule.Result.SelectMany(d => d.Events).Select(e => e.ClassId + " " + e.Name + " " + e.Instructor).OrderBy(x => x));
            }
        }
    }
}
