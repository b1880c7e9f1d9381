// Stand-in for the MaterialSkin library: the form and controls that the project uses.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    /// <summary>
    /// A window with a 64-pixel header in the primary colour; the ordinary border stays for
    /// moving and closing.
    /// </summary>
    public class MaterialForm : Form
    {
        private Font titleFont;

        public MaterialForm()
        {
            DoubleBuffered = true;
            titleFont = Font;
        }

        public MaterialSkinManager SkinManager
        {
            get { return MaterialSkinManager.Instance; }
        }

        public bool Sizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }

        public void SetTitleFont(Font font)
        {
            titleFont = font;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ColorScheme scheme = SkinManager.ColorScheme;
            using (var brush = new SolidBrush(scheme.PrimaryColor))
            {
                e.Graphics.FillRectangle(brush, 0, 0, ClientSize.Width, 64);
            }
            TextRenderer.DrawText(e.Graphics, Text, titleFont, new Rectangle(16, 0, ClientSize.Width - 32, 64), scheme.TextColor, TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// Its own tab strip is squeezed out of sight: MaterialTabSelector shows the tabs.
    /// </summary>
    public class MaterialTabControl : TabControl
    {
        public MaterialTabControl()
        {
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(0, 1);
        }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    /// <summary>
    /// Draws a tab for each page of BaseTabControl and selects the page whose tab is clicked.
    /// </summary>
    public class MaterialTabSelector : Control
    {
        private MaterialTabControl baseTabControl;

        public MaterialTabSelector()
        {
            DoubleBuffered = true;
        }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; }

        public MaterialTabControl BaseTabControl
        {
            get { return baseTabControl; }
            set
            {
                baseTabControl = value;
                baseTabControl.SelectedIndexChanged += (s, e) => Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ColorScheme scheme = MaterialSkinManager.Instance.ColorScheme;
            e.Graphics.Clear(scheme.PrimaryColor);
            int count = baseTabControl.TabCount;
            for (int i = 0; i < count; i++)
            {
                var tab = new Rectangle(i * Width / count, 0, Width / count, Height);
                TextRenderer.DrawText(e.Graphics, baseTabControl.TabPages[i].Text, Font, tab, scheme.TextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                if (i == baseTabControl.SelectedIndex)
                {
                    using (var brush = new SolidBrush(scheme.AccentColor))
                    {
                        e.Graphics.FillRectangle(brush, tab.X, Height - 2, tab.Width, 2);
                    }
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (baseTabControl.TabCount > 0)
                baseTabControl.SelectedIndex = e.X * baseTabControl.TabCount / Width;
        }
    }

    /// <summary>
    /// Draws its own column headers and rows (OwnerDraw), in the skin manager's font unless its own is set.
    /// </summary>
    public class MaterialListView : ListView
    {
        private Font ownFont;

        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public Point MouseLocation { get; set; }

        public override Font Font
        {
            get { return ownFont ?? MaterialSkinManager.Instance.Font ?? base.Font; }
            set { ownFont = value; base.Font = value; }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            TextRenderer.DrawText(e.Graphics, e.Header.Text, Font, e.Bounds, Color.Gray, TextFormatFlags.VerticalCenter);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.Graphics.FillRectangle(e.Item.Selected ? Brushes.LightGray : Brushes.White, e.Bounds);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, e.Bounds, Color.Black, TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// A label in the skin manager's font unless its own is set.
    /// </summary>
    public class MaterialLabel : Label
    {
        private Font ownFont;

        public int Depth { get; set; }
        public MouseState MouseState { get; set; }

        public override Font Font
        {
            get { return ownFont ?? MaterialSkinManager.Instance.Font ?? base.Font; }
            set { ownFont = value; base.Font = value; }
        }
    }
}
