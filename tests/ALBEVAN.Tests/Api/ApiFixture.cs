using System;
using System.IO;
using System.Threading.Tasks;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.CrossApp;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Services.Interfaces;
using ApiServer;
using Cirrious.CrossCore;
using SQLite.Net.Interop;
using SQLite.Net.Platform.XamarinAndroid;

namespace ALBEVAN.Tests.Api
{
    /// <summary>
    /// The clubs' web API on loopback and the app started over it as its Setup does: the SQLite platform, analytics and
    /// the Json plugin, the base URLs pointed at the server, then the real App.Initialize, whose database lands in
    /// a documents folder ($HOME/Documents, which .NET names only when it exists) of the test class's own.
    /// </summary>
    public class ApiFixture : IDisposable
    {
        private readonly string _previousHome;
        private readonly string _home;

        public ApiFixture()
        {
            Server = new ClubApiServer();
            Server.Start();

            // Kept for Dispose. When HOME was unset this is null, and setting null there removes
            // the variable again.
            _previousHome = Environment.GetEnvironmentVariable("HOME");
            // A new folder for each fixture, so each test class has its own database file.
            _home = Path.Combine(Path.GetTempPath(), "albevan-api-" + Guid.NewGuid().ToString("N"));
            // Created before HOME points here and before App.Initialize, since the documents
            // folder is named only when it exists.
            Directory.CreateDirectory(Path.Combine(_home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", _home);

            // Set before the app starts, so the app's requests to these base URLs reach the
            // loopback server.
            AppSettings.Baselturl = Server.BaseUrl;
            AppSettings.Baseplanurl = Server.BaseUrl;
            AppSettings.Baseworkouturl = Server.BaseUrl;
            AppSettings.FormStackUrl = Server.BaseUrl;

            // Registered before App.Initialize, as Setup does.
            Mvx.RegisterType<ISQLitePlatform, SQLitePlatformAndroid>();
            Mvx.RegisterSingleton<IAnalyticsService>(new TestAnalytics());
            Cirrious.MvvmCross.Plugins.Json.PluginLoader.Instance.EnsureLoaded();
            new App().Initialize();

            DataManager = Mvx.Resolve<DataManager>();
        }

        public ClubApiServer Server { get; private set; }

        public DataManager DataManager { get; private set; }

        /// <summary>Waits for work the app leaves running in the background (async void) to show.</summary>
        public static async Task<bool> Eventually(Func<bool> done, int timeoutMs = 10000)
        {
            // Checks every 50 ms: the 10000 ms default gives 200 checks, then one more after the
            // last wait, so a condition met during that wait still counts.
            for (int waited = 0; waited < timeoutMs; waited += 50)
            {
                if (done())
                {
                    return true;
                }

                await Task.Delay(50);
            }

            return done();
        }

        /// <summary>
        /// The server goes first, then HOME is restored, then the folder and its database are
        /// deleted.
        /// </summary>
        public void Dispose()
        {
            Server.Dispose();
            Environment.SetEnvironmentVariable("HOME", _previousHome);
            Directory.Delete(_home, true);
        }
    }

    /// <summary>Stands in for the app's analytics service (ALBEVAN.Common.Droid's AnalyticsService), which Setup registers.</summary>
    public class TestAnalytics : IAnalyticsService
    {
        public string UserName { get; set; }

        public int MemberID { get; set; }

        public void TrackState(string category, string action, string message)
        {
        }

        public void TrackException(string message, bool isFatal)
        {
        }

        public void TrackScreenView(string title)
        {
        }

        public void TrackSession(bool isStart)
        {
        }

        public void TrackSocial(string socialSource, string message)
        {
        }
    }
}
