/*
 * Test double for the API service in which every member throws NotImplementedException, so a test
 * that reaches any API call fails at that point.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LightMock;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Entity.Net;
using ALBEVAN.Common.Core.Entity.Net.Class;
using ALBEVAN.Common.Core.Services.Interfaces;

namespace ALBEVAN.Common.Core.Stubs
{
    public class ApiServiceMock : IApiService
    {
        private readonly IInvocationContext<IApiService> _context;

        /// <summary>
        /// Takes an invocation context, the same constructor shape as the LightMock-based database
        /// double.
        /// </summary>
        public ApiServiceMock(IInvocationContext<IApiService> context)
        {
            _context = context;
        }

        /// <summary>
        /// Although these members return tasks, they throw at the call itself rather than returning
        /// a faulted task, so the exception surfaces before any await.
        /// </summary>
        public Task<ResponceWrapper<ClassResult>> GetClassesAsync(List<int> clubs, DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public Task<ResponceWrapper<ClassResult>> GetInstructorClassesAsync(List<int> instructors, DateTime start, DateTime end)
        {
            throw new NotImplementedException();
        }

        public Task<ResponceWrapper<List<InterestHeader>>> GetInterests()
        {
            throw new NotImplementedException();
        }

        public Task<ResponceWrapper<List<DBMedia>>> GetMediaData()
        {
            throw new NotImplementedException();
        }

        public Task<ResponceWrapper<ClassDescription>> GetClassDescription(int interestId, string upcCode)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The login and user members are explicit interface implementations, reachable only
        /// through an IApiService reference and not through an ApiServiceMock variable.
        /// </summary>
        Task<ResponceWrapper<LoginStatus>> IApiService.LoginAsync(string username, string password)
        {
            throw new NotImplementedException();
        }

        Task<ResponceWrapper<Member>> IApiService.LoginAsync(string memberId)
        {
            throw new NotImplementedException();
        }

        Task<ResponceWrapper<User>> IApiService.GetUserAsync(string ssotoken)
        {
            throw new NotImplementedException();
        }

        Task<ResponceWrapper<UserInfo>> IApiService.GetUserInfoAsync(string ssotoken)
        {
            throw new NotImplementedException();
        }

        public Task<ResponceWrapper<List<Club>>> GetAllClubsAsync()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The synchronous and asynchronous club lists both throw, so neither can feed club data to
        /// a test.
        /// </summary>
        public IEnumerable<Club> GetAllClubs()
        {
            throw new NotImplementedException();
        }
    }
}
