/*
 * Holds process-wide static configuration and builds the data layer. The static constructor fills
 * in defaults: the filter list, the service base URLs, a fixed media catalogue and a table of
 * state and province codes. SetYogaSettings then adjusts the filter collections for the yoga
 * variant. CreateDataManager wires an ApiService and a DBService into a DataManager and registers
 * all three with the MvvmCross container. All members are static, so every screen reads and writes
 * the same values.
 */
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using Cirrious.CrossCore;
using System;
using System.Collections.Generic;
using ALBEVAN.Common.Core.Resources;


namespace ALBEVAN.Common.Core
{
	public static class AppSettings
	{
		#region Constructors

		/// <summary>
		/// Runs once, before the first access to any AppSettings member, so every property below
		/// has a value before callers can read it.
		/// </summary>
		static AppSettings()
		{
			AppVersion = "1.0";
			AvailableFilters = new List<FilterType>();
			
			// Enum.GetValues yields every declared FilterType, so a new enum member automatically
			// becomes an available filter unless it is excluded below.
			foreach (var filter in Enum.GetValues(typeof(FilterType)))
			{
				// GeoLocation and None are the only values kept out of AvailableFilters.
				if (((FilterType)filter != FilterType.GeoLocation) && ((FilterType)filter != FilterType.None))
				{
					AvailableFilters.Add((FilterType)filter);
				}
			}

			// Starts empty; SetYogaSettings is the only code here that adds an entry.
			PredifinedFilterValues = new Dictionary<FilterType, List<IFilterParameter>>();

			// These base URLs are only starting values; the properties have public setters, so
			// other code can replace them after this constructor runs.
			Baselturl = "https://registration.fitclub.example";

			Baseplanurl = "https://www.mealplan.example";

			Baseworkouturl = "https://registration.fitclub.example";

			Basenewleafurl = "https://www.nutrition.example";

			FormStackUrl = "https://forms.example";

			// The seven media entries each take two leading values, a display title, a thumbnail
			// image URL and an HLS manifest URL.
			Media = new List<DBMedia>
			{
				new DBMedia(19, "701592775580", "Core Blast", "https://www.fitclub.example/content/dam/web/images/video-thumbs/CoreBlast_VideoStill.jpg", "http://videos.fitclub.example/dde63c75-a39d-485a-ba18-7b6c76f0bbc3/GF_Core_Blast-m3u8-aapl.ism/Manifest(format=m3u8-aapl)"),
				new DBMedia(51, "701592705792", "Warrior Sculpt", "https://www.fitclub.example/content/dam/web/images/video-thumbs/WarriorSculpt_VideoStill.jpg", "http://videos.fitclub.example/cd7cea61-2add-4eb7-ac14-b646992b16cd/GF_Warrior_Sculpt-m3u8-aapl.ism/Manifest(format=m3u8-aapl)"),
				new DBMedia(51, "701592703491", "Warrior Fusion", "https://www.fitclub.example/content/dam/web/images/video-thumbs/WarriorFusion_VideoStill.jpg", "http://videos.fitclub.example/754af335-6220-4c76-a25c-ae89f4a523ac/GF_Warrior_Fusion-m3u8-aapl.ism/Manifest(format=m3u8-aapl)"),
				new DBMedia(19, "701592004383", "T C X", "https://www.fitclub.example/content/dam/web/images/video-thumbs/TCX_VideoStill.jpg", "http://videos.fitclub.example/5a15946f-cd40-4701-964c-16e54cf46ac9/GF_TCX_Highlight-m3u8-aapl.ism/Manifest(format=m3u8-aapl)"),
				new DBMedia(19, "701592004376", "Strike!", "https://www.fitclub.example/content/dam/web/images/video-thumbs/Strike_VideoStill.jpg", "http://videos.fitclub.example/44196541-7c3e-4b8a-a549-5f2b44a6d0f4/GF_STRIKE_FINAL-m3u8-aapl.ism/Manifest(format=m3u8-aapl)"),
				new DBMedia(49, "701592818294", "LifeBarre", "https://www.fitclub.example/content/dam/web/images/video-thumbs/LifeBarre_VideoStill.jpg", "http://videos.fitclub.example/9e95b836-5d97-40a7-a42e-5930be854f15/GF_LifeBarre-m3u8-aapl.ism/Manifest(format=m3u8-aapl)"),
				new DBMedia(14, "701592004345", "Barbell Strength", "https://www.fitclub.example/content/dam/web/images/video-thumbs/BarebellStrength_VideoStill.jpg", "http://videos.fitclub.example/34b5d707-4292-471a-899a-6c41fa59f001/GF_Barbell_Strength-m3u8-aapl.ism/Manifest(format=m3u8-aapl)")
			};

			// The 50 US state codes come first, then the 13 Canadian ones. The collection
			// initializer calls Add, which throws on a repeated key, so each code must appear
			// once. Lookups use the default case-sensitive comparer, so "ca" does not match "CA".
			States = new Dictionary<string, string>
			{
                { "AL", "Alabama" },
                { "AK", "Alaska" },
                { "AZ", "Arizona" },
                { "AR", "Arkansas" },
                { "CA", "California" },
                { "CO", "Colorado" },
                { "CT", "Connecticut" },
                { "DE", "Delaware" },
                { "FL", "Florida" },
                { "GA", "Georgia" },
                { "HI", "Hawaii" },
                { "ID", "Idaho" },
                { "IL", "Illinois" },
                { "IN", "Indiana" },
                { "IA", "Iowa" },
                { "KS", "Kansas" },
                { "KY", "Kentucky" },
                { "LA", "Louisiana" },
                { "ME", "Maine" },
                { "MD", "Maryland" },
                { "MA", "Massachusetts" },
                { "MI", "Michigan" },
                { "MN", "Minnesota" },
                { "MO", "Missouri" },
                { "MS", "Mississippi" },
                { "MT", "Montana" },
                { "NE", "Nebraska" },
                { "NV", "Nevada" },
                { "NH", "New Hampshire" },
                { "NJ", "New Jersey" },
                { "NM", "New Mexico" },
                { "NY", "New York" },
                { "NC", "North Carolina" },
                { "ND", "North Dakota" },
                { "OH", "Ohio" },
                { "OK", "Oklahoma" },
                { "OR", "Oregon" },
                { "PA", "Pennsylvania" },
                { "RI", "Rhode Island" },
                { "SC", "South Carolina" },
                { "SD", "South Dakota" },
                { "TN", "Tennessee" },
                { "TX", "Texas" },
                { "UT", "Utah" },
                { "VT", "Vermont" },
                { "VA", "Virginia" },
                { "WA", "Washington" },
                { "WV", "West Virginia" },
                { "WI", "Wisconsin" },
                { "WY", "Wyoming" },
                //Canada
                { "AB", "Alberta" },
                { "BC", "British Columbia" },
                { "MB", "Manitoba" },
                { "NB", "New Brunswick" },
                { "NL", "Newfoundland & Labrador" },
                { "NS", "Nova Scotia" },
                { "NT", "Northwest Territories" },
                { "NU", "Nunavut" },
                { "ON", "Ontario" },
                { "PE", "Prince Edward Island" },
                { "QC", "Quebec" },
                { "SK", "Saskatchewan" },
                { "YT", "Yukon" }
            };
		}

		#endregion //Constructors

		#region Properties

		#region Filters

		/// <summary>
		/// Filled by the static constructor and reduced by SetYogaSettings.
		/// </summary>
		public static List<FilterType> AvailableFilters { get; set; }

		/// <summary>
		/// Maps a filter type to values fixed in advance, so that type no longer needs to be
		/// offered as a user choice.
		/// </summary>
		public static Dictionary<FilterType, List<IFilterParameter>> PredifinedFilterValues { get; set; }

		#endregion //Filters

		#region Google Analytics

		public static string TrackingId { get; set; }

		#endregion //Google Analytics

		#region Yoga

		/// <summary>
		/// Moves Classes from a user-selectable filter to a fixed "Yoga" class-type value. Call it
		/// at most once, because Dictionary.Add throws if Classes is already a key.
		/// </summary>
		public static void SetYogaSettings()
		{
			AvailableFilters.Remove(FilterType.Classes);
			PredifinedFilterValues.Add(FilterType.Classes, new List<IFilterParameter>() { new ClassTypeFilterParameter(11, "Yoga") });
		}

		#endregion //Yoga

		#region Media

		public static List<DBMedia> Media { get; set; }

		#endregion //Media

		/// <summary>
		/// Assigned only inside CreateDataManager, and only when it is given a non-empty path.
		/// </summary>
		public static string ConnectionPath { get; private set; }

		public static string Baselturl { get; set; }

		public static string Baseplanurl { get; set; }

		public static string Baseworkouturl { get; set; }

		public static string Basenewleafurl { get; set; }

		public static string FormStackUrl { get; set; }

		public static string SerializedViewModel { get; set; }

		public static Type CurrentViewModelType { get; set; }

		public static Dictionary<string, string> States { get; set; }

		public static string AppVersion { get; set; }

		public static bool FullClose { get; set; }

		private static NetworkStatus _internetStatus;
		
		#endregion //Properties

		/// <summary>
		/// A plain pass-through to the backing field; as a static property it raises no change
		/// notification.
		/// </summary>
		public static NetworkStatus InternetStatus
		{
			get
			{
				return _internetStatus;
			}
			set
			{
				_internetStatus = value;
			}
		}

		#region Methods

		/// <summary>
		/// Each call creates new ApiService and DBService instances and registers them as the
		/// container singletons.
		/// </summary>
		public static DataManager CreateDataManager(string connectionPath = null)
		{
			// If the argument is null or empty, the path stored by an earlier call is reused.
			if (!string.IsNullOrEmpty(connectionPath))
			{
				ConnectionPath = connectionPath;
			}

			var apiService = new ApiService();
			var dbService = new DBService(ConnectionPath);

			IAnalyticsService googleAnalytics;
			// The analytics service is optional; if none is registered, the out value stays null
			// and DataManager receives null.
			Mvx.TryResolve<IAnalyticsService>(out googleAnalytics);

			Mvx.RegisterSingleton<IApiService>(apiService);
			Mvx.RegisterSingleton<IDBService>(dbService);

			var dataManager = new DataManager(apiService, dbService, googleAnalytics);
			// Registering the instance lets other code resolve this same DataManager from the
			// container.
			Mvx.RegisterSingleton<DataManager>(dataManager);

			return dataManager;
		}

		#endregion //Methods
	}
}
