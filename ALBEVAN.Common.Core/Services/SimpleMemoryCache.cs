/*
 * Holds process-wide in-memory lists of clubs and of per-club class windows, each window with a
 * date range and a fill time. UpdateCachedClasses stores fetched classes or merges them into an
 * overlapping window. GetCachedClasses answers only when every requested club has a fresh window
 * covering the whole range, and it removes stale windows it meets. The single-class and instructor
 * lookups scan all windows without checking their age.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALBEVAN.Common.Core.Entity.DB;

namespace ALBEVAN.Common.Core.Services
{
    internal static class SimpleMemoryCache
    {
        /// <summary>
        /// GetClubs hands out this same list instance, so callers see later refills, and any change
        /// they make is made to the cache itself.
        /// </summary>
        private static List<DBClub> _clubs = new List<DBClub>();
        /// <summary>
        /// One entry per club and date window; a club can hold several entries when it was
        /// requested for date ranges that do not overlap.
        /// </summary>
        private static List<CacheRequestInfo> _classes = new List<CacheRequestInfo>();
        private const int EXPIRE_MINUTES = 5;

        public static List<DBClub> GetClubs()
        {
            return _clubs;
        }

        public static void CreateClubs(List<DBClub> clubs)
        {
            _clubs.Clear();
            _clubs.AddRange(clubs);

            // Classes cached before their clubs were loaded get linked here; a class whose ClubId
            // has no match in the new list keeps a null Club.
            foreach (var cacheRequestInfo in _classes)
            {
                foreach (var dbClass in cacheRequestInfo.Classes)
                {
                    if (dbClass.Club == null)
                    {
                        dbClass.Club = clubs.FirstOrDefault(x => x.ClubId == dbClass.ClubId);
                    }
                }
            }
        }

        public static void UpdateClub(DBClub club)
        {
            // Copies only the request dates and LastUpdate into the cached instance and keeps its
            // identity, so classes that reference it see the change; an unknown club is ignored.
            var dbClub = _clubs.FirstOrDefault(x => x.ClubId == club.ClubId);

            if (dbClub != null)
            {
                dbClub.StartRequestDate = club.StartRequestDate;
                dbClub.EndRequestDate = club.EndRequestDate;
                dbClub.LastUpdate = club.LastUpdate;
            }
        }

        /// <summary>
        /// Returns the first entry for the club whose range overlaps the request, comparing dates
        /// only and inclusively; an entry for days 1–7 matches a request for days 7–10.
        /// </summary>
        private static CacheRequestInfo GetCurrentCache(int clubId, DateTime startDate, DateTime endDate)
        {
            return _classes.FirstOrDefault(x => x.ClubId == clubId
                                             && x.StartDate.Date <= endDate.Date
                                             && x.EndDate.Date >= startDate.Date);
        }

        /// <summary>
        /// A club with no classes in the list gets no entry, so a later GetCachedClasses for that
        /// club misses.
        /// </summary>
        public static void UpdateCachedClasses(List<DBClass> classes, DateTime startDate, DateTime endDate)
        {
            //group classes by clubs
            foreach (var clubClasses in classes.GroupBy(x => x.ClubId))
            {
                var currentCache = GetCurrentCache(clubClasses.Key, startDate, endDate);

                // Merging widens the entry to the union of both ranges: an entry for days 1–7
                // updated with days 5–12 becomes days 1–12.
                if (currentCache != null)
                {
                    //update existing cache.

                    //expand date range
                    if (startDate.Date < currentCache.StartDate.Date)
                        currentCache.StartDate = startDate.Date;

                    if (endDate.Date > currentCache.EndDate.Date)
                        currentCache.EndDate = endDate.Date;

                    //add new classes if not exist
                    foreach (var dbClass in clubClasses)
                    {
                        // Matches by ClassId only: a class already cached keeps its old instance
                        // and is not replaced by the newer copy.
                        if (currentCache.Classes.All(x => x.ClassId != dbClass.ClassId))
                        {
                            currentCache.Classes.Add(dbClass);
                        }
                    }

                    //reset last update date
                    currentCache.LastUpdate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);
                }
                else
                {
                    //add new cache. Club was requested for the first time
                    _classes.Add(new CacheRequestInfo
                    {
                        Classes = clubClasses.ToList(),
                        ClubId = clubClasses.Key,
                        StartDate = startDate.Date,
                        EndDate = endDate.Date,
                        LastUpdate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc)
                    });
                }
            }
        }

        public static DBClass GetCachedClass(int classId)
        {
            // Searches every entry regardless of age, so it can return a class from a window that
            // has already expired.
            return _classes.SelectMany(x => x.Classes).FirstOrDefault(x => x.ClassId == classId);
        }

        /// <summary>
        /// All-or-nothing: any club without a fresh, fully covering entry makes it return false
        /// with classes set to null, discarding what earlier clubs added; an empty clubIds list
        /// returns true with an empty list. Only the first overlapping entry of each club is
        /// checked.
        /// </summary>
        public static bool GetCachedClasses(List<int> clubIds, out List<DBClass> classes, DateTime startDate, DateTime endDate)
        {
            classes = new List<DBClass>();

            foreach (var clubId in clubIds)
            {
                // Freshness is strict: an entry filled at 10:00 serves requests until just before
                // 10:05 and counts as stale from 10:05 on.
                var cache = GetCurrentCache(clubId, startDate, endDate);

                if (cache == null)
                {
                    classes = null;
                    return false;
                }

                //if cached was updated less than 5 min ago
                if (cache.LastUpdate.AddMinutes(EXPIRE_MINUTES) > DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc))
                {
                    //if cache contains all requested classes
                    if (cache.StartDate.Date <= startDate.Date
                        && cache.EndDate.Date >= endDate.Date)
                    {
                        classes.AddRange(cache.Classes.Where(x => x.StartDate.Date <= endDate.Date && x.EndDate.Date >= startDate.Date));
                    }
                    else
                    {
                        //cache does not cover the requested period
                        classes = null;
                        return false;
                    }
                }
                else
                {
                    //data is outdated
                    classes = null;
                    // Stale entries are removed only here; the other lookups keep using them.
                    _classes.Remove(cache);
                    return false;
                }
            }

            return true;
        }

        public static DBInstructor GetInstructor(int instructorId)
        {
            // Takes the Instructor from the first link with that id across all cached classes, or
            // null when none matches.
            var item = _classes.SelectMany(x => x.Classes)
                .SelectMany(x => x.Instructors)
                .FirstOrDefault(x => x.InstructorId == instructorId);

            if (item != null)
            {
                return item.Instructor;
            }

            return null;
        }

        public static List<DBClass> GetInstructorClasses(int instructorId, DateTime startDate, DateTime endDate)
        {
            // Unlike the other lookups, this compares full DateTime values, times included,
            // against the instructor link's own dates, then returns every cached class whose
            // ClassId was collected.
            var classIds = _classes.SelectMany(x => x.Classes)
                .SelectMany(x => x.Instructors)
                .Where(x => x.InstructorId == instructorId && startDate <= x.EndDate && endDate >= x.StartDate)
                .Select(x => x.ClassId).ToList();

            return _classes.SelectMany(x => x.Classes).Where(x => classIds.Contains(x.ClassId)).ToList();
        }

        public static void ResetCachedClasses()
        {
            // Clears the class windows only; the club list stays.
            _classes.Clear();
        }
    }
}
