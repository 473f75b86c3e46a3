/*
 * Edits interface settings stored as key/value rows in the CONFIG_STR table of an SQLite file. The
 * constructor fills the combo boxes, opens the file and reads each setting into its control. When
 * the control's handle is destroyed, the values are written back and the file is vacuumed and
 * closed. All reads and writes go through the shared _Connection. When it is null or not open,
 * reads fall back to defaults and writes are skipped, so the control still shows values without a
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MMR_configuration.interfaceSetting
{
    public partial class interfaceSetting : UserControl
    {
        /// <summary>
        /// Keys are stored by their member names (key.ToString()), not by their numbers, so
        /// renaming a member leaves its stored row unreachable.
        /// </summary>
        private enum SettingKey
        {
            MAIN_Lang = 1,
            MAIN_UseScreenKeyboard = 2,
            MAIN_HideNoCriticalDialog = 3,
            MAIN_OffSound = 4,
            MAIN_TemperatureUnit = 5,
            MAIN_StartScreen = 6,
            MAIN_Pin = 7,

            //metody testowe
            TEST_AutoMetoda_LastSetting = 8,
            TEST_Rezystanyjny_LastSetting = 9,
            TEST_Indukcyjny_LastSetting = 10,
            TEST_Rejestrator_LastSetting = 11,
            TEST_EngineTemperature_LastSetting = 12
        }

        private MMR_Configuration_Control mainControl;
        /// <summary>
        /// Shared by every read, write and close; null when LoadFile failed or after CloseFile has
        /// run.
        /// </summary>
        private SQLiteConnection _Connection;

        public interfaceSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Combo items must be added before LoadAllSetting, because it finds the selection with
        /// Items.IndexOf.
        /// </summary>
        public interfaceSetting(MMR_Configuration_Control _mainControl, string file) : this()
        {
            tableLayoutPanel1.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1
                (ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            mainControl = _mainControl;
            mainControl.lang.WczytajAutoDlaKontenera(Controls, false, "interfaceSetting");

            comboBoxLang.Items.AddRange(ClassSeting.GetMeterLang());
            comboBoxTempUnit.Items.Add("°C");
            comboBoxTempUnit.Items.Add("K");

            _Connection = LoadFile(file);
            LoadAllSetting();
        }

        private void LoadAllSetting()
        {
            comboBoxLang.SelectedIndex = comboBoxLang.Items.IndexOf(getValue(SettingKey.MAIN_Lang, "PL"));
            // The file stores a sound-off flag, so the check box shows its inverse: a stored "1"
            // gives true and leaves the box unchecked, while a missing key gives false and leaves
            // it checked.
            checkBoxSound.Checked = !getValue(SettingKey.MAIN_OffSound, false);
            // Any stored value other than "0" selects K. SaveAllSetting writes the selected index
            // back, which round-trips because °C is item 0 and K is item 1.
            if (getValue(SettingKey.MAIN_TemperatureUnit, "0") == "0")
                comboBoxTempUnit.SelectedIndex = comboBoxTempUnit.Items.IndexOf("°C");
            else
                comboBoxTempUnit.SelectedIndex = comboBoxTempUnit.Items.IndexOf("K");
            // The mask "000" takes three digits; "123" is used only when the key is absent.
            textBoxPIN.Text = getValue(SettingKey.MAIN_Pin, "123");
        }

        private void SaveAllSetting()
        {
            setSetting(SettingKey.MAIN_Lang, comboBoxLang.SelectedItem.ToString());
            // Checked means sound on, so "0" (sound not off) is written, matching the inversion in
            // LoadAllSetting.
            if (checkBoxSound.Checked == true)
                setSetting(SettingKey.MAIN_OffSound, "0"); //innego typu zmienna wymagana na serwerze, stąd inna ekspresja
            else
                setSetting(SettingKey.MAIN_OffSound, "1");
            
            setSetting(SettingKey.MAIN_TemperatureUnit, comboBoxTempUnit.SelectedIndex.ToString());
            setSetting(SettingKey.MAIN_Pin, textBoxPIN.Text);
        }

        /// <summary>
        /// Returns an open connection, or null when the file does not exist or opening throws; in
        /// that case the error is logged and any partly created connection is disposed.
        /// </summary>
        public static SQLiteConnection LoadFile(string file)
        {
            SQLiteConnection connection = null;
            if (File.Exists(file))
            {
                try
                {
                    connection = new SQLiteConnection("Data Source=" + file + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;UseUTF8Encoding=True;");
                    connection.Open();
                    return connection;
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex.Message);

                    if (connection != null)
                    {
                        connection.Dispose();
                        connection = null;
                    }
                }
            }
            return null;
        }

        private void CloseFile()
        {
            // The vacuum must run before Close, since Defragmentacja acts only on an open
            // connection. Nulling the field makes a second call do nothing.
            if (dataBaseIsOpen)
            {
                Defragmentacja();
                _Connection.Close();
                _Connection.Dispose();
                _Connection = null;
            }
        }

        private bool dataBaseIsOpen
        {
            get
            {
                // True only for a non-null connection in the Open state; every read, write and
                // vacuum checks this first.
                return _Connection != null && _Connection.State == System.Data.ConnectionState.Open;
            }
        }

        /// <summary>
        /// Odfragmentacja po zakończeniu pracy na plikiem SQL
        /// </summary>
        public void Defragmentacja()
        {
            // Rebuilds the file with VACUUM, then waits 500 ms and pumps the message loop. Any
            // exception from the command is swallowed, so closing continues either way.
            GC.Collect();
            if (dataBaseIsOpen)
            {
                try
                {
                    using (SQLiteCommand command = new SQLiteCommand()
                    {
                        CommandText = "VACUUM;",
                        Connection = _Connection
                    })
                    {
                        command.ExecuteNonQuery();
                    }
                    Thread.Sleep(500);
                    Application.DoEvents();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Pobranie wartości z pliku
        /// </summary>
        /// <param name="key">Wartość pobierana na podstawie nazwy klucza</param>
        /// <param name="defaultValue">Wartość zwracana jeżeli nie zostanie znaleziona w pliki</param>
        private string getValue(SettingKey key, string defaultValue)
        {
            if (dataBaseIsOpen)
            {
                using (SQLiteCommand command = new SQLiteCommand(_Connection)
                {
                    CommandText = "SELECT `CON_Value` FROM `CONFIG_STR` WHERE `CON_Key`=@CON_Key"
                })
                {
                    command.Parameters.Add("@CON_Key", System.Data.DbType.String).Value = key.ToString();
                    // ExecuteScalar gives null when no row has this key, which is the case where
                    // the default is returned.
                    object o = command.ExecuteScalar();
                    if (o != null)
                        return o.ToString();
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Pobranie wartości z pliku
        /// </summary>
        /// <param name="key">Wartość pobierana na podstawie nazwy klucza</param>
        /// <param name="defaultValue">Wartość zwracana jeżeli nie zostanie znaleziona w pliki</param>
        private bool getValue(SettingKey key, bool defaultValue)
        {
            // Passing null as the default tells a missing key apart from a stored one: only "1"
            // maps to true, and any other stored text maps to false.
            string s = getValue(key, null);
            if (s == null)
                return defaultValue;
            if (s == "1")
                return true;
            return false;
        }

        /// <summary>
        /// Zapisanie wartości w pliku
        /// </summary>
        /// <param name="key">Klucz pod którym mozna odnaleść wartość</param>
        /// <param name="value">Wartość jaka ma być zapisana w pliku</param>
        private void setSetting(SettingKey key, string value)
        {
            if (dataBaseIsOpen)
            {
                // Deleting before inserting leaves exactly one row for the key after each save.
                // When the connection is not open, the value is dropped without an error.
                using (SQLiteCommand command = new SQLiteCommand(_Connection)
                {
                    CommandText = "DELETE FROM `CONFIG_STR` WHERE `CON_Key`=@CON_Key"
                })
                {
                    command.Parameters.Add("@CON_Key", System.Data.DbType.String).Value = key.ToString();
                    command.ExecuteNonQuery();
                    // Cleared so that @CON_Key can be added again alongside @CON_Value for the
                    // INSERT on the same command.
                    command.Parameters.Clear();
                    command.CommandText = "INSERT INTO  `CONFIG_STR` (`CON_Key`,`CON_Value`) VALUES (@CON_Key, @CON_Value);";
                    command.Parameters.Add("@CON_Key", System.Data.DbType.String).Value = key.ToString();
                    command.Parameters.Add("@CON_Value", System.Data.DbType.String).Value = value;
                    command.ExecuteNonQuery();
                }
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Saving must come before CloseFile, because setSetting writes only while the
            // connection is open.
            SaveAllSetting();
            CloseFile();
            base.OnHandleDestroyed(e);
        }
    }
}
