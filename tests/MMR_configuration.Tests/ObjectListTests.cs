/*
 * Runs one scenario against two list pages that differ only in table, column prefix, dialog type
 * and dialog caption. It seeds rows straight into the temporary dataList file with SQL, then
 * drives the opened control. It checks the language filter, the delayed text filter, and that a
 * read-only row blocks Edit and Delete. It then adds and edits a row through the dialog, deletes
 * two rows after a confirmation, and finally counts the rows left in the file.
 */
using System.Windows.Forms;
using MMR_configuration.Limits;
using Xunit;

public class ObjectListTests
{
    /// <summary>
    /// The object types and object names pages differ only in table, columns and dialog.
    /// </summary>
    private static void ListAddEditDelete<TDialog>(string node, string table, string prefix, string caption) where TDialog : frmEditObiectTyp
    {
        using (Meter meter = new Meter())
        {
            // The empty check opens and closes its own form before any row exists, so the Open
            // below is the first to read the inserted rows.
            meter.AssertEmptyPageHasNothingToEdit(node);
            // The prefix names the columns, so "OBT" gives OBT_ReadOnly, OBT_Lang and OBT_Value.
            string insert = "INSERT INTO " + table + " (" + prefix + "_ReadOnly, " + prefix + "_Lang, " + prefix + "_Value) VALUES (@p0, @p1, @p2)";
            // The read-only row is the one whose selection must keep Edit and Delete off further
            // down.
            Meter.Sql(meter.DataList, insert, true, "EN", "Transformer");
            Meter.Sql(meter.DataList, insert, false, "EN", "Motor");
            Meter.Sql(meter.DataList, insert, false, "PL", "Silnik");
            meter.Open("EN", meter.DataList);
            meter.Select(node);
            DataGridView grid = meter.Find<DataGridView>("kryptonDataGridView1");
            string value = prefix + "_Value";

            // With the page opened in EN, the PL row is hidden.
            Assert.Equal(new[] { "Transformer", "Motor" }, grid.Column(value));
            meter.Find<ComboBox>("comboBoxLangFilter").SelectedItem = "PL";
            Assert.Equal(new[] { "Silnik" }, grid.Column(value));
            meter.Find<ComboBox>("comboBoxLangFilter").SelectedItem = "EN";

            meter.Find<TextBox>("textBoxFiltr").Text = "mot";
            // The text filter is not applied at once: right after the text changes both rows are
            // still listed, and only pumping the page's timers narrows them to one.
            Assert.Equal(2, grid.Rows.Count);
            meter.WaitFor(() => grid.Rows.Count == 1);
            Assert.Equal(new[] { "Motor" }, grid.Column(value));
            meter.Find<TextBox>("textBoxFiltr").Text = "";
            meter.WaitFor(() => grid.Rows.Count == 2);

            Button edit = meter.Find<Button>("buttonEdit");
            Button delete = meter.Find<Button>("buttonDelete");
            grid.Pick(value, "Transformer");
            Assert.False(edit.Enabled);
            Assert.False(delete.Enabled);
            grid.Pick(value, "Motor");
            Assert.True(edit.Enabled);
            Assert.True(delete.Enabled);
            // A filter that matches nothing leaves no row selected, so both buttons must turn off.
            meter.Find<TextBox>("textBoxFiltr").Text = "xyz";
            meter.WaitFor(() => grid.Rows.Count == 0);
            Assert.False(edit.Enabled);
            Assert.False(delete.Enabled);
            meter.Find<TextBox>("textBoxFiltr").Text = "";
            meter.WaitFor(() => grid.Rows.Count == 2);

            // The handler is registered before the click because the dialog runs modally:
            // PerformClick returns only after it closes, and the timer fires inside that modal
            // loop. A whitespace-only name must keep OK off.
            meter.WhenShown<TDialog>(dialog =>
            {
                Assert.Equal(caption, dialog.Text);
                Button ok = Meter.In<Button>(dialog, "buttonOK");
                Meter.In<TextBox>(dialog, "textBoxName").Text = "   ";
                Assert.False(ok.Enabled);
                Meter.In<TextBox>(dialog, "textBoxName").Text = "Pump";
                ok.PerformClick();
            });
            meter.Find<Button>("buttonAdd").PerformClick();
            // Pumping here rethrows any assertion that failed inside the dialog handler.
            meter.Pump();
            Assert.Equal(new[] { "Transformer", "Motor", "Pump" }, grid.Column(value));
            // The added row comes back selected and editable.
            Assert.Equal(new[] { "Pump" }, grid.SelectedColumn(value));
            Assert.Equal(new[] { "False" }, grid.SelectedColumn(prefix + "_ReadOnly"));

            meter.WhenShown<TDialog>(dialog =>
            {
                Assert.Equal("Pump", Meter.In<TextBox>(dialog, "textBoxName").Text);
                Meter.In<TextBox>(dialog, "textBoxName").Text = "Pump 2";
                Meter.In<Button>(dialog, "buttonOK").PerformClick();
            });
            edit.PerformClick();
            meter.Pump();
            Assert.Equal(new[] { "Transformer", "Motor", "Pump 2" }, grid.Column(value));

            // A selection that includes the read-only row disables both buttons; two editable rows
            // enable Delete.
            grid.Pick(value, "Transformer", "Motor");
            Assert.False(edit.Enabled);
            Assert.False(delete.Enabled);
            grid.Pick(value, "Motor", "Pump 2");
            Assert.True(delete.Enabled);
            // The Yes answer is queued before the click, for the confirmation box it opens.
            meter.AnswerYes();
            delete.PerformClick();
            meter.Pump();
            Assert.Equal(new[] { "Transformer" }, grid.Column(value));

            // The page is closed first so it releases the file. Three seeded rows plus Pump, minus
            // Motor and Pump 2, leave 2: Transformer and the hidden Silnik.
            meter.Close();
            Assert.Equal(2L, Meter.Sql(meter.DataList, "SELECT COUNT(*) FROM " + table));
        }
    }

    [Fact]
    public void ObjectTypes_ListAddEditDelete()
    {
        ListAddEditDelete<frmEditObiectTyp>("dataList_ObiektTyp", "OBIECT_TYP", "OBT", "Object type");
    }

    [Fact]
    public void ObjectNames_ListAddEditDelete()
    {
        // This works with the shared method because frmEditObiectName satisfies its constraint of
        // deriving from frmEditObiectTyp.
        ListAddEditDelete<frmEditObiectName>("dataList_ObiektName", "OBIECT_NAME", "OBN", "Object name");
    }
}
