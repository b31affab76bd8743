/*
 * LightMock-backed test double for the database service. The generic add, get, update and delete
 * calls, the version and reinit calls and the two setting calls forward to the invocation context,
 * so a test can arrange their results and check that they were made. Every other member throws
 * NotImplementedException, so tests using this double must stay on the forwarded calls.
 */
using System;
using System.Collections.Generic;
using LightMock;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Services.Interfaces;

namespace ALBEVAN.Common.Core.Stubs
{
    public class DBServiceMock : IDBService
    {
        /// <summary>
        /// Supplies the forwarded calls; a returning call yields what the test arranged for a
        /// matching expression.
        /// </summary>
        private readonly IInvocationContext<IDBService> _context;

        public DBServiceMock(IInvocationContext<IDBService> context)
        {
            _context = context;
        }

        /// <summary>
        /// The query delegate is captured into the expression, so an arrangement is matched against
        /// that argument.
        /// </summary>
        public List<T> Delete<T>(Func<T, bool> query) where T : class, new()
        {
            return _context.Invoke(x => x.Delete(query));
        }

        /// <summary>
        /// The expression carries the type argument T, so the call for each entity type is a
        /// distinct expression.
        /// </summary>
        public List<T> Get<T>() where T : class, new()
        {
            return _context.Invoke(x => x.Get<T>());
        }

        /// <summary>
        /// Void calls return nothing through the context; they are recorded so a test can verify
        /// them.
        /// </summary>
        public void Add<T>(T data)
        {
            _context.Invoke(x => x.Add(data));
        }

        public void Update<T>(T data)
        {
            _context.Invoke(x => x.Update(data));
        }

        /// <summary>
        /// This Delete overload takes an entity rather than a predicate; both forward under the
        /// same name with their own argument.
        /// </summary>
        public void Delete<T>(T data)
        {
            _context.Invoke(x => x.Delete(data));
        }

        /// <summary>
        /// Throws on any call, so code paths that load child objects cannot run against this
        /// double.
        /// </summary>
        public List<T> GetAllWithChildren<T>(System.Linq.Expressions.Expression<Func<T, bool>> query, bool recursive = false) where T : class, new()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The raw connection and the retry helpers all throw, so code that talks to SQLite
        /// directly cannot run here.
        /// </summary>
        public SQLite.Net.SQLiteConnectionWithLock GetConnection()
        {
            throw new NotImplementedException();
        }

        public void ExecWithRetries(Action<SQLite.Net.SQLiteConnectionWithLock> action, int retryCount = 3)
        {
            throw new NotImplementedException();
        }

        public List<T> GetWithRetries<T>(Func<SQLite.Net.SQLiteConnectionWithLock, List<T>> action, int retryCount = 3)
        {
            throw new NotImplementedException();
        }

        public T GetWithRetries<T>(Func<SQLite.Net.SQLiteConnectionWithLock, T> action, int retryCount = 3)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Forwards the version query so a test can supply any version string.
        /// </summary>
        public string GetGetDBVersion()
        {
            return _context.Invoke(x => x.GetGetDBVersion());
        }

        /// <summary>
        /// Forwarded so a test can verify that the database was reinitialized.
        /// </summary>
        public void ReinitDatabase()
        {
            _context.Invoke(x => x.ReinitDatabase());
        }

        /// <summary>
        /// Club storage throws, so club data must reach the code under test by another route.
        /// </summary>
        public void AddClubs(List<DBClub> clubs)
        {
            throw new NotImplementedException();
        }

        public List<DBClub> GetAllClubs()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns whatever setting the test arranged for that name.
        /// </summary>
        public DBSetting GetSetting(string settingName)
        {
            return _context.Invoke(x => x.GetSetting(settingName));
        }

        /// <summary>
        /// Only recorded, with no effect on the context, so a saved setting is not read back by
        /// GetSetting.
        /// </summary>
        public void SaveOrUpdateSetting(DBSetting currentSetting)
        {
            _context.Invoke(x => x.SaveOrUpdateSetting(currentSetting));
        }

        /// <summary>
        /// Saved-search members throw for every overload.
        /// </summary>
        public List<DBSavedSearch> GetSearches(int memberId)
        {
            throw new NotImplementedException();
        }

        public DBSavedSearch GetSearch(int memberId, int searchId)
        {
            throw new NotImplementedException();
        }

        public DBSavedSearch GetSearch(int memberId, string name)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Single-entity lookups by id throw as well.
        /// </summary>
        public DBClub GetClub(int id)
        {
            throw new NotImplementedException();
        }

        public List<DBClub> GetClubs(List<int> clubsId)
        {
            throw new NotImplementedException();
        }

        public DBClass GetClass(int id)
        {
            throw new NotImplementedException();
        }

        public DBInstructor GetInstructor(int id)
        {
            throw new NotImplementedException();
        }

        public List<DBClass> GetInstructorInfo(int id)
        {
            throw new NotImplementedException();
        }

        public void LoginUser(DBMember member)
        {
            throw new NotImplementedException();
        }

        public DBClassTimes GetTimePeriod(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Class-cache writes throw, so the cache update paths are out of reach for tests using
        /// this double.
        /// </summary>
        public void AddOrUpdateClasses(List<DBClass> dbClasses, DateTime startDate, DateTime endDate)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns a Task yet throws at the call itself, before any task exists to await.
        /// </summary>
        public System.Threading.Tasks.Task<Models.CachedClassesResult> GetCachedClasses(List<int> clubIds,
            DateTime startDate, DateTime endDate)
        {
            throw new NotImplementedException();
        }

        public void AddOrUpdateSearch(DBSavedSearch search)
        {
            throw new NotImplementedException();
        }

        public void DeleteExpiredUpdates(List<int> updatedClubIds)
        {
            throw new NotImplementedException();
        }

        public DBMedia GetClassMedia(int interestId, string upcCode)
        {
            throw new NotImplementedException();
        }

        public void CreateClassMedia(List<DBMedia> mediaList)
        {
            throw new NotImplementedException();
        }

        public void AddOrUpdateClassTypes(List<DBClassType> classTypes)
        {
            throw new NotImplementedException();
        }

        public void SetClassesStale()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The expiredClubs out argument is never assigned, since the method throws before
        /// returning.
        /// </summary>
        public List<DBClass> GetCachedClassesForCurrentDay(List<int> clubIds, DateTime weekDay, DayOfWeek day, out List<int> expiredClubs)
        {
            throw new NotImplementedException();
        }

        public int GetCachedClassesCount(List<int> clubIds, List<int> instructorsIds, List<int> classTypesIds, List<int> timePeriodsIds, DateTime weekDay,
                                         out List<int> expiredClubs)
        {
            throw new NotImplementedException();
        }

        public DBClass GetCachedClass(int classId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Like every class-cache member from AddOrUpdateClasses on, this throws on any call.
        /// </summary>
        public List<DBClass> UpdateClassesInCache(Entity.Net.ClassResult classResult, DateTime starDate, DateTime endDate)
        {
            throw new NotImplementedException();
        }
    }
}
