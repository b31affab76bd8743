/*
 * Fixes a ListView's or GridView's height to the sum of its rows. Each row is inflated through the
 * adapter, measured without constraints, and the total is written into the view's layout
 * parameters. The list version can stop at a maximum height. The grid version only ever enlarges
 * the grid.
 */
using Android.Views;
using Android.Widget;

namespace ALBEVAN.Common.Droid.Helpers
{
    public class ListViewHeightHelper
    {
        public static void SetListViewHeightBasedOnChildren(ListView listView, int maxHeightInDp = 0)
        {
            var listAdapter = listView.Adapter; 
            if (listAdapter == null) {
                return;
            }

            var totalHeight = listView.PaddingTop + listView.PaddingBottom;
            var numberOfItems = listAdapter.Count;
            // The cap is given in dp and converted to pixels, and 0 means no cap. For example, 200
            // dp at density 2 gives a 400 px cap.
            var maxHeight = maxHeightInDp * listView.Context.Resources.DisplayMetrics.Density;

            for (int itemPos = 0; itemPos < numberOfItems; itemPos++)
            {
                View listItem = listAdapter.GetView(itemPos, null, listView);
                if (listItem is ViewGroup)
                {
                    // Rows get wrap-content LinearLayout params so that measuring works on views
                    // that have no parent yet.
                    listItem.LayoutParameters = new LinearLayout.LayoutParams(
                            ViewGroup.LayoutParams.WrapContent,
                            ViewGroup.LayoutParams.WrapContent);
                }

                // Measure(0, 0) passes an unspecified spec, so each row reports its natural
                // height.
                listItem.Measure(0, 0);
                totalHeight += listItem.MeasuredHeight;
                // Counting stops once the cap is reached. The row that crosses it is still
                // included, so the result can exceed the cap by part of one row.
                if (totalHeight >= maxHeight && maxHeightInDp != 0)
                {
                    numberOfItems = itemPos + 1;
                    break;
                }
            }

            var layoutParams = listView.LayoutParameters;

            // Dividers sit only between rows. For example, 3 rows of 50 px with 2 px dividers and
            // no padding give 150 + 2 * 2 = 154 px. Max keeps an empty list at zero dividers.
            layoutParams.Height = totalHeight + (listView.DividerHeight * System.Math.Max(0, numberOfItems - 1));
            listView.LayoutParameters = layoutParams;
        }

        public static void SetGridViewHeightBasedOnChildren(GridView gridView)
        
        {
          var listAdapter = gridView.Adapter; 
          if (listAdapter == null) 
              return;

          int totalHeight = gridView.PaddingTop + gridView.PaddingBottom;


          int totalItemsCount = listAdapter.Count; 
          // The grid is treated as two columns, so only the first item of each row is measured.
          // With 5 items, positions 0, 2 and 4 are measured.
          int columnCount = 2; 

          for (int pos = 0; pos < totalItemsCount; pos += columnCount)
          {
            Android.Views.View listItem = listAdapter.GetView(pos, null, gridView);
            if (listItem is ViewGroup) {
            listItem.LayoutParameters = new LinearLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            }
            listItem.Measure(0, 0);
            totalHeight += listItem.MeasuredHeight; 
           }

         var gvLayoutParams = gridView.LayoutParameters;
         gridView.Measure (0, 0);
         // The new height is applied only when the summed rows exceed the height the grid measures
         // on its own.
         if(totalHeight > gridView.MeasuredHeight)
         {
            gvLayoutParams.Height = totalHeight;
            gridView.LayoutParameters = gvLayoutParams; 
         }

        }
    }
}
