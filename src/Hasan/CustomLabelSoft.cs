using System.Drawing;
using System.Windows.Forms;

namespace Hasan
{
    /// <summary>
    /// A column header label with a soft border.
    /// </summary>
    public class CustomLabelSoft : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.Silver, ButtonBorderStyle.Solid);
        }
    }
}
