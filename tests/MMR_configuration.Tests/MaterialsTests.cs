using System.Drawing;
using System.Windows.Forms;
using MMR_configuration.Limits;
using Xunit;

public class MaterialsTests
{
    private const string insert = "INSERT INTO MATERIALS (MAT_ReadOnly, MAT_Lang, MAT_Name, MAT_Alpha) VALUES (@p0, @p1, @p2, @p3)";

    [Fact]
    public void Materials_ListAddEditDelete_StoringTheAlphaAsTyped()
    {
        using (Meter meter = new Meter())
        {
            meter.AssertEmptyPageHasNothingToEdit("dataList_Materials");
            Meter.Sql(meter.DataList, insert, true, "EN", "Copper", 0.00393);
            Meter.Sql(meter.DataList, insert, false, "EN", "Aluminium", 0.00403);
            Meter.Sql(meter.DataList, insert, false, "PL", "Miedź", 0.00393);
            meter.Open("EN", meter.DataList);
            meter.Select("dataList_Materials");
            DataGridView grid = meter.Find<DataGridView>("kryptonDataGridView1");

            Assert.Equal(new[] { "Copper", "Aluminium" }, grid.Column("MAT_Name"));
            meter.Find<ComboBox>("comboBoxLangFilter").SelectedItem = "PL";
            Assert.Equal(new[] { "Miedź" }, grid.Column("MAT_Name"));
            meter.Find<ComboBox>("comboBoxLangFilter").SelectedItem = "EN";
            meter.Find<TextBox>("textBoxFiltr").Text = "alu";
            meter.WaitFor(() => grid.Rows.Count == 1);
            Assert.Equal(new[] { "Aluminium" }, grid.Column("MAT_Name"));
            meter.Find<TextBox>("textBoxFiltr").Text = "";
            meter.WaitFor(() => grid.Rows.Count == 2);

            Button edit = meter.Find<Button>("buttonEdit");
            Button delete = meter.Find<Button>("buttonDelete");
            grid.Pick("MAT_Name", "Copper");
            Assert.False(edit.Enabled);
            Assert.False(delete.Enabled);

            meter.WhenShown<frmEditMaterials>(dialog =>
            {
                Button ok = Meter.In<Button>(dialog, "buttonOK");
                TextBox alpha = Meter.In<TextBox>(dialog, "textBoxAlpha");
                Meter.In<TextBox>(dialog, "textBoxName").Text = "Nickel";
                alpha.Text = "abc";
                Assert.False(ok.Enabled);
                Assert.Equal(Color.Red, alpha.ForeColor);
                alpha.Text = "0.00618";
                Assert.NotEqual(Color.Red, alpha.ForeColor);
                ok.PerformClick();
            });
            meter.Find<Button>("buttonAdd").PerformClick();
            meter.Pump();
            Assert.Equal(new[] { "Nickel" }, grid.SelectedColumn("MAT_Name"));
            Assert.Equal(new[] { "0.00618" }, grid.SelectedColumn("MAT_Alpha"));

            grid.Pick("MAT_Name", "Aluminium");
            meter.WhenShown<frmEditMaterials>(dialog =>
            {
                Assert.Equal("Aluminium", Meter.In<TextBox>(dialog, "textBoxName").Text);
                Assert.Equal("0.00403", Meter.In<TextBox>(dialog, "textBoxAlpha").Text);
                Meter.In<TextBox>(dialog, "textBoxAlpha").Text = "0.0042";
                Meter.In<Button>(dialog, "buttonOK").PerformClick();
            });
            edit.PerformClick();
            meter.Pump();
            Assert.Equal(new[] { "0.00393", "0.0042", "0.00618" }, grid.Column("MAT_Alpha"));

            grid.Pick("MAT_Name", "Aluminium", "Nickel");
            meter.AnswerYes();
            delete.PerformClick();
            meter.Pump();
            Assert.Equal(new[] { "Copper" }, grid.Column("MAT_Name"));
        }
    }

    [Fact]
    public void NameFilterMatchingNothing_EmptiesTheShownList_AndTurnsEditAndDeleteOff()
    {
        using (Meter meter = new Meter())
        {
            Meter.Sql(meter.DataList, insert, false, "PL", "Miedź", 0.00393);
            meter.Open("PL", meter.DataList);
            meter.Select("dataList_Materials");
            DataGridView grid = meter.Find<DataGridView>("kryptonDataGridView1");
            grid.Pick("MAT_Name", "Miedź");
            // Scrolled to the first row; Mono reports no first displayed cell until one is set.
            grid.FirstDisplayedCell = grid.Rows[0].Cells["MAT_Name"];

            meter.Find<TextBox>("textBoxFiltr").Text = "xyz";
            meter.WaitFor(() => grid.Rows.Count == 0);
            Assert.Empty(grid.Rows);
            Assert.False(meter.Find<Button>("buttonEdit").Enabled);
            Assert.False(meter.Find<Button>("buttonDelete").Enabled);
        }
    }
}
