/*
 * A row control that inherits everything from Main.Item and adds only a component container for
 * designer-managed parts.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace ISCMS.Invoice.Control
{
    public class PurchaseItem : Main.Item
    {
        private IContainer components;

        public PurchaseItem()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
