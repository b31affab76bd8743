/*
 * Fills the rows of a share-target dialog list. The base ArrayAdapter inflates or reuses each row,
 * then GetView writes the item's app name and icon into the TextView with the id given at
 * construction.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace ALBEVAN.Common.Droid.Views
{
    /// <summary>
    /// The rows of the "Share via" dialog: each app's icon and name.
    /// </summary>
    public class CustomArrayDialogAdapter : ArrayAdapter<ClassDetailsView.PackageShareInfo>
    {
        /// <summary>
        /// Rows read their data from this static list, not from the list passed to the constructor,
        /// so it must be set and hold at least as many entries as the adapter shows.
        /// </summary>
        public static List<ClassDetailsView.PackageShareInfo> Items { get; set; }

        private readonly int _textViewResourceId;

        public CustomArrayDialogAdapter(Context context, int resource, int textViewResourceId, List<ClassDetailsView.PackageShareInfo> items)
            : base(context, resource, textViewResourceId, items)
        {
            _textViewResourceId = textViewResourceId;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = base.GetView(position, convertView, parent);
            var item = Items[position];

            var textView = view.FindViewById<TextView>(_textViewResourceId);
            textView.Text = item.AppName;
            // The icon is drawn at its intrinsic size to the left of the text, and the other three
            // compound drawables are cleared.
            textView.SetCompoundDrawablesWithIntrinsicBounds(item.Icon, null, null, null);

            return view;
        }
    }
}
