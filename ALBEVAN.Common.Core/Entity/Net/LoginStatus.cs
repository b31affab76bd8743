/*
 * Login reply shape whose defaults describe a failure.
 */
namespace ALBEVAN.Common.Core.Entity.Net
{
    public class LoginStatus
    {
        /// <summary>
        /// Fields missing from the JSON keep these failure defaults, since Json.NET sets only the
        /// keys it finds.
        /// </summary>
        public LoginStatus() 
        {
            status = 404;
            message = "Uknown error";
        }

        public string message { get; set; }

        public int status { get; set; }

        public string username { get; set; }
        public string ssoid { get; set; }
        public bool extended { get; set; }
        public string active { get; set; }
    }
}
