using System.Drawing;
using System.Windows.Forms;

namespace Pritavik
{
    /// <summary>
    /// A balloon: a small borderless window, not in the taskbar, shown near a point of a form,
    /// its frame painted in two colours (top and left, bottom and right).
    /// </summary>
    public class CBalloonBase : Form
    {
        private Color frameTopLeft = Color.Gray;
        private Color frameBottomRight = Color.DimGray;
        protected int tailOffset = 5;
        private Point? anchor;

        public CBalloonBase()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
        }

        public double FadeAmount
        {
            get { return this.Opacity; }
            set { this.Opacity = value; }
        }

        public Color FrameTopLeft
        {
            get { return this.frameTopLeft; }
            set { this.frameTopLeft = value; this.Invalidate(); }
        }

        public Color FrameBottomRight
        {
            get { return this.frameBottomRight; }
            set { this.frameBottomRight = value; this.Invalidate(); }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Shows the balloon beside that point of the form (a client point), inside the screen.
        /// </summary>
        public void setBalloonPosition(Form form, Point point)
        {
            this.anchor = form.PointToScreen(point);
            this.Place();
        }

        /// <summary>
        /// Places it again once Load has scaled it to its font.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (this.anchor.HasValue)
                this.Place();
        }

        private void Place()
        {
            int offset = this.tailOffset + 10;
            Point p = this.anchor.Value;
            Rectangle screen = Screen.FromPoint(p).WorkingArea;
            p.Offset(offset, offset);
            if (p.X + this.Width > screen.Right)
                p.X -= this.Width + 2 * offset;
            if (p.Y + this.Height > screen.Bottom)
                p.Y -= this.Height + 2 * offset;
            this.Location = p;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int right = this.ClientSize.Width - 1;
            int bottom = this.ClientSize.Height - 1;
            using (Pen topLeft = new Pen(this.frameTopLeft, 2))
                e.Graphics.DrawLines(topLeft, new Point[] { new Point(0, bottom), new Point(0, 0), new Point(right, 0) });
            using (Pen bottomRight = new Pen(this.frameBottomRight, 2))
                e.Graphics.DrawLines(bottomRight, new Point[] { new Point(right, 0), new Point(right, bottom), new Point(0, bottom) });
        }
    }
}
