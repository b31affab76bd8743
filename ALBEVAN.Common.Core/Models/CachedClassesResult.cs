/*
 * Bundles a list of cached classes with two lists of club IDs, the expired ones and those to
 * download.
 */
using System.Collections.Generic;
using ALBEVAN.Common.Core.Entity.DB;

namespace ALBEVAN.Common.Core.Models
{
    public class CachedClassesResult
    {
        public CachedClassesResult()
        {
        }

        public List<DBClass> Classes { get; set; }

        public List<int> ExpiredClubs { get; set; }

        public List<int> ClubIdsToDownload { get; set; }
    }
}
