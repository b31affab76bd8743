/*
 * Server response for a class search; each ClassHeader result holds a NetClass that the DBClass
 * constructor maps to a row.
 */
using System.Collections.Generic;

namespace ALBEVAN.Common.Core.Entity.Net
{
    public class ClassResult
    {
        public ClassResult() { }

        public List<RequestField> request { get; set; }

        public List<ClassHeader> results { get; set; }

        public List<string> facets { get; set; }

        public Stats stats { get; set; }
    }
}
