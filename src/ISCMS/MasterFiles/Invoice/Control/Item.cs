/*
 * A Main.Item row control whose designer setup only names it and fixes its size at 655 by 23
 * pixels.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ISCMS.MasterFiles.Invoice.Control
{
    public class Item : Main.Item
    {
        private IContainer components;

        public Item()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ResumeLayout(false) ends the layout suspension without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // Item
            // 
            Name = "Item";
            Size = new Size(655, 23);
            ResumeLayout(false);
        }
    }
}
