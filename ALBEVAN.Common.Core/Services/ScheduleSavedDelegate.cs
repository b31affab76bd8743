using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Entity.Net;

namespace ALBEVAN.Common.Core.Services
{
    /// <summary>
    /// Fires when schedule search parameters are confiremd
    /// </summary>
    public delegate void ScheduleSavedDelegate (DBSavedSearch newData);
}
