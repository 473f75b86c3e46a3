/*
 * Shows the MATERIALS table of an SQLite file in a grid, one language at a time with an optional
 * name filter, and lets the user add, edit and delete rows through a dialog. The constructor opens
 * the file with Limits.LoadFile and keeps the connection in _Connection; each query first checks
 * dataBaseIsOpen and does nothing against a closed file. Every change goes through AddTyp,
 * UpdateTyp or DeleteTyp and is followed by LoadData, which rebinds the grid and restores the
 * selection or scroll position. The selection handler enables Edit and Delete only for rows whose
 * hidden read-only flag is false. When the handle is destroyed the file is vacuumed and closed.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace MMR_configuration.Limits
{
    public partial class ListMaterialsControls : UserControl
    {
        /// <summary>
        /// Parent control passed to the constructor; supplies the translations and the current
        /// language, and is handed to the edit dialog.
        /// </summary>
        MMR_Configuration_Control mainControl;
        /// <summary>
        /// Debounce timer for the name filter: each keystroke restarts it, and it reloads the grid
        /// only after 200 ms without typing.
        /// </summary>
        System.Windows.Forms.Timer time;
        public ListMaterialsControls()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Connection shared by every query in this control; null until the constructor loads the
        /// file and again after CloseFile.
        /// </summary>
        SQLiteConnection _Connection = null;

        public ListMaterialsControls(MMR_Configuration_Control parent, string file) : this()
        {
            // The items must exist before SelectedIndex is set below, or IndexOf finds nothing.
            this.comboBoxLangFilter.Items.AddRange(ClassSeting.GetMeterLang());
            mainControl = parent;
            parent.lang.WczytajAutoDlaKontenera(this.Controls, false, "ListMaterialsControls");

            if (this.comboBoxLangFilter.Items.Contains(parent.currentLang))
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which calls LoadData while
                // _Connection is still null; getMaterials then returns an empty table, and the
                // real load is the LoadData call after the file is opened.
                this.comboBoxLangFilter.SelectedIndex = this.comboBoxLangFilter.Items.IndexOf(parent.currentLang);
            }
            else
            {
                this.comboBoxLangFilter.SelectedIndex = 0;
            }

            Limits.ConfigureTableStyle(this.kryptonDataGridView1);
            TableViewConfig();
            // From here on _Connection is used by all reads and writes.
            _Connection = Limits.LoadFile(file);
            LoadData(-1);
            time = new System.Windows.Forms.Timer();
            time.Interval = 200;
            time.Tick += this.Time_Tick;
            tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClientNormal, ComponentFactory.Krypton.Toolkit.PaletteState.Tracking);
        }

        /// <summary>
        /// Runs once per burst of typing, as it stops the timer before reloading; the reload keeps
        /// the current selection.
        /// </summary>
        private void Time_Tick(object sender, EventArgs e)
        {
            time.Stop();
            LoadData(-1);
        }


        /// <summary>
        /// Each column's Name equals its DataPropertyName, so the handlers can read cells by the
        /// same name as the table column. With AutoGenerateColumns off, only these four columns
        /// appear, whatever else SELECT * returns.
        /// </summary>
        private void TableViewConfig()
        {
            kryptonDataGridView1.AutoGenerateColumns = false;
            kryptonDataGridView1.Columns.Clear();
            ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn name = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            name.DataPropertyName = name.Name = "MAT_Name";
            kryptonDataGridView1.Columns.Add(name);

            ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn alpha = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            alpha.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            alpha.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            alpha.DataPropertyName = alpha.Name = "MAT_Alpha";
            kryptonDataGridView1.Columns.Add(alpha);

            // Hidden, but its value is still read by the selection handler to decide whether a row
            // may be edited or deleted.
            ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn readOnly = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            readOnly.Visible = false;
            readOnly.DataPropertyName = readOnly.Name = "MAT_ReadOnly";
            kryptonDataGridView1.Columns.Add(readOnly);



            // Hidden key column; its value is what LoadData matches on and what updates and
            // deletes are sent with.
            ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn id = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            id.Visible = false;
            id.DataPropertyName = id.Name = "MATk_1_ID";
            kryptonDataGridView1.Columns.Add(id);
        }

        /// <summary>
        /// With ID above -1 that row is selected after the reload, e.g. LoadData(42) after adding
        /// row 42, and the scroll position is not restored. With -1 the ID of SelectedRows[0] and
        /// the first visible row are remembered before rebinding, so a failed AddTyp returning -1
        /// simply keeps the previous selection.
        /// </summary>
        private void LoadData(long ID)
        {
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
                    select = this.kryptonDataGridView1.SelectedRows[0].Cells["MATk_1_ID"].Value.ToString();
                }

                if (this.kryptonDataGridView1.FirstDisplayedCell != null)
                {
                    displayRowIndex = this.kryptonDataGridView1.FirstDisplayedCell.RowIndex;
                }
            }
            this.kryptonDataGridView1.DataSource = getMaterials(this.textBoxFiltr.Text,this.comboBoxLangFilter.SelectedItem.ToString());
            // Drops any selection the grid makes on rebinding, so that only the matched row ends
            // up selected.
            this.kryptonDataGridView1.ClearSelection();
            if (select.Length > 0)
            {
                for (int i = 0; i < this.kryptonDataGridView1.Rows.Count; i++)
                {
                    // IDs are compared as strings, matching how the remembered ID was read above.
                    if (this.kryptonDataGridView1.Rows[i].Cells["MATk_1_ID"].Value.ToString() == select)
                    {
                        this.kryptonDataGridView1.Rows[i].Selected = true;
                    }
                }
            }
            // The selected row is no longer listed, for example because it was deleted or filtered
            // out. Scroll back to the old first visible row, clamped to the last row: with row 12
            // at the top before and 10 rows after, row 9 is shown. An empty list has no row to show.
            if (this.kryptonDataGridView1.SelectedRows.Count == 0 && displayRowIndex > -1 && this.kryptonDataGridView1.Rows.Count > 0)
            {
                if (displayRowIndex >= this.kryptonDataGridView1.Rows.Count)
                    displayRowIndex = this.kryptonDataGridView1.Rows.Count - 1;
                this.kryptonDataGridView1.FirstDisplayedCell = this.kryptonDataGridView1.Rows[displayRowIndex].Cells["MAT_Name"];
            }
            this.kryptonDataGridView1.ResumeLayout();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Vacuums and closes the file before the base class tears down the handle.
            CloseFile();
            base.OnHandleDestroyed(e);
        }      

        private void CloseFile()
        {
            if (dataBaseIsOpen)
            {
                Defragmentacja();
                _Connection.Close();
                _Connection.Dispose();
                _Connection = null;
            }
        }   

        /// <summary>
        /// Returns the rows for one language, narrowed by a substring match on the name when a
        /// filter is given: "eel" becomes "%eel%" and matches "Steel", case-insensitively for ASCII
        /// under SQLite's LIKE. An empty or null filter adds no name condition. With no open file
        /// the table is empty, so the grid shows no rows.
        /// </summary>
        private DataTable getMaterials(string filter,string lang)
        {
            DataTable table = new DataTable();
            if (dataBaseIsOpen)
            {
                SQLiteCommand cmd = new SQLiteCommand(_Connection);
                cmd.CommandText = "SELECT * FROM MATERIALS WHERE `MAT_Lang`=@MAT_Lang";
                cmd.Parameters.Add("@MAT_Lang", System.Data.DbType.String).Value = lang;

                if (filter != null && filter.Length > 0)
                {
                    cmd.CommandText += " AND `MAT_Name` LIKE @MAT_Name";
                    cmd.Parameters.Add("@MAT_Name", System.Data.DbType.String).Value = "%" + filter + "%";
                }

                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(cmd);
                dataAdapter.Fill(table);
                dataAdapter.Dispose();
                cmd.Dispose();
            }
            return table;
        }

        /// <summary>
        /// True only when a connection exists and is in the Open state; every database method
        /// checks it first.
        /// </summary>
        private bool dataBaseIsOpen
        {
            get
            {
                return _Connection != null && _Connection.State == ConnectionState.Open;
            }
        }

        /// <summary>
        /// Runs VACUUM, which rebuilds the file and reclaims space left by deleted rows, then waits
        /// 500 ms and pumps pending window messages. Any error is swallowed, so closing goes ahead
        /// even if the vacuum fails.
        /// </summary>
        public void Defragmentacja()
        {
            GC.Collect();
            if (dataBaseIsOpen)
            {
                try
                {
                    var cmd = new SQLiteCommand
                    {
                        CommandText = "VACUUM;",
                        Connection = _Connection
                    };
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Inserts a material in the language chosen in the combo box with MAT_ReadOnly false, so
        /// the new row can be edited and deleted. Returns the new row ID from last_insert_rowid on
        /// the same connection, or -1 when the file is closed, the insert fails, or the result is
        /// not a long.
        /// </summary>
        public long AddTyp(string name, float alpha)
        {
            if (dataBaseIsOpen)
            {
                try
                {
                    var cmd = new SQLiteCommand(_Connection);
                    cmd.CommandText = "INSERT INTO MATERIALS (`MAT_ReadOnly`,`MAT_Lang`,`MAT_Name`,`MAT_Alpha`) VALUES (@MAT_ReadOnly, @MAT_Lang, @MAT_Name,@MAT_Alpha)";
                    cmd.Parameters.Add("@MAT_ReadOnly", System.Data.DbType.Boolean).Value = false;
                    cmd.Parameters.Add("@MAT_Lang", System.Data.DbType.String).Value = this.comboBoxLangFilter.SelectedItem.ToString();
                    cmd.Parameters.Add("@MAT_Name", System.Data.DbType.String).Value = name;
                    // Going through decimal rounds the float to 7 significant digits: 0.1f is
                    // stored as 0.1 instead of 0.100000001490116. NaN or infinity makes this cast
                    // throw, which the catch logs, returning -1.
                    cmd.Parameters.Add("@MAT_Alpha", System.Data.DbType.Double).Value = (double)(decimal)alpha;
                    cmd.ExecuteNonQuery();
                    // The following SELECT takes no parameters, so the insert's parameters are
                    // removed before the command is reused.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "SELECT last_insert_rowid();";
                    object res = cmd.ExecuteScalar();
                    cmd.Dispose();
                    if (res is long)
                    {
                        return (long)res;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex.Message);
                }
            }
            return -1;
        }

        /// <summary>
        /// Changes only the name and alpha; the language and the read-only flag stay as they are.
        /// Returns true once the statement runs, whether or not a row has that ID, and false when
        /// the file is closed or an exception is logged.
        /// </summary>
        public bool UpdateTyp(string id, string name, float alpha)
        {
            if (dataBaseIsOpen)
            {
                try
                {
                    var cmd = new SQLiteCommand(_Connection);
                    cmd.CommandText = "UPDATE MATERIALS SET `MAT_Name`=@MAT_Name, `MAT_Alpha`=@MAT_Alpha WHERE `MATk_1_ID`=@MATk_1_ID";
                    cmd.Parameters.Add("@MAT_Name", System.Data.DbType.String).Value = name;
                    cmd.Parameters.Add("@MAT_Alpha", System.Data.DbType.Double).Value = (double)(decimal)alpha;
                    cmd.Parameters.Add("@MATk_1_ID", System.Data.DbType.Int64).Value = id;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true once the statement runs, even if no row matched; errors are logged and give
        /// false.
        /// </summary>
        public bool DeleteTyp(string id)
        {
            if (dataBaseIsOpen)
            {
                try
                {
                    var cmd = new SQLiteCommand(_Connection);
                    cmd.CommandText = "DELETE FROM MATERIALS WHERE `MATk_1_ID`=@MATk_1_ID";
                    cmd.Parameters.Add("@MATk_1_ID", System.Data.DbType.Int64).Value = id;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex.Message);
                }
            }
            return false;
        }


        /// <summary>
        /// One selected row can be edited and deleted unless it is read-only; a missing
        /// MAT_ReadOnly column counts as read-only. With several rows, Edit is always off and
        /// Delete is on only if none is read-only: selecting three rows where the second is
        /// read-only turns Delete off.
        /// </summary>
        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            this.buttonAdd.Enabled = dataBaseIsOpen;//dodanie nowego wpisu zawsze mozliwe o ile mam plik otwarty
            if (this.kryptonDataGridView1.SelectedRows.Count == 1)
            {
                bool readOnly = true;
                if (this.kryptonDataGridView1.Columns.Contains("MAT_ReadOnly"))
                {
                    readOnly = Convert.ToBoolean(this.kryptonDataGridView1.SelectedRows[0].Cells["MAT_ReadOnly"].Value.ToString());
                }
                this.buttonEdit.Enabled = dataBaseIsOpen && !readOnly;
                this.buttonDelete.Enabled = dataBaseIsOpen && !readOnly;
            }
            else if (this.kryptonDataGridView1.SelectedRows.Count > 0)
            {
                this.buttonEdit.Enabled = false;
                bool readOnly = false;
                if (this.kryptonDataGridView1.Columns.Contains("MAT_ReadOnly"))
                {
                    for (int i = 0; i < this.kryptonDataGridView1.SelectedRows.Count; i++)
                    {
                        if(Convert.ToBoolean(this.kryptonDataGridView1.SelectedRows[i].Cells["MAT_ReadOnly"].Value.ToString()))
                        {
                            readOnly = true; break;
                        }
                    }                   
                }
                else
                {
                    readOnly = true;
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

        /// <summary>
        /// Restarting the timer on every change delays the reload until typing pauses for 200 ms.
        /// </summary>
        private void textBoxFiltr_TextChanged(object sender, EventArgs e)
        {
            time.Stop();
            time.Start();
        }

        private void comboBoxLangFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadData(-1);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // After OK the new row is selected through LoadData(newId); if AddTyp fails it returns
            // -1 and the previous selection stays.
            frmEditMaterials frm = new frmEditMaterials(this.mainControl);
            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                long newId = AddTyp(frm.Material, frm.Alpha);
                LoadData(newId);
            }
            frm.Dispose();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            frmEditMaterials frm = new frmEditMaterials(this.mainControl);
            frm.StartPosition = FormStartPosition.CenterParent;
            // The dialog is pre-filled from the selected row; the button is enabled only when
            // exactly one editable row is selected.
            frm.Material = this.kryptonDataGridView1.SelectedRows[0].Cells["MAT_Name"].Value.ToString();
            float alfa;
            // An alpha that cannot be parsed opens the dialog with 0; cell text and parsing both
            // use the current culture.
            if (!float.TryParse(this.kryptonDataGridView1.SelectedRows[0].Cells["MAT_Alpha"].Value.ToString(), out alfa))
            {
                alfa = 0;
            }
            frm.Alpha = alfa;

            // The ID is read before the dialog opens, so the row being edited is fixed even if the
            // grid is reloaded while it is shown.
            string id = this.kryptonDataGridView1.SelectedRows[0].Cells["MATk_1_ID"].Value.ToString();
            if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                // The control stays disabled during the update so no further clicks arrive; after
                // reloading, the same ID keeps the edited row selected.
                this.Enabled = false;
                if (UpdateTyp(id, frm.Material, frm.Alpha))
                {
                    LoadData(-1);
                }
                this.Enabled = true;
            }
            frm.Dispose();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter does not delete.
            if (KryptonMessageBox.Show(this.FindForm(),
                                       mainControl.lang.ReadString("ListMaterialsControls", "confirmDelete", "confirmDelete"),
                                       buttonDelete.Text,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Enabled = false;
                // Each selected row is deleted on its own; a failure is logged inside DeleteTyp
                // and the loop goes on with the rest.
                for (int i = 0; i < this.kryptonDataGridView1.SelectedRows.Count; i++)
                {
                    string id = this.kryptonDataGridView1.SelectedRows[i].Cells["MATk_1_ID"].Value.ToString();
                    DeleteTyp(id);
                }
                // A single reload after all deletes; the deleted rows are gone, so LoadData falls
                // back to the old scroll position.
                LoadData(-1);
                this.Enabled = true;
            }
        }
    }
}
