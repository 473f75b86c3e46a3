/*
 * Shows the rows of the OBIECT_NAME table from a SQLite file in a grid, for one language picked in
 * a combo box and an optional text filter, and lets the user add, rename and delete rows. The
 * constructor fills the language list, sets up the grid columns, opens the shared connection,
 * loads the rows and prepares a debounce timer for the filter box. Every reload goes through
 * LoadData, which rebinds the grid to the result of getObiectName and restores the selection by
 * the hidden ID column. The add, update and delete helpers act on the shared _Connection and
 * return -1 or false when it is not open or the command throws. When the control's handle is
 * destroyed, the file is vacuumed and the connection is closed.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Data;
using System.Data.SQLite;
using System.Threading;
using System.Windows.Forms;

namespace MMR_configuration.Limits
{
    public class ListObiectNameControls : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Parent control, used for the current language, for translated strings and as the owner
        /// passed to the edit dialog.
        /// </summary>
        private MMR_Configuration_Control mainControl;
        /// <summary>
        /// Debounce timer for the filter box: each keystroke restarts it, and only a 200 ms pause
        /// lets Time_Tick reload.
        /// </summary>
        private System.Windows.Forms.Timer time;
        /// <summary>
        /// Shared by every query. It is set to null by CloseFile, and dataBaseIsOpen checks it
        /// before each use.
        /// </summary>
        private SQLiteConnection _Connection;

        private System.ComponentModel.IContainer components = null;
        private KryptonDataGridView kryptonDataGridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KryptonButton buttonAdd;
        private KryptonButton buttonEdit;
        private KryptonButton buttonDelete;
        private KryptonLabel labelLang;
        private KryptonComboBox comboBoxLangFilter;
        private KryptonLabel labelFilter;
        private KryptonTextBox textBoxFiltr;

        public ListObiectNameControls()
        {
            InitializeComponent();
        }

        public ListObiectNameControls(MMR_Configuration_Control parent, string file):this()
        {
            comboBoxLangFilter.Items.AddRange(ClassSeting.GetMeterLang());
            mainControl = parent;

            parent.lang.WczytajAutoDlaKontenera(Controls, false, GetType().Name);

            // Setting SelectedIndex raises SelectedIndexChanged, which calls LoadData while
            // _Connection is still null. getObiectName then returns an empty table, so the real
            // first load is the explicit LoadData further down.
            if (comboBoxLangFilter.Items.Contains(parent.currentLang))
            {
                comboBoxLangFilter.SelectedIndex = comboBoxLangFilter.Items.IndexOf(parent.currentLang);
            }
            else
            {
                comboBoxLangFilter.SelectedIndex = 0;
            }

            Limits.ConfigureTableStyle(kryptonDataGridView1);

            TableViewConfig();

            // Every later database call checks dataBaseIsOpen, so if this connection is not open
            // they return empty results, -1 or false.
            _Connection = Limits.LoadFile(file);

            LoadData(-1);

            // The timer is created stopped. Only textBoxFiltr_TextChanged starts it.
            time = new System.Windows.Forms.Timer();
            time.Interval = 200;
            time.Tick += Time_Tick;


            tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
        }

        void Time_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each pause in typing cause one reload, not a reload every 200
            // ms.
            time.Stop();
            LoadData(-1);
        }

        /// <summary>
        /// With AutoGenerateColumns off, only these three columns bind, matched to SQL column names
        /// by DataPropertyName. The read-only flag and ID columns are hidden but are read through
        /// Cells[name] by the selection and button handlers.
        /// </summary>
        private void TableViewConfig()
        {
            kryptonDataGridView1.AutoGenerateColumns = false;
            kryptonDataGridView1.Columns.Clear();


            KryptonDataGridViewTextBoxColumn col = new KryptonDataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Name is set equal to DataPropertyName so that Cells["OBN_Value"] lookups find this
            // column.
            col.DataPropertyName = col.Name = "OBN_Value";
            kryptonDataGridView1.Columns.Add(col);



            KryptonDataGridViewCheckBoxColumn ch = new KryptonDataGridViewCheckBoxColumn();
            ch.Visible = false;
            ch.DataPropertyName = ch.Name = "OBN_ReadOnly";
            kryptonDataGridView1.Columns.Add(ch);

            KryptonDataGridViewTextBoxColumn id = new KryptonDataGridViewTextBoxColumn();
            id.Visible = false;
            id.DataPropertyName = id.Name = "OBNk_1_ID";
            kryptonDataGridView1.Columns.Add(id);
        }

        /// <summary>
        /// ID above -1 selects that row after the reload, as after an add. -1 keeps the row that
        /// was first selected before. Example: AddTyp returns 17, and LoadData(17) selects the row
        /// whose ID text is "17".
        /// </summary>
        private void LoadData(long ID)
        {
            kryptonDataGridView1.SuspendLayout();
            
            string selectID = "";

            if (ID > -1)
            {
                selectID = ID.ToString();
            }
            else if (kryptonDataGridView1.SelectedRows.Count > 0)
            {
                // The ID is read before DataSource is replaced, because rebinding discards the old
                // rows and their selection.
                selectID = kryptonDataGridView1.SelectedRows[0].Cells["OBNk_1_ID"].Value.ToString();
            }



            kryptonDataGridView1.DataSource = getObiectName(textBoxFiltr.Text, comboBoxLangFilter.SelectedItem.ToString());
            // Clears the row that binding selects by itself. If no row matches selectID, nothing
            // stays selected, and SelectionChanged turns Edit and Delete off.
            kryptonDataGridView1.ClearSelection();

            if (selectID.Length > 0)
            {
                for (int i = 0; i < kryptonDataGridView1.Rows.Count; i++)
                {
                    // IDs are compared as text, the same form in which selectID was stored.
                    if (kryptonDataGridView1.Rows[i].Cells["OBNk_1_ID"].Value.ToString() == selectID)
                    {
                        kryptonDataGridView1.Rows[i].Selected = true;
                    }
                }
            }
            kryptonDataGridView1.ResumeLayout();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The file is vacuumed and closed while the control is going away, before the base
            // handler runs.
            CloseFile();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Vacuums and then closes the connection. Setting it to null makes dataBaseIsOpen false,
        /// so a second call does nothing.
        /// </summary>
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
        /// Rows are always limited to one language. A non-empty filter adds a substring match:
        /// "pump" becomes "%pump%". A % or _ typed in the filter acts as a wildcard. With the
        /// database closed, the table comes back with no rows and no columns.
        /// </summary>
        private DataTable getObiectName(string filter, string lang)
        {
            DataTable tab = new DataTable();

            if (dataBaseIsOpen)
            {
                SQLiteCommand cmd = new SQLiteCommand(_Connection);

                cmd.CommandText = "SELECT * FROM OBIECT_NAME WHERE `OBN_Lang`=@OBN_Lang";
                cmd.Parameters.Add("@OBN_Lang", DbType.String).Value = lang;

                if (filter != null && filter.Length > 0)
                {
                    cmd.CommandText += " AND `OBN_Value` LIKE @OBN_Value";
                    cmd.Parameters.Add("@OBN_Value", DbType.String).Value = "%" + filter + "%";
                }

                SQLiteDataAdapter ad = new SQLiteDataAdapter(cmd);
                ad.Fill(tab);
                ad.Dispose();
                cmd.Dispose();
            }
            return tab;
        }

        private bool dataBaseIsOpen
        {
            get
            {
                return _Connection != null && _Connection.State == ConnectionState.Open;
            }
        }

        /// <summary>
        /// Runs VACUUM on the open file. Any failure is ignored. After that it waits 500 ms and
        /// processes pending window messages.
        /// </summary>
        public void Defragmentacja()
        {
            GC.Collect();

            if (dataBaseIsOpen)
            {
                try
                {
                    using (SQLiteCommand command = new SQLiteCommand())
                    {
                        command.CommandText = "VACUUM;";

                        command.Connection = _Connection;

                        command.ExecuteNonQuery();
                    }
                    Thread.Sleep(500);

                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception)
                {
                }
            }

        }


        /// <summary>
        /// Inserts an editable row (OBN_ReadOnly false) in the language selected in the combo box.
        /// It returns the new row id, or -1 when the database is closed, the insert throws or the
        /// id is not an Int64.
        /// </summary>
        public long AddTyp(string name)
        {
            if (dataBaseIsOpen)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(_Connection);
                    cmd.CommandText = "INSERT INTO OBIECT_NAME (`OBN_ReadOnly`,`OBN_Lang`,`OBN_Value`) VALUES (@OBN_ReadOnly, @OBN_Lang, @OBN_Value)";

                    cmd.Parameters.Add("@OBN_ReadOnly", DbType.Boolean).Value = false;
                    cmd.Parameters.Add("@OBN_Lang", DbType.String).Value = comboBoxLangFilter.SelectedItem.ToString();
                    cmd.Parameters.Add("@OBN_Value", DbType.String).Value = name;

                    cmd.ExecuteNonQuery();

                    cmd.Parameters.Clear();
                    // The same command and connection are reused, so last_insert_rowid reports the
                    // row this insert just created.
                    cmd.CommandText = "SELECT last_insert_rowid();";
                    object LastID = cmd.ExecuteScalar();
                    cmd.Dispose();

                    if (LastID is Int64)
                    {
                        return (long)LastID;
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
        /// The id text goes into an Int64 parameter. The result is true even when no row matches,
        /// and false only when the database is closed or the command throws (the error is logged).
        /// </summary>
        public bool UpdateTyp(string id, string name)
        {
            if (dataBaseIsOpen)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(_Connection);
                    cmd.CommandText = "UPDATE OBIECT_NAME SET `OBN_Value`=@OBN_Value WHERE `OBNk_1_ID`=@OBNk_1_ID";

                    cmd.Parameters.Add("@OBN_Value", DbType.String).Value = name;
                    cmd.Parameters.Add("@OBNk_1_ID", DbType.Int64).Value = id;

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
        /// Same contract as UpdateTyp: true after the command runs, even if nothing was deleted.
        /// False when closed or on an error, which is logged.
        /// </summary>
        public bool DeleteTyp(string id)
        {
            if (dataBaseIsOpen)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(_Connection);
                    cmd.CommandText = "DELETE FROM OBIECT_NAME WHERE `OBNk_1_ID`=@OBNk_1_ID";

                    cmd.Parameters.Add("@OBNk_1_ID", DbType.Int64).Value = id;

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

        #region zdarzenia

        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Add depends only on the connection being open, whatever the selection.
            buttonAdd.Enabled = dataBaseIsOpen;

            if (kryptonDataGridView1.SelectedRows.Count == 1)
            {
                // With one row selected, Edit and Delete follow its read-only flag. A missing flag
                // column counts as read-only. With no row selected, both buttons are off.
                bool readonlyRow = true;
                if (kryptonDataGridView1.Columns.Contains("OBN_ReadOnly"))
                {
                    // The cell value is converted through its text, such as "True" or "False",
                    // into a bool.
                    readonlyRow = Convert.ToBoolean(kryptonDataGridView1.SelectedRows[0].Cells["OBN_ReadOnly"].Value.ToString());
                }

                buttonEdit.Enabled = dataBaseIsOpen && !readonlyRow;
                buttonDelete.Enabled = dataBaseIsOpen && !readonlyRow;
            }
            else if (kryptonDataGridView1.SelectedRows.Count > 0)
            {
                // Renaming works on a single row only, so Edit is off whenever more than one row
                // is selected.
                buttonEdit.Enabled = false;

                bool anyReadonlyRow = false;
                if (kryptonDataGridView1.Columns.Contains("OBN_ReadOnly"))
                {
                    for (int i = 0; i < kryptonDataGridView1.SelectedRows.Count; i++)
                    {
                        if (Convert.ToBoolean(kryptonDataGridView1.SelectedRows[i].Cells["OBN_ReadOnly"].Value.ToString()))
                        {
                            anyReadonlyRow = true;
                            break;
                        }
                    }
                }
                else
                {
                    // Without the flag column, every row is treated as read-only, matching the
                    // single-row case.
                    anyReadonlyRow = true;
                }
                buttonDelete.Enabled = dataBaseIsOpen && !anyReadonlyRow;
            }
            else
            {
                buttonEdit.Enabled = false;
                buttonDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Example: three keystrokes 100 ms apart cause one reload, 200 ms after the last one.
        /// </summary>
        private void textBoxFiltr_TextChanged(object sender, EventArgs e)
        {
            time.Stop();
            time.Start();
        }

        private void comboBoxLangFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the language reloads at once, without the debounce.
            LoadData(-1);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            using (frmEditObiectName frm = new frmEditObiectName(mainControl))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // A failed insert returns -1, so LoadData falls back to the row that was
                    // selected before.
                    long id = AddTyp(frm.ObiectTyp);
                    LoadData(id);
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            using (frmEditObiectName frm = new frmEditObiectName(mainControl))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                // The current text and ID are taken before the dialog opens. Edit is enabled only
                // for a single editable row, so SelectedRows[0] is that row.
                frm.ObiectTyp = kryptonDataGridView1.SelectedRows[0].Cells["OBN_Value"].Value.ToString();
                string id = kryptonDataGridView1.SelectedRows[0].Cells["OBNk_1_ID"].Value.ToString();

                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The control is disabled during the update so the user cannot start a second
                    // action.
                    this.Enabled = false;
                    if (UpdateTyp(id,frm.ObiectTyp))
                    {
                        LoadData(-1);
                    }
                    this.Enabled = true;
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The confirmation defaults to No (Button2). Its text is looked up under the section
            // name "ListObiectTypControls".
            if (KryptonMessageBox.Show(this.FindForm(),
                                      mainControl.lang.ReadString("ListObiectTypControls", "confirmDelete", "confirmDelete"),
                                      buttonDelete.Text,
                                      MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Enabled = false;
                // Each selected row is deleted on its own, and a failure only skips that row. The
                // grid is rebound once at the end, so SelectedRows stays valid through the loop.
                for (int i = 0; i < kryptonDataGridView1.SelectedRows.Count; i++)
                {
                    string id = kryptonDataGridView1.SelectedRows[i].Cells["OBNk_1_ID"].Value.ToString();
                    DeleteTyp(id);
                }

                LoadData(-1);
                this.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Only designer components are disposed here. The database connection is closed in
        /// OnHandleDestroyed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a seven-column table layout: the buttons, language filter and text filter sit in
        /// row 0, and the grid spans all columns in row 1. The last column and the second row take
        /// the remaining space. Edit and Delete start disabled until a row is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonDataGridView1 = new KryptonDataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAdd = new KryptonButton();
            this.buttonEdit = new KryptonButton();
            this.buttonDelete = new KryptonButton();
            this.labelLang = new KryptonLabel();
            this.comboBoxLangFilter = new KryptonComboBox();
            this.labelFilter = new KryptonLabel();
            this.textBoxFiltr = new KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLangFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonDataGridView1, 7);
            this.kryptonDataGridView1.Location = new System.Drawing.Point(3, 47);
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.Size = new System.Drawing.Size(730, 446);
            this.kryptonDataGridView1.TabIndex = 0;
            this.kryptonDataGridView1.SelectionChanged += new EventHandler(this.kryptonDataGridView1_SelectionChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.kryptonDataGridView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelLang, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxLangFilter, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFilter, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFiltr, 6, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(736, 496);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Location = new System.Drawing.Point(3, 3);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(103, 38);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Values.Image = global::MMR_configuration.Properties.Resources.add_32;
            this.buttonAdd.Values.Text = "buttonAdd";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.AutoSize = true;
            this.buttonEdit.Enabled = false;
            this.buttonEdit.Location = new System.Drawing.Point(112, 3);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(101, 38);
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.Values.Image = global::MMR_configuration.Properties.Resources.edit_32;
            this.buttonEdit.Values.Text = "buttonEdit";
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new System.Drawing.Point(219, 3);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(116, 38);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Values.Image = global::MMR_configuration.Properties.Resources.delete_32;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // labelLang
            // 
            this.labelLang.Anchor = AnchorStyles.Left;
            this.labelLang.Location = new System.Drawing.Point(341, 12);
            this.labelLang.Name = "labelLang";
            this.labelLang.Size = new System.Drawing.Size(63, 20);
            this.labelLang.TabIndex = 4;
            this.labelLang.Values.Text = "labelLang";
            // 
            // comboBoxLangFilter
            // 
            this.comboBoxLangFilter.Anchor = AnchorStyles.Left;
            this.comboBoxLangFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLangFilter.DropDownWidth = 94;
            this.comboBoxLangFilter.Location = new System.Drawing.Point(410, 11);
            this.comboBoxLangFilter.Name = "comboBoxLangFilter";
            this.comboBoxLangFilter.Size = new System.Drawing.Size(66, 21);
            this.comboBoxLangFilter.TabIndex = 5;
            this.comboBoxLangFilter.SelectedIndexChanged += new EventHandler(this.comboBoxLangFilter_SelectedIndexChanged);
            // 
            // labelFilter
            // 
            this.labelFilter.Anchor = AnchorStyles.Left;
            this.labelFilter.Location = new System.Drawing.Point(482, 12);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(63, 20);
            this.labelFilter.TabIndex = 6;
            this.labelFilter.Values.Text = "labelFilter";
            // 
            // textBoxFiltr
            // 
            this.textBoxFiltr.Anchor = AnchorStyles.Left;
            this.textBoxFiltr.Location = new System.Drawing.Point(551, 10);
            this.textBoxFiltr.Name = "textBoxFiltr";
            this.textBoxFiltr.Size = new System.Drawing.Size(140, 23);
            this.textBoxFiltr.TabIndex = 7;
            this.textBoxFiltr.TextChanged += new EventHandler(this.textBoxFiltr_TextChanged);
            // 
            // ListObiectNameControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ListObiectTypControls";
            this.Size = new System.Drawing.Size(736, 496);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLangFilter)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
