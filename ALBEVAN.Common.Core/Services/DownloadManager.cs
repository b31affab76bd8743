/*
 * Downloads classes for a set of clubs over a day range, writes them to the local cache, and
 * reuses downloads that are already running. DownloadClasses first looks in _inFlightDownloads for
 * running requests whose range covers the new range and that share a club with it. It drops those
 * shared clubs from the new request, starts a download for any clubs left, and awaits every part
 * together. StartDownloadClasses records each request and its task in the shared list while it
 * runs, and Download does the API call and the cache writes.
 */
using System;
using System.Collections.Generic;
using ALBEVAN.Common.Core.Utilities;
using System.Threading.Tasks;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.Entity.Net;
using ALBEVAN.Common.Core.Entity.DB;
using System.Linq;

namespace ALBEVAN.Common.Core.Services
{
	public class DownloadManager
	{
		private IApiService _apiService;
		private IDBService _dbService;

		private class ClassesDownloadRequest
		{
			public ClassesDownloadRequest ()
			{
				Id = Guid.NewGuid ();
			}

			public Guid Id;
			public Task<ResponceWrapper<List<DBClass>>> Task;
			public List<int> ClubIds;
			public DateTime Start;
			public DateTime End;

			/// <summary>
			/// This is true when this request's range contains the new range and the two share at
			/// least one club: in-flight days 1–7 for clubs {1,2} match new days 2–3 for clubs
			/// {2,5}.
			/// </summary>
			public bool IsPartiallyFor (ClassesDownloadRequest newRequest) {
				return newRequest.Start >= Start && newRequest.End <= End && ClubIds.Any (id => newRequest.ClubIds.Contains (id));
			}

			public void ExcludeInflightClubs (List <ClassesDownloadRequest> inFlightDownloads)
			{
				// Changes ClubIds in place, and that is the same list the caller passed to
				// DownloadClasses, so the caller sees the covered clubs removed.
				ClubIds.RemoveAll (id => inFlightDownloads.Any (inflight => inflight.ClubIds.Contains (id)));
			}
		}

		private List<ClassesDownloadRequest> _inFlightDownloads = new List<ClassesDownloadRequest> ();

		public DownloadManager (IApiService apiService, IDBService dbService)
		{
			_apiService = apiService;
			_dbService = dbService;
		}

		private List<ClassesDownloadRequest> GetInflightRequestsFor (ClassesDownloadRequest request) {
			var inflightRequests = new List<ClassesDownloadRequest> ();

			foreach (var inFlightDownload in _inFlightDownloads) {
				if (inFlightDownload.IsPartiallyFor (request)) {
					inflightRequests.Add (inFlightDownload);
				}
			}

			return inflightRequests;
		}

		public async Task<ResponceWrapper <List <DBClass>>> DownloadClasses(List <int> clubIds, DateTime startRange, DateTime endRange)
		{
			Logger.Instance.Debug ("DownloadClasses STARTED for " + string.Join(",", clubIds));
			var result = new ResponceWrapper<List<DBClass>> (AppSettings.InternetStatus);

			// Cutting both ends to midnight makes the range checks compare whole days and ignore
			// the time of day.
			var request = new ClassesDownloadRequest {
				ClubIds = clubIds,
				Start = startRange.Date,
				End = endRange.Date
			};

			var inflightRequests = GetInflightRequestsFor (request);

			if (inflightRequests.Any ()) {
				request.ExcludeInflightClubs (inflightRequests);

				// Start the new request here so we don't wait for it
				var tasks = new List <Task<ResponceWrapper<List<DBClass>>>> ();
				// If running downloads already cover every club, no new download starts and the
				// method only waits.
				if (request.ClubIds.Any ()) {
					tasks.Add (StartDownloadClasses (request));
				}

				foreach (var req in inflightRequests) {
					Logger.Instance.Debug ("DownloadClasses WAIT for " + string.Join(",", req.ClubIds));
					tasks.Add (req.Task);
				}


				// Wait for the parts to finish downloading
				var results = await Task.WhenAll (tasks);
				// Awaited in-flight results return everything for their own clubs and range, so
				// the combined list can hold more than this call asked for.
				result.Result = new List<DBClass>();
				result.Status = NetworkStatus.Success;

				// If any parts return something other than .Success, set our status to the other result
				foreach (var r in results) {
					if (r.Status == NetworkStatus.Success) {
						result.Result.AddRange (r.Result);
					}
					// Classes from successful parts are still added, and the status ends as the
					// last non-success status found in the results array.
					if (r.Status != NetworkStatus.Success) {
						result.Status = r.Status;
					}
				}
			} else {
				result = await StartDownloadClasses (request);
			}

			return result;
		}

		private async Task<ResponceWrapper <List <DBClass>>> Download(ClassesDownloadRequest request)
		{
			Logger.Instance.Debug ("DownloadClasses DOWNLOAD for " + string.Join (",", request.ClubIds));
			var response = await _apiService.GetClassesAsync (request.ClubIds, request.Start, request.End);
			var dbClasses = new List<DBClass> ();

			// Delete all that are past the timestamp doesn't matter whether it's successful or not
			_dbService.DeleteExpiredUpdates (request.ClubIds);

			if (response.Status == NetworkStatus.Success) {
				dbClasses = _dbService.UpdateClassesInCache (response.Result, request.Start, request.End);
			}

			Logger.Instance.Debug ("DownloadClasses DOWNLOAD COMPLETED and Written to cache for " + string.Join (",", request.ClubIds));
			// The status given to the constructor is replaced by the API's status, so a failed
			// call returns an empty list with the failure status.
			return new ResponceWrapper<List<DBClass>> (NetworkStatus.Success){ Result = dbClasses, Status = response.Status };
		}

		private async Task<ResponceWrapper<List<DBClass>>> StartDownloadClasses (ClassesDownloadRequest request)
		{
			// Begin donwload here
			var downloadTask = Download (request);

			// Add the task to the list so we can find it in the future
			request.Task = downloadTask;
			// The request is added before the await so that calls made in the meantime can find it
			// and share it; the finally block removes it whether the download succeeds or throws.
			_inFlightDownloads.Add (request);

			// Wait for the download to finish
			try {
				return await downloadTask;
			} finally {
				// Rm the task so we won't try to re-use it 
				_inFlightDownloads.Remove (request);
			}
		}
	}
}
