/*
 * Loads a language table from XML embedded in this assembly.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;

namespace MMR_configuration
{
    public class Zasoby
    {
        private static readonly Assembly assembly;

        static Zasoby()
        {
            Zasoby.assembly = Assembly.GetExecutingAssembly(); 
        }
         
        /// <summary>
        /// The resource name is built as MMR_configuration.Lang.&lt;langName&gt;.xml, so EN gives
        /// MMR_configuration.Lang.EN.xml. A name with no such resource falls back to PL. Null is
        /// returned when neither exists or loading throws, for example on malformed XML.
        /// </summary>
        public static XmlDocument LoadLang(string langName)
        {
            try
            {
                String s = "MMR_configuration.Lang." + langName + ".xml";
                Stream manifestResourceStream = Zasoby.assembly.GetManifestResourceStream(s);
                if (manifestResourceStream == null)
                {
                    s = "MMR_configuration.Lang.PL.xml";
                    manifestResourceStream = Zasoby.assembly.GetManifestResourceStream(s);
                }
                if (manifestResourceStream != null)
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(manifestResourceStream);
                    manifestResourceStream.Close();
                    manifestResourceStream = null;
                    return xmlDocument;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }
    }
}
