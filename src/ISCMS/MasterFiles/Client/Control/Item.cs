using System.Windows.Forms;

namespace ISCMS.MasterFiles.Client.Control
{
    public class Item : ISCMS.Main.Item
    {
        public Item()
        {
            this.InitializeComponent();
            this.Dock = DockStyle.Top;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "Item";
            this.Size = new System.Drawing.Size(655, 23);
            this.ResumeLayout(false);
        }
    }
}
