namespace MMR_configuration.interfaceSetting
{
    partial class interfaceSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelLang = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxLang = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.checkBoxSound = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelTempUnit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxTempUnit = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelPin = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPIN = new ComponentFactory.Krypton.Toolkit.KryptonMaskedTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTempUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelLang, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxLang, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSound, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTempUnit, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTempUnit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelPin, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPIN, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(772, 410);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelLang
            // 
            this.labelLang.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLang.Location = new System.Drawing.Point(30, 3);
            this.labelLang.Name = "labelLang";
            this.labelLang.Size = new System.Drawing.Size(63, 20);
            this.labelLang.TabIndex = 0;
            this.labelLang.Values.Text = "labelLang";
            // 
            // comboBoxLang
            // 
            this.comboBoxLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLang.DropDownWidth = 102;
            this.comboBoxLang.Location = new System.Drawing.Point(99, 3);
            this.comboBoxLang.Name = "comboBoxLang";
            this.comboBoxLang.Size = new System.Drawing.Size(102, 21);
            this.comboBoxLang.TabIndex = 1;
            // 
            // checkBoxSound
            // 
            this.checkBoxSound.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxSound.Location = new System.Drawing.Point(99, 30);
            this.checkBoxSound.Name = "checkBoxSound";
            this.checkBoxSound.Size = new System.Drawing.Size(85, 20);
            this.checkBoxSound.TabIndex = 3;
            this.checkBoxSound.Text = "checkBoxSound";
            this.checkBoxSound.Values.Text = "checkBoxSound";
            // 
            // labelTempUnit
            // 
            this.labelTempUnit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTempUnit.Location = new System.Drawing.Point(3, 56);
            this.labelTempUnit.Name = "labelTempUnit";
            this.labelTempUnit.Size = new System.Drawing.Size(90, 20);
            this.labelTempUnit.TabIndex = 4;
            this.labelTempUnit.Values.Text = "labelTempUnit";
            // 
            // comboBoxTempUnit
            // 
            this.comboBoxTempUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTempUnit.DropDownWidth = 102;
            this.comboBoxTempUnit.Location = new System.Drawing.Point(99, 56);
            this.comboBoxTempUnit.Name = "comboBoxTempUnit";
            this.comboBoxTempUnit.Size = new System.Drawing.Size(102, 21);
            this.comboBoxTempUnit.TabIndex = 5;
            // 
            // labelPin
            // 
            this.labelPin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPin.Location = new System.Drawing.Point(40, 84);
            this.labelPin.Name = "labelPin";
            this.labelPin.Size = new System.Drawing.Size(53, 20);
            this.labelPin.TabIndex = 6;
            this.labelPin.Values.Text = "labelPin";
            // 
            // textBoxPIN
            // 
            this.textBoxPIN.BeepOnError = true;
            this.textBoxPIN.Location = new System.Drawing.Point(99, 83);
            this.textBoxPIN.Mask = "000";
            this.textBoxPIN.Name = "textBoxPIN";
            this.textBoxPIN.PasswordChar = '●';
            this.textBoxPIN.Size = new System.Drawing.Size(102, 23);
            this.textBoxPIN.TabIndex = 7;
            this.textBoxPIN.UseSystemPasswordChar = true;
            // 
            // interfaceSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "interfaceSetting";
            this.Size = new System.Drawing.Size(772, 410);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTempUnit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelLang;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxLang;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxSound;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTempUnit;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxTempUnit;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPin;
        private ComponentFactory.Krypton.Toolkit.KryptonMaskedTextBox textBoxPIN;
    }
}
