using System.Runtime.CompilerServices;
using Cirrious.CrossCore;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services.Interfaces;

namespace ALBEVAN.Common.Core
{
    /// <summary>  Статус доступности сети </summary>
    public enum NetworkStatus
    {
        /// <summary> Не определен </summary>
        Undefined,

        /// <summary> Успешно </summary>
        Success,

        /// <summary> Недоступно </summary>
        NotReachable,

        /// <summary> Перенаправление </summary>
        Redirect,

        /// <summary> Сервер недоступен </summary>
        ServiceUnavailable

    }
}
