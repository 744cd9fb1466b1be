/*
 * Panel that paints its background as a path gradient, white at the centre of the client rectangle
 * fading to BackColor at every edge, and repaints in full whenever its size changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ISCMS.Control
{
	public class Legend: Panel
    {
		private int gradientType;

		public Legend():base()
		{
			InitializeComponent();
		}

		public int GradientType
		{
			get
			{
				return gradientType;
			}
			set
			{
				gradientType = value;
			}
		}

		private void InitializeComponent()
		{
			this.Name ="CPanel";
			this.Size = new System.Drawing.Size(480, 160);

			this.SizeChanged += new EventHandler(CPanel_SizeChanged);
		}

		/// <summary>
		/// Replaces the default background fill. The brush's centre sits at the rectangle's
		/// centroid, so on the 480 by 160 default size white is at (240, 80).
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			Graphics g = pevent.Graphics;
			Rectangle r = new Rectangle(0, 0, this.Width, this.Height);

            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(r);
            PathGradientBrush brush = new PathGradientBrush(path);

            brush.WrapMode = WrapMode.TileFlipX;
            brush.SurroundColors = new Color[] {this.BackColor};
            brush.CenterColor = Color.White;
         
            GraphicsPath p= new GraphicsPath();
            p.AddRectangle(r);
            g.FillRectangle(brush, r);   
            brush.Dispose();
            path.Dispose();
            p.Dispose();
		}

		/// <summary>
		/// Maps gradientType to a direction: 0 and 4 give Vertical, 1 Horizontal, 2
		/// ForwardDiagonal, 3 BackwardDiagonal; any other value, such as 7 or -1, keeps the
		/// Vertical default.
		/// </summary>
		private LinearGradientMode GetLinearGradientMode()
		{
			LinearGradientMode gradientMode = LinearGradientMode.Vertical;

			switch(gradientType)
			{
				case 0:
					gradientMode = LinearGradientMode.Vertical;
					break;
				case 1:
					gradientMode = LinearGradientMode.Horizontal;
					break;
				case 2:
					gradientMode =
						LinearGradientMode.ForwardDiagonal;
					break;
				case 3:
					gradientMode =
					LinearGradientMode.BackwardDiagonal;
					break;
				case 4:
					gradientMode =
					LinearGradientMode.Vertical;
					break;
			}

			return gradientMode;
		}

		private void GetChosenColors(out Color firstColor, out Color secondColor)
		{
			firstColor = this.BackColor;
			secondColor = this.ForeColor;

		}

		/// <summary>
		/// Invalidating the whole control makes the gradient repaint at the new size instead of
		/// only in newly exposed areas.
		/// </summary>
		private void CPanel_SizeChanged(object sender, EventArgs e)
		{
			this.Invalidate();
		}
	}
}
