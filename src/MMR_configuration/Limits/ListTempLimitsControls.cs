/*
 * Shows the temperature limits stored in a SQLite file's LIMITS_T table, filtered by language,
 * unit and part of the name, and lets the user add, edit and delete them through frmEditTempLimit.
 * The constructor fills the filter boxes, builds the grid columns, opens the file through
 * Limits.LoadFile and loads the rows. Each filter change calls LoadData, which binds the grid to a
 * new table from getTempLimits and then restores the selection or scroll position. The write
 * methods and queries share _Connection and check it first: while it is not open, queries return
 * an empty table and writes return -1 or false. When the handle is destroyed, CloseFile compacts
 * and disposes the connection, and from then on the same empty and failing results apply.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace MMR_configuration.Limits
{
    public partial class ListTempLimitsControls : UserControl
    {
        /// <summary>
        /// Supplies the lang translator for the unit names and the delete prompt, and is passed on
        /// to each frmEditTempLimit dialog.
        /// </summary>
        MMR_Configuration_Control mainControl;
        System.Windows.Forms.Timer time;
        /// <summary>
        /// Null until Limits.LoadFile returns and again after CloseFile; every database method goes
        /// through dataBaseIsOpen before using it.
        /// </summary>
        SQLiteConnection _Connection = null;

        /// <summary>
        /// Builds only the designer controls; the file constructor chains to this one and then
        /// fills the filters and opens the file.
        /// </summary>
        public ListTempLimitsControls()
        {
            InitializeComponent();
        }

        public ListTempLimitsControls(MMR_Configuration_Control parent, string file) : this()
        {
            // Setting SelectedIndex runs LoadData while _Connection is still null, which binds an
            // empty table; the real load follows once the file is open.
            this.comboBoxLangFilter.Items.AddRange(ClassSeting.GetMeterLang());
            // The item index is the stored unit, in the order of frmEditTempLimit.tempUnit: °C at
            // index 0, K at index 1.
            this.comboBoxUnitFilter.Items.Add(parent.lang.ReadString("ListTempLimitsControls", "labelCelsjusz", "labelCelsjusz"));
            this.comboBoxUnitFilter.Items.Add(parent.lang.ReadString("ListTempLimitsControls", "labelKelwiny", "labelKelwiny"));
            mainControl = parent;
            parent.lang.WczytajAutoDlaKontenera(this.Controls, false, "ListTempLimitsControls");

            // When the current language is not among the meter languages, the first listed
            // language becomes the filter.
            if (this.comboBoxLangFilter.Items.Contains(parent.currentLang))
            {
                this.comboBoxLangFilter.SelectedIndex = this.comboBoxLangFilter.Items.IndexOf(parent.currentLang);
            }
            else
            {
                this.comboBoxLangFilter.SelectedIndex = 0;
            }
            this.comboBoxUnitFilter.SelectedIndex = (int)frmEditTempLimit.tempUnit.celsjusz;

            // The columns must exist before the first real load, because LoadData and the handlers
            // read cells by the names TableViewConfig gives them.
            Limits.ConfigureTableStyle(this.kryptonDataGridView1);
            TableViewConfig();
            _Connection = Limits.LoadFile(file);
            LoadData(-1);
            // Each keystroke in the name filter restarts this timer, so the query runs 200 ms
            // after the last key.
            time = new System.Windows.Forms.Timer();
            time.Interval = 200;
            time.Tick += this.Time_Tick;
            // The panel takes its back colour once, from the palette that is current at
            // construction.
            tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClientNormal, PaletteState.Tracking);
        }

        /// <summary>
        /// Stopping first makes one burst of typing cause a single reload rather than one every 200
        /// ms.
        /// </summary>
        private void Time_Tick(object sender, EventArgs e)
        {
            time.Stop();
            LoadData(-1);
        }

        /// <summary>
        /// With AutoGenerateColumns off, only these five columns appear, even though SELECT *
        /// returns every column of LIMITS_T.
        /// </summary>
        private void TableViewConfig()
        {
            // Each column's Name equals its database column name; cells are read by those names.
            kryptonDataGridView1.AutoGenerateColumns = false;
            kryptonDataGridView1.Columns.Clear();
            KryptonDataGridViewTextBoxColumn name = new KryptonDataGridViewTextBoxColumn();
            name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            name.DataPropertyName = name.Name = "LIT_Name";
            kryptonDataGridView1.Columns.Add(name);

            KryptonDataGridViewTextBoxColumn hi = new KryptonDataGridViewTextBoxColumn();
            // The high and low limits size to their contents and are right-aligned, while the name
            // column takes the remaining width.
            hi.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            hi.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            hi.DataPropertyName = hi.Name = "LIT_Hi";
            kryptonDataGridView1.Columns.Add(hi);

            KryptonDataGridViewTextBoxColumn lo = new KryptonDataGridViewTextBoxColumn();
            lo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            lo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            lo.DataPropertyName = lo.Name = "LIT_Lo";
            kryptonDataGridView1.Columns.Add(lo);

            // Hidden but kept: the selection handler reads the flag, edit and delete the key.
            KryptonDataGridViewCheckBoxColumn readOnly = new KryptonDataGridViewCheckBoxColumn();
            readOnly.Visible = false;
            readOnly.DataPropertyName = readOnly.Name = "LIT_ReadOnly";
            kryptonDataGridView1.Columns.Add(readOnly);

            KryptonDataGridViewTextBoxColumn id = new KryptonDataGridViewTextBoxColumn();
            id.Visible = false;
            id.DataPropertyName = id.Name = "LITk_1_ID";
            kryptonDataGridView1.Columns.Add(id);
        }

        /// <summary>
        /// An ID above -1 selects that row after the reload. With -1 the row selected before stays
        /// selected, and if it is gone, the scroll position is kept instead.
        /// </summary>
        private void LoadData(long ID)
        {
            // Layout stays suspended while the grid is rebound and rows are reselected, and
            // ResumeLayout at the end applies it all at once.
            this.kryptonDataGridView1.SuspendLayout();
            string select = "";
            int displayRowIndex = -1;
            if (ID > -1)
            {
                select = ID.ToString();
            }
            else
            {
                if (this.kryptonDataGridView1.SelectedRows.Count > 0)
                {
                    // The key is kept as text and compared as text against each new row, so the
                    // match does not depend on the cell's numeric type.
                    select = this.kryptonDataGridView1.SelectedRows[0].Cells["LITk_1_ID"].Value.ToString();
                }
                if (this.kryptonDataGridView1.FirstDisplayedCell != null)
                {
                    displayRowIndex = this.kryptonDataGridView1.FirstDisplayedCell.RowIndex;
                }
            }
            // Every call binds a new table, built from whatever the three filter controls hold at
            // that moment.
            this.kryptonDataGridView1.DataSource = getTempLimits(this.textBoxFiltr.Text, this.comboBoxLangFilter.SelectedItem.ToString(), this.comboBoxUnitFilter.SelectedIndex);
            // Clears any selection made by the binding, so only the row matched below ends up
            // selected.
            this.kryptonDataGridView1.ClearSelection();
            if (select.Length > 0)
            {
                for (int i = 0; i < this.kryptonDataGridView1.Rows.Count; i++)
                {
                    if (this.kryptonDataGridView1.Rows[i].Cells["LITk_1_ID"].Value.ToString() == select)
                    {
                        this.kryptonDataGridView1.Rows[i].Selected = true;
                    }
                }
            }
            // The selected row is no longer listed: scroll back to the old first visible row,
            // clamped to the last row. An empty list has no row to scroll to.
            if (this.kryptonDataGridView1.SelectedRows.Count == 0 && displayRowIndex > -1 && this.kryptonDataGridView1.Rows.Count > 0)
            {
                // For example, if row 12 was at the top and the new list has 5 rows, row 4 becomes
                // the first visible row.
                if (displayRowIndex >= this.kryptonDataGridView1.Rows.Count)
                    displayRowIndex = this.kryptonDataGridView1.Rows.Count - 1;
                this.kryptonDataGridView1.FirstDisplayedCell = this.kryptonDataGridView1.Rows[displayRowIndex].Cells["LIT_Name"];
            }
            this.kryptonDataGridView1.ResumeLayout();
        }

        /// <summary>
        /// The database is compacted and closed when the handle goes.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The connection is closed before the base handling, while the control still exists.
            CloseFile();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// A second call does nothing, because the first call sets _Connection to null.
        /// </summary>
        private void CloseFile()
        {
            if (dataBaseIsOpen)
            {
                // VACUUM needs the open connection, so compaction runs before Close.
                Defragmentacja();
                _Connection.Close();
                _Connection.Dispose();
                _Connection = null;
            }
        }

        /// <summary>
        /// Without an open connection this returns an empty table with no columns, and the grid
        /// shows nothing.
        /// </summary>
        private DataTable getTempLimits(string filter, string lang, int unit)
        {
            DataTable table = new DataTable();
            if (dataBaseIsOpen)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(_Connection))
                {
                    cmd.CommandText = "SELECT * FROM LIMITS_T WHERE `LIT_Lang`=@LIT_Lang AND `LIT_Unit`=@LIT_Unit";
                    cmd.Parameters.Add("@LIT_Lang", DbType.String).Value = lang;
                    cmd.Parameters.Add("@LIT_Unit", DbType.Int32).Value = unit;
                    // The filter matches anywhere in the name; % and _ act as LIKE wildcards.
                    if (filter != null && filter.Length > 0)
                    {
                        cmd.CommandText += " AND `LIT_Name` LIKE @LIT_Name";
                        // For example, the filter "oven" becomes "%oven%" and matches "Big oven
                        // 2"; the unit is the filter's item index, 0 or 1.
                        cmd.Parameters.Add("@LIT_Name", DbType.String).Value = "%" + filter + "%";
                    }
                    using (SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(cmd))
                    {
                        dataAdapter.Fill(table);
                    }
                }
            }
            return table;
        }

        private bool dataBaseIsOpen
        {
            get
            {
                return _Connection != null && _Connection.State == ConnectionState.Open;
            }
        }

        /// <summary>
        /// Compacts the database with VACUUM. Any error is swallowed, so CloseFile goes on to close
        /// the connection anyway.
        /// </summary>
        public void Defragmentacja()
        {
            GC.Collect();
            if (dataBaseIsOpen)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand { CommandText = "VACUUM;", Connection = _Connection })
                    {
                        cmd.ExecuteNonQuery();
                    }
                    // The UI thread is blocked for half a second, then pending window messages are
                    // processed.
                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// A limit left empty is stored as NULL. New entries are editable and in the language and
        /// unit of the filters.
        /// </summary>
        public long AddTyp(string name, decimal? hi, decimal? lo)
        {
            // Returns the new row's key, or -1 when the file is not open or the insert fails; the
            // error message is logged.
            if (dataBaseIsOpen)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(_Connection))
                    {
                        cmd.CommandText = "INSERT INTO LIMITS_T (`LIT_ReadOnly`,`LIT_Lang`,`LIT_Name`,`LIT_Hi`,`LIT_Lo`,`LIT_Unit`) VALUES (@LIT_ReadOnly, @LIT_Lang, @LIT_Name, @LIT_Hi, @LIT_Lo, @LIT_Unit)";
                        cmd.Parameters.Add("@LIT_ReadOnly", DbType.Boolean).Value = false;
                        cmd.Parameters.Add("@LIT_Lang", DbType.String).Value = this.comboBoxLangFilter.SelectedItem.ToString();
                        cmd.Parameters.Add("@LIT_Name", DbType.String).Value = name;
                        cmd.Parameters.Add("@LIT_Hi", DbType.Double).Value = toDbValue(hi);
                        cmd.Parameters.Add("@LIT_Lo", DbType.Double).Value = toDbValue(lo);
                        cmd.Parameters.Add("@LIT_Unit", DbType.Int32).Value = this.comboBoxUnitFilter.SelectedIndex;
                        cmd.ExecuteNonQuery();
                        // The same command is reused, so the insert parameters are cleared before
                        // last_insert_rowid reads the key the insert produced on this connection.
                        cmd.Parameters.Clear();
                        cmd.CommandText = "SELECT last_insert_rowid();";
                        object res = cmd.ExecuteScalar();
                        // Any result that is not a long falls through to -1.
                        if (res is long)
                        {
                            return (long)res;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex.Message);
                }
            }
            // The -1 makes the caller's LoadData keep the previous selection, since there is no
            // new row to select.
            return -1;
        }

        public bool UpdateTyp(string id, string name, decimal? hi, decimal? lo)
        {
            // Only the name and the two limits change; the language, unit and read-only flag of
            // the row stay as they are.
            if (dataBaseIsOpen)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(_Connection))
                    {
                        cmd.CommandText = "UPDATE LIMITS_T SET `LIT_Name`=@LIT_Name, `LIT_Hi`=@LIT_Hi, `LIT_Lo`=@LIT_Lo WHERE `LITk_1_ID`=@LITk_1_ID";
                        cmd.Parameters.Add("@LIT_Name", DbType.String).Value = name;
                        cmd.Parameters.Add("@LIT_Hi", DbType.Double).Value = toDbValue(hi);
                        cmd.Parameters.Add("@LIT_Lo", DbType.Double).Value = toDbValue(lo);
                        cmd.Parameters.Add("@LITk_1_ID", DbType.Int64).Value = id;
                        cmd.ExecuteNonQuery();
                        // True means the command ran without error, even when no row had that key.
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex.Message);
                }
            }
            return false;
        }

        private static object toDbValue(decimal? limit)
        {
            // The decimal goes to the database as a double, for example 120.5m as 120.5, and null
            // becomes DBNull.
            return limit.HasValue ? (object)(double)limit.Value : DBNull.Value;
        }

        /// <summary>
        /// A NULL limit opens the dialog with its box empty.
        /// </summary>
        private static decimal? fromDbValue(object limit)
        {
            // Convert.ToDecimal takes whatever numeric type the grid cell holds, so a stored 120.5
            // opens as 120.5m.
            return limit == DBNull.Value ? (decimal?)null : Convert.ToDecimal(limit);
        }

        public bool DeleteTyp(string id)
        {
            if (dataBaseIsOpen)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(_Connection))
                    {
                        cmd.CommandText = "DELETE FROM LIMITS_T WHERE `LITk_1_ID`=@LITk_1_ID";
                        cmd.Parameters.Add("@LITk_1_ID", DbType.Int64).Value = id;
                        cmd.ExecuteNonQuery();
                        // True means the command ran without error, even when no row had that key.
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex.Message);
                }
            }
            return false;
        }

        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Adding needs only an open file; edit and delete also depend on the selected rows'
            // read-only flags.
            this.buttonAdd.Enabled = dataBaseIsOpen;
            if (this.kryptonDataGridView1.SelectedRows.Count == 1)
            {
                // One selected read-only row disables both edit and delete.
                bool readOnly = Convert.ToBoolean(this.kryptonDataGridView1.SelectedRows[0].Cells["LIT_ReadOnly"].Value.ToString());
                this.buttonEdit.Enabled = dataBaseIsOpen && !readOnly;
                this.buttonDelete.Enabled = dataBaseIsOpen && !readOnly;
            }
            else if (this.kryptonDataGridView1.SelectedRows.Count > 0)
            {
                // Edit works on one row only; several rows are deleted only if none is read-only.
                this.buttonEdit.Enabled = false;
                bool readOnly = false;
                for (int i = 0; i < this.kryptonDataGridView1.SelectedRows.Count; i++)
                {
                    if (Convert.ToBoolean(this.kryptonDataGridView1.SelectedRows[i].Cells["LIT_ReadOnly"].Value.ToString()))
                    {
                        readOnly = true; break;
                    }
                }
                this.buttonDelete.Enabled = dataBaseIsOpen && !readOnly;
            }
            else
            {
                // No row is selected, for example after a delete or a filter: nothing to edit or delete.
                this.buttonEdit.Enabled = false;
                this.buttonDelete.Enabled = false;
            }
        }

        private void textBoxFiltr_TextChanged(object sender, EventArgs e)
        {
            time.Stop();
            time.Start();
        }

        /// <summary>
        /// Unlike the name box, the language and unit filters reload at once, without the timer.
        /// </summary>
        private void comboBoxLangFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadData(-1);
        }

        private void comboBoxUnitFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadData(-1);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            using (frmEditTempLimit frm = new frmEditTempLimit(this.mainControl))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                // The dialog gets the unit of the current filter, which is also the unit AddTyp
                // stores with the new row.
                frm.unit = (frmEditTempLimit.tempUnit)this.comboBoxUnitFilter.SelectedIndex;
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // If AddTyp returns -1, LoadData keeps the previous selection instead of
                    // selecting the new row.
                    long newId = AddTyp(frm.Nazwa, frm.hiLimits, frm.loLimits);
                    LoadData(newId);
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            using (frmEditTempLimit frm = new frmEditTempLimit(this.mainControl))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                // The unit is set first, since the dialog validates the limits by it.
                frm.unit = (frmEditTempLimit.tempUnit)this.comboBoxUnitFilter.SelectedIndex;
                // The edit button is enabled only when exactly one editable row is selected, so
                // the first selected row is the one to edit.
                DataGridViewRow row = this.kryptonDataGridView1.SelectedRows[0];
                frm.Nazwa = row.Cells["LIT_Name"].Value.ToString();
                frm.hiLimits = fromDbValue(row.Cells["LIT_Hi"].Value);
                frm.loLimits = fromDbValue(row.Cells["LIT_Lo"].Value);
                string id = row.Cells["LITk_1_ID"].Value.ToString();
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The control stays disabled while the update runs, which blocks further
                    // clicks.
                    this.Enabled = false;
                    if (UpdateTyp(id, frm.Nazwa, frm.hiLimits, frm.loLimits))
                    {
                        // The grid reloads only after a successful update; on failure it keeps the
                        // old values and the error is in the log.
                        LoadData(-1);
                    }
                    this.Enabled = true;
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The second button, No, is the default, so pressing Enter does not delete.
            if (KryptonMessageBox.Show(this.FindForm(),
                                       mainControl.lang.ReadString("ListTempLimitsControls", "confirmDelete", "confirmDelete"),
                                       buttonDelete.Text,
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Question,
                                       MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Enabled = false;
                // The grid is rebound only after the loop, so SelectedRows stays valid throughout.
                for (int i = 0; i < this.kryptonDataGridView1.SelectedRows.Count; i++)
                {
                    // The result of DeleteTyp is not checked; rows that fail to delete are logged
                    // and still listed after the reload.
                    DeleteTyp(this.kryptonDataGridView1.SelectedRows[i].Cells["LITk_1_ID"].Value.ToString());
                }
                LoadData(-1);
                this.Enabled = true;
            }
        }
    }
}
