// Stand-in for Mono.Android (Android.Widget.SearchView): keeps its query; SetQuery raises QueryTextChange
// as typing does.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    public class SearchView : LinearLayout
    {
        private string _query = string.Empty;

        public SearchView(Context context)
            : base(context)
        {
        }

        public SearchView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            if (attrs != null)
            {
                QueryHint = XmlAttributeSet.ResolveText(context, attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "queryHint"));
            }
        }

        protected SearchView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

        public virtual string Query
        {
            get { return _query; }
        }

        public string QueryHint { get; set; }

        /// <summary>
        /// This starts false here; Android's SearchView is iconified by default.
        /// </summary>
        public bool IconifiedByDefault { get; private set; }

        public void SetIconifiedByDefault(bool iconified)
        {
            IconifiedByDefault = iconified;
        }

        /// <summary>
        /// The submit flag is ignored here; when it is true, Android also submits a non-empty
        /// query.
        /// </summary>
        public void SetQuery(string query, bool submit)
        {
            _query = query ?? string.Empty;
            if (QueryTextChange != null)
            {
                QueryTextChange(this, new QueryTextChangeEventArgs(false, _query));
            }
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText)
            {
                Handled = handled;
                NewText = newText;
            }

            public bool Handled { get; set; }

            public string NewText { get; private set; }
        }
    }
}
