using System.Drawing;

namespace AutomationMachine.UI.Common
{
    /// <summary>
    /// The console's palette: the dark bar colour, the accents for hover and press, and the text.
    /// </summary>
    public static class AMColors
    {
        public static Color Color1() => Color.FromArgb(37, 52, 72);
        public static Color Color2() => Color.FromArgb(214, 228, 242);
        public static Color Color3() => Color.FromArgb(160, 190, 222);
        public static Color Color6() => Color.FromArgb(58, 80, 108);
        public static Color Color7() => Color.FromArgb(236, 239, 243);
        public static Color FontColor() => Color.FromArgb(37, 52, 72);
    }
}
