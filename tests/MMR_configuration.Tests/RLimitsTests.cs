/*
 * Tests the resistance limits page, whose Hi and Lo columns hold a number and a unit as one text,
 * such as "500 mΩ". The first test lists the rows and filters them by language and text. It adds a
 * limit with a unit chosen by combo index, and edits a row whose text the dialog splits back into
 * number and unit. It then deletes two rows. The second test drives one dialog through value, unit
 * and name combinations and checks when OK is enabled.
 */
using System.Windows.Forms;
using MMR_configuration.Limits;
using Xunit;

public class RLimitsTests
{
    [Fact]
    public void RLimits_ListAddEditDelete_KeepingNumbersAndPrefixes()
    {
        using (Meter meter = new Meter())
        {
            meter.AssertEmptyPageHasNothingToEdit("dataList_LimitsR");
            string insert = "INSERT INTO LIMITS_R (LIR_ReadOnly, LIR_Lang, LIR_Name, LIR_Hi, LIR_Lo) VALUES (@p0, @p1, @p2, @p3, @p4)";
            // The read-only row has an empty Hi and only a Lo.
            Meter.Sql(meter.DataList, insert, true, "EN", "Insulation", "", "1.5 MΩ");
            Meter.Sql(meter.DataList, insert, false, "EN", "Winding", "500 mΩ", "100 mΩ");
            Meter.Sql(meter.DataList, insert, false, "PL", "Uzwojenie", "500 mΩ", "100 mΩ");
            meter.Open("EN", meter.DataList);
            meter.Select("dataList_LimitsR");
            DataGridView grid = meter.Find<DataGridView>("kryptonDataGridView1");

            Assert.Equal(new[] { "Insulation", "Winding" }, grid.Column("LIR_Name"));
            meter.Find<ComboBox>("comboBoxLangFilter").SelectedItem = "PL";
            Assert.Equal(new[] { "Uzwojenie" }, grid.Column("LIR_Name"));
            meter.Find<ComboBox>("comboBoxLangFilter").SelectedItem = "EN";
            meter.Find<TextBox>("textBoxFiltr").Text = "wind";
            meter.WaitFor(() => grid.Rows.Count == 1);
            meter.Find<TextBox>("textBoxFiltr").Text = "";
            meter.WaitFor(() => grid.Rows.Count == 2);

            meter.WhenShown<frmEditRLimit>(dialog =>
            {
                Meter.In<TextBox>(dialog, "textBoxName").Text = "Coil";
                Meter.In<TextBox>(dialog, "textBoxHiLimits").Text = "1.5";
                // The item at index 2 makes 1.5 come back as "1.5 kΩ". The Lo unit keeps its
                // default, which gives "200 Ω".
                Meter.In<ComboBox>(dialog, "comboBoxUnitHi").SelectedItem = Meter.In<ComboBox>(dialog, "comboBoxUnitHi").Items[2];
                Meter.In<TextBox>(dialog, "textBoxLoLimits").Text = "200";
                Meter.In<Button>(dialog, "buttonOK").PerformClick();
            });
            meter.Find<Button>("buttonAdd").PerformClick();
            meter.Pump();
            Assert.Equal(new[] { "Coil" }, grid.SelectedColumn("LIR_Name"));
            Assert.Equal(new[] { "1.5 kΩ" }, grid.SelectedColumn("LIR_Hi"));
            Assert.Equal(new[] { "200 Ω" }, grid.SelectedColumn("LIR_Lo"));
            meter.Find<TextBox>("textBoxFiltr").Text = "xyz";
            meter.WaitFor(() => grid.Rows.Count == 0);
            Assert.False(meter.Find<Button>("buttonEdit").Enabled);
            Assert.False(meter.Find<Button>("buttonDelete").Enabled);
            meter.Find<TextBox>("textBoxFiltr").Text = "";
            // Three rows now match: Insulation, Winding and Coil.
            meter.WaitFor(() => grid.Rows.Count == 3);

            Button edit = meter.Find<Button>("buttonEdit");
            Button delete = meter.Find<Button>("buttonDelete");
            grid.Pick("LIR_Name", "Insulation");
            Assert.False(edit.Enabled);
            Assert.False(delete.Enabled);
            grid.Pick("LIR_Name", "Winding");
            meter.WhenShown<frmEditRLimit>(dialog =>
            {
                Assert.Equal("Winding", Meter.In<TextBox>(dialog, "textBoxName").Text);
                // The stored "500 mΩ" reaches the dialog split into "500" in the box and "mΩ" in
                // the unit combo.
                Assert.Equal("500", Meter.In<TextBox>(dialog, "textBoxHiLimits").Text);
                Assert.Equal("mΩ", Meter.In<ComboBox>(dialog, "comboBoxUnitHi").Text);
                Assert.Equal("100", Meter.In<TextBox>(dialog, "textBoxLoLimits").Text);
                // Clearing Lo is allowed and is saved as an empty text.
                Meter.In<TextBox>(dialog, "textBoxLoLimits").Text = "";
                Meter.In<Button>(dialog, "buttonOK").PerformClick();
            });
            edit.PerformClick();
            meter.Pump();
            // The rows are in list order: Insulation, Winding, Coil. Only Winding's Lo changed, to
            // empty.
            Assert.Equal(new[] { "1.5 MΩ", "", "200 Ω" }, grid.Column("LIR_Lo"));
            Assert.Equal(new[] { "", "500 mΩ", "1.5 kΩ" }, grid.Column("LIR_Hi"));

            // Both rows are editable, so Delete is on. After confirming, only the read-only row is
            // left.
            grid.Pick("LIR_Name", "Winding", "Coil");
            meter.AnswerYes();
            delete.PerformClick();
            meter.Pump();
            Assert.Equal(new[] { "Insulation" }, grid.Column("LIR_Name"));
        }
    }

    [Fact]
    public void Dialog_KeepsOkOff_ForTooHighValue_HighNotAboveLow_AndEmptyName()
    {
        using (Meter meter = new Meter())
        {
            meter.Open("EN", meter.DataList);
            meter.Select("dataList_LimitsR");
            meter.WhenShown<frmEditRLimit>(dialog =>
            {
                Button ok = Meter.In<Button>(dialog, "buttonOK");
                TextBox name = Meter.In<TextBox>(dialog, "textBoxName");
                TextBox hi = Meter.In<TextBox>(dialog, "textBoxHiLimits");
                ComboBox hiUnit = Meter.In<ComboBox>(dialog, "comboBoxUnitHi");
                TextBox lo = Meter.In<TextBox>(dialog, "textBoxLoLimits");

                // With the default Hi unit, 1999 is accepted and 2000 is not. An empty name also
                // keeps OK off, so OK turns on only once a name is typed.
                hi.Text = "1999";
                Assert.False(ok.Enabled);
                name.Text = "Coil";
                Assert.True(ok.Enabled);
                hi.Text = "2000";
                Assert.False(ok.Enabled);
                // In the unit at index 2, 1.9 passes and 2 does not.
                hi.Text = "1.9";
                hiUnit.SelectedItem = hiUnit.Items[2];
                Assert.True(ok.Enabled);
                hi.Text = "2";
                Assert.False(ok.Enabled);

                // With Hi at 2 in the unit at index 3, a Lo of 2 keeps OK off and a Lo of 1 turns
                // it on.
                hiUnit.SelectedItem = hiUnit.Items[3];
                lo.Text = "2";
                Assert.False(ok.Enabled);
                lo.Text = "1";
                Assert.True(ok.Enabled);
                // Cancel gives the dialog a result, so the handler does not report it as left
                // open.
                Meter.In<Button>(dialog, "buttonCancel").PerformClick();
            });
            meter.Find<Button>("buttonAdd").PerformClick();
            meter.Pump();
        }
    }
}
