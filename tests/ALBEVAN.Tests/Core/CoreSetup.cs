using System;
using System.IO;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Services.Interfaces;
using Cirrious.CrossCore;
using SQLite.Net.Interop;
using SQLite.Net.Platform.XamarinAndroid;

namespace ALBEVAN.Tests.Core
{
    /// <summary>The core as the app's start joins it: the Json plugin and Setup's SQLite platform, then AppSettings.CreateDataManager over a SQLite file.</summary>
    public static class CoreSetup
    {
        /// <summary>
        /// Each call makes a new file under the temp folder, so tests never share a database unless
        /// they pass the same path on.
        /// </summary>
        public static string NewDatabasePath()
        {
            return Path.Combine(Path.GetTempPath(), "albevan-" + Guid.NewGuid().ToString("N") + ".sqlite");
        }

        public static DataManager CreateDataManager(string path = null)
        {
            // The Json plugin and the SQLite platform are set up before
            // AppSettings.CreateDataManager is called, as at the app's start.
            Cirrious.MvvmCross.Plugins.Json.PluginLoader.Instance.EnsureLoaded();
            Mvx.RegisterType<ISQLitePlatform, SQLitePlatformAndroid>();
            return AppSettings.CreateDataManager(path ?? NewDatabasePath());
        }

        /// <summary>Stores a member as a login does, so that the data manager has a current user.</summary>
        public static void LogIn(string membershipId = "700100", int homeClubId = 1)
        {
            Mvx.Resolve<IDBService>().LoginUser(new DBMember { MembershipId = membershipId, MemberFirstName = "Ann", MemberClubId = homeClubId });
        }
    }
}
