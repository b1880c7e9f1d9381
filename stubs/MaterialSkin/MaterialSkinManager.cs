// Stand-in for the MaterialSkin library: the one shared skin manager, its colour scheme and enums.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin
{
    public enum Primary
    {
        Indigo500 = 0x3F51B5,
        Blue500 = 0x2196F3,
        Teal500 = 0x009688,
        Green600 = 0x43A047,
        Red500 = 0xF44336,
        BlueGrey800 = 0x37474F
    }

    public enum Accent
    {
        Orange200 = 0xFFCC80
    }

    public enum TextShade
    {
        WHITE = 0xFFFFFF
    }

    public enum MouseState
    {
        HOVER,
        OUT
    }

    public class ColorScheme
    {
        public readonly Color PrimaryColor, AccentColor, TextColor;

        /// <summary>
        /// The header and tabs use only the primary colour, so the dark and light ones are not kept.
        /// </summary>
        public ColorScheme(Primary primary, Primary darkPrimary, Primary lightPrimary, Accent accent, TextShade textShade)
        {
            PrimaryColor = ToColor((int)primary);
            AccentColor = ToColor((int)accent);
            TextColor = ToColor((int)textShade);
        }

        private static Color ToColor(int rgb)
        {
            return Color.FromArgb(255, Color.FromArgb(rgb));
        }
    }

    public class MaterialSkinManager
    {
        public static readonly MaterialSkinManager Instance = new MaterialSkinManager();
        private ColorScheme colorScheme = new ColorScheme(Primary.Indigo500, Primary.Indigo500, Primary.Indigo500, Accent.Orange200, TextShade.WHITE);

        /// <summary>
        /// Font of labels and lists that have none of their own; null keeps the ambient font.
        /// </summary>
        public Font Font { get; private set; }

        public ColorScheme ColorScheme
        {
            get { return colorScheme; }
            set
            {
                colorScheme = value;
                Repaint();
            }
        }

        public void SetFont(Font font)
        {
            Font = font;
            Repaint();
        }

        private static void Repaint()
        {
            foreach (Form form in Application.OpenForms)
            {
                form.Invalidate(true);
            }
        }
    }
}
