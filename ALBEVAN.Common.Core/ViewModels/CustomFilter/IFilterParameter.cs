/*
 * A filter option exposing display text and a FilterType; only Id and Count can be set.
 */
using ALBEVAN.Common.Core.Enums;

namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    public interface IFilterParameter
    {
        int Id { set; get; }
        string Name { get; }
        string Description { get; }
        string Section { get; }
        int Count { set; get; }
        FilterType Type { get; }
    }
}
