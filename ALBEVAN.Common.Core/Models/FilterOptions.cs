/*
 * Holds one search's selected clubs, instructors, class types and time periods and applies them to
 * class lists. The lists are stored as JSON strings in DBCurrentSearch or DBSavedSearch records:
 * the constructors deserialize them, and GetCurrentSearch and GetSaveSearch serialize them back.
 * The static CurrentSearch property caches the active search, loading it from DataManager and
 * saving it there when set. GetClassesQuery chains one filter per facet. The GetFiltered* methods
 * rerun it with their own facet skipped, so each option's count reflects the other active filters
 * only.
 */
namespace ALBEVAN.Common.Core.Models
{
    using Cirrious.CrossCore;
    using Cirrious.CrossCore.Platform;

    using ALBEVAN.Common.Core.Entity.DB;
    using ALBEVAN.Common.Core.Enums;
    using ALBEVAN.Common.Core.Helpers;
    using ALBEVAN.Common.Core.Services;
    using ALBEVAN.Common.Core.ViewModels.CustomFilter;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class FilterOptions
    {
        #region Fields

        /// <summary>
        /// Backing cache for CurrentSearch, shared by all callers; it stays null until a
        /// DataManager can be resolved and returns a search.
        /// </summary>
        private static FilterOptions _currentSearchInstance;

        /// <summary>
        /// Starts empty rather than null, so Title falls back to the default caption for unnamed
        /// searches.
        /// </summary>
        private string _name = String.Empty;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// All four lists start empty, so the Id getters and GetClassesQuery can call Select and
        /// Any without null checks.
        /// </summary>
        public FilterOptions()
        {
            this.Clubs = new List<LocationFilterParameter>();
            this.Instructors = new List<InstructorFilterParameter>();
            this.ClassTypes = new List<ClassTypeFilterParameter>();
            this.TimePeriods = new List<TimePeriodFilterParameter>();
        }

        /// <summary>
        /// Copies the four JSON list strings into a temporary DBCurrentSearch and reuses that
        /// constructor's parsing. The temporary record gets no SearchId, so Id is then taken from
        /// search.SearchId, together with the saved name.
        /// </summary>
        public FilterOptions(DBSavedSearch search)
            : this(
                new DBCurrentSearch
                    {
                        ClassTimeList = search.ClassTimeList,
                        ClubList = search.ClubList,
                        InstructorList = search.InstructorList,
                        ClassTypeList = search.ClassTypeList
                    })
        {
            this.Name = search.SearchName;
            this.Id = search.SearchId;
        }

        public FilterOptions(DBCurrentSearch dbInstance)
        {
            // A null record gives an empty search: empty lists, Id left at 0 and Name left empty.
            if (dbInstance == null)
            {
                this.Clubs = new List<LocationFilterParameter>();
                this.Instructors = new List<InstructorFilterParameter>();
                this.ClassTypes = new List<ClassTypeFilterParameter>();
                this.TimePeriods = new List<TimePeriodFilterParameter>();
                return;
            }

            var serializer = Mvx.Resolve<IMvxJsonConverter>();

            this.Clubs = new List<LocationFilterParameter>();
            // Null or empty strings are skipped, so a missing column leaves that facet empty
            // instead of reaching the deserializer.
            if (!string.IsNullOrEmpty(dbInstance.ClubList))
            {
                this.Clubs.AddRange(
                    serializer.DeserializeObject<List<LocationFilterParameter>>(dbInstance.ClubList));
            }

            this.Instructors = new List<InstructorFilterParameter>();
            if (!string.IsNullOrEmpty(dbInstance.InstructorList))
            {
                this.Instructors.AddRange(
                    serializer.DeserializeObject<List<InstructorFilterParameter>>(dbInstance.InstructorList));
            }

            this.ClassTypes = new List<ClassTypeFilterParameter>();
            if (!string.IsNullOrEmpty(dbInstance.ClassTypeList))
            {
                this.ClassTypes.AddRange(
                    serializer.DeserializeObject<List<ClassTypeFilterParameter>>(dbInstance.ClassTypeList));
            }

            this.TimePeriods = new List<TimePeriodFilterParameter>();
            if (!string.IsNullOrEmpty(dbInstance.ClassTimeList))
            {
                this.TimePeriods.AddRange(
                    serializer.DeserializeObject<List<TimePeriodFilterParameter>>(
                        dbInstance.ClassTimeList));
            }

            this.Id = dbInstance.SearchId;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// These static values are shared by every instance and every caller, not stored per
        /// search.
        /// </summary>
        public static bool IsDirty { get; set; }

        public static bool? IsLocationUsingApproved { get; set; }

        /// <summary>
        /// Lazy load: while the cache is null, each read tries to resolve DataManager again. If no
        /// DataManager is registered, or it has no current search, null is returned. The name is
        /// looked up separately by Id because the stored current search carries no name.
        /// </summary>
        public static FilterOptions CurrentSearch
        {
            get
            {
                DataManager dataManager;
                if (_currentSearchInstance == null && Mvx.TryResolve<DataManager>(out dataManager))
                {
                    _currentSearchInstance = dataManager.GetCurrentSearch();
                    if (_currentSearchInstance != null)
                    {
                        _currentSearchInstance.Name = dataManager.GetSearchName(_currentSearchInstance.Id);
                    }
                }

                return _currentSearchInstance;
            }

            // Null assignments are ignored, so the cached search cannot be cleared here. Any other
            // value replaces the cache and is persisted at once when a DataManager is registered.
            set
            {
                if (value != null)
                {
                    _currentSearchInstance = value;

                    DataManager dataManager;
                    if (Mvx.TryResolve<DataManager>(out dataManager))
                    {
                        dataManager.SaveCurrentSearch(_currentSearchInstance);
                    }
                }
            }
        }

        public static DateTime CurrentDate { get; set; }

        public bool NeedToUpdate { get; set; }

        public List<LocationFilterParameter> Clubs { get; set; }

        public List<InstructorFilterParameter> Instructors { get; set; }

        public List<ClassTypeFilterParameter> ClassTypes { get; set; }

        public List<TimePeriodFilterParameter> TimePeriods { get; set; }

        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// Example: a search with Name "Yoga" shows "Yoga"; one with an empty Name shows the
        /// ClassSchedule resource string.
        /// </summary>
        public string Title
        {
            get
            {
                return !string.IsNullOrEmpty(this.Name) ? Name : Resources.AppRes.Strings.ClassSchedule;
            }
        }

        public int Id { get; set; }

        /// <summary>
        /// Built fresh from Clubs on every read, so changing the returned list does not change the
        /// search.
        /// </summary>
        public List<int> ClubIds
        {
            get
            {
                return this.Clubs.Select(c => c.Id).ToList();
            }
        }

        public List<int> InstructorIds
        {
            get
            {
                return this.Instructors.Select(i => i.Id).ToList();
            }
        }

        public List<int> AdditionalClubIds { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Inverse of the DBCurrentSearch constructor: each list is written back as a JSON string
        /// under the same Id. The name is not included; CurrentSearch fetches it separately.
        /// </summary>
        public DBCurrentSearch GetCurrentSearch()
        {
            var serializer = Mvx.Resolve<IMvxJsonConverter>();
            return new DBCurrentSearch
                       {
                           SearchId = this.Id,
                           ClubList = serializer.SerializeObject(this.Clubs),
                           InstructorList = serializer.SerializeObject(this.Instructors),
                           ClassTypeList = serializer.SerializeObject(this.ClassTypes),
                           ClassTimeList = serializer.SerializeObject(this.TimePeriods)
                       };
        }

        /// <summary>
        /// Get the SavedSearch Model and serialize properties to string.
        /// </summary>
        /// <returns></returns>
        public DBSavedSearch GetSaveSearch()
        {
            // Unlike GetCurrentSearch, the record also carries Name, so the DBSavedSearch
            // constructor can restore it.
            var serializer = Mvx.Resolve<IMvxJsonConverter>();
            return new DBSavedSearch
                       {
                           ClubList = serializer.SerializeObject(this.Clubs),
                           InstructorList = serializer.SerializeObject(this.Instructors),
                           ClassTypeList = serializer.SerializeObject(this.ClassTypes),
                           ClassTimeList = serializer.SerializeObject(this.TimePeriods),
                           SearchId = this.Id,
                           SearchName = this.Name
                       };
        }

        /// <summary>
        /// Delete a parameter from the current search
        /// </summary>
        /// <param name="id">Identifier for parameter</param>
        /// <param name="type">Type of search</param>
        public void DeleteParameter(int id, FilterType type)
        {
            // Only the first entry with a matching Id is removed. An Id that is absent, or any
            // other FilterType, leaves the search unchanged.
            switch (type)
            {
                case FilterType.Location:
                    LocationFilterParameter club = this.Clubs.FirstOrDefault(x => x.Id == id);
                    if (club != null)
                    {
                        this.Clubs.Remove(club);
                    }

                    break;
                case FilterType.Instructor:
                    InstructorFilterParameter instructor = this.Instructors.FirstOrDefault(x => x.Id == id);
                    if (instructor != null)
                    {
                        this.Instructors.Remove(instructor);
                    }

                    break;
                case FilterType.Classes:
                    ClassTypeFilterParameter classType = this.ClassTypes.FirstOrDefault(x => x.Id == id);
                    if (classType != null)
                    {
                        this.ClassTypes.Remove(classType);
                    }

                    break;
                case FilterType.TimePeriod:
                    TimePeriodFilterParameter timePeriod = this.TimePeriods.FirstOrDefault(x => x.Id == id);
                    if (timePeriod != null)
                    {
                        this.TimePeriods.Remove(timePeriod);
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Add locations to the current search
        /// </summary>
        /// <param name="locationParameters">The location filter parameters</param>
        public void AddLocations(IEnumerable<LocationFilterParameter> locationParameters)
        {
            // An incoming location is skipped when its Id is already in Clubs. Example: with clubs
            // 1 and 2 selected, adding 2 and 3 appends only 3.
            IEnumerable<LocationFilterParameter> nonexisting =
                locationParameters.Where(
                    l => !this.Clubs.Any(c => c.Id == l.Id));

            this.Clubs.AddRange(nonexisting);
        }

        /// <summary>
        /// Sets the locations in the current search to a new set of locations
        /// <para>Use this function to override existing locations in any search</para>
        /// </summary>
        /// <param name="locationParameters">The new locations</param>
        public void SetLocations(IEnumerable<LocationFilterParameter> locationParameters)
        {
            // Replaces the list with a new copy of the input, dropping every earlier location
            // including duplicates.
            this.Clubs = locationParameters.ToList();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method gets the count of classes in the search results
        /// </summary>
        /// <param name="classes">The classes to search</param>
        /// <param name="startDate">The selected start date</param>
        /// <param name="endDate">The selected end date</param>
        /// <returns>Count of filtered classes</returns>
        public int GetClassesCount(List<DBClass> classes, DateTime startDate, DateTime endDate)
        {
            // Passes FilterType.None so all four facets apply.
            return this.GetClassesQuery(classes, FilterType.None, startDate, endDate).Count();
        }

        /// <summary>
        /// Get a list of the final classes that are included in a search
        /// </summary>
        /// <param name="classes">The classes collection</param>
        /// <param name="startDate">The selected start date</param>
        /// <param name="endDate">The selected end date</param>
        /// <returns>List of DBClass</returns>
        public List<DBClass> GetClasses(List<DBClass> classes, DateTime startDate, DateTime endDate)
        {
            return this.GetClassesQuery(classes, FilterType.None, startDate, endDate).ToList();
        }

        /// <summary>
        /// Get a queriable interface of the final result of the classes
        /// </summary>
        /// <param name="classes">The classes to search query on</param>
        /// <param name="exclusedFromFiltering">The specific Filter type to bypass</param>
        /// <param name="startDate">The selected start date</param>
        /// <param name="endDate">The selected end date</param>
        /// <returns>The Queriable</returns>
        private IEnumerable<DBClass> GetClassesQuery(
            List<DBClass> classes,
            FilterType exclusedFromFiltering,
            DateTime startDate,
            DateTime endDate)
        {
            // A null class list is treated as empty, so callers get zero results instead of an
            // exception.
            classes = classes == null ? new List<DBClass>() : classes;

            // Starting point when no location filter is active; the later filters are chained onto
            // it.
            IEnumerable<DBClass> queriable = classes.Where(x => true);

            // Apply location filter
            if (exclusedFromFiltering != FilterType.Location && exclusedFromFiltering != FilterType.GeoLocation
                && Clubs.Any())
            {
                // Keeps classes whose ClubId is among the selected clubs. This step is skipped
                // when Clubs is empty or when Location or GeoLocation is excluded.
                queriable =
                    classes.Where(
                        x => this.Clubs.Select(c => c.Id).Contains(x.ClubId));
            }

            // Apply Class filter
            if (exclusedFromFiltering != FilterType.Classes && this.ClassTypes.Any())
            {
                // Matches the selected class type Ids against each class's InterestId.
                queriable = queriable.Where(x => this.ClassTypes.Select(ct => ct.Id).Contains(x.InterestId));
            }

            // TimePeriod Filter
            if (exclusedFromFiltering != FilterType.TimePeriod && this.TimePeriods.Any())
            {
                queriable = queriable.Where(
                    x =>
                        {
                            var hasTime = false;
                            foreach (var time in this.TimePeriods)
                            {
                                DayPart part = time.DayPart;
                                // A class passes if its StartTime lies in the half-open window
                                // [start, end) of any selected DayPart. The loop stops at the
                                // first match.
                                hasTime = x.StartTime >= part.GetStartTime() && x.StartTime < part.GetEndTime();
                                if (hasTime)
                                {
                                    break;
                                }
                            }

                            return hasTime;
                        });
            }
            else
            {
                // With no selected periods, or when the time facet is excluded, classes are still
                // limited to the span from the start of EarlyMorning to the end of Evening, so
                // anything outside every day part never appears.
                var startTime = DayPart.EarlyMorning.GetStartTime();
                var endTime = DayPart.Evening.GetEndTime();
                queriable = queriable.Where(x => x.StartTime >= startTime && x.StartTime < endTime);
            }

            // Instructors Filter
            if (exclusedFromFiltering != FilterType.Instructor && this.Instructors.Any())
            {
                queriable =
                    queriable.Where(
                        x =>
                            {
                                var hasInstructor = false;
                                foreach (var instructor in this.Instructors)
                                {
                                    InstructorClass item =
                                        x.Instructors.FirstOrDefault(i => i.InstructorId == instructor.Id);
                                    if (item != null)
                                    {
                                        // The instructor's assignment must overlap the requested
                                        // range, with the end points included. Example: range days
                                        // 1 to 7 and assignment days 7 to 20 match, because 1 <=
                                        // 20 and 7 >= 7.
                                        hasInstructor = (startDate <= item.EndDate) && (endDate >= item.StartDate);
                                    }

                                    if (hasInstructor)
                                    {
                                        break;
                                    }
                                }

                                return hasInstructor;
                            });
            }

            // The query is deferred and reads the filter lists through this instance, so it uses
            // their contents at enumeration time, not at the time of this call.
            return queriable;
        }

        /// <summary>
        /// Method to get the Filtered Locations
        /// </summary>
        /// <param name="clubs">The clubs data</param>
        /// <param name="latitude">Latitude of user or current club</param>
        /// <param name="longitude">Longitude of user or current club</param>
        /// <returns>List of LocationFilterParameter</returns>
        public List<LocationFilterParameter> GetFilteredLocations(
            List<DBClub> clubs,
            double? latitude = null,
            double? longitude = null)
        {
            List<DBClub> allClubs = null;
            List<LocationFilterParameter> nearby = new List<LocationFilterParameter>();
            // Both coordinates are required. If either one is missing, all clubs are returned
            // without distances.
            if (latitude.HasValue && longitude.HasValue)
            {
                allClubs = new List<DBClub>();
                foreach (DBClub club in clubs)
                {
                    var distance = LocationHelper.CalculateDistanceInMiles(
                        latitude.Value,
                        longitude.Value,
                        club.Latitude,
                        club.Longitude);
                    // Keeps clubs whose value from LocationHelper.CalculateDistanceInMiles is
                    // below 25. Section is set to null so nearby results are not grouped by state.
                    if (distance < 25)
                    {
                        var parameter = new LocationFilterParameter(club)
                                            {
                                                Count = 1,
                                                Distance = distance,
                                                Section = null
                                            };
                        nearby.Add(parameter);
                    }
                }

                // Nearest first. The Count of 1 is fixed and is not derived from classes.
                nearby = nearby.OrderBy(r => r.Distance).ToList();
            }
            else
            {
                // Without coordinates the input order is kept, and Section stays the club's State
                // set by the constructor.
                nearby = clubs.Select(x => new LocationFilterParameter(x) { Count = 1 }).ToList();
            }

            return nearby;
        }

        /// <summary>
        /// Method to get the Filtered ClassTypes
        /// </summary>
        /// <param name="classes">The classes data</param>
        /// <param name="classTypes">The class types data</param>
        /// <param name="startDate">The selected start date</param>
        /// <param name="endDate">The selected end date</param>
        /// <returns>List of ClassTypeFilterParameter</returns>
        public List<ClassTypeFilterParameter> GetFilteredClassTypes(
            List<DBClass> classes,
            List<DBClassType> classTypes,
            DateTime startDate,
            DateTime endDate)
        {
            // Every class type is returned, sorted by name, including types whose count ends up
            // zero.
            List<ClassTypeFilterParameter> filteredClassTypes =
                classTypes.Select(x => new ClassTypeFilterParameter(x)).OrderBy(x => x.Name).ToList();
            // The class-type filter is skipped so each type's count reflects the other filters,
            // not the current class-type selection.
            List<DBClass> filteredClasses = GetClassesQuery(classes, FilterType.Classes, startDate, endDate).ToList();

            foreach (var classTypeFilter in filteredClassTypes)
            {
                // Example: three remaining classes with InterestId 5 give type 5 a Count of 3.
                classTypeFilter.Count = filteredClasses.Count(x => classTypeFilter.Id == x.InterestId);
            }

            return filteredClassTypes;
        }

        /// <summary>
        /// Method to get the Filtered TimePeriods
        /// </summary>
        /// <param name="classes">The classes data</param>
        /// <param name="timePeriods">The times data</param>
        /// <param name="startDate">The selected start date</param>
        /// <param name="endDate">The selected end date</param>
        /// <returns>List of TimePeriodFilterParameter</returns>
        public List<TimePeriodFilterParameter> GetFilteredTimePeriods(
            List<DBClass> classes,
            List<DBClassTimes> timePeriods,
            DateTime startDate,
            DateTime endDate)
        {
            List<TimePeriodFilterParameter> filteredTimes =
                timePeriods.Select(x => new TimePeriodFilterParameter(x)).ToList();
            // The time filter is skipped, but GetClassesQuery still limits classes to the
            // EarlyMorning-to-Evening span.
            List<DBClass> filteredClasses = GetClassesQuery(classes, FilterType.TimePeriod, startDate, endDate).ToList();

            foreach (var period in filteredTimes)
            {
                var startTime = period.DayPart.GetStartTime();
                var endTime = period.DayPart.GetEndTime();

                // Same half-open window as the time filter, so a class starting exactly at a
                // period's end counts toward the next period only.
                period.Count =
                    filteredClasses.Count(
                        x =>
                        x.StartTime >= startTime && x.StartTime < endTime);
            }

            return filteredTimes;
        }

        /// <summary>
        /// Method to get the Filtered Instructors
        /// </summary>
        /// <param name="classes">The classes data</param>
        /// <param name="startDate">The selected start date</param>
        /// <param name="endDate">The selected end date</param>
        /// <returns>List of InstructorFilterParameter</returns>
        public List<InstructorFilterParameter> GetFilteredInstructors(List<DBClass> classes, DateTime startDate, DateTime endDate)
        {
            // Instructor selection is skipped; the counts come from the classes that pass the
            // other filters.
            IEnumerable<DBClass> filtered = GetClassesQuery(classes, FilterType.Instructor, startDate, endDate);
            List<InstructorClass> items = filtered.SelectMany(c => c.Instructors).ToList();
            var filterItems = new Dictionary<int, InstructorFilterParameter>();
            foreach (InstructorClass item in items)
            {
                // Same inclusive overlap test as the instructor filter, applied to each assignment
                // separately.
                var found = (startDate <= item.EndDate) && (endDate >= item.StartDate);
                if (found)
                {
                    var instructor = item.Instructor;
                    int id = instructor.InstructorId;

                    // Count is the number of overlapping assignments, grouped by
                    // item.Instructor.InstructorId. Instructors without one are left out, unlike
                    // the zero counts in GetFilteredClassTypes.
                    if (filterItems.ContainsKey(id))
                    {
                        filterItems[id].Count++;
                    }
                    else
                    {
                        filterItems.Add(id, new InstructorFilterParameter(instructor) { Count = 1 });
                    }
                }
            }

            return filterItems.Values.ToList();
        }

        #endregion
    }
}
