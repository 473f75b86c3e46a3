using ComponentFactory.Krypton.Toolkit;
using System.Data.SQLite;
using System.Windows.Forms;

namespace MMR_configuration.Limits
{
    /// <summary>
    /// What the list pages share.
    /// </summary>
    internal static class Limits
    {
        /// <summary>
        /// Opens the file as interfaceSetting.LoadFile does: null when it is missing or fails to
        /// open.
        /// </summary>
        internal static SQLiteConnection LoadFile(string file)
        {
            return interfaceSetting.interfaceSetting.LoadFile(file);
        }

        /// <summary>
        /// Read-only cells and whole rows selected, several at once. The user adds and deletes no
        /// rows in the grid itself: a new-row placeholder would have null cells, which the loops in
        /// LoadData cannot read.
        /// </summary>
        internal static void ConfigureTableStyle(KryptonDataGridView grid)
        {
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
        }
    }
}
