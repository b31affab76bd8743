/*
 * Holds one club's cached list of classes, together with the day range that the list covers and
 * the time the list was last updated.
 */
using System;
using System.Collections.Generic;
using ALBEVAN.Common.Core.Utilities;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.Entity.Net;
using Newtonsoft.Json;

namespace ALBEVAN.Common.Core.Services
{
    class CacheRequestInfo {
        public DateTime StartDate { get; set;}
        public DateTime EndDate { get; set; }
        public DateTime LastUpdate { get; set; }
        public int ClubId { get; set; }
        public List<DBClass> Classes { get; set; }
    }
}
