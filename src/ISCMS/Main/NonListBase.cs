/*
 * Gives each non-list screen a bold white-on-steel-blue title label, P1, docked across the top of
 * a 992 by 560 control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ISCMS.Main
{
    /// <summary>
    /// Base of the screens that are not lists: a title bar over the screen.
    /// </summary>
    public class NonListBase : BaseControl
    {
        protected IContainer components;
        protected Label P1;

        public NonListBase()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.P1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.SteelBlue;
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.P1.ForeColor = System.Drawing.Color.White;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(992, 32);
            this.P1.TabIndex = 0;
            // 
            // NonListBase
            // 
            this.Controls.Add(this.P1);
            this.Name = "NonListBase";
            this.Size = new System.Drawing.Size(992, 560);
            this.ResumeLayout(false);
        }
    }
}
