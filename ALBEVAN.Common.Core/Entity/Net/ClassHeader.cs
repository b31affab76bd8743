/*
 * Wraps one NetClass under the JSON key reservation.
 */
namespace ALBEVAN.Common.Core.Entity.Net
{
    public class ClassHeader
    {
        public ClassHeader() { }

        public NetClass reservation { get; set; }
    }
}
