using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BL.BIZControls
{
    /// <summary>
    /// Sorts a ListView bound to a DataSource by the clicked header's expression. The expression and
    /// direction are kept in the given view state, so a second click on the same header reverses the
    /// order and ReSort applies it again after the list is rebound.
    /// </summary>
    public static class SortHelper
    {
        public static void ListViewOrder(ListView lv, StateBag viewState, ListViewSortEventArgs e)
        {
            bool reverse = (string)viewState["SortExpression"] == e.SortExpression
                && viewState["SortDirection"] != null && (SortDirection)viewState["SortDirection"] == SortDirection.Ascending;
            viewState["SortExpression"] = e.SortExpression;
            viewState["SortDirection"] = reverse ? SortDirection.Descending : SortDirection.Ascending;
            ReSort(lv, viewState);
        }

        public static void ReSort(ListView lv, StateBag viewState)
        {
            string expression = (string)viewState["SortExpression"];
            IEnumerable data = lv.DataSource as IEnumerable;
            if (string.IsNullOrEmpty(expression) || data == null) return;

            IEnumerable<object> items = data.Cast<object>();
            if ((SortDirection)viewState["SortDirection"] == SortDirection.Descending)
                items = items.OrderByDescending(item => DataBinder.Eval(item, expression));
            else
                items = items.OrderBy(item => DataBinder.Eval(item, expression));
            lv.DataSource = items.ToList();
            lv.DataBind();
        }
    }
}
