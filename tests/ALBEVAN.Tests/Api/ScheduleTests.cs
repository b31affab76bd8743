/*
 * Runs the app's DataManager against the fixture's API and checks what it returns and keeps: the
 * clubs, a week's classes for one club with instructors, an instructor's classes and clubs, and
 * the per-club "requested until" dates. It also covers a week read under a non-Gregorian culture
 * and class descriptions. Most tests fetch all clubs first, before any call that takes a club or
 * club ids. The static Today and ClubSearch helpers are also used by OfflineTests. The last test
 * skips the data manager and calls IApiService directly, switching its interest filter through the
 * static AppSettings.PredifinedFilterValues.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Extensions;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using Cirrious.CrossCore;
using Xunit;

namespace ALBEVAN.Tests.Api
{
    /// <summary>Clubs, a week's classes, instructors and class descriptions, from the API through the app's cache.</summary>
    public class ScheduleTests : IClassFixture<ApiFixture>
    {
        private readonly DataManager _dataManager;

        public ScheduleTests(ApiFixture fixture)
        {
            _dataManager = fixture.DataManager;
        }

        /// <summary>
        /// Takes the local clock time and only relabels it as UTC without converting it, so the
        /// date is the local calendar day. For example, 23:30 local on a Monday at UTC-6 stays
        /// Monday instead of becoming Tuesday.
        /// </summary>
        internal static DateTime Today
        {
            get { return DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc).Date; }
        }

        /// <summary>
        /// Builds a search named after the club with that single club as its only location, the
        /// same shape the schedule screens pass to GetScheduleForWeek.
        /// </summary>
        internal static FilterOptions ClubSearch(DBClub club)
        {
            var search = new FilterOptions { Name = club.MarketingName };
            search.AddLocations(new List<LocationFilterParameter> { new LocationFilterParameter(club) });
            return search;
        }

        [Fact]
        public async Task ClubsAreDownloadedThenReadFromTheCache()
        {
            var downloaded = await _dataManager.GetAllClubsAsync();
            // Asking for specific ids after the download is not a successful network call: the
            // status is not Success, yet the result still holds exactly clubs 1 and 4.
            var cached = await _dataManager.GetAllClubsAsync(new List<int> { 1, 4 });

            Assert.Equal(NetworkStatus.Success, downloaded.Status);
            Assert.Equal(new[] { 1, 2, 3, 4 }, downloaded.Result.Select(c => c.ClubId).OrderBy(id => id));
            Assert.Equal(new[] { "AZ", "MN", "MN", "MN" }, downloaded.Result.Select(c => c.State).OrderBy(s => s));
            var edenPrairie = downloaded.Result.Single(c => c.ClubId == 1);
            Assert.Equal("Eden Prairie", edenPrairie.MarketingName);
            // The last argument compares to 4 decimal places, so small floating-point differences
            // from parsing or storage do not fail the test.
            Assert.Equal(44.8547, edenPrairie.Latitude, 4);
            Assert.Equal(-93.4708, edenPrairie.Longitude, 4);

            Assert.NotEqual(NetworkStatus.Success, cached.Status);
            Assert.Equal(new[] { "Eden Prairie", "Scottsdale" }, cached.Result.Select(c => c.MarketingName).OrderBy(n => n));
        }

        [Fact]
        public async Task AWeeksClassesForAClubComeWithTheirInstructors()
        {
            // Clubs are fetched first because ClubSearch needs the club's name and location from
            // GetClub.
            await _dataManager.GetAllClubsAsync();
            var start = Today.WeekStartDate();

            var week = await _dataManager.GetScheduleForWeek(ClubSearch(_dataManager.GetClub(1)), start, start.WeekEndDate());

            // One entry per day of the week, 7 in all. The 9 classes are spread over them, and
            // Monday holds 2 of them.
            Assert.Equal(7, week.Result.Count);
            Assert.Equal(9, week.Result.Sum(d => d.Events.Count));
            Assert.All(week.Result.SelectMany(d => d.Events), e => Assert.False(string.IsNullOrEmpty(e.Instructor)));
            Assert.All(week.Result.SelectMany(d => d.Events), e => Assert.Equal("Eden Prairie", e.Location));
            // Sorting by StartTime fixes the order, so index 0 is the 6:00 class and index 1 the
            // one ending at 19:15.
            var monday = week.Result.Single(d => d.Date.DayOfWeek == DayOfWeek.Monday).Events.OrderBy(e => e.StartTime).ToList();
            Assert.Equal(new[] { "Vinyasa Flow", "Hatha Yoga" }, monday.Select(e => e.Name));
            Assert.Equal(new[] { "Maya L.", "Daniel O." }, monday.Select(e => e.Instructor));
            Assert.Equal(new TimeSpan(6, 0, 0), monday[0].StartTime);
            Assert.Equal(new TimeSpan(19, 15, 0), monday[1].EndTime);
            Assert.Equal("Studio A", monday[0].ResourceName);
        }

        [Fact]
        public async Task AnInstructorsClassesAndClubs()
        {
            await _dataManager.GetAllClubsAsync();
            // The range runs seven days from today rather than from the week start, and all four
            // clubs are loaded so that the instructor's classes at every club are available.
            await _dataManager.GetClasses(new List<int> { 1, 2, 3, 4 }, Today, Today.AddDays(6));

            var instructor = _dataManager.GetInstructor(301);
            var classes = _dataManager.GetInstructorClasses(301);
            var clubs = await _dataManager.GetClubsForInstructors(new List<int> { 301 });

            Assert.Equal("Maya Lindqvist", instructor.DisplayName);
            Assert.Equal("Maya L.", instructor.ShortName);
            // Instructor 301 teaches 4 distinct classes, covering 2 class types at 2 clubs.
            // GetClubsForInstructors must therefore return exactly clubs 1 and 3.
            Assert.Equal(4, classes.Select(c => c.ClassId).Distinct().Count());
            Assert.All(classes, c => Assert.Contains(c.Instructors, i => i.InstructorId == 301));
            Assert.Equal(new[] { "Vinyasa Flow", "Yin Yoga" }, classes.Select(c => c.UpcDescription).Distinct().OrderBy(n => n));
            Assert.Equal(new[] { "Eden Prairie", "Highland Park" }, classes.Select(c => c.Club.MarketingName).Distinct().OrderBy(n => n));
            Assert.Equal(NetworkStatus.Success, clubs.Status);
            Assert.Equal(new[] { 1, 3 }, clubs.Result.Select(c => c.ClubId).OrderBy(id => id));
        }

        [Fact]
        public async Task AnInstructorsClassesAtEachClubAfterSigningOutAndSearchingOneClub()
        {
            await _dataManager.GetAllClubsAsync();
            await _dataManager.GetClasses(new List<int> { 1, 2, 3, 4 }, Today, Today.AddDays(6));
            // The database is filled in the background, so this polls until club 3's classes are
            // stored before signing out. Without the wait, the sign-out could race the write.
            Assert.True(await ApiFixture.Eventually(() => Mvx.Resolve<IDBService>().Get<DBClass>().Any(c => c.ClubId == 3)));

            // Signing out empties the memory; the next search brings back only Eden Prairie's classes there.
            _dataManager.LogOut();
            await _dataManager.GetClasses(new List<int> { 1 }, Today, Today.AddDays(6));
            var classes = _dataManager.GetInstructorClasses(301);

            // Highland Park's classes were only written to the database before signing out. For
            // the assertion to hold, GetInstructorClasses has to find them beyond the single club
            // just searched.
            Assert.Equal(new[] { "Eden Prairie", "Highland Park" }, classes.Select(c => c.Club.MarketingName).Distinct().OrderBy(n => n));
        }

        [Fact]
        public async Task EachClubsClassesMarkThatClubAndNoOtherAsCachedForTheirWeek()
        {
            await _dataManager.GetAllClubsAsync();
            // Three weeks ahead is a week the other tests here never request, so the marks checked
            // below come from these two calls alone.
            var start = Today.WeekStartDate().AddDays(21);

            await _dataManager.GetClasses(new List<int> { 1 }, start, start.WeekEndDate());
            await _dataManager.GetClasses(new List<int> { 2 }, start, start.WeekEndDate());

            // The database is written in the background.
            Assert.True(await ApiFixture.Eventually(() => _dataManager.GetClubs(new List<int> { 1, 2 }).All(c => c.EndRequestDate >= start.WeekEndDate())));
            // Club 3 was never requested for that week, so its mark must still lie before the week
            // starts. Writing one club's mark onto another would fail here.
            Assert.True(_dataManager.GetClub(3).EndRequestDate < start);
        }

        [Fact]
        public async Task AWeeksClassesOnAPhoneWithAnotherCalendar()
        {
            await _dataManager.GetAllClubsAsync();
            // Two weeks ahead keeps this read apart from the weeks used by the other tests.
            var start = Today.WeekStartDate().AddDays(14);
            var culture = CultureInfo.CurrentCulture;
            // th-TH uses the Thai Buddhist calendar by default, whose year is 543 above the
            // Gregorian one. Any date text written or parsed with the current culture would
            // therefore point to another year, yet the week must still give 9 classes.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                var week = await _dataManager.GetScheduleForWeek(ClubSearch(_dataManager.GetClub(1)), start, start.WeekEndDate());

                Assert.Equal(9, week.Result.Sum(d => d.Events.Count));
            }
            finally
            {
                // The culture is restored in finally so that a failed assertion does not leave
                // later tests, which run one at a time, under th-TH.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public async Task AClassDescription()
        {
            await _dataManager.GetAllClubsAsync();
            // Class 1's week is loaded so that a real InterestId and UpcCode pair can be taken
            // from a Yin Yoga class.
            var classes = await _dataManager.GetClasses(new List<int> { 1 }, Today.WeekStartDate(), Today.WeekEndDate());
            var yin = classes.Result.First(c => c.UpcDescription == "Yin Yoga");

            var description = await _dataManager.GetClassDescription(yin.InterestId, yin.UpcCode);
            var unknown = await _dataManager.GetClassDescription(yin.InterestId, "000000000000");

            Assert.StartsWith("Floor poses held for three to five minutes", description);
            Assert.Equal(string.Empty, unknown);
        }

        [Fact]
        public async Task AnotherDateRangeClubOrInterestGivesOtherClasses()
        {
            // The raw API service is used here without the data manager, so nothing is read from
            // or written to the cache.
            var api = Mvx.Resolve<IApiService>();
            var start = Today.WeekStartDate();

            var thisWeek = (await api.GetClassesAsync(new List<int> { 1 }, start, start.AddDays(6))).Result.results.Select(r => r.reservation).ToList();
            var nextWeek = (await api.GetClassesAsync(new List<int> { 1 }, start.AddDays(7), start.AddDays(13))).Result.results.Select(r => r.reservation).ToList();
            var plymouth = (await api.GetClassesAsync(new List<int> { 2 }, start, start.AddDays(6))).Result.results.Select(r => r.reservation).ToList();
            var yoga = await ClassesOfInterest(api, 11, start);
            var strength = await ClassesOfInterest(api, 14, start);

            Assert.Equal(9, thisWeek.Count);
            Assert.Equal(9, nextWeek.Count);
            // No class id appears in both weeks, so the date range really changes which classes
            // come back.
            Assert.Empty(thisWeek.Select(c => c.id).Intersect(nextWeek.Select(c => c.id)));
            // Enum.Parse turns the single day name into a DayOfWeek, which counts from Sunday = 0.
            // A "Wednesday" class (3) must therefore have a local_start_date beginning with the
            // date start + 10 days in yyyy-MM-dd form.
            Assert.All(nextWeek, c => Assert.StartsWith(start.AddDays(7 + (int)Enum.Parse<DayOfWeek>(c.day_plan.Single())).ToString("yyyy-MM-dd"), c.local_start_date));
            Assert.Equal(5, plymouth.Count);
            Assert.All(plymouth, c => Assert.Equal(2, c.club.id));
            Assert.Contains(plymouth, c => c.description == "LifeBarre");
            // With interest 11 set as the predefined class filter, club 1's 9 classes drop to 7,
            // and interest 14 leaves a single class.
            Assert.Equal(7, yoga.Count);
            Assert.All(yoga, c => Assert.Equal(11, c.interest_id));
            Assert.Equal("Barbell Strength", Assert.Single(strength).description);
        }

        /// <summary>
        /// Calls the API for club 1's week with the given interest set as the predefined class
        /// filter, then removes that filter again.
        /// </summary>
        private static async Task<List<ALBEVAN.Common.Core.Entity.Net.NetClass>> ClassesOfInterest(IApiService api, int interestId, DateTime start)
        {
            // GetClassesAsync reads this static setting, so it has to be in place before the call.
            // The name is only a label.
            AppSettings.PredifinedFilterValues[FilterType.Classes] = new List<IFilterParameter> { new ClassTypeFilterParameter(interestId, "Interest " + interestId) };
            try
            {
                var result = await api.GetClassesAsync(new List<int> { 1 }, start, start.AddDays(6));
                return result.Result.results.Select(r => r.reservation).ToList();
            }
            finally
            {
                // Removing the entry in finally means later API calls are never filtered by an
                // interest left behind by a failed request.
                AppSettings.PredifinedFilterValues.Remove(FilterType.Classes);
            }
        }
    }
}
