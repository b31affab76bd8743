using System;
using System.Collections.Generic;
using ALBEVAN.Common.Core.Entity.DB;
using System.Threading.Tasks;
using ALBEVAN.Common.Core.Entity.Net;
using ALBEVAN.Common.Core.Models;

namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface IDBService
    {
        void Add<T>(T data);
        List<T> Delete<T>(Func <T, bool> query) where T : class, new();
        void Delete<T>(T data);
        List<T> Get<T>() where T : class, new();
        string GetGetDBVersion();
        void Update<T>(T data);
        void ReinitDatabase();
        void AddClubs(List<DBClub> clubs);
        List<DBClub> GetAllClubs();
        DBSetting GetSetting(string settingName);
        void SaveOrUpdateSetting(DBSetting currentSetting);
        List<DBSavedSearch> GetSearches(int memberId);
        DBSavedSearch GetSearch(int memberId, int searchId);
        DBSavedSearch GetSearch(int memberId, string name);
        DBClub GetClub(int id);
        List<DBClub> GetClubs(List<int> clubsId);
        DBClass GetClass (int id);
        DBClass GetCachedClass(int classId);
        DBInstructor GetInstructor (int id);
        List<DBClass> GetInstructorInfo(int id);
        void LoginUser(DBMember member);
        DBClassTimes GetTimePeriod(int id);
        void AddOrUpdateClasses(List<DBClass> dbClasses,    DateTime startDate, DateTime endDate);
        List<DBClass> UpdateClassesInCache(ClassResult dbClasses,    DateTime starDate, DateTime endDate);
        Task<CachedClassesResult> GetCachedClasses(List<int> clubIds, DateTime startTime, DateTime endTime);
        void AddOrUpdateSearch(DBSavedSearch search);
        void DeleteExpiredUpdates(List<int> updatedClubIds);
        DBMedia GetClassMedia(int interestId, string upcCode);
        void CreateClassMedia(List<DBMedia> mediaList);
        void AddOrUpdateClassTypes(List<DBClassType> classTypes);
        void SetClassesStale();
    }
}
