/*
 * A slide-menu header row that holds only a display title, set at construction.
 */
namespace ALBEVAN.Common.Core.ViewModels.SlideMenu
{
    public class NavigationHeaderViewModel : BaseNavigationItemViewModel
    {
        public NavigationHeaderViewModel(string title)
        {
            Title = title;
        }

        public string Title { get; set; }
    }
}
