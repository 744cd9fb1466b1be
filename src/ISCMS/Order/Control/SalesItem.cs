using System.Windows.Forms;

namespace ISCMS.Order.Control
{
    public class SalesItem : ISCMS.Main.Item
    {
        public SalesItem()
        {
            this.InitializeComponent();
            this.Dock = DockStyle.Top;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "SalesItem";
            this.Size = new System.Drawing.Size(655, 23);
            this.ResumeLayout(false);
        }
    }
}
