using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Reads and selects the rows of a page's list as a user sees and clicks them.
/// </summary>
internal static class Grid
{
    public static List<string> Column(this DataGridView grid, string column)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToList();
    }

    public static List<string> SelectedColumn(this DataGridView grid, string column)
    {
        return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToList();
    }

    public static void Pick(this DataGridView grid, string column, params string[] values)
    {
        grid.ClearSelection();
        foreach (DataGridViewRow row in grid.Rows)
        {
            row.Selected = values.Contains(row.Cells[column].Value.ToString());
        }
    }
}
