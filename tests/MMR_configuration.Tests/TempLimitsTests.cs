/*
 * Tests the temperature limits page, whose rows carry numeric Hi and Lo values and a unit code,
 * and whose unit filter lists °C and K. The first test checks listing by unit and language, then
 * adds, edits and deletes through the dialog. The dialog's unit label follows the page's unit
 * filter. It then reads the file to confirm what the add stored. The second test checks, for each
 * unit, the range that enables OK, that only the box with a bad value turns red, and that input is
 * cut to two decimals.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MMR_configuration.Limits;
using Xunit;

public class TempLimitsTests
{
    [Fact]
    public void TempLimits_ListByLanguageAndUnit_AddEditDelete()
    {
        using (Meter meter = new Meter())
        {
            meter.AssertEmptyPageHasNothingToEdit("dataList_LimitsT");
            string insert = "INSERT INTO LIMITS_T (LIT_ReadOnly, LIT_Lang, LIT_Name, LIT_Hi, LIT_Lo, LIT_Unit) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)";
            // The last value is LIT_Unit: rows with 0 list under °C and rows with 1 under K.
            Meter.Sql(meter.DataList, insert, true, "EN", "Oil", 90, -20, 0);
            // A NULL Lo shows later as an empty box in the dialog.
            Meter.Sql(meter.DataList, insert, false, "EN", "Winding", 120, DBNull.Value, 0);
            Meter.Sql(meter.DataList, insert, false, "EN", "Core", 400, 250, 1);
            Meter.Sql(meter.DataList, insert, false, "PL", "Olej", 90, -20, 0);
            meter.Open("EN", meter.DataList);
            meter.Select("dataList_LimitsT");
            DataGridView grid = meter.Find<DataGridView>("kryptonDataGridView1");
            ComboBox unit = meter.Find<ComboBox>("comboBoxUnitFilter");

            Assert.Equal(new object[] { "°C", "K" }, unit.Items.Cast<object>());
            Assert.Equal(new[] { "Oil", "Winding" }, grid.Column("LIT_Name"));
            Assert.Equal(new[] { "90", "120" }, grid.Column("LIT_Hi"));
            unit.SelectedItem = "K";
            Assert.Equal(new[] { "Core" }, grid.Column("LIT_Name"));
            meter.Find<ComboBox>("comboBoxLangFilter").SelectedItem = "PL";
            // Olej is a °C row, so PL with K lists nothing.
            Assert.Empty(grid.Rows);
            meter.Find<ComboBox>("comboBoxLangFilter").SelectedItem = "EN";

            meter.WhenShown<frmEditTempLimit>(dialog =>
            {
                // The filter is on K, so the dialog opens in K and the new row is saved with that
                // unit.
                Assert.Equal("K", Meter.In<Label>(dialog, "labelUnit1").Text);
                Meter.In<TextBox>(dialog, "textBoxName").Text = "Tank";
                Meter.In<TextBox>(dialog, "textBoxHiLimits").Text = "500";
                Meter.In<Button>(dialog, "buttonOK").PerformClick();
            });
            meter.Find<Button>("buttonAdd").PerformClick();
            meter.Pump();
            Assert.Equal(new[] { "Core", "Tank" }, grid.Column("LIT_Name"));
            Assert.Equal(new[] { "Tank" }, grid.SelectedColumn("LIT_Name"));
            // Leaving Lo empty stores no value; the query at the end checks that it is NULL.
            Assert.Equal(new[] { "" }, grid.SelectedColumn("LIT_Lo"));
            meter.Find<TextBox>("textBoxFiltr").Text = "xyz";
            meter.WaitFor(() => grid.Rows.Count == 0);
            Assert.False(meter.Find<Button>("buttonEdit").Enabled);
            Assert.False(meter.Find<Button>("buttonDelete").Enabled);
            meter.Find<TextBox>("textBoxFiltr").Text = "";
            meter.WaitFor(() => grid.Rows.Count == 2);

            // Switch back to °C, where Oil, the read-only row, and Winding are listed.
            unit.SelectedItem = "°C";
            Button edit = meter.Find<Button>("buttonEdit");
            Button delete = meter.Find<Button>("buttonDelete");
            grid.Pick("LIT_Name", "Oil");
            Assert.False(edit.Enabled);
            Assert.False(delete.Enabled);
            grid.Pick("LIT_Name", "Winding");
            meter.WhenShown<frmEditTempLimit>(dialog =>
            {
                Assert.Equal("°C", Meter.In<Label>(dialog, "labelUnit1").Text);
                Assert.Equal("Winding", Meter.In<TextBox>(dialog, "textBoxName").Text);
                Assert.Equal("120", Meter.In<TextBox>(dialog, "textBoxHiLimits").Text);
                Assert.Equal("", Meter.In<TextBox>(dialog, "textBoxLoLimits").Text);
                Meter.In<TextBox>(dialog, "textBoxLoLimits").Text = "-5.5";
                Meter.In<Button>(dialog, "buttonOK").PerformClick();
            });
            edit.PerformClick();
            meter.Pump();
            // The new Lo keeps its decimal and shows as "-5.5" beside Oil's "-20".
            Assert.Equal(new[] { "-20", "-5.5" }, grid.Column("LIT_Lo"));

            grid.Pick("LIT_Name", "Winding");
            meter.AnswerYes();
            delete.PerformClick();
            meter.Pump();
            Assert.Equal(new[] { "Oil" }, grid.Column("LIT_Name"));

            meter.Close();
            // The file is read after Close, so the page has released it. ExecuteScalar returns the
            // integer column as a long, and null if no EN row named Tank with a NULL Lo exists.
            Assert.Equal(1L, Meter.Sql(meter.DataList, "SELECT LIT_Unit FROM LIMITS_T WHERE LIT_Name = 'Tank' AND LIT_Lang = 'EN' AND LIT_Lo IS NULL"));
        }
    }

    [Fact]
    public void Dialog_ChecksTheUnitsRange_AndColoursEachBoxByItsOwnValue()
    {
        using (Meter meter = new Meter())
        {
            meter.Open("EN", meter.DataList);
            meter.Select("dataList_LimitsT");
            meter.WhenShown<frmEditTempLimit>(dialog =>
            {
                Button ok = Meter.In<Button>(dialog, "buttonOK");
                TextBox name = Meter.In<TextBox>(dialog, "textBoxName");
                TextBox hi = Meter.In<TextBox>(dialog, "textBoxHiLimits");
                TextBox lo = Meter.In<TextBox>(dialog, "textBoxLoLimits");

                // An empty name keeps OK off, yet Hi is not red. Red marks only a box whose own
                // value is bad, so "x" in Lo reddens Lo alone.
                hi.Text = "50";
                Assert.False(ok.Enabled);
                Assert.NotEqual(Color.Red, hi.ForeColor);
                lo.Text = "x";
                hi.Text = "60";
                Assert.NotEqual(Color.Red, hi.ForeColor);
                Assert.Equal(Color.Red, lo.ForeColor);
                lo.Text = "";
                name.Text = "Oil";
                Assert.True(ok.Enabled);
                // In °C, 1000.5 is rejected and -1000 accepted.
                hi.Text = "1000.5";
                Assert.False(ok.Enabled);
                hi.Text = "-1000";
                Assert.True(ok.Enabled);

                // The box cuts input past two decimals, so 12.345 becomes 12.34.
                hi.Text = "12.345";
                Assert.Equal("12.34", hi.Text);
                Meter.In<Button>(dialog, "buttonCancel").PerformClick();
            });
            meter.Find<Button>("buttonAdd").PerformClick();
            meter.Pump();

            // With the filter on K, the next dialog uses the K range: 0 and 1201 are rejected,
            // 1200 accepted.
            meter.Find<ComboBox>("comboBoxUnitFilter").SelectedItem = "K";
            meter.WhenShown<frmEditTempLimit>(dialog =>
            {
                Button ok = Meter.In<Button>(dialog, "buttonOK");
                TextBox hi = Meter.In<TextBox>(dialog, "textBoxHiLimits");
                Meter.In<TextBox>(dialog, "textBoxName").Text = "Core";
                hi.Text = "0";
                Assert.False(ok.Enabled);
                hi.Text = "1200";
                Assert.True(ok.Enabled);
                hi.Text = "1201";
                Assert.False(ok.Enabled);
                Meter.In<Button>(dialog, "buttonCancel").PerformClick();
            });
            meter.Find<Button>("buttonAdd").PerformClick();
            meter.Pump();
        }
    }
}
