/*
 * Shows the OBIECT_TYP rows of one SQLite file for a chosen language, with add, edit and delete.
 * The constructor opens the connection through Limits.LoadFile, and every query and change goes
 * through that one _Connection, which is vacuumed, closed and nulled when the handle is destroyed.
 * LoadData rebinds the grid and keeps or restores the selection by the hidden OBTk_1_ID column.
 * The language combo reloads at once, while the text filter reloads through a 200 ms timer.
 * SelectionChanged turns the edit and delete buttons on or off from the hidden OBT_ReadOnly flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace MMR_configuration.Limits
{
    public partial class ListObiectTypControls : UserControl
    {
        /// <summary>
        /// Gives the language strings for the confirmation text and is passed to the edit dialog.
        /// </summary>
        private MMR_Configuration_Control mainControl;
        /// <summary>
        /// Delays filter reloads: each keystroke restarts it, and its tick reloads once.
        /// </summary>
        private System.Windows.Forms.Timer time;
        /// <summary>
        /// The one connection shared by every query and change. It is null after CloseFile, and
        /// dataBaseIsOpen then reads false.
        /// </summary>
        SQLiteConnection _Connection;

        public ListObiectTypControls()
        {
            InitializeComponent();
        }

        public ListObiectTypControls(MMR_Configuration_Control parent, string file):this()
        {
            // The items must exist before SelectedIndex is set below. Setting SelectedIndex raises
            // SelectedIndexChanged and calls LoadData while _Connection is still null, so that
            // first load binds an empty table.
            comboBoxLangFilter.Items.AddRange(ClassSeting.GetMeterLang());

            this.mainControl = parent;
            parent.lang.WczytajAutoDlaKontenera(this.Controls, false, "ListObiectTypControls");
            if (comboBoxLangFilter.Items.Contains(parent.currentLang))
            {
                comboBoxLangFilter.SelectedIndex = comboBoxLangFilter.Items.IndexOf(parent.currentLang);
            }
            else
            {
                // Falls back to the first listed language when the parent's current language is
                // not in the list.
                comboBoxLangFilter.SelectedIndex = 0;
            }

            Limits.ConfigureTableStyle(kryptonDataGridView1);

            this.TableViewConfig();

            _Connection = Limits.LoadFile(file);

            // The first load with real data. With -1 and no rows selected yet, nothing is
            // reselected.
            this.LoadData(-1);

            time = new System.Windows.Forms.Timer() { Interval = 200 };
            time.Tick += Time_Tick;

            tableLayoutPanel1.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlGroupLeft, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
        }


        /// <summary>
        /// Stopping first makes each burst of typing give one reload. For example, typing "abc"
        /// quickly restarts the timer three times, and LoadData runs once, 200 ms after the last
        /// key.
        /// </summary>
        private void Time_Tick(object sender, EventArgs e)
        {
            time.Stop();
            LoadData(-1);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only these three columns appear. They bind by
        /// DataPropertyName to the table's fields. The read-only flag and the ID stay hidden, yet
        /// other methods look them up by name for button state, edit and delete.
        /// </summary>
        private void TableViewConfig()
        {

            kryptonDataGridView1.AutoGenerateColumns = false;

            kryptonDataGridView1.Columns.Clear();

            ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn value = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            value.DataPropertyName = value.Name = "OBT_Value";
            value.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            kryptonDataGridView1.Columns.Add(value);

            ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn ro = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            ro.DataPropertyName = ro.Name = "OBT_ReadOnly";
            ro.Visible = false;
            kryptonDataGridView1.Columns.Add(ro);

            ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn id = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            id.DataPropertyName = id.Name = "OBTk_1_ID";
            id.Visible = false;
            kryptonDataGridView1.Columns.Add(id);

        }

        /// <summary>
        /// With ID &gt; -1 that row is selected after the reload. With -1 the currently selected
        /// row's ID is kept instead. For example, AddTyp returning 42 selects the new row, and a
        /// failed add (-1) keeps the old selection.
        /// </summary>
        private void LoadData(long ID)
        {
            kryptonDataGridView1.SuspendLayout();
            string selectID = "";
            if (ID > -1)
            {
                selectID = ID.ToString();
            }
            else
            {
                if (kryptonDataGridView1.SelectedRows.Count > 0)
                {
                    selectID = kryptonDataGridView1.SelectedRows[0].Cells["OBTk_1_ID"].Value.ToString();
                }
            }

            // Rebinding replaces every row, so the selection is saved above and restored below by
            // comparing ID strings.
            kryptonDataGridView1.DataSource = getObiectTyp(textBoxFiltr.Text, comboBoxLangFilter.SelectedItem.ToString());
            kryptonDataGridView1.ClearSelection();
            if (selectID.Length > 0)
            {
                for (int i = 0; i < kryptonDataGridView1.Rows.Count; i++)
                {
                    if (kryptonDataGridView1.Rows[i].Cells["OBTk_1_ID"].Value.ToString() == selectID)
                    {
                        kryptonDataGridView1.Rows[i].Selected = true;
                    }
                }
            }
            kryptonDataGridView1.ResumeLayout();
        }

        /// <summary>
        /// Closes the file when the control's window handle goes away.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            CloseFile();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs VACUUM before closing. Nulling the field makes a second call do nothing.
        /// </summary>
        private void CloseFile()
        {
            if (dataBaseIsOpen)
            {
                Defragmentacja();
                _Connection.Close();
                _Connection.Dispose();
                this._Connection = null;
            }
        }

        private bool dataBaseIsOpen
        {
            get
            {
                return _Connection != null && _Connection.State == ConnectionState.Open;
            }
        }

        /// <summary>
        /// Compacts the open database with VACUUM. Any exception is caught and ignored, so this
        /// never throws, and when the database is closed only GC.Collect runs.
        /// </summary>
        public void Defragmentacja()
        {
            GC.Collect();
            if (dataBaseIsOpen)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand()
                    {
                        CommandText = "VACUUM;",
                        Connection = this._Connection
                    })
                    {
                        cmd.ExecuteNonQuery();
                    }
                    Thread.Sleep(500);
                    Application.DoEvents();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns an empty table when the database is not open. The language always filters the
        /// rows, and a non-empty filter adds a substring match: "ab" becomes LIKE "%ab%".
        /// </summary>
        private DataTable getObiectTyp(string filter, string lang)
        {
            DataTable result = new DataTable();
            if (dataBaseIsOpen)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(_Connection))
                {
                    cmd.CommandText = "SELECT * FROM OBIECT_TYP WHERE `OBT_Lang`=@OBT_Lang";
                    cmd.Parameters.Add("@OBT_Lang", DbType.String).Value = lang;
                    if (filter != null && filter.Length > 0)
                    {
                        cmd.CommandText += " AND `OBT_Value` LIKE @OBT_Value";
                        cmd.Parameters.Add("@OBT_Value", DbType.String).Value = "%" + filter + "%";
                    }
                    using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                    {
                        adapter.Fill(result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The new row takes the language now chosen in the combo and is stored as not read-only,
        /// so it can be edited. Returns the new rowid, or -1 when the database is closed, an
        /// exception is logged, or the scalar is not an Int64.
        /// </summary>
        public long AddTyp(string name)
        {
            if (dataBaseIsOpen)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(this._Connection))
                    {
                        cmd.CommandText = "INSERT INTO OBIECT_TYP (`OBT_ReadOnly`,`OBT_Lang`,`OBT_Value`) VALUES (@OBT_ReadOnly, @OBT_Lang, @OBT_Value)";
                        cmd.Parameters.Add("@OBT_ReadOnly", DbType.Boolean).Value = false;
                        cmd.Parameters.Add("@OBT_Lang", DbType.String).Value = comboBoxLangFilter.SelectedItem.ToString();
                        cmd.Parameters.Add("@OBT_Value", DbType.String).Value = name;
                        cmd.ExecuteNonQuery();

                        // The same command is reused on the same connection, so the insert's
                        // parameters are dropped before asking last_insert_rowid.
                        cmd.Parameters.Clear();

                        cmd.CommandText = "SELECT last_insert_rowid();";
                        object result = cmd.ExecuteScalar();
                        if (result is Int64)
                            return (Int64)result;
                    }
                }
                catch(Exception ex)
                {
                    Logger.WriteError(ex.Message);
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns true once the statement runs, even when no row matches the id. Returns false
        /// when the database is closed or an exception is logged.
        /// </summary>
        public bool UpdateTyp(string id, string name)
        {
            if (dataBaseIsOpen)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(this._Connection))
                    {
                        cmd.CommandText = "UPDATE OBIECT_TYP SET `OBT_Value`=@OBT_Value WHERE `OBTk_1_ID`=@OBTk_1_ID";
                        cmd.Parameters.Add("@OBT_Value", DbType.String).Value = name;
                        cmd.Parameters.Add("@OBTk_1_ID", DbType.Int64).Value = id;
                        cmd.ExecuteNonQuery();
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
        /// <summary>
        /// Same result rules as UpdateTyp: true after the statement runs, false when closed or on a
        /// logged exception.
        /// </summary>
        public bool DeleteTyp(string id)
        {
            if (dataBaseIsOpen)
            {
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(this._Connection))
                    {
                        cmd.CommandText = "DELETE FROM OBIECT_TYP WHERE `OBTk_1_ID`=@OBTk_1_ID";
                        cmd.Parameters.Add("@OBTk_1_ID", DbType.Int64).Value = id;
                        cmd.ExecuteNonQuery();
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

        /// <summary>
        /// Add depends only on the connection being open. With exactly one row, edit and delete
        /// follow its read-only flag, and a missing flag column counts as read-only. With several
        /// rows, edit is off and delete is allowed only if none is read-only.
        /// </summary>
        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            buttonAdd.Enabled = dataBaseIsOpen;
            if (kryptonDataGridView1.SelectedRows.Count == 1)
            {
                bool state = true;
                if (kryptonDataGridView1.Columns.Contains("OBT_ReadOnly"))
                {
                    // The cell value is turned to text and parsed, so it must read "True" or
                    // "False".
                    state = Convert.ToBoolean(kryptonDataGridView1.SelectedRows[0].Cells["OBT_ReadOnly"].Value.ToString());
                }

                buttonEdit.Enabled = dataBaseIsOpen && !state;
                buttonDelete.Enabled = dataBaseIsOpen && !state;
            }
            else
            {
                if (kryptonDataGridView1.SelectedRows.Count > 0)
                {
                    buttonEdit.Enabled = false;
                    bool state = false;
                    if (kryptonDataGridView1.Columns.Contains("OBT_ReadOnly"))
                    {
                        for (int i = 0; i < kryptonDataGridView1.SelectedRows.Count; i++)
                        {
                            if (Convert.ToBoolean(kryptonDataGridView1.SelectedRows[i].Cells["OBT_ReadOnly"].Value.ToString()))
                            {
                                state = true;
                                break;
                            }
                        }
                    }
                    else 
                    {
                        state = true;
                    }

                    buttonDelete.Enabled = dataBaseIsOpen && !state;
                }
                else
                {
                    // No row is selected, for example after a delete or a filter.
                    buttonEdit.Enabled = false;
                    buttonDelete.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Restarting the timer on each change puts off the reload until typing pauses.
        /// </summary>
        private void textBoxFiltr_TextChanged(object sender, EventArgs e)
        {
            time.Stop();
            time.Start();
        }

        /// <summary>
        /// The language filter reloads at once and keeps the selected row if it is still listed.
        /// </summary>
        private void comboBoxLangFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData(-1);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            using (frmEditObiectTyp dlg = new frmEditObiectTyp(this.mainControl))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                if (dlg.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    // The returned rowid, or -1 on failure, decides which row LoadData selects.
                    long result = AddTyp(dlg.ObiectTyp);
                    LoadData(result);
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            using (frmEditObiectTyp dlg = new frmEditObiectTyp(this.mainControl))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                // The value and the ID are read before the dialog opens, while the single selected
                // row is still the target.
                dlg.ObiectTyp = kryptonDataGridView1.SelectedRows[0].Cells["OBT_Value"].Value.ToString();
                string id = kryptonDataGridView1.SelectedRows[0].Cells["OBTk_1_ID"].Value.ToString();
                if (dlg.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    // The control is disabled while the update runs. A failed update skips the
                    // reload and leaves the grid as it was.
                    this.Enabled = false;
                    if (UpdateTyp(id, dlg.ObiectTyp))
                    {
                        LoadData(-1);
                    }
                    this.Enabled = true;
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default answer.
            if (ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(this.FindForm(),
                mainControl.lang.ReadString("ListObiectTypControls", "confirmDelete", "confirmDelete"),
                buttonDelete.Text,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                this.Enabled = false;
                // Each selected row is deleted by its ID in its own statement. A failure is logged
                // by DeleteTyp and the loop goes on. The grid is reloaded once, at the end.
                for (int i = 0; i < kryptonDataGridView1.SelectedRows.Count; i++)
                {
                    string id = kryptonDataGridView1.SelectedRows[i].Cells["OBTk_1_ID"].Value.ToString();
                    DeleteTyp(id);
                }
                LoadData(-1);
                this.Enabled = true;
            }
        }
    }
}
