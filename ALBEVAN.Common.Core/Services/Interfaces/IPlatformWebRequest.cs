/*
 * Request abstraction with a settable Timeout, whose awaited response exposes only a status code.
 */
using System.Threading.Tasks;

namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface IPlatformWebRequest  
    {
        Task<IPlatformWebResponce> GetResponseAsync ();
        int Timeout { get; set;  }
    }
}
