using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.CrossApp.Service;
using ALBEVAN.Common.Core.CrossApp.Utilities;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace ALBEVAN.Common.Core.CrossApp
{
    /// <summary>
    /// Registers platform services, prepares the local database and starts at the login screen.
    /// </summary>
    public class App : MvxApplication
    {
        #region Fields

        private DataManager _dataManager;
        private MemberModel _memberModel;

        #endregion Fields

		[DllImport("sqlite3", EntryPoint = "sqlite3_config", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Config(int option);

        private string _versionName = string.Empty;

        public App()
        {
            
        }

        public App(string versionName) : this()
        {
            _versionName = versionName;
        }

		public override async void Initialize()
		{
			base.Initialize ();
			// sqlite3_config only takes effect before SQLite initializes, so this must run before
			// any database access.
			App.Config (3); // SQLITE_CONFIG_SERIALIZED

			// The database file lives in the app's personal documents folder.
			var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "groupfitness.sqlite");

            Mvx.RegisterType<IWebWorker, WebWorker>();
            Mvx.RegisterType<IStopwatchWrapper, StopwatchWrapper>();
            AppSettings.CreateDataManager(databasePath);

            Mvx.RegisterType<IUrlEncoder, HttpEncoder>();
            Mvx.RegisterType<IPlatformWebRequestFactory, PlatformWebRequestFactory>();
           
			// Resolved after CreateDataManager has been given the database path.
			_dataManager = Mvx.Resolve<DataManager>();
			_memberModel = _dataManager.GetCurrentUser();
            _dataManager.SetNoInternetConnectionDialogShowed(false);

            RegisterAppStart<LoginViewModel>();

            // Process-wide: a certificate with any policy or chain error fails the connection.
            ServicePointManager.ServerCertificateValidationCallback = (Object obj, X509Certificate X509certificate, X509Chain chain, SslPolicyErrors errors) =>
            {
                return errors == SslPolicyErrors.None;
            };

            await Task.Delay (500);
		}

        private void GlobalExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // Thrown objects that are not Exceptions are ignored.
            var exception = e.ExceptionObject as Exception;
            if (exception != null)
            {
                _dataManager.TrackException(exception.Message, true);
            }
        }
    }
}
