/*
 * Has no properties or fields, only a public parameterless constructor.
 */
namespace ALBEVAN.Common.Core.Entity.Net
{
    public class Stats
    {
        public Stats() { }
    }
}
