/*
 * Asynchronous contract for the backend calls: logins, user data, clubs, classes, interests, media
 * and class descriptions, with every result wrapped in ResponceWrapper.
 */
using System;
using System.Threading.Tasks;
using ALBEVAN.Common.Core.Entity;
using ALBEVAN.Common.Core.Entity.Net;
using System.Collections.Generic;
using ALBEVAN.Common.Core.Entity.Net.Class;
using ALBEVAN.Common.Core.Entity.DB;

namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface IApiService
    {
        Task<ResponceWrapper<LoginStatus>> LoginAsync(string username, string password);
        /// <summary>
        /// This overload takes only a member id and returns a Member rather than a LoginStatus.
        /// </summary>
        Task<ResponceWrapper<Member>> LoginAsync(string memberId);
        Task<ResponceWrapper<User>> GetUserAsync(string ssotoken);
        Task<ResponceWrapper<UserInfo>> GetUserInfoAsync(string ssotoken);
        Task<ResponceWrapper<List<Club>>> GetAllClubsAsync();
        /// <summary>
        /// Clubs are passed as integer ids, and start and end bound the date range of the classes
        /// requested.
        /// </summary>
        Task<ResponceWrapper<ClassResult>> GetClassesAsync( List<int> clubs, DateTime start, DateTime end);
        /// <summary>
        /// Same shape as GetClassesAsync, but the ids select instructors instead of clubs.
        /// </summary>
        Task<ResponceWrapper<ClassResult>> GetInstructorClassesAsync(List<int> instructors, DateTime start, DateTime end);
        Task<ResponceWrapper<List<InterestHeader>>> GetInterests();
        Task<ResponceWrapper<List<DBMedia>>> GetMediaData();
        Task<ResponceWrapper<ClassDescription>> GetClassDescription(int interestId, string upcCode);
    }

}
