/*
 * Server response shapes for a class product search, where each ClassProduct in results is wrapped
 * in a ClassProductHeader beside the echoed request fields, facets and stats.
 */
using System.Collections.Generic;

namespace ALBEVAN.Common.Core.Entity.Net.Class
{
    public class ClassDescription
    {
        public ClassDescription() { }

        public List<RequestField> request { get; set; }

        public List<ClassProductHeader> results { get; set; }

        public List<string> facets { get; set; }

        public Stats stats { get; set; }
    }

    public class ClassProductHeader
    {
        public ClassProductHeader() { }

        public ClassProduct product { get; set; }
    }
    
    public class ClassProduct
    {
        public ClassProduct() { }

        /// <summary>
        /// Here format_id and interest_id arrive as strings, unlike the int columns on DBClass.
        /// </summary>
        public string upccode { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string product_type { get; set; }
        public string format_id { get; set; }
        public string interest_id { get; set; }
    }
}
