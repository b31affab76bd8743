using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Entity.Net;
using SQLite.Net;

namespace ALBEVAN.Common.Core.Services.Interfaces
{
    /// <summary>
    /// Storage operations over a single locked SQLite.Net connection. DownloadManager uses only
    /// DeleteExpiredUpdates and UpdateClassesInCache.
    /// </summary>
    public interface IDBService
    {
        SQLiteConnectionWithLock GetConnection();

        /// <summary>
        /// retryCount defaults to 3 for all the retry helpers.
        /// </summary>
        void ExecWithRetries(Action<SQLiteConnectionWithLock> action, int retryCount = 3);

        /// <summary>
        /// For a lambda returning List&lt;X&gt;, C# overload resolution picks this overload over
        /// the generic T one, because List&lt;T&gt; is the more specific parameter type.
        /// </summary>
        List<T> GetWithRetries<T>(Func<SQLiteConnectionWithLock, List<T>> action, int retryCount = 3);

        T GetWithRetries<T>(Func<SQLiteConnectionWithLock, T> action, int retryCount = 3);

        /// <summary>
        /// Returns the current version of the database
        /// </summary>
        /// <returns></returns>
        string GetGetDBVersion();

        /// <summary>
        /// Reinit Db
        /// </summary>
        void ReinitDatabase();

        /// <summary>
        /// Add Club to the database
        /// </summary>
        /// <param name="clubs"></param>
        void AddClubs(List<DBClub> clubs);

        DBSetting GetSetting(string settingName);

        void SaveOrUpdateSetting(DBSetting currentSetting);

        #region CRUD Methods

        void Add<T>(T data);

        void Update<T>(T data);

        void Delete<T>(T data);

        /// <summary>
        /// Takes a compiled Func rather than an Expression, so the filter cannot be translated to
        /// SQL the way GetAllWithChildren's query can.
        /// </summary>
        List<T> Delete<T>(Func<T, bool> query) where T : class, new();

        List<T> Get<T>() where T : class, new();

        /// <summary>
        /// Children are loaded one level deep unless recursive is set to true.
        /// </summary>
        List<T> GetAllWithChildren<T>(System.Linq.Expressions.Expression<Func<T, bool>> query, bool recursive = false) where T : class, new();

        #region DBSavedSearch

        List<DBSavedSearch> GetSearches(int memberId);

        DBSavedSearch GetSearch(int memberId, int searchId);

        DBSavedSearch GetSearch(int memberId, string name);

        void AddOrUpdateSearch(DBSavedSearch search);

        #endregion

        #region DBClub

        /// <summary>
        /// Get a club via its ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        DBClub GetClub(int id);

        /// <summary>
        /// Get a list of clubs via list of ids
        /// </summary>
        /// <param name="clubsId"></param>
        /// <returns></returns>
        List<DBClub> GetClubs(List<int> clubsId);

        /// <summary>
        /// Gets all Clubs
        /// </summary>
        /// <returns></returns>
        List<DBClub> GetAllClubs();

        #endregion

        #region DBClass

        /// <summary>
        /// Get class via its id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        DBClass GetClass(int id);

        DBClass GetCachedClass(int classId);

        #endregion

        #region DBInstructors

        /// <summary>
        /// Return an instructor based on its id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        DBInstructor GetInstructor(int id);

        /// <summary>
        /// Returns the classes the instructor teaches in the next 30 days
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        List<DBClass> GetInstructorInfo(int id);

        #endregion

        #region DBMember

        void LoginUser(DBMember member);

        #endregion

        #region DBClassTimes
        DBClassTimes GetTimePeriod(int id);

        #endregion

        #endregion

        /// <summary>
        /// Add Classes to the database
        /// </summary>
        /// <param name="dbClasses"></param>
        void AddOrUpdateClasses(List<DBClass> dbClasses, DateTime startDate, DateTime endDate);

        /// <summary>
        /// DownloadManager calls this only after a successful response, passing its day-truncated
        /// range. The returned list becomes the download's Result.
        /// </summary>
        List<DBClass> UpdateClassesInCache(ClassResult classResult, DateTime starDate, DateTime endDate);
        /// <summary>
        /// Gets a list of cached classes and the clubs whose classes are missing or stale
        /// </summary>
        /// <param name="clubIds"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        Task<CachedClassesResult> GetCachedClasses(List<int> clubIds, DateTime startTime, DateTime endTime);

        /// <summary>
        /// Removed expired data (classes and clubs) from the cache
        /// </summary>
        /// <param name="updatedClubIds">Optional: If an update call is being made for these clubs clear cache</param>
        void DeleteExpiredUpdates(List<int> updatedClubIds = null);

        /// <summary>
        /// Class types are added or updated in bulk, mirroring AddOrUpdateClasses.
        /// </summary>
        void AddOrUpdateClassTypes(List<DBClassType> classTypes);

        DBMedia GetClassMedia(int interestId, string upcCode);

        void CreateClassMedia(List<DBMedia> mediaList);

        void SetClassesStale();
    }
}
