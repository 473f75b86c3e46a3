/*
 * Runs a fixed-size dialog where the user enters a name plus an upper and a lower resistance
 * limit, each a number with an Ω unit prefix picked from a list. The constructor that takes the
 * parent loads localized texts, builds the prefix list from a semicolon-separated language string
 * and fills both unit lists with it, so it must run before the limit properties are used. Every
 * edit of the name, either number or either unit calls ValidateAll. ValidateAll may shorten the
 * typed number, checks each value is below 2000 Ω after scaling, checks the upper limit is above
 * the lower one, colours bad fields red and enables OK only when all checks pass. Callers read and
 * write each limit as a string such as "1.5 KΩ".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Data.SQLite;
using System.Globalization;

namespace MMR_configuration.Limits
{
    public partial class frmEditRLimit : KryptonForm
    {
        private MMR_Configuration_Control mainControl;


        /// <summary>
        /// Each value is the power of ten its prefix scales by, and getRealValue uses it as the
        /// exponent; for example Kilo = 3 turns 1.5 into 1500.
        /// </summary>
        private enum UnitPrefixs
        {
            Giga = 9,
            Mega = 6,
            Kilo = 3, UnitPrefix_NaN = 0,
            Mili = -3,
            Mikro = -6,
            Nano = -9,

        }

        /// <summary>
        /// Pairs a prefix with its display text. ToString returns that text, so the combo boxes
        /// show it and findIndexOfUnitPrefix matches against it.
        /// </summary>
        private class UnitTXT
        {
            public UnitPrefixs key;
            public string value;

            public UnitTXT(UnitPrefixs _key, string _value)
            {
                key = _key;
                value = _value;
            }
            public override string ToString()
            {
                return value;
            }
        }

        List<UnitTXT> unitList = new List<UnitTXT>();


        public frmEditRLimit()
        {

            InitializeComponent();
            textBoxName.Font = new Font(textBoxName.Font.FontFamily, textBoxName.Font.Size + 4);
        }


        public frmEditRLimit(MMR_Configuration_Control parent):this()
        {
            mainControl = parent;

            textBoxName.StateCommon.Content.Font = new Font(textBoxName.Font.FontFamily, textBoxName.Font.Size + 10);

            textBoxName.Text = "";


            parent.lang.WczytajAutoDlaKontenera(this.Controls, true, "frmEditRLimit");

            this.BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelSeventh, PaletteState.Normal);
            tableLayoutPanel2.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.InputControlRibbon, PaletteState.Normal);

          


            
            // fillDictionary reads through mainControl, so it must come after the assignment
            // above. Both boxes get the same items and start on the entry whose text is the bare
            // "Ω", which is index 3 with the default list; index 0 is used if nothing matches.
            fillDictionary();
            comboBoxUnitHi.Items.AddRange(unitList.ToArray());
            comboBoxUnitHi.SelectedIndex=findIndexOfUnitPrefix(comboBoxUnitHi, "Ω");

            comboBoxUnitLo.Items.AddRange(unitList.ToArray());
            comboBoxUnitLo.SelectedIndex = findIndexOfUnitPrefix(comboBoxUnitHi, "Ω");

            // OK starts disabled because the name is empty; only ValidateAll, run after an edit,
            // can enable it again.
            buttonOK.Enabled = false;

        }

        private void fillDictionary()
        {
            // The default gives seven prefixes in Giga-to-Nano order with an empty fourth part, so
            // that item reads just "Ω". A localized string that does not split into exactly seven
            // parts leaves the list empty.
            string[] unitsTXT = mainControl.lang.ReadString("frmEditRLimit", "units", "G;M;K;;m;μ;n").Split(';');

            if (unitsTXT.Length == 7)
            {
                
                unitList.Add(new UnitTXT(UnitPrefixs.Giga, unitsTXT[0] + "Ω"));
                unitList.Add(new UnitTXT(UnitPrefixs.Mega, unitsTXT[1] + "Ω"));
                unitList.Add(new UnitTXT(UnitPrefixs.Kilo, unitsTXT[2] + "Ω"));
                unitList.Add(new UnitTXT(UnitPrefixs.UnitPrefix_NaN, unitsTXT[3] + "Ω"));
                unitList.Add(new UnitTXT(UnitPrefixs.Mili, unitsTXT[4] + "Ω"));
                unitList.Add(new UnitTXT(UnitPrefixs.Mikro, unitsTXT[5] + "Ω"));
                unitList.Add(new UnitTXT(UnitPrefixs.Nano, unitsTXT[6] + "Ω"));
            }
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

        /// <summary>
        /// Returns the trimmed number, a space and the selected unit text, or "" when the box is
        /// blank. The setter splits on spaces: the first part becomes the number and the second
        /// selects the matching unit, falling back to index 0 (Giga) when no unit text matches. A
        /// value without a space leaves the unit unchanged.
        /// </summary>
        public string hiLimits
        {
            get
            {
                if (textBoxHiLimits.Text.Trim().Length == 0)
                    return "";
                return textBoxHiLimits.Text.Trim() + " " + comboBoxUnitHi.SelectedItem.ToString();
            }
            set
            {
                string[] val = value.Split(' ');
                if (val.Length >= 1)
                {
                    textBoxHiLimits.Text = val[0];
                }
                if (val.Length > 1)
                {
                    comboBoxUnitHi.SelectedIndex = findIndexOfUnitPrefix(comboBoxUnitHi,val[1]);
                }
            }
        }
        /// <summary>
        /// Same format and parsing as hiLimits, applied to the lower-limit controls.
        /// </summary>
        public string loLimits
        {
            get
            {
                if (textBoxLoLimits.Text.Trim().Length == 0)
                    return "";
                return textBoxLoLimits.Text.Trim() + " " + comboBoxUnitLo.SelectedItem.ToString();
            }
            set
            {
                string[] val = value.Split(' ');
                if (val.Length >= 1)
                {
                    textBoxLoLimits.Text = val[0];
                }
                if (val.Length > 1)
                {
                    comboBoxUnitLo.SelectedIndex = findIndexOfUnitPrefix(comboBoxUnitLo, val[1]);
                }
            }
        }

        private void textBoxHiLimit_TextChanged(object sender, EventArgs e)
        {
           
            ValidateAll();
        }
        
        /// <summary>
        /// Blank text counts as valid and unparsable text as invalid. A parsed number is rewritten
        /// in its own string form, cut to 5 characters if it starts with "1" and to 4 otherwise,
        /// with one more allowed when it contains the culture's decimal separator. So "123456"
        /// becomes "12345", "23456" becomes "2345" and "1.23456" becomes "1.2345". The caret
        /// position is saved and restored around each rewrite, and a changed Text raises
        /// TextChanged again, which re-runs ValidateAll on the shorter value.
        /// </summary>
        private bool ValidateLimit(KryptonTextBox textBox)
        {
            if (textBox.Text.Length == 0)
                return true;
            decimal number;
            if (decimal.TryParse(textBox.Text, out number))
            {
                int maxLength = 5;
                if (!number.ToString().StartsWith("1"))
                    maxLength = 4;
                    if (number.ToString().IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0)
                    {
                        if (number.ToString().Length > maxLength)
                        {
                            int startPos = textBox.SelectionStart;
                            textBox.Text = number.ToString().Substring(0, maxLength);
                            textBox.SelectionStart = startPos;
                        }
                        return true;
                    }
                    else
                    {
                        int startPos = textBox.SelectionStart;
                        maxLength++;
                        if (maxLength > number.ToString().Length)
                            maxLength = number.ToString().Length;
                        textBox.Text = number.ToString().Substring(0, maxLength);
                        textBox.SelectionStart = startPos;
                        return true;

                    }

                
            }
            return false;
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
            // The name only has to be non-blank after trimming.
            bool nameValid = textBoxName.Text.Trim().Length > 0;
            // Both checks must pass: ValidateLimit may shorten the text first, and the range check
            // then reads the shortened value.
            bool textHiBoxValid = ValidateLimit(textBoxHiLimits) && maxValueValid(textBoxHiLimits.Text, (UnitTXT)comboBoxUnitHi.SelectedItem);
            bool textLoBoxValid = ValidateLimit(textBoxLoLimits) && maxValueValid(textBoxLoLimits.Text, (UnitTXT)comboBoxUnitLo.SelectedItem);
            // Compares both limits in ohms after scaling. When either box is blank or unparsable,
            // the relation check passes and only the per-box checks decide.
            bool relationValueValid = relationValid(getRealValue(textBoxHiLimits.Text, (UnitTXT)comboBoxUnitHi.SelectedItem), getRealValue(textBoxLoLimits.Text, (UnitTXT)comboBoxUnitLo.SelectedItem));

            buttonOK.Enabled = nameValid && textHiBoxValid && textLoBoxValid && relationValueValid;
            // Only the two number boxes change colour; the name and relation checks affect just
            // the OK button.
            if (textHiBoxValid)
            {
                textBoxHiLimits.StateCommon.Content.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
               }
            else
            {
                textBoxHiLimits.StateCommon.Content.Color1 = Color.Red;
            }
            if(textLoBoxValid)
            {
                textBoxLoLimits.StateCommon.Content.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
            }
            else
            {
                textBoxLoLimits.StateCommon.Content.Color1 = Color.Red;
            }
        }
        
        /// <summary>
        /// Searches the items by display text and returns 0 when nothing matches, so an unknown
        /// unit selects the first prefix.
        /// </summary>
        private int findIndexOfUnitPrefix(KryptonComboBox box, string unit)
        {
            for (int i = 0; i < box.Items.Count; i++)
            {
                if (box.Items[i].ToString() == unit)
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// Multiplies the parsed number by ten to the prefix exponent; for example "2.5" with Mikro
        /// gives 0.0000025. It returns null for blank or unparsable text. Math.Pow yields a double,
        /// which is cast to decimal.
        /// </summary>
        private decimal? getRealValue(string valueStr, UnitTXT unit)
        {
            decimal value;
            if(decimal.TryParse(valueStr,out value))
            {
                int factor = (int)unit.key;
                value *=(decimal) Math.Pow(10, factor);
                return value;
            }
            return null;
        }

        /// <summary>
        /// The upper limit must be strictly greater: 1000 against 999 passes, while equal values
        /// fail. A null on either side passes.
        /// </summary>
        private bool relationValid(decimal? hiLimit, decimal? loLimit)
        {
            if(hiLimit!=null&&loLimit!=null)
            {
                if (hiLimit > loLimit)
                    return true;
                else
                    return false;
            }
            return true;
        }
        
        
        /// <summary>
        /// The scaled value must be under 2000 Ω: "1999" with plain Ω passes, while "2" with the
        /// kilo prefix gives 2000 and fails. A null value passes here, leaving parse errors to
        /// ValidateLimit.
        /// </summary>
        private bool maxValueValid(string valueStr, UnitTXT unit)
        {
            decimal? d = getRealValue(valueStr, unit);
            if(d!=null)
            {
                if (d < 2000)
                    return true;
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Changing a unit can push a value over 2000 Ω or reverse the order of the two limits, so
        /// it revalidates just like a text edit.
        /// </summary>
        private void comboBoxUnitHi_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateAll();
        }

        private void comboBoxUnitLo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateAll();
        }

       
    }
}
