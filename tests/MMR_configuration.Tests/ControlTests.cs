using System.Linq;
using System.Windows.Forms;
using MMR_configuration.interfaceSetting;
using MMR_configuration.Limits;
using Xunit;

public class ControlTests
{
    private static readonly string[] pageKeys = { "dataList_ObiektTyp", "dataList_ObiektName", "dataList_LimitsT", "dataList_LimitsR", "dataList_Materials" };

    [Fact]
    public void Tree_ShowsEnglishCaptions_AndEachNodeOpensItsPage()
    {
        using (Meter meter = new Meter())
        {
            meter.Open("EN", meter.DataList, meter.InterfaceConfig);
            TreeView tree = meter.Tree;

            Assert.Equal(new[] { "Data lists", "Interface settings" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(pageKeys, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.Equal(new[] { "Object types", "Object names", "Temperature limits", "Resistance limits", "Materials" },
                         tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            System.Type[] pages = { typeof(ListObiectTypControls), typeof(ListObiectNameControls), typeof(ListTempLimitsControls), typeof(ListRLimitsControls), typeof(ListMaterialsControls) };
            for (int i = 0; i < pageKeys.Length; i++)
            {
                meter.Select(pageKeys[i]);
                Assert.IsType(pages[i], meter.Find<Control>("tableLayoutPanel1").Parent);
                Assert.Equal("Add", meter.Find<Control>("buttonAdd").Text);
            }
            meter.Select("interfaceSetting");
            Assert.IsType<interfaceSetting>(meter.Find<Control>("tableLayoutPanel1").Parent);

            meter.Select("dataList_Group");
            Assert.False(meter.Has("tableLayoutPanel1"));
        }
    }

    [Fact]
    public void UnknownLanguage_GivesPolishTexts_AndOnlyTheGivenFileShows()
    {
        using (Meter meter = new Meter())
        {
            meter.Open("XX", meter.InterfaceConfig);

            Assert.Equal(new[] { "Ustawienia interfejsu" }, meter.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            meter.Select("interfaceSetting");
            Assert.Equal("Język:", meter.Find<Control>("labelLang").Text);
        }
    }

    [Fact]
    public void InterfaceSettings_ShowStoredValues_AndSaveChangesWhenThePageCloses()
    {
        using (Meter meter = new Meter())
        {
            string[,] stored = { { "MAIN_Lang", "EN" }, { "MAIN_OffSound", "1" }, { "MAIN_TemperatureUnit", "1" }, { "MAIN_Pin", "456" } };
            for (int i = 0; i < stored.GetLength(0); i++)
            {
                Meter.Sql(meter.InterfaceConfig, "INSERT INTO CONFIG_STR (CON_Key, CON_Value) VALUES (@p0, @p1)", stored[i, 0], stored[i, 1]);
            }
            meter.Open("EN", meter.DataList, meter.InterfaceConfig);
            meter.Select("interfaceSetting");

            ComboBox language = meter.Find<ComboBox>("comboBoxLang");
            CheckBox sound = meter.Find<CheckBox>("checkBoxSound");
            ComboBox unit = meter.Find<ComboBox>("comboBoxTempUnit");
            MaskedTextBox pin = meter.Find<MaskedTextBox>("textBoxPIN");
            Assert.Equal("EN", language.SelectedItem);
            Assert.False(sound.Checked);
            Assert.Equal("K", unit.SelectedItem);
            Assert.Equal("456", pin.Text);

            language.SelectedItem = "PL";
            sound.Checked = true;
            unit.SelectedItem = "°C";
            pin.Text = "789";
            meter.Select("dataList_Group");

            string value(string key) => (string)Meter.Sql(meter.InterfaceConfig, "SELECT CON_Value FROM CONFIG_STR WHERE CON_Key = @p0", key);
            Assert.Equal("PL", value("MAIN_Lang"));
            Assert.Equal("0", value("MAIN_OffSound"));
            Assert.Equal("0", value("MAIN_TemperatureUnit"));
            Assert.Equal("789", value("MAIN_Pin"));
        }
    }

    [Fact]
    public void InterfaceSettings_WithNothingStored_ShowDefaults()
    {
        using (Meter meter = new Meter())
        {
            meter.Open("EN", meter.InterfaceConfig);
            meter.Select("interfaceSetting");

            Assert.Equal("PL", meter.Find<ComboBox>("comboBoxLang").SelectedItem);
            Assert.True(meter.Find<CheckBox>("checkBoxSound").Checked);
            Assert.Equal("°C", meter.Find<ComboBox>("comboBoxTempUnit").SelectedItem);
            Assert.Equal("123", meter.Find<MaskedTextBox>("textBoxPIN").Text);
        }
    }
}
