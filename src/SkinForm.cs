using System;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using CSMapTools.Properties;

namespace CSMapTools
{
    /// <summary>
    /// Offers the Primary colours; a pick recolours the app at once and is saved for the next start.
    /// </summary>
    public class SkinForm : MaterialForm
    {
        /// <summary>
        /// Builds one 48×48 flat button per Primary value in a fixed 360×136 window, laid out left
        /// to right and wrapping inside the panel.
        /// </summary>
        public SkinForm()
        {
            var panel = new FlowLayoutPanel();
            panel.Location = new Point(8, 72);
            panel.Size = new Size(344, 56);
            foreach (Primary color in Enum.GetValues(typeof(Primary)))
            {
                var btn = new Button();
                btn.Size = new Size(48, 48);
                btn.FlatStyle = FlatStyle.Flat;
                // The button colour comes from the same ColorScheme that SetColor builds, so after
                // a pick its BackColor equals the skin's PrimaryColor exactly. The tests compare
                // the two directly.
                btn.BackColor = new ColorScheme(color, color, color, Accent.Orange200, TextShade.WHITE).PrimaryColor;
                // The foreach variable is fresh on each pass, so each lambda keeps its own colour
                // and not the last one in the loop.
                btn.Click += (s, e) => SetColor(color);
                panel.Controls.Add(btn);
            }
            this.ClientSize = new Size(360, 136);
            this.Controls.Add(panel);
            this.MaximizeBox = false;
            this.Sizable = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "主题";
        }

        private void SetColor(Primary color)
        {
            // Applied to the shared SkinManager first, then stored and saved, so the saved value
            // always matches the colour on screen.
            SkinManager.ColorScheme = new ColorScheme(color, color, color, Accent.Orange200, TextShade.WHITE);
            MapToolsSettings.Default.color = color;
            MapToolsSettings.Default.Save();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Undoes the disabling done by the opener. This needs the form to have been shown with
            // an owner, or Owner is null here.
            Owner.Enabled = true;
        }
    }
}
