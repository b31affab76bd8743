using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Entity.Net;

namespace ALBEVAN.Common.Core.Services
{
    /// <summary>
    /// Fires when a member is sucessfully logged in
    /// </summary>
    public delegate void MemberLoginDelegate(DBMember member);
}
