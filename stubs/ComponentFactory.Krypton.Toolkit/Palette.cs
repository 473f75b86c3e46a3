// Stand-in for the Krypton Toolkit, which no registry here serves: the palette answers the
// system colours, and the enums hold only the members the project names.
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteBackStyle { FormMain, ControlClientNormal, ControlAlternate, ControlGroupLeft, PanelAlternate, PanelSeventh, InputControlRibbon }

    public enum PaletteBorderStyle { }

    public enum ButtonStyle { }

    public enum PaletteState { Normal, Tracking }

    public enum PaletteContentStyle { LabelNormalPanel, TabHighProfile }

    public enum LabelStyle { NormalControl }

    public class KryptonPalette
    {
        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            return SystemColors.Control;
        }

        public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state)
        {
            return SystemColors.ControlText;
        }
    }

    public static class KryptonManager
    {
        private static readonly KryptonPalette palette = new KryptonPalette();

        public static KryptonPalette CurrentGlobalPalette
        {
            get { return palette; }
        }
    }
}
