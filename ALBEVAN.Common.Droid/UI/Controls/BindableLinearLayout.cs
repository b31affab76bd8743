using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Widget;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    /// <summary>
    /// A vertical list without scrolling: one SwipeListItemView per item of ItemsSource (the saved schedules),
    /// the row (listitem_saved_class) with its delete button (swipelistitem_delete_button) swiped in from the right.
    /// </summary>
    [Register("albevan.common.droid.ui.controls.BindableLinearLayout")]
    public class BindableLinearLayout : LinearLayout
    {
        // Ids of the rows (their fragments are kept by the row's id); below the resource ids.
        private const int RowIdBase = 0x00100000;

        private FragmentManager _fragmentManager;
        private IEnumerable _itemsSource;
        private readonly List<SwipeListItemView> _rows = new List<SwipeListItemView>();

        protected BindableLinearLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public BindableLinearLayout(Context context)
            : base(context)
        {
        }

        public BindableLinearLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                // Every assignment rebuilds all rows, even when the same collection is set again.
                Populate();
            }
        }

        public void SetFragmentManager(FragmentManager fragmentManager)
        {
            _fragmentManager = fragmentManager;
            // Either setter may run first. Rows appear only once both the manager and the source
            // are set.
            Populate();
        }

        private void Populate()
        {
            foreach (var row in _rows)
            {
                row.ClearView();
            }
            _rows.Clear();
            RemoveAllViews();

            // The rows' fragments need the fragment manager.
            if (_fragmentManager == null || _itemsSource == null)
                return;

            // Ids restart at RowIdBase on every rebuild, so the first item gets 0x00100000, the
            // second 0x00100001, and so on.
            var id = RowIdBase;
            // Every item must be an MvxViewModel, because the foreach cast throws on any other
            // element type.
            foreach (MvxViewModel item in _itemsSource)
            {
                var row = new SwipeListItemView(Context, _fragmentManager, item, id++,
                                                Resource.Layout.listitem_saved_class,
                                                Resource.Layout.swipelistitem_delete_button);
                _rows.Add(row);
                AddView(row);
            }
        }
    }
}
