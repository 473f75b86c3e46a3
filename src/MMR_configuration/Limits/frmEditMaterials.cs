using System;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace MMR_configuration.Limits
{
    public partial class frmEditMaterials : KryptonForm
    {
        public frmEditMaterials()
        {
            InitializeComponent();
        }

        public frmEditMaterials(MMR_Configuration_Control parent) : this()
        {
            textBoxName.StateCommon.Content.Font = new Font(textBoxName.Font.FontFamily, textBoxName.Font.Size + 10);
            parent.lang.WczytajAutoDlaKontenera(this.Controls, true, "frmEditMaterials");
            this.BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            tableLayoutPanel2.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlAlternate, PaletteState.Normal);
            // OK stays off until a TextChanged handler finds a non-blank name and a valid alpha.
            buttonOK.Enabled = false;
        }

        public string Material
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

        /// <summary>
        /// The temperature coefficient, parsed with the current culture as ListMaterialsControls
        /// parses it; text that does not parse gives 0.
        /// </summary>
        public float Alpha
        {
            get
            {
                float alpha;
                float.TryParse(textBoxAlpha.Text, out alpha);
                return alpha;
            }
            set
            {
                textBoxAlpha.Text = value.ToString();
            }
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            ValidateAll();
        }

        private void textBoxAlpha_TextChanged(object sender, EventArgs e)
        {
            ValidateAll();
        }

        private void ValidateAll()
        {
            float alpha;
            bool alphaValid = float.TryParse(textBoxAlpha.Text, out alpha);
            buttonOK.Enabled = textBoxName.Text.Trim().Length > 0 && alphaValid;
            if (alphaValid)
            {
                textBoxAlpha.StateCommon.Content.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.TabHighProfile, PaletteState.Normal);
            }
            else
            {
                textBoxAlpha.StateCommon.Content.Color1 = Color.Red;
            }
        }
    }
}
