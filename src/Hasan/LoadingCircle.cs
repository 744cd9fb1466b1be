/*
 * Draws a still ring of twelve anti-aliased SteelBlue spokes. Setting Value changes the spoke
 * thickness and repaints through Invalidate, and double buffering keeps that redraw from
 * flickering.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hasan
{
    /// <summary>
    /// The loading indicator of the lists: a ring of spokes, Value the spokes' width.
    /// </summary>
    public class LoadingCircle : System.Windows.Forms.Control
    {
        private float value = 2F;

        public LoadingCircle()
        {
            this.DoubleBuffered = true;
            this.Size = new Size(40, 40);
        }

        public float Value
        {
            get { return this.value; }
            set { this.value = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The radius is pulled in by the pen width so thick spokes stay inside the control. At
            // the default 40 by 40 size and Value 2, radius is 18 and each spoke runs from 9 to 18
            // pixels out.
            float radius = Math.Min(this.Width, this.Height) / 2F - this.value;
            PointF center = new PointF(this.Width / 2F, this.Height / 2F);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = 0; i < 12; i++)
            {
                double angle = i * Math.PI / 6;
                // Alpha climbs by 16 per spoke, from 60 at i 0 to 236 at i 11, so the ring fades
                // around its 30 degree steps.
                using (Pen pen = new Pen(Color.FromArgb(60 + i * 16, Color.SteelBlue), this.value))
                {
                    e.Graphics.DrawLine(pen,
                        center.X + (float)Math.Cos(angle) * radius / 2, center.Y + (float)Math.Sin(angle) * radius / 2,
                        center.X + (float)Math.Cos(angle) * radius, center.Y + (float)Math.Sin(angle) * radius);
                }
            }
        }
    }
}
