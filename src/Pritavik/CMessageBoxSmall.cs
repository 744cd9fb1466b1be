using System.Drawing;
using System.Windows.Forms;

namespace Pritavik
{
    /// <summary>
    /// A small message that closes itself.
    /// </summary>
    public static class CMessageBoxSmall
    {
        /// <summary>
        /// Shows the text at x, y of the active window (or the first open one; of the screen when there is none) for that many seconds.
        /// </summary>
        public static void ShowBox(string text, int seconds, int x, int y)
        {
            CBalloonBase box = new CBalloonBase();
            Label message = new Label();
            Timer timer = new Timer();
            message.AutoSize = true;
            message.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            message.Location = new System.Drawing.Point(12, 12);
            message.Text = text;
            box.BackColor = System.Drawing.Color.LightYellow;
            box.Controls.Add(message);
            box.ClientSize = new System.Drawing.Size(message.PreferredWidth + 24, message.PreferredHeight + 24);
            Form owner = Form.ActiveForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
            box.Location = owner != null ? owner.PointToScreen(new Point(x, y)) : new Point(x, y);
            timer.Interval = seconds * 1000;
            timer.Tick += delegate { timer.Dispose(); box.Close(); };
            box.Show();
            timer.Start();
        }
    }
}
