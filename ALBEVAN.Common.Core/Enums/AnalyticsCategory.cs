/*
 * Analytics event categories. Map and UnhandledException are aliases with the same values as
 * MapButton and Exception, so they compare equal.
 */
namespace ALBEVAN.Common.Core.Enums
{
    public enum AnalyticsCategory
    {
        Login,
        Membership,
        CustomSearch,
        CustomSearchFilter,
        CustomSearchExecute,
        CustomSearchSaved,
        CallButton,
        MapButton,
        Exit,
        AddToCalendar,
        SocialShare,
        Exception,
        Map = MapButton,
        UnhandledException = Exception
    }
}
