using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace CSMapTools
{
    /// <summary>
    /// A message with 确定 (btn1) and 取消 (btn2) along the bottom. The caller wires every Click,
    /// so the popup has no close box of its own.
    /// </summary>
    public class PopupForm : MaterialForm
    {
        public MaterialLabel lb;
        public Button btn1;
        public Button btn2;

        public PopupForm()
        {
            this.lb = new MaterialLabel();
            this.btn1 = new Button();
            this.btn2 = new Button();
            this.lb.Location = new Point(16, 76);
            this.lb.Size = new Size(328, 60);
            this.lb.TextAlign = ContentAlignment.MiddleCenter;
            this.btn1.Location = new Point(60, 146);
            this.btn1.Size = new Size(110, 34);
            this.btn1.Text = "确定";
            this.btn2.Location = new Point(190, 146);
            this.btn2.Size = new Size(110, 34);
            this.btn2.Text = "取消";
            this.ClientSize = new Size(360, 190);
            this.Controls.Add(this.lb);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn2);
            this.ControlBox = false;
            this.Sizable = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
