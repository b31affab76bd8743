/*
 * A SearchView whose query is exposed as a plain string property for binding.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    [Register("albevan.common.droid.ui.controls.SearchViewX")]
    public class SearchViewX : SearchView
    {
        protected SearchViewX(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public SearchViewX(Context context) : base(context)
        {
        }

        public SearchViewX(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // Keeps the search field expanded instead of collapsing it to an icon.
            SetIconifiedByDefault(false);
        }

        public string SearchText
        {
            get { return Query; }
            // Setting the text also submits the query.
            set { SetQuery(value, true); }
        }
    }
}
