/*
 * Checks FilterOptions on its own, apart from the persistence test: adding and deleting
 * parameters, filtering a fixed week of four classes, and counting instructors and class types. It
 * also checks the clubs near a position. Only the saved-search test opens a SQLite-backed data
 * manager. The others work on in-memory classes built around a fixed Monday, with each
 * instructor's teaching period set relative to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using Xunit;

namespace ALBEVAN.Tests.Core
{
    public class FilterOptionsTests
    {
        /// <summary>
        /// The week under test starts at this UTC midnight, and every instructor period below is
        /// counted in days from it.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2026, 12, 7, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// An instructorId of 0 means a class with no instructor. Otherwise the instructor teaches
        /// from 30 days before the week until instructorUntil, or until 30 days after the week when
        /// that is not given.
        /// </summary>
        private static DBClass Class(int id, int clubId, int interestId, int hour, int instructorId = 0, DateTime? instructorUntil = null)
        {
            var instructors = new List<InstructorClass>();
            if (instructorId != 0)
            {
                instructors.Add(new InstructorClass
                {
                    InstructorId = instructorId,
                    ClassId = id,
                    StartDate = Monday.AddDays(-30),
                    EndDate = instructorUntil ?? Monday.AddDays(30),
                    Instructor = new DBInstructor { InstructorId = instructorId, DisplayName = "Instructor " + instructorId }
                });
            }

            return new DBClass { ClassId = id, ClubId = clubId, InterestId = interestId, StartTime = TimeSpan.FromHours(hour), Instructors = instructors };
        }

        /// <summary>
        /// Class 1 is at club 1, interest 11, 6:00, instructor 7. Class 2 is at club 1, interest
        /// 12, 12:00, instructor 8. Class 3 is at club 2, interest 11, 18:00, with instructor 7
        /// ending the day before. Class 4 is at club 2, interest 11, 23:00, with no instructor.
        /// </summary>
        private static readonly List<DBClass> Week = new List<DBClass>
        {
            Class(1, 1, 11, 6, 7),
            Class(2, 1, 12, 12, 8),
            Class(3, 2, 11, 18, 7, Monday.AddDays(-1)),
            Class(4, 2, 11, 23),
        };

        /// <summary>
        /// Sorted ids let the assertions ignore the order GetClasses returns classes in.
        /// </summary>
        private static int[] Ids(IEnumerable<DBClass> classes)
        {
            return classes.Select(c => c.ClassId).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void AddingAndRemovingParameters()
        {
            var options = new FilterOptions();
            options.AddLocations(new[] { new LocationFilterParameter { Id = 1 }, new LocationFilterParameter { Id = 2 } });
            // Club 2 is given twice but ClubIds holds it once, so AddLocations skips ids already
            // present: {1,2} plus {2,3} gives {1,2,3}.
            options.AddLocations(new[] { new LocationFilterParameter { Id = 2 }, new LocationFilterParameter { Id = 3 } });
            options.ClassTypes.Add(new ClassTypeFilterParameter(11, "Yoga"));
            options.Instructors.Add(new InstructorFilterParameter { Id = 7 });
            options.TimePeriods.Add(new TimePeriodFilterParameter { Id = 1, DayPart = DayPart.EarlyMorning });
            Assert.Equal(new[] { 1, 2, 3 }, options.ClubIds);

            options.DeleteParameter(2, FilterType.Location);
            options.DeleteParameter(11, FilterType.Classes);
            options.DeleteParameter(7, FilterType.Instructor);
            options.DeleteParameter(1, FilterType.TimePeriod);
            // Deleting an id that is not there (99) changes nothing and must not throw.
            options.DeleteParameter(99, FilterType.Location);

            Assert.Equal(new[] { 1, 3 }, options.ClubIds);
            Assert.Empty(options.ClassTypes);
            Assert.Empty(options.Instructors);
            Assert.Empty(options.TimePeriods);
        }

        [Fact]
        public void TheCurrentSearchIsSavedAndReadBack()
        {
            // Saving the current search needs the database, so this test creates a data manager
            // over a new temporary SQLite file.
            var dataManager = CoreSetup.CreateDataManager();
            var options = new FilterOptions { Id = 5 };
            options.AddLocations(new[] { new LocationFilterParameter { Id = 1, Name = "Downtown", Section = "MN" } });
            options.ClassTypes.Add(new ClassTypeFilterParameter(11, "Yoga"));
            options.Instructors.Add(new InstructorFilterParameter { Id = 7, Name = "Maya" });
            options.TimePeriods.Add(new TimePeriodFilterParameter { Id = 2, Name = "Evening", DayPart = DayPart.Evening });

            dataManager.SaveCurrentSearch(options);
            var read = dataManager.GetCurrentSearch();

            Assert.Equal(5, read.Id);
            Assert.Equal("Downtown", Assert.Single(read.Clubs).Name);
            // Anonymous types compare by value, so this checks the restored class type's id and
            // name together.
            Assert.Equal(new { Id = 11, Name = "Yoga" }, read.ClassTypes.Select(c => new { c.Id, c.Name }).Single());
            Assert.Equal("Maya", Assert.Single(read.Instructors).Name);
            Assert.Equal(DayPart.Evening, Assert.Single(read.TimePeriods).DayPart);
        }

        [Fact]
        public void ClassesAreFilteredByEachParameter()
        {
            var options = new FilterOptions();
            // No parameters: every class of the day's hours (5:00 to 22:00).
            Assert.Equal(new[] { 1, 2, 3 }, Ids(options.GetClasses(Week, Monday, Monday.AddDays(6))));

            // Club 2 holds classes 3 and 4, but class 4 at 23:00 falls outside the day's hours, so
            // only 3 remains.
            options.AddLocations(new[] { new LocationFilterParameter { Id = 2 } });
            Assert.Equal(new[] { 3 }, Ids(options.GetClasses(Week, Monday, Monday.AddDays(6))));

            // SetLocations replaces the clubs instead of adding to them. Club 1 with interest 11
            // leaves class 1, while class 2 is interest 12.
            options.SetLocations(new[] { new LocationFilterParameter { Id = 1 } });
            options.ClassTypes.Add(new ClassTypeFilterParameter(11, "Yoga"));
            Assert.Equal(new[] { 1 }, Ids(options.GetClasses(Week, Monday, Monday.AddDays(6))));

            options.ClassTypes.Clear();
            // The location of club 1 still applies after the class types are cleared. The lunch
            // hour keeps class 2 at 12:00 and drops class 1 at 6:00.
            options.TimePeriods.Add(new TimePeriodFilterParameter { DayPart = DayPart.LunchHour });
            Assert.Equal(new[] { 2 }, Ids(options.GetClasses(Week, Monday, Monday.AddDays(6))));
        }

        [Fact]
        public void InstructorsCountOnlyWhileTheyTeachInTheWeek()
        {
            var options = new FilterOptions();
            options.Instructors.Add(new InstructorFilterParameter { Id = 7 });
            // Instructor 7 left class 3 the day before the week starts.
            Assert.Equal(new[] { 1 }, Ids(options.GetClasses(Week, Monday, Monday.AddDays(6))));

            // Counts are built with no filter. Instructor 7 gets 1, not 2, because class 3 is
            // ignored once his period ends before the week, and instructor 8 gets 1 for class 2.
            var counts = new FilterOptions().GetFilteredInstructors(Week, Monday, Monday.AddDays(6));
            Assert.Equal(1, counts.Single(i => i.Id == 7).Count);
            Assert.Equal(1, counts.Single(i => i.Id == 8).Count);
        }

        [Fact]
        public void ClassTypeCountsIgnoreTheClassTypeFilterButKeepTheOthers()
        {
            var options = new FilterOptions();
            options.AddLocations(new[] { new LocationFilterParameter { Id = 1 } });
            options.ClassTypes.Add(new ClassTypeFilterParameter(12, "Pilates"));
            var types = new List<DBClassType>
            {
                new DBClassType { Id = 11, ShortDescription = "Yoga" },
                new DBClassType { Id = 12, ShortDescription = "Pilates" },
            };

            // The Pilates filter (12) is ignored for the counts but club 1 is kept. That gives
            // Yoga 1 (class 1) and Pilates 1 (class 2). Applying the type filter would give Yoga 0
            // instead.
            var counts = options.GetFilteredClassTypes(Week, types, Monday, Monday.AddDays(6));

            Assert.Equal(1, counts.Single(c => c.Id == 11).Count);
            Assert.Equal(1, counts.Single(c => c.Id == 12).Count);
        }

        [Fact]
        public void ClubsNearAPositionAreThoseWithin25MilesNearestFirst()
        {
            var clubs = new List<DBClub>
            {
                new DBClub { ClubId = 1, MarketingName = "Uptown", Latitude = 44.95, Longitude = -93.30 },
                new DBClub { ClubId = 2, MarketingName = "Downtown", Latitude = 44.977, Longitude = -93.265 },
                new DBClub { ClubId = 3, MarketingName = "Chicago", Latitude = 41.88, Longitude = -87.63 },
            };
            var options = new FilterOptions();

            // From 44.98, -93.27, Downtown is about 0.3 miles away and Uptown about 2.5, while
            // Chicago lies far beyond 25 miles. The result is Downtown then Uptown, nearest first.
            var near = options.GetFilteredLocations(clubs, 44.98, -93.27);
            Assert.Equal(new[] { 2, 1 }, near.Select(c => c.Id));
            Assert.InRange(near[1].Distance, 2.0, 3.0);

            // With no position given, no distance limit applies and all three clubs come back.
            Assert.Equal(3, options.GetFilteredLocations(clubs).Count);
        }
    }
}
