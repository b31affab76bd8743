/*
 * Wraps one Interest under the JSON key interest.
 */
namespace ALBEVAN.Common.Core.Entity.Net
{
    public class InterestHeader
    {
        public InterestHeader() { }

        public Interest interest { get; set; }
    }
}
