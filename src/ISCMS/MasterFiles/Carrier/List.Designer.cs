using ISCMS.Order.Control;
using System.ComponentModel;

namespace ISCMS.MasterFiles.Carrier
{
    public partial class List
    {
        private IContainer components = null;

        private SalesItem item15;
        private SalesItem item14;
        private SalesItem item13;
        private SalesItem item12;
        private SalesItem item11;
        private SalesItem item10;
        private SalesItem item9;
        private SalesItem item8;
        private SalesItem item7;
        private SalesItem item6;
        private SalesItem item5;
        private SalesItem item4;
        private SalesItem item3;
        private SalesItem item2;
        private SalesItem item1;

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
            this.item15 = new ISCMS.Order.Control.SalesItem();
            this.item14 = new ISCMS.Order.Control.SalesItem();
            this.item13 = new ISCMS.Order.Control.SalesItem();
            this.item12 = new ISCMS.Order.Control.SalesItem();
            this.item11 = new ISCMS.Order.Control.SalesItem();
            this.item10 = new ISCMS.Order.Control.SalesItem();
            this.item9 = new ISCMS.Order.Control.SalesItem();
            this.item8 = new ISCMS.Order.Control.SalesItem();
            this.item7 = new ISCMS.Order.Control.SalesItem();
            this.item6 = new ISCMS.Order.Control.SalesItem();
            this.item5 = new ISCMS.Order.Control.SalesItem();
            this.item4 = new ISCMS.Order.Control.SalesItem();
            this.item3 = new ISCMS.Order.Control.SalesItem();
            this.item2 = new ISCMS.Order.Control.SalesItem();
            this.item1 = new ISCMS.Order.Control.SalesItem();
            this.P2.SuspendLayout();
            this.PN.SuspendLayout();
            this.Footer.SuspendLayout();
            base.SuspendLayout();
            this.P1.Text = " Carrier List";
            this.label1.Text = " Carrier Information";
            this.PN.Controls.Add(this.item15);
            this.PN.Controls.Add(this.item14);
            this.PN.Controls.Add(this.item13);
            this.PN.Controls.Add(this.item12);
            this.PN.Controls.Add(this.item11);
            this.PN.Controls.Add(this.item10);
            this.PN.Controls.Add(this.item9);
            this.PN.Controls.Add(this.item8);
            this.PN.Controls.Add(this.item7);
            this.PN.Controls.Add(this.item6);
            this.PN.Controls.Add(this.item5);
            this.PN.Controls.Add(this.item4);
            this.PN.Controls.Add(this.item3);
            this.PN.Controls.Add(this.item2);
            this.PN.Controls.Add(this.item1);
            this.RoundLoading.Value = 5f;
            this.item15.Dock = System.Windows.Forms.DockStyle.Top;
            this.item15.Location = new System.Drawing.Point(0, 322);
            this.item15.Name = "item15";
            this.item15.Size = new System.Drawing.Size(992, 23);
            this.item15.TabIndex = 29;
            this.item14.Dock = System.Windows.Forms.DockStyle.Top;
            this.item14.Location = new System.Drawing.Point(0, 299);
            this.item14.Name = "item14";
            this.item14.Size = new System.Drawing.Size(992, 23);
            this.item14.TabIndex = 28;
            this.item13.Dock = System.Windows.Forms.DockStyle.Top;
            this.item13.Location = new System.Drawing.Point(0, 276);
            this.item13.Name = "item13";
            this.item13.Size = new System.Drawing.Size(992, 23);
            this.item13.TabIndex = 27;
            this.item12.Dock = System.Windows.Forms.DockStyle.Top;
            this.item12.Location = new System.Drawing.Point(0, 253);
            this.item12.Name = "item12";
            this.item12.Size = new System.Drawing.Size(992, 23);
            this.item12.TabIndex = 26;
            this.item11.Dock = System.Windows.Forms.DockStyle.Top;
            this.item11.Location = new System.Drawing.Point(0, 230);
            this.item11.Name = "item11";
            this.item11.Size = new System.Drawing.Size(992, 23);
            this.item11.TabIndex = 25;
            this.item10.Dock = System.Windows.Forms.DockStyle.Top;
            this.item10.Location = new System.Drawing.Point(0, 207);
            this.item10.Name = "item10";
            this.item10.Size = new System.Drawing.Size(992, 23);
            this.item10.TabIndex = 24;
            this.item9.Dock = System.Windows.Forms.DockStyle.Top;
            this.item9.Location = new System.Drawing.Point(0, 184);
            this.item9.Name = "item9";
            this.item9.Size = new System.Drawing.Size(992, 23);
            this.item9.TabIndex = 23;
            this.item8.Dock = System.Windows.Forms.DockStyle.Top;
            this.item8.Location = new System.Drawing.Point(0, 161);
            this.item8.Name = "item8";
            this.item8.Size = new System.Drawing.Size(992, 23);
            this.item8.TabIndex = 22;
            this.item7.Dock = System.Windows.Forms.DockStyle.Top;
            this.item7.Location = new System.Drawing.Point(0, 138);
            this.item7.Name = "item7";
            this.item7.Size = new System.Drawing.Size(992, 23);
            this.item7.TabIndex = 21;
            this.item6.Dock = System.Windows.Forms.DockStyle.Top;
            this.item6.Location = new System.Drawing.Point(0, 115);
            this.item6.Name = "item6";
            this.item6.Size = new System.Drawing.Size(992, 23);
            this.item6.TabIndex = 20;
            this.item5.Dock = System.Windows.Forms.DockStyle.Top;
            this.item5.Location = new System.Drawing.Point(0, 92);
            this.item5.Name = "item5";
            this.item5.Size = new System.Drawing.Size(992, 23);
            this.item5.TabIndex = 19;
            this.item4.Dock = System.Windows.Forms.DockStyle.Top;
            this.item4.Location = new System.Drawing.Point(0, 69);
            this.item4.Name = "item4";
            this.item4.Size = new System.Drawing.Size(992, 23);
            this.item4.TabIndex = 18;
            this.item3.Dock = System.Windows.Forms.DockStyle.Top;
            this.item3.Location = new System.Drawing.Point(0, 46);
            this.item3.Name = "item3";
            this.item3.Size = new System.Drawing.Size(992, 23);
            this.item3.TabIndex = 17;
            this.item2.Dock = System.Windows.Forms.DockStyle.Top;
            this.item2.Location = new System.Drawing.Point(0, 23);
            this.item2.Name = "item2";
            this.item2.Size = new System.Drawing.Size(992, 23);
            this.item2.TabIndex = 16;
            this.item1.Dock = System.Windows.Forms.DockStyle.Top;
            this.item1.Location = new System.Drawing.Point(0, 0);
            this.item1.Name = "item1";
            this.item1.Size = new System.Drawing.Size(992, 23);
            this.item1.TabIndex = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Name = "List";
            this.P2.ResumeLayout(false);
            this.PN.ResumeLayout(false);
            this.Footer.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
