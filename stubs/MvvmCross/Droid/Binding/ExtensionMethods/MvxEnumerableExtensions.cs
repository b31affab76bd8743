// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.ExtensionMethods): counting and indexing a plain IEnumerable.
using System.Collections;

namespace Cirrious.MvvmCross.Binding.ExtensionMethods
{
    public static class MvxEnumerableExtensions
    {
        public static int Count(this IEnumerable items)
        {
            var collection = items as ICollection;
            if (collection != null)
            {
                return collection.Count;
            }
            var count = 0;
            foreach (var item in items)
            {
                count++;
            }
            return count;
        }

        public static object ElementAt(this IEnumerable items, int position)
        {
            var list = items as IList;
            if (list != null)
            {
                return list[position];
            }
            var index = 0;
            foreach (var item in items)
            {
                if (index++ == position)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>The index of item, or -1.</summary>
        public static int GetPosition(this IEnumerable items, object item)
        {
            var index = 0;
            foreach (var candidate in items)
            {
                if (Equals(candidate, item))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }
    }
}
