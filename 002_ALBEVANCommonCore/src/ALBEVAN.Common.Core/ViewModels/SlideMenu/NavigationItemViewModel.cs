using Newtonsoft.Json;
using System.Windows.Input;

namespace ALBEVAN.Common.Core.ViewModels.SlideMenu
{
    public class NavigationItemViewModel : BaseNavigationItemViewModel
    {
        public NavigationItemViewModel(string displayName, ICommand command, string imageName = null, bool isEnableTopBorder = true, bool isEnableBottomBorder = true)
        {
            DisplayName = displayName;
            Command = command;
            ImageName = imageName;
            IsEnableTopBorder = isEnableTopBorder;
            IsEnableBottomBorder = isEnableBottomBorder;
        }

        public string DisplayName { get; set; }

        [JsonIgnore]
        public ICommand Command { get; set; }

        public string ImageName { get; set; }

        public bool Last { get; set; }

        public bool IsEnableTopBorder { get; set; }

        public bool IsEnableBottomBorder { get; set; }

        public int Id { get; set; }

        public NetworkStatus InternetStatus
        {
            get { return AppSettings.InternetStatus; }
        }
    }
}
