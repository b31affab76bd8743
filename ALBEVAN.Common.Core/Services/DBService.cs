/*
 * Stores clubs, classes, instructors, members, settings, saved searches and media in a SQLite
 * file, with an in-memory cache (SimpleMemoryCache) in front of club and class reads. Most
 * database work opens a new locked connection through GetConnection and runs inside
 * ExecWithRetries or GetWithRetries, which retry when SQLite reports the file busy or locked. The
 * constructor creates the tables and seeds default rows before any other call can run. Downloaded
 * classes go into the memory cache at once and are also pushed onto a stack. One background loop
 * drains that stack into the database. Reads try the cache first, then the database, and report
 * the clubs whose data is missing or older than the expiry window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ALBEVAN.Common.Core.Entity.Net;
using ALBEVAN.Common.Core.Services.Interfaces;
using SQLite.Net;
using SQLiteNetExtensions.Extensions;
using ALBEVAN.Common.Core.Entity.DB;
using Cirrious.CrossCore;
using ALBEVAN.Common.Core.Utilities;
using SQLite.Net.Interop;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Extensions;
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Core.Services
{
    /// <summary>
    /// Implements IDBService. Callers never hold a connection across calls; each public method
    /// opens and disposes its own connection through the retry helpers.
    /// </summary>
    public class DBService : IDBService
    {
        /// <summary>
        /// File path of the SQLite database. It is fixed at construction and used for every
        /// connection this class opens.
        /// </summary>
        private string _connectionPath;
        /// <summary>
        /// Freshness window for club data. A club whose LastUpdate is more than 30 minutes before
        /// now counts as stale in GetAllDbCachedClasses and as expired in DeleteExpiredUpdates.
        /// </summary>
        const int EXPIRE_MINUTES = 30;
        private string currentDbVersion = "1";
        /// <summary>
        /// Pending class batches for the background writer. Callers of AddOrUpdateClasses and the
        /// writer loop both use it, so every access takes a lock on it. As a stack it hands out the
        /// most recently pushed batch first.
        /// </summary>
        private Stack<DbClassQueue> _queue = new Stack<DbClassQueue>();
        /// <summary>
        /// Records that the background writer loop has been started, so that AddOrUpdateClasses
        /// starts the loop only once.
        /// </summary>
        private bool _queueTaskStarted = false;



        /// <summary>
        /// Creates or upgrades the schema and seeds defaults here, so every later method can assume
        /// the tables exist.
        /// </summary>
        public DBService(string connectionPath)
        {
            _connectionPath = connectionPath;
            CreateDBVersion1();
        }

        public SQLiteConnectionWithLock GetConnection()
        {
            // Opens a new connection on each call, with the SQLite platform resolved from the Mvx
            // container. DateTime values are stored as ticks, so the date comparisons in the
            // queries below compare tick counts.
            return new SQLiteConnectionWithLock(Mvx.Resolve<ISQLitePlatform>(), new SQLiteConnectionString(_connectionPath, storeDateTimeAsTicks: true));
        }

        /// <summary>
        /// Runs an action on a fresh connection and disposes the connection afterwards. If the
        /// action throws a Busy or Locked SQLiteException, the method waits 50 ms and calls itself
        /// with one fewer retry. With the default of 3 the action runs at most four times. Any
        /// other error, or the last failed attempt, is logged and rethrown.
        /// </summary>
        public void ExecWithRetries(Action<SQLiteConnectionWithLock> action, int retryCount = 3)
        {
            try
            {
                using (var _connection = GetConnection())
                {
                    action(_connection);
                }
            }
            catch (SQLiteException sqlEx)
            {
                // Only Busy and Locked count as contention that might clear. Other SQLite errors
                // are rethrown on the first attempt.
                if ((sqlEx.Result == Result.Busy || sqlEx.Result == Result.Locked) && retryCount > 0)
                {
                    // Blocks the calling thread for the delay, because the method is synchronous.
                    Task.Delay(50).Wait();
                    ExecWithRetries(action, retryCount - 1);
                }
                else
                {
                    Logger.Instance.Debug("!!!!!!!!!!!!!!! ExecWithRetries Failed !!!!!!!!!!!!!!!!!");
                    throw;
                }
            }
        }

        /// <summary>
        /// Same retry scheme as ExecWithRetries, for queries that return a list. On Busy or Locked
        /// it waits 50 ms and retries, up to retryCount more times. Every other exception, and the
        /// last failure, is rethrown without logging.
        /// </summary>
        public List<T> GetWithRetries<T>(Func<SQLiteConnectionWithLock, List<T>> action, int retryCount = 3)
        {
            try
            {
                using (var _connection = GetConnection())
                {
                    return action(_connection);
                }
            }
            catch (SQLiteException sqlEx)
            {
                if (sqlEx.Result == Result.Busy || sqlEx.Result == Result.Locked)
                {
                    if (retryCount > 0)
                    {
                        // The event is never set, so WaitOne(50) simply blocks for 50 ms before
                        // the next attempt.
                        var handle = new System.Threading.ManualResetEvent(false);
                        handle.WaitOne(50);
                        return GetWithRetries(action, retryCount - 1);
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// Single-value version of the retry query, used for Find and Get lookups. Its retry and
        /// rethrow behaviour matches the list overload.
        /// </summary>
        public T GetWithRetries<T>(Func<SQLiteConnectionWithLock, T> action, int retryCount = 3)
        {
            try
            {
                using (var _connection = GetConnection())
                {
                    return action(_connection);
                }
            }
            catch (SQLiteException sqlEx)
            {
                if (sqlEx.Result == Result.Busy || sqlEx.Result == Result.Locked)
                {
                    if (retryCount > 0)
                    {
                        var handle = new System.Threading.ManualResetEvent(false);
                        handle.WaitOne(50);
                        return GetWithRetries(action, retryCount - 1);
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// Returns null when the DBVersion table has no row. Otherwise it returns the Version text
        /// of the first row.
        /// </summary>
        public string GetGetDBVersion()
        {
            var version = Get<DBVersion>().FirstOrDefault();

            if (version == null) // no inits just created 
                return null;
            else
                return version.Version;
        }

        //one time initial data creation done here
        private void CreateDBVersion1()
        {
            //initial creation do not remove
            this.ExecWithRetries(_connection =>
                {
                    // Runs the schema setup in one transaction. CreateTable leaves existing tables
                    // and their rows in place, so this can run on every start and again after
                    // ReinitDatabase.
                    _connection.BeginTransaction();
                    _connection.CreateTable<DBVersion>();
                    DBVersion dbVersion = new DBVersion() { Version = "1" };
                    // Inserts the version row only when the table is empty, so repeated runs keep
                    // a single version row.
                    if (!_connection.Table<DBVersion>().AsEnumerable().Any())
                        _connection.Insert(dbVersion);
                    _connection.CreateTable<DBClub>();
                    _connection.CreateTable<DBMember>();
                    _connection.CreateTable<DBClassTimes>();
                    _connection.CreateTable<DBClassType>();
                    _connection.CreateTable<DBSetting>();
                    _connection.CreateTable<DBSavedSearch>();
                    _connection.CreateTable<DBFilterParameter>();
                    _connection.CreateTable<DBClass>();
                    _connection.CreateTable<DBCurrentSearch>();
                    _connection.CreateTable<DBInstructor>();
                    _connection.CreateTable<InstructorClass>();
                    _connection.CreateTable<DBMedia>();
                    _connection.Commit();
                });

            // Seeding runs after the commit and through separate connections. Each seed method
            // checks its own table and skips work when it already has rows.
            CreateTimePeriods();
            CreateMedia();
        }

        /// <summary>
        /// Fills DBClassTimes with one row per DayPart enum value, described by its name. It runs
        /// only when the table is empty, so existing rows are never duplicated.
        /// </summary>
        private void CreateTimePeriods()
        {
            if (!this.Get<DBClassTimes>().Any())
            {
                foreach (DayPart type in Enum.GetValues(typeof(DayPart)))
                {
                    var dbType = new DBClassTimes()
                    {
                        ClassTimeDescription = type.ToString()
                    };
                    Add<DBClassTimes>(dbType);
                }
            }
        }

        /// <summary>
        /// Copies the media entries from AppSettings.Media into DBMedia, but only when the table is
        /// empty.
        /// </summary>
        private void CreateMedia()
        {
            if (!this.Get<DBMedia>().Any())
            {
                foreach (var media in AppSettings.Media)
                {
                    Add<DBMedia>(media);
                }
            }
        }

        /// <summary>
        /// Drops the version, setting and member tables and creates the database again
        /// </summary>
        public void ReinitDatabase()
        {
            // Only the version, setting and member tables are dropped. Clubs, classes, searches,
            // instructors and media keep their rows, and the seed steps in CreateDBVersion1 then
            // skip because those tables are not empty.
            ExecWithRetries(_connection =>
                {
                    _connection.BeginTransaction();
                    _connection.DropTable<DBVersion>();
                    _connection.DropTable<DBSetting>();
                    _connection.DropTable<DBMember>();
                    _connection.Commit();
                });

            CreateDBVersion1();
        }

        /// <summary>
        /// These are the clubs the user subscribed to get bookings from.
        /// </summary>
        /// <param name="clubs"></param>
        public void AddClubs(List<DBClub> clubs)
        {
            // Puts the clubs in the memory cache before the database write, so GetAllClubs returns
            // them even while the write is in progress or if it fails.
            SimpleMemoryCache.CreateClubs(clubs);
            ExecWithRetries(_connection =>
                {
                    _connection.InsertOrReplaceAll(clubs); //updates if there were changes
                });
        }

        /// <summary>
        /// Loads every setting and matches the name with a case-sensitive string.Compare. When
        /// nothing matches it returns a new, unsaved DBSetting carrying only the name. Callers can
        /// therefore pass the result to SaveOrUpdateSetting without checking for null.
        /// </summary>
        public DBSetting GetSetting(string settingName)
        {
            var foundSetting = this.Get<DBSetting>().FirstOrDefault(x => string.Compare(x.Name, settingName) == 0);

            if (foundSetting == null)
            {
                foundSetting = new DBSetting { Name = settingName };
            }
            return foundSetting;
        }

        public void SaveOrUpdateSetting(DBSetting currentSetting)
        {
            // Matches on Name, the same way GetSetting does. A match gets the new Value copied
            // onto the stored row, and that row is updated, so the stored row's own key is what
            // the update targets.
            var dbItem = this.Get<DBSetting>().FirstOrDefault(o => string.Compare(o.Name, currentSetting.Name) == 0);
            if (dbItem == null)
            {
                this.Add<DBSetting>(currentSetting);
            }
            else
            {
                dbItem.Value = currentSetting.Value;
                this.Update<DBSetting>(dbItem);
            }
        }

        #region CRUD Methods

        public void Add<T>(T data)
        {
            ExecWithRetries(_connection =>
                {
                    _connection.Insert(data);
                });
        }

        public void Update<T>(T data)
        {
            ExecWithRetries(_connection =>
                {
                    _connection.Update(data);
                });
        }

        public void Delete<T>(T data)
        {

            ExecWithRetries(_connection =>
                {
                    _connection.Delete(data);
                });
        }

        /// <summary>
        /// Loads every row of T with its children, filters it in memory, and deletes each match
        /// through its own connection call. It returns the rows it deleted, or an empty list when
        /// nothing matched.
        /// </summary>
        public List<T> Delete<T>(Func<T, bool> query) where T : class, new()
        {
            var list = Get<T>().Where(query).ToList();

            list.ForEach(x => Delete(x));

            return list;
        }

        public List<T> Get<T>() where T : class, new()
        {
            // GetAllWithChildren from SQLiteNetExtensions loads each row together with its
            // directly related objects. The whole table is read, and any filtering by callers
            // happens in memory.
            return GetWithRetries(_connection => _connection.GetAllWithChildren<T>());
        }

        /// <summary>
        /// Unlike Get, the predicate is passed as an expression to GetAllWithChildren. When
        /// recursive is true, children of children are loaded as well.
        /// </summary>
        public List<T> GetAllWithChildren<T>(System.Linq.Expressions.Expression<Func<T, bool>> query, bool recursive = false) where T : class, new()
        {
            return GetWithRetries(_connection => _connection.GetAllWithChildren<T>(query, recursive).ToList());
        }

        #region DBSavedSearch

        public List<DBSavedSearch> GetSearches(int memberId)
        {
            return GetWithRetries(_connection => _connection.GetAllWithChildren<DBSavedSearch>(x => x.SearchMemberId == memberId));
        }

        public DBSavedSearch GetSearch(int memberId, int searchId)
        {
            return GetWithRetries(_connection => _connection.Find<DBSavedSearch>(x => x.SearchMemberId == memberId && x.SearchId == searchId));
        }

        public DBSavedSearch GetSearch(int memberId, string name)
        {
            return GetWithRetries(_connection => _connection.Find<DBSavedSearch>(x => x.SearchMemberId == memberId && x.SearchName == name));
        }

        public void AddOrUpdateSearch(DBSavedSearch search)
        {
            ExecWithRetries(_connection =>
                {
                    // A SearchId of 0 marks a search that has not been stored yet, so it is
                    // inserted. Any other id updates the existing row.
                    if (search.SearchId == 0)
                    {
                        _connection.Insert(search);
                    }
                    else
                    {
                        _connection.Update(search);
                    }
                });
        }

        #endregion

        #region DBClub

        /// <summary>
        /// Return a DBClub by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DBClub GetClub(int id)
        {
            // Reads go through GetAllClubs, so a club in the memory cache is returned without
            // touching the database. The result is null when no club has that id.
            var clubs = GetAllClubs();
            return clubs.FirstOrDefault(x => x.ClubId == id);
        }

        public List<DBClub> GetClubs(List<int> clubsId)
        {
            var clubs = GetAllClubs();
            // Keeps only the clubs whose ids appear in clubsId. Ids with no matching club are
            // dropped silently.
            return clubs.Where(x => clubsId.Contains(x.ClubId)).ToList();
        }

        /// <summary>
        /// Serves clubs from the memory cache. When the cache is empty, it loads every club with
        /// its children from the database and refills the cache. If the database also has no clubs,
        /// each call reads the database again.
        /// </summary>
        public List<DBClub> GetAllClubs()
        {
            var clubs = SimpleMemoryCache.GetClubs();
            if (!clubs.Any())
            {
                clubs = GetWithRetries(_connection => _connection.GetAllWithChildren<DBClub>());
                SimpleMemoryCache.CreateClubs(clubs);
            }
            return clubs;
        }
        #endregion

        #region DBClass

        public DBClass GetClass(int id)
        {
            return GetWithRetries(_connection =>
                {
                    // Loads the class row, then its Club, then its Instructors with recursive
                    // loading. All three run on the same connection inside one retry unit.
                    var dbClass = _connection.Get<DBClass>(x => x.ClassId == id);
                    _connection.GetChild(dbClass, x => x.Club);
                    _connection.GetChild(dbClass, x => x.Instructors, true);
                    return dbClass;
                });
        }

        /// <summary>
        /// Tries the memory cache first and only calls GetClass when the class is not cached.
        /// </summary>
        public DBClass GetCachedClass(int classId)
        {
            DBClass classCached = null;
            classCached = SimpleMemoryCache.GetCachedClass(classId);
            if (classCached == null)
            {
                classCached = GetClass(classId);
            }
            return classCached;
        }

        #endregion

        #region DBInstructors

        public DBInstructor GetInstructor(int id)
        {
            // A cached instructor is returned without a database read. Otherwise the instructor is
            // looked up by InstructorId.
            var instructorCached = SimpleMemoryCache.GetInstructor(id);
            if (instructorCached != null)
            {
                return instructorCached;
            }

            return GetWithRetries(_connection => _connection.Get<DBInstructor>(x => x.InstructorId == id));
        }

        public List<DBClass> GetInstructorInfo(int id)
        {
            // The window runs from today's date, marked as UTC kind, to 30 days later. The memory
            // cache and the InstructorClass links are both queried with the same window.
            DateTime startDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc).Date;
            DateTime endDate = startDate.Date.AddDays(30);
            var classesCached = SimpleMemoryCache.GetInstructorClasses(id, startDate, endDate);
            // Fetches the instructor's class links whose date range overlaps the window. A link
            // counts when it starts on or before the window end and ends on or after the window
            // start.
            var instructorClasses = GetAllWithChildren<InstructorClass>(x => x.InstructorId == id && x.StartDate <= endDate && x.EndDate >= startDate);
            // Keeps the linked class ids that were not in the instructor cache result. For
            // example, links to classes 1, 2 and 3 with class 1 already cached give [2, 3].
            var ids = instructorClasses.Select(x=>x.ClassId).Where(x => classesCached.All(y => y.ClassId != x)).ToList();
            if (!ids.Any())
            {
                return classesCached;
            }

            // Tries each remaining id in the per-class cache. Continuing the example, a cached
            // class 2 is added here, and the RemoveAll below leaves [3].
            foreach (var classId in ids)
            {
                var cached = SimpleMemoryCache.GetCachedClass(classId);
                if (cached != null)
                {
                    classesCached.Add(cached);
                }
            }
            ids.RemoveAll(x => classesCached.Any(y => y.ClassId == x));
            if (ids.Any())
            {
                // Whatever is still missing is loaded from the database. Each class gets its Club
                // from one batched club query, and the classes are appended to the result, which
                // is returned uncached.
                var dbClasses = GetAllWithChildren<DBClass>(x => ids.Contains(x.ClassId));

                var clubIds = dbClasses.GroupBy(x => x.ClubId).Select(x => x.Key).ToList();
                var clubs = GetAllWithChildren<DBClub>(s => clubIds.Contains(s.ClubId));
                foreach (var dbClass in dbClasses)
                {
                    dbClass.Club =  clubs.FirstOrDefault(x=>x.ClubId == dbClass.ClubId);
                }
                classesCached.AddRange(dbClasses);
            }
            return classesCached;
        }

        #endregion

        #region DBMember

        /// <summary>
        /// When the incoming member has no user name, the stored member is matched by MembershipId
        /// alone. Otherwise a match on MembershipId or on a case-insensitive user name is enough.
        /// </summary>
        public void LoginUser(DBMember member)
        {
            DBMember foundMember = null;
            // Check if first Login, then we will create the user
            if (string.IsNullOrEmpty(member.UserName))
            {
                // Check if member does not exist
                foundMember = GetWithRetries(_connection => _connection.Find<DBMember>(x => x.MembershipId == member.MembershipId));
            }
            else
            {
                foundMember = GetWithRetries(_connection => _connection.Find<DBMember>(x => x.MembershipId == member.MembershipId || x.UserName.ToLower() == member.UserName.ToLower()));
            }

            if (foundMember == null)
            {
                //means this is the very first login to this database
                //create otherwise save account info
                Add(member);
            }
            else
            {
                // Marks the member as logged in before CopyTo, so the stored row is saved with
                // IsLoggedOut false. The found row, not the incoming object, is then updated.
                member.IsLoggedOut = false;
                member.CopyTo(foundMember);
                Update(foundMember);
            }
        }

        #endregion

        #region DBClassTimes
        public DBClassTimes GetTimePeriod(int id)
        {
            return GetWithRetries(_connection => _connection.Get<DBClassTimes>(x => x.ClassTimeId == id));
        }

        #endregion

        #endregion

        /// <summary>
        /// Add Classes to the database
        /// </summary>
        /// <param name="dbClasses"></param>
        public void AddOrUpdateClasses(List<DBClass> dbClasses, DateTime startDate, DateTime endDate)
        {
            // Collects the distinct club ids of the batch and attaches the matching DBClub to
            // every class. A class whose club is not known gets a null Club.
            var clubIds = dbClasses.GroupBy(x => x.ClubId).Select(x => x.Key).ToList();

            List<DBClub> dbclubs = GetClubs(clubIds);

            foreach (var dbClass in dbClasses)
            {
                dbClass.Club = dbclubs.FirstOrDefault(x => x.ClubId == dbClass.ClubId);
            }

            // Pushing to the stack and updating the memory cache return at once. The database
            // write happens later on the background loop, so readers of the cache see the classes
            // before they are stored.
            lock (_queue)
            {
                _queue.Push(new DbClassQueue(dbClasses, dbclubs, startDate));
            }
            SimpleMemoryCache.UpdateCachedClasses(dbClasses, startDate, endDate);
            // The first call starts one long-running loop. Later calls only push batches onto the
            // stack for that loop to pick up.
            if (!_queueTaskStarted)
            {
                Task.Run(async () =>
                    {
                        try
                        {
                            var startHandle = new System.Threading.ManualResetEvent(false);
                            // Waits 200 ms before the first pass through the loop.
                            startHandle.WaitOne(200);
                            while (true)
                            {
                                try
                                {
                                    DbClassQueue data;
                                    lock (_queue)
                                    {
                                        // Takes the most recently pushed batch first, so older
                                        // batches wait until newer ones have been written.
                                        data = _queue.Any() ? _queue.Pop() : null; //get the lastest search most likely want to change
                                    }
                                    if (data != null)
                                    {
                                        ExecWithRetries(_connection =>
                                            {
                                                var groupClassList = data.DbClasses.GroupBy(x => x.ClubId).ToList();
                                                // Each batch is written in one transaction. Its
                                                // classes, instructors, new instructor links and
                                                // club ranges are stored together, or not at all if
                                                // an exception rolls the transaction back.
                                                _connection.RunInTransaction(() =>
                                                {
                                        StopWatch.Start("UpdateCachedClasses");
                                        _connection.InsertOrReplaceAll(data.DbClasses); //updates if there were changes

                                        var allInstructorClasses = data.DbClasses.SelectMany(r => r.Instructors).ToList();
                                        // Stores the Instructor object of every class instructor
                                        // entry. Repeated instructors are replaced rather than
                                        // duplicated.
                                        _connection.InsertOrReplaceAll(allInstructorClasses.Select(r => r.Instructor));
                                        var insturctorClass = new List<InstructorClass>();
                                        foreach (var group in groupClassList)
                                        {
                                            foreach (var dbClass in group)
                                            {
                                                foreach (var iClass in dbClass.Instructors)
                                                {
                                                    // Fills in the link keys from the parent class and
                                                    // the attached instructor. InstructorClass rows are
                                                    // saved with these ids, not only with object
                                                    // references.
                                                    iClass.ClassId = dbClass.ClassId;
                                                    iClass.InstructorId = iClass.Instructor.InstructorId;
                                                    insturctorClass.Add(iClass);
                                                }
                                            }
                                        }

                                        var existingInstructorClasses = GetAllWithChildren<InstructorClass>(x=> true);
                                        // Drops links whose ClassId and InstructorId pair already
                                        // exists in the database. Only new pairs are inserted.
                                        var newInstructorClasses =insturctorClass.Where(x => !existingInstructorClasses.Any(y => y.ClassId == x.ClassId && y.InstructorId == x.InstructorId)).ToList();
                                        _connection.InsertAll(newInstructorClasses,true);

                                        foreach (var club in data.DbClubs)
                                        {
                                            //If we truncate the range
                                            club.StartRequestDate = club.StartRequestDate >= data.WeekDate.WeekStartDate() ||
                                            club.StartRequestDate == DateTime.MinValue ?
                                            data.WeekDate.WeekStartDate() : club.StartRequestDate;

                                            // The end date is only ever pushed later. For example,
                                            // a stored end of day 14 with a week ending on day 9
                                            // stays 14. A stored end of day 6 becomes day 9.
                                            club.EndRequestDate = club.EndRequestDate <= data.WeekDate.WeekEndDate() ?
                                            data.WeekDate.WeekEndDate() : club.EndRequestDate;

                                            // Stamps the club as freshly updated.
                                            // GetAllDbCachedClasses and DeleteExpiredUpdates
                                            // compare this time against the 30-minute window.
                                            club.LastUpdate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);
                                            SimpleMemoryCache.UpdateClub(club);
                                        }

                                        _connection.InsertOrReplaceAll(data.DbClubs);

                                        StopWatch.Stop("UpdateCachedClasses");
                                        });
                                            });
                                    }
                                    // Polls the stack every 200 ms, whether or not a batch was
                                    // found.
                                    await Task.Delay(200);
                                }
                                catch (Exception ex)
                                {
                                    // An exception in one pass is swallowed, and the loop
                                    // continues after the same 200 ms pause. A failed batch has
                                    // already been popped, so it is not written again.
                                    await Task.Delay(200);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    });
                _queueTaskStarted = true;
            }
        }

        /// <summary>
        /// Turns each result's reservation into a DBClass and queues the classes through
        /// AddOrUpdateClasses. The returned list is the same objects, with Club already attached.
        /// </summary>
        public List<DBClass> UpdateClassesInCache(ClassResult classResult, DateTime starDate, DateTime endDate)
        {
            var classes = classResult.results.Select(x => new DBClass(x.reservation)).ToList();
            AddOrUpdateClasses(classes, starDate, endDate);
            return classes;
        }

        /// <summary>
        /// One pending write for the background loop. It holds the classes, their clubs, and the
        /// date whose week the clubs' requested ranges are widened to cover.
        /// </summary>
        private class DbClassQueue
        {
            public DbClassQueue(List<DBClass> dbClasses, List<DBClub> dbClubs, DateTime weekDate)
            {
                DbClasses = dbClasses;
                DbClubs = dbClubs;
                WeekDate = weekDate;
            }
            public List<DBClass> DbClasses { get; set; }
            public List<DBClub> DbClubs { get; set; }
            public DateTime WeekDate { get; set; }
        }

        public async Task<CachedClassesResult> GetCachedClasses(List<int> clubIds, DateTime startTime, DateTime endTime)
        {
            CachedClassesResult result = new CachedClassesResult();
            // Runs the lookup on the thread pool. On a full memory-cache hit, no clubs need
            // downloading.
            await Task.Run(() =>
            {
                List<DBClass> cachedClasses;
                if (SimpleMemoryCache.GetCachedClasses(clubIds, out cachedClasses, startTime, endTime))
                {
                    result.ClubIdsToDownload = new List<int>();
                    result.Classes = cachedClasses;
                }
                else
                {
                    List<int> updatedClubsIds;
                    // On a cache miss the database is read instead. Its missing or stale club ids
                    // become ClubIdsToDownload, and the classes found are put back in the memory
                    // cache.
                    result.Classes = GetAllDbCachedClasses(clubIds, startTime, endTime, out updatedClubsIds);
                    result.ClubIdsToDownload = updatedClubsIds;
                    SimpleMemoryCache.UpdateCachedClasses(result.Classes, startTime, endTime);
                }
            });

            return result;
        }

        public DBMedia GetClassMedia(int interestId, string upcCode)
        {
            // Reads the whole DBMedia table and matches InterestId and UpcCode in memory. It
            // returns null when no row matches.
            return GetWithRetries(_connection => _connection.Table<DBMedia>().AsEnumerable().FirstOrDefault(x => x.InterestId == interestId && x.UpcCode == upcCode));
        }

        public void CreateClassMedia(List<DBMedia> mediaList)
        {
            ExecWithRetries(_connection =>
                {
                    // Deleting all rows first makes the table hold exactly the given list
                    // afterwards.
                    _connection.DeleteAll<DBMedia>();
                    foreach (var media in mediaList)
                    {
                        Add<DBMedia>(media);
                    }
                });
        }

        public void AddOrUpdateClassTypes(List<DBClassType> classTypes)
        {
            ExecWithRetries(_connection =>
                {
                    // Rows already present are replaced by the given class types, and new ones are
                    // inserted.
                    _connection.InsertOrReplaceAll(classTypes);
                });
        }

        /// <summary>
        /// Clears the class cache and sets every club's LastUpdate to MinValue, then saves the
        /// clubs. MinValue is older than any expiry cutoff, so GetAllDbCachedClasses reports every
        /// covered club as stale and DeleteExpiredUpdates treats every club as expired.
        /// </summary>
        public void SetClassesStale()
        {
            SimpleMemoryCache.ResetCachedClasses();
            var clubs = GetAllClubs();
            clubs.ForEach(x => x.LastUpdate = DateTime.MinValue);
            ExecWithRetries(_connection =>
                {
                    _connection.InsertOrReplaceAll(clubs);
                });
        }

        /// <summary>
        /// Returns the database classes for the given clubs that overlap the range. It also lists
        /// clubs to refetch: for clubs 1 and 2 where only club 1's requested range covers the
        /// range, the list is [2]. If club 1 was last updated 45 minutes ago, the list becomes [2,
        /// 1].
        /// </summary>
        private List<DBClass> GetAllDbCachedClasses(List<int> clubIds, DateTime startDate, DateTime endDate, out List<int> missingOrStaleClubIds)
        {
            StopWatch.Start("GetAllCachedClasses");
            // The cutoff is now minus EXPIRE_MINUTES. A club updated before it counts as stale.
            DateTime minDateTime = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc).AddMinutes(-EXPIRE_MINUTES);
            missingOrStaleClubIds = new List<int>();
            List<DBClass> classes = new List<DBClass>();

            using (var _connection = GetConnection())
            {

                if (clubIds != null)
                {
                    // A club counts as present only if the range it was last requested for fully
                    // contains the asked range.
                    var existingClubs = GetAllClubs().Where(x => clubIds.Contains(x.ClubId) && x.StartRequestDate <= startDate && x.EndRequestDate >= endDate).ToList();
                    
                    classes = GetAllWithChildren<DBClass>(x => clubIds.Contains(x.ClubId) && x.StartDate <= endDate && x.EndDate >= startDate, true);
                    missingOrStaleClubIds.AddRange(clubIds.Where(x => existingClubs.All(y => y.ClubId != x)));
                    missingOrStaleClubIds.AddRange(existingClubs.Where(x => x.LastUpdate < minDateTime).Select(s => s.ClubId));
                }
                else
                {
                    // A null club list gives no classes and nothing to download.
                    missingOrStaleClubIds = new List<int>();
                    return new List<DBClass>();
                }
            }
            StopWatch.Stop("GetAllCachedClasses");
            return classes;
        }

        public void DeleteExpiredUpdates(List<int> updatedClubIds = null)
        {
            // Picks clubs last updated more than EXPIRE_MINUTES ago. When updatedClubIds has
            // entries, only those clubs are considered.
            DateTime minDateTime = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc).AddMinutes(-EXPIRE_MINUTES);
            List<DBClub> clubs = null;
            if (updatedClubIds != null && updatedClubIds.Any())
            {
                clubs = GetAllWithChildren<DBClub>(x => x.LastUpdate < minDateTime && updatedClubIds.Contains(x.ClubId));
            }
            else
            {
                clubs = GetAllWithChildren<DBClub>(x => x.LastUpdate < minDateTime);
            }

            var clubIds = clubs.Select(x => x.ClubId).ToList();

            if (clubs.Any())
            {
                var clubIdsString = string.Join(",", clubs.Select(x => string.Format("{0}", x.ClubId)));
                ExecWithRetries(_connection =>
                    {
                        var dbClassExisting = _connection.GetAllWithChildren<DBClass>(x => clubIds.Contains(x.ClubId), true);
                        var dbClassesIds = string.Join(",", dbClassExisting.Select(x => string.Format("{0}", x.ClassId)));

                        // Removes the instructor links of the expired clubs' classes first, then
                        // the classes themselves. The club rows are kept, and so is their
                        // requested date range.
                        _connection.Execute(string.Format("DELETE FROM InstructorClass WHERE ClassId IN ({0})", dbClassesIds));
                        _connection.Execute(string.Format("DELETE FROM DBClass WHERE club_id IN ({0});", clubIdsString));
                    });
            }
        }
    }
}
