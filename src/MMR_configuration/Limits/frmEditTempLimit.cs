/*
 * Dialog for editing a named temperature limit with optional high and low values. Each text change
 * in the name or in either limit box runs ValidateAll, which checks both limits against the range
 * for the current unit, colours a failing box red and enables OK only when everything passes.
 * Callers set the name, limits and unit before showing the form, and read them back as nullable
 * decimals after it closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace MMR_configuration.Limits
{
    public partial class frmEditTempLimit : KryptonForm
    {
        /// <summary>
        /// Set only by the parent constructor; it stays null when the parameterless constructor is
        /// used on its own.
        /// </summary>
        private MMR_Configuration_Control mainControl;
        public enum tempUnit { celsjusz, kelwin };
        /// <summary>
        /// Defaults to celsjusz, the first enum member, so validation uses the Celsius range until
        /// unit is assigned.
        /// </summary>
        private tempUnit _unit;

        public frmEditTempLimit()
        {
            InitializeComponent();
            this.textBoxName.Font = new System.Drawing.Font(this.textBoxName.Font.FontFamily, this.textBoxName.Font.Size + 4);
        }
        public frmEditTempLimit(MMR_Configuration_Control parent)
            : this()
        {
            mainControl = parent;
            // This Krypton content font, 10 points above the base size, is applied on top of the
            // 4-point enlargement made in the parameterless constructor.
            textBoxName.StateCommon.Content.Font = new System.Drawing.Font(this.textBoxName.Font.FontFamily, this.textBoxName.Font.Size + 10);
            textBoxName.Text = "";
            // Loads localized texts for the controls in this container from the "frmEditTempLimit"
            // section.
            parent.lang.WczytajAutoDlaKontenera(this.Controls, true, "frmEditTempLimit");
            this.BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            tableLayoutPanel2.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlAlternate, PaletteState.Normal);
            // OK starts disabled and is enabled only by ValidateAll after some text changes.
            buttonOK.Enabled = false;
        }

        public string Nazwa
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
        public decimal? hiLimits
        {
            get
            {
                // Blank or whitespace-only text means the limit is unset and returns null. Text
                // that fails to parse in the current culture also returns null.
                if (textBoxHiLimits.Text.Trim().Length == 0)
                {
                    return null;
                }
                decimal result;
                if (!Decimal.TryParse(textBoxHiLimits.Text, out result))
                {
                    return null;
                }
                return result;
            }
            set
            {
                if (value == null)
                {
                    textBoxHiLimits.Text = "";
                }
                else
                {
                    // ToString uses the current culture, so the getter's TryParse reads the same
                    // text back.
                    textBoxHiLimits.Text = value.ToString();
                }
            }
        }
        public decimal? loLimits
        {
            get
            {
                // There is no blank check here, but empty text fails TryParse and also yields
                // null.
                decimal result;
                if (!Decimal.TryParse(textBoxLoLimits.Text, out result))
                {
                    return null;
                }
                return result;
            }
            set
            {
                if (value == null)
                {
                    textBoxLoLimits.Text = "";
                }
                else
                {
                    textBoxLoLimits.Text = value.ToString();
                }
            }
        }
        /// <summary>
        /// Write-only. It reads mainControl, so it works only on a form built with the parent
        /// constructor. Validation uses _unit, and setting it does not revalidate text already
        /// entered.
        /// </summary>
        public tempUnit unit
        {
            set
            {
                _unit = value;
                switch (_unit)
                {
                    case tempUnit.celsjusz:
                        // Both unit labels always show the same text, because one unit applies to
                        // both limits.
                        labelUnit1.Text = labelUnit2.Text = mainControl.lang.ReadString("ListTempLimitsControls", "labelCelsjusz", "labelCelsjusz");
                        break;
                    default:
                        labelUnit1.Text = labelUnit2.Text = mainControl.lang.ReadString("ListTempLimitsControls", "labelKelwiny", "labelKelwiny");
                        break;
                }
            }
        }
        private void textBoxHiLimit_TextChanged(object sender, EventArgs e)
        {
            ValidateAll();
        }
        private bool ValidateLimit(KryptonTextBox textBox)
        {
            // Empty text counts as valid, meaning no limit. Other text must parse as a float and
            // fall in the unit's range: Celsius from -1000 to 1000 inclusive, Kelvin above 0 up to
            // 1200. For example, "0" fails in Kelvin and passes in Celsius.
            float value = float.NaN;
            // Only truly empty text skips the checks. Whitespace such as "  " fails float.TryParse
            // and is marked invalid, even though hiLimits would read it as null.
            if (textBox.Text.Length == 0)
            {
                return true;
            }
            string p = textBox.Text;
            if (float.TryParse(p, out value))
            {
                switch (_unit)
                {
                    case tempUnit.celsjusz:
                        if (value < -1000 || value > 1000)
                        {
                            return false;
                        }
                        break;
                    default:
                        if (value <= 0 || value > 1200)
                        {
                            return false;
                        }
                        break;
                }
                // Truncation applies when more than two characters follow the decimal separator,
                // and it keeps two. For example, "12,345" has its separator at index 2, so 6 - 3 =
                // 3 > 2 and the text becomes "12,34". Assigning Text raises TextChanged again, so
                // validation reruns on the shortened text.
                if (p.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.
                    CurrencyDecimalSeparator) && ((p.Length - (p.IndexOf(
                    System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) + 1)) > 2))
                {
                    p = p.Substring(0, p.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) + 3);
                    // Restores the caret after replacing the text, so typing continues where it
                    // was.
                    int selStart = textBox.SelectionStart;
                    textBox.Text = p;
                    textBox.SelectionStart = selStart;
                }
            }
            else
            {
                return false;
            }
            // The culture's NaN symbol parses successfully and passes the range checks, because
            // every comparison with NaN is false. This line is what rejects it.
            return (!float.IsNaN(value));
        }

        private void textBoxLoLimits_TextChanged(object sender, EventArgs e)
        {
            ValidateAll();
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            ValidateAll();
        }
        private void ValidateAll()
        {
            // The name must contain at least one non-whitespace character.
            bool valid = textBoxName.Text.Trim().Length > 0;
            // Both limits are validated on every call, without short-circuiting, so both boxes are
            // always recoloured.
            bool limitHi = ValidateLimit(textBoxHiLimits);
            bool limitLo = ValidateLimit(textBoxLoLimits);
            buttonOK.Enabled = valid && limitHi && limitLo;
            if (limitHi)
            {
                // Valid text takes the palette's normal text colour, which clears any earlier red.
                textBoxHiLimits.StateCommon.Content.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.TabHighProfile, PaletteState.Normal);
            }
            else
            {
                textBoxHiLimits.StateCommon.Content.Color1 = System.Drawing.Color.Red;
            }
            if (limitLo)
            {
                textBoxLoLimits.StateCommon.Content.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.TabHighProfile, PaletteState.Normal);
            }
            else
            {
                textBoxLoLimits.StateCommon.Content.Color1 = System.Drawing.Color.Red;
            }
        }
    }
}
