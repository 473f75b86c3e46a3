/*
 * Supplies the fixed language codes, PL then EN, as a new array on every call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace MMR_configuration
{
    internal class ClassSeting
    {
        internal static string[] GetMeterLang()
        {
            List<string> values = new List<string>
            {
                "PL",
                "EN"
            };
            return values.ToArray();
        }
    }
}
