/*
 * Server shape of one cancelled date, which DBClass parses as yyyy-MM-ddTHH:mm:ssZ in UTC.
 */
namespace ALBEVAN.Common.Core.Entity.Net
{
    public class Cancellation
    {
        public Cancellation() { } 

        public string date { get; set; }
    }
}
