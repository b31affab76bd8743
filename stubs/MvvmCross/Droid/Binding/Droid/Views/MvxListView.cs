// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.Droid.Views.MvxListView): a ListView over an MvxAdapter,
// its rows made from local:MvxItemTemplate; ItemsSource and the ItemClick command (executed with the clicked item)
// are bindable. Setting another adapter carries over the items source and template.
using System.Collections;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
    public class MvxListView : ListView
    {
        public MvxListView(Context context, IAttributeSet attrs)
            : this(context, attrs, new MvxAdapter(context))
        {
        }

        public MvxListView(Context context, IAttributeSet attrs, IMvxAdapter adapter)
            : base(context, attrs)
        {
            adapter.ItemTemplateId = MvxAttributeHelpers.ReadListItemTemplateId(context, attrs);
            Adapter = adapter;
            base.ItemClick += OnItemClick;
        }

        public new IMvxAdapter Adapter
        {
            get { return base.Adapter as IMvxAdapter; }
            set
            {
                var existing = Adapter;
                if (existing == value)
                {
                    return;
                }
                if (existing != null && value != null)
                {
                    value.ItemsSource = existing.ItemsSource;
                    value.ItemTemplateId = existing.ItemTemplateId;
                }
                base.Adapter = value;
            }
        }

        public IEnumerable ItemsSource
        {
            get { return Adapter.ItemsSource; }
            set { Adapter.ItemsSource = value; }
        }

        /// <summary>
        /// Only the click command is bindable in this stub; MvvmCross's list view also offers an
        /// ItemLongClick command, which this stub does not have.
        /// </summary>
        public new ICommand ItemClick { get; set; }

        private void OnItemClick(object sender, ItemClickEventArgs e)
        {
            if (ItemClick == null)
            {
                return;
            }
            var item = Adapter.GetRawItem(e.Position);
            if (item != null && ItemClick.CanExecute(item))
            {
                ItemClick.Execute(item);
            }
        }
    }

    public static class MvxAttributeHelpers
    {
        /// <summary>The layout id named by local:MvxItemTemplate="@layout/name" (0 if none).</summary>
        public static int ReadListItemTemplateId(Context context, IAttributeSet attrs)
        {
            return ReadTemplateId(context, attrs, "MvxItemTemplate");
        }

        private static int ReadTemplateId(Context context, IAttributeSet attrs, string attributeName)
        {
            var value = attrs == null ? null : attrs.GetAttributeValue(null, attributeName);
            return string.IsNullOrEmpty(value) ? 0 : XmlAttributeSet.ResolveResourceId(context, value, "layout");
        }
    }
}
