using System.ComponentModel;

namespace ISCMS.Manufacturing.Control
{
    public partial class Item
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.Name = "Item";
            base.Size = new System.Drawing.Size(655, 23);
            base.ResumeLayout(false);
        }
    }
}
