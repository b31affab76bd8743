/*
 * Result shape with two strings, Party and uuid.
 */
using Newtonsoft.Json;

namespace ALBEVAN.Common.Core.Entity.Net
{
    public class FitFileUploadResult
    {
        public FitFileUploadResult() { }

        public string Party { get; set; }
        public string uuid { get; set; }

    }
}
