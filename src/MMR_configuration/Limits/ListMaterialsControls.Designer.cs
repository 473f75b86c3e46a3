namespace MMR_configuration.Limits
{
    partial class ListMaterialsControls
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelLang = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxLangFilter = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelFilter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxFiltr = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLangFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonDataGridView1, 7);
            this.kryptonDataGridView1.Location = new System.Drawing.Point(3, 47);
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.Size = new System.Drawing.Size(730, 446);
            this.kryptonDataGridView1.TabIndex = 0;
            this.kryptonDataGridView1.SelectionChanged += new System.EventHandler(this.kryptonDataGridView1_SelectionChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.kryptonDataGridView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelLang, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxLangFilter, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFilter, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFiltr, 6, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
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
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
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
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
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
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // labelLang
            // 
            this.labelLang.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLang.Location = new System.Drawing.Point(341, 12);
            this.labelLang.Name = "labelLang";
            this.labelLang.Size = new System.Drawing.Size(63, 20);
            this.labelLang.TabIndex = 4;
            this.labelLang.Values.Text = "labelLang";
            // 
            // comboBoxLangFilter
            // 
            this.comboBoxLangFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxLangFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLangFilter.DropDownWidth = 94;
            this.comboBoxLangFilter.Location = new System.Drawing.Point(410, 11);
            this.comboBoxLangFilter.Name = "comboBoxLangFilter";
            this.comboBoxLangFilter.Size = new System.Drawing.Size(66, 21);
            this.comboBoxLangFilter.TabIndex = 5;
            this.comboBoxLangFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxLangFilter_SelectedIndexChanged);
            // 
            // labelFilter
            // 
            this.labelFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFilter.Location = new System.Drawing.Point(482, 12);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(63, 20);
            this.labelFilter.TabIndex = 6;
            this.labelFilter.Values.Text = "labelFilter";
            // 
            // textBoxFiltr
            // 
            this.textBoxFiltr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxFiltr.Location = new System.Drawing.Point(551, 10);
            this.textBoxFiltr.Name = "textBoxFiltr";
            this.textBoxFiltr.Size = new System.Drawing.Size(140, 23);
            this.textBoxFiltr.TabIndex = 7;
            this.textBoxFiltr.TextChanged += new System.EventHandler(this.textBoxFiltr_TextChanged);
            // 
            // ListObiectTypControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ListObiectTypControls";
            this.Size = new System.Drawing.Size(736, 496);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLangFilter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelLang;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxLangFilter;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFilter;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxFiltr;
    }
}
