/*
 * Turns an AnalyticsCategory into its label for analytics. Multi-word names are spaced out and any
 * other value falls back to the enum name, so the method never returns null or throws.
 */
namespace ALBEVAN.Common.Core.Enums
{
    public static class AnalyticsCategoryExtension
    {
        public static string Display(this AnalyticsCategory category)
        {
            switch (category)
            {
                case AnalyticsCategory.CustomSearch:
                    return "Custom Search";
                case AnalyticsCategory.CustomSearchFilter:
                    return "Custom Search Filter";
                case AnalyticsCategory.CustomSearchExecute:
                    return "Custom Search Execute";
                case AnalyticsCategory.CustomSearchSaved:
                    return "Custom Search Saved";
                case AnalyticsCategory.CallButton:
                    return "Call Button";
                // Map shares this value, so it also reports as "Map Button".
                case AnalyticsCategory.MapButton:
                    return "Map Button";
                case AnalyticsCategory.AddToCalendar:
                    return "Add To Calendar";
                case AnalyticsCategory.SocialShare:
                    return "Social Share";
                // UnhandledException shares this value, so both names report as "Unhandled
                // Exception" and not as "Exception".
                case AnalyticsCategory.Exception:
                    return "Unhandled Exception";
                // Login, Membership and Exit need no spacing, so ToString gives their label
                // directly. Aliased values never get here, because their shared values are matched
                // above.
                default:
                    return category.ToString();
            }
        }
    }
}
