/*
 * Row control on the shared Item base: runs designer setup, docks to its parent's top, then calls
 * SetToolTip.
 */
using System.Windows.Forms;

namespace ISCMS.MasterFiles.Carrier.Control
{
    public partial class Item : ISCMS.Main.Item
    {
        public Item()
        {
            InitializeComponent();
            base.Dock = DockStyle.Top;
            SetToolTip();
        }

        private void SetToolTip()
        {
        }
    }
}
