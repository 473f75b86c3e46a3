using System;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace MMR_configuration.Limits
{
    public partial class frmEditObiectTyp : KryptonForm
    {
        public frmEditObiectTyp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Texts come from the language section named after the dialog's type, so a dialog derived
        /// from this one reads its own section.
        /// </summary>
        public frmEditObiectTyp(MMR_Configuration_Control parent) : this()
        {
            textBoxName.StateCommon.Content.Font = new Font(textBoxName.Font.FontFamily, textBoxName.Font.Size + 10);
            parent.lang.WczytajAutoDlaKontenera(this.Controls, true, GetType().Name);
            this.BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            tableLayoutPanel2.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlAlternate, PaletteState.Normal);
            // OK stays off until the name is not blank.
            buttonOK.Enabled = false;
        }

        public string ObiectTyp
        {
            get
            {
                return textBoxName.Text;
            }
            set
            {
                textBoxName.Text = value;
            }
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = textBoxName.Text.Trim().Length > 0;
        }
    }
}
