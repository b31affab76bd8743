/*
 * Describes one slide-menu row: its label, the command it runs, an optional image and display
 * flags, all set from the constructor's defaulted parameters. Last and Id are not set there, so
 * they start at false and 0.
 */
using Newtonsoft.Json;
using System.Windows.Input;

namespace ALBEVAN.Common.Core.ViewModels.SlideMenu
{
    public class NavigationItemViewModel : BaseNavigationItemViewModel
    {
        /// <summary>
        /// By default both borders show, with no check mark and no bookmark.
        /// </summary>
        public NavigationItemViewModel(string displayName, ICommand command, string imageName = null, bool isEnableTopBorder = true, bool isEnableBottomBorder = true, bool setAsCehck = false, bool showBookmark = false)
        {
            DisplayName = displayName;
            Command = command;
            ImageName = imageName;
            IsEnableTopBorder = isEnableTopBorder;
            IsEnableBottomBorder = isEnableBottomBorder;
            SetAsCehck = setAsCehck;
            ShowBookmark = showBookmark;
        }

        public string DisplayName { get; set; }

        [JsonIgnore]
        public ICommand Command { get; set; }

        public string ImageName { get; set; }

        public bool Last { get; set; }

        public bool IsEnableTopBorder { get; set; }

        public bool IsEnableBottomBorder { get; set; }

        public bool SetAsCehck { get; set; }

        public bool ShowBookmark { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// Read from AppSettings on every get, and this class raises no change notification for it.
        /// </summary>
        public NetworkStatus InternetStatus
        {
            get { return AppSettings.InternetStatus; }
        }
    }
}
