/*
 * Manufacturing material screen built on NonListBase; its own setup only relabels the inherited
 * header P1 and left-aligns that caption inside one suspended layout pass.
 */
using System.Drawing;
using System.Windows.Forms;
namespace ISCMS.Manufacturing
{
	/// <summary>
	/// Summary description for Material.
	/// </summary>
	public class Material : ISCMS.Main.NonListBase
	{
		public Material()
		{
			this.InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
       

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Text = " Manufacturing Material";
            this.P1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Material
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "Material";
            this.ResumeLayout(false);
        }
	}
}
