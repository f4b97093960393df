using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

/// <summary>
/// This class provides methods that are extensions to the ListView and Data Contol
/// </summary>
public static class ListViewExtensions
{
    /// <summary>
    /// This is a private method that is used by the methods provided in this class, to see if an checkBox has been checked
    /// </summary>
    /// <param name="item">The ListViewDataItem being checked</param>
    /// <param name="checkBoxId">The ID of the CheckBox to check</param>
    /// <returns>Whether the checkbox requested has been checked or not</returns>
    private static bool IsChecked(ListViewDataItem item, string checkBoxId)
    {
        // A row whose template lacks the checkbox, or holds a control of another type under that
        // ID, counts as unchecked rather than throwing.
        var checkbox = item.FindControl(checkBoxId) as CheckBox;
        if (checkbox == null)
            return false;
        return checkbox.Checked;
    }

    /// <summary>
    /// This method returns a list of the selected data keys of a control based on a checkbox in each row
    /// </summary>
    /// <param name="control">The ListView containing the data items and CheckBoxes</param>
    /// <param name="checkBoxId">The ID of the CheckBox to check</param>
    /// <returns>List of DataKeys of the checked rows</returns>
    public static List<DataKey> GetSelectedDataKeys(this ListView control, string checkBoxId)
    {
        // DataKeys is indexed by DisplayIndex, so the result follows display order and is empty
        // when no row is checked.
        return control.Items
                      .Where(x => IsChecked(x, checkBoxId))
                      .Select(x => control.DataKeys[x.DisplayIndex])
                      .ToList();
    }
}
