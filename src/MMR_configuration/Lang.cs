using System.Windows.Forms;
using System.Xml;

namespace MMR_configuration
{
    /// <summary>
    /// Texts of one language file: the root element carries the language code, each section is an
    /// element under it, and each text an element of the section named by its key.
    /// </summary>
    internal class Lang
    {
        private readonly XmlDocument document;

        /// <summary>
        /// A null document leaves every text at its default.
        /// </summary>
        internal Lang(XmlDocument document)
        {
            this.document = document;
        }

        /// <summary>
        /// The file's own language code, one of ClassSeting.GetMeterLang; without a file, PL, the
        /// language LoadLang falls back to.
        /// </summary>
        internal string WczytajJezyk()
        {
            if (document == null || document.DocumentElement == null)
            {
                return ClassSeting.GetMeterLang()[0];
            }
            return document.DocumentElement.GetAttribute("code");
        }

        internal string ReadString(string section, string key, string defaultValue)
        {
            XmlElement text = document?.DocumentElement?[section]?[key];
            return text == null ? defaultValue : text.InnerText;
        }

        /// <summary>
        /// Sets the Text of every control in the collection, and in the containers inside it, whose
        /// Name is a key of the section. With caption true the collection's owner, a dialog, also
        /// takes its caption from the section's key "caption".
        /// </summary>
        internal void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool caption, string section)
        {
            if (caption)
            {
                controls.Owner.Text = ReadString(section, "caption", controls.Owner.Text);
            }
            foreach (Control control in controls)
            {
                control.Text = ReadString(section, control.Name, control.Text);
                WczytajAutoDlaKontenera(control.Controls, false, section);
            }
        }
    }
}
