/*
 * Builds the menu bar from string keys and turns each click into a screen made by BaseFactory. A
 * plain key replaces the screen shown in mainPanel, and a detail key opens as a modal dialog.
 * AddMenu and AddItems store the key in Name and the detail flag in Tag, and MenuItem_Click reads
 * both back to call Open. Because KeyPreview is on, key releases reach the form first and are
 * passed on to the current screen.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ISCMS
{
    /// <summary>
    /// The main window: a menu of every screen, the chosen screen shown in mainPanel.
    /// </summary>
    public class MainForm : Base
    {
        public static DataSet data;
        public Panel mainPanel;
        private MenuStrip menuStrip1;

        public MainForm()
        {
            this.InitializeComponent();
            // Keys added with false open in mainPanel, keys added with true open as dialogs.
            this.AddMenu("Plant", false, "Plant_Panoramic", "Plant_Event_List", "Purchase_Order_Conversion", "Sales_Order_Conversion");
            this.AddMenu("Procurement", false, "Procurement_Stock", "Procurement_Events", "Procurement_Event_List");
            this.AddMenu("Manufacturing", false, "Manufacturing_Events", "Manufacturing_Event_List", "Manufacturing_Material", "Job_List");
            // Job joins the Manufacturing menu through AddItems with true, making it the one
            // dialog in that menu.
            this.AddItems((ToolStripMenuItem)this.menuStrip1.Items["Manufacturing"], true, "Job");
            this.AddMenu("Warehouse", false, "Warehouse_Stock", "Warehouse_Events", "Warehouse_Event_List");
            this.AddMenu("Transactions", true, "In-bound_Receive", "In-bound_Transit", "In-bound_Waste", "Out-bound_Waste", "Sold", "Out-bound_Reserve", "Sales_Return");
            this.AddMenu("Invoice", false, "Purchase_Invoice", "Purchase_Invoice_List", "Sales_Invoice", "Sales_Invoice_List", "Invoice_List");
            this.AddMenu("Order", false, "Purchase_Order_List", "Sales_Order_List", "Order_List");
            this.AddMenu("Master_Files", true, "Carrier", "Client", "Goods", "Invoice", "Order", "Supplier", "Transporter", "Employee");
            // Master_Files holds dialog record forms followed by list screens in one menu.
            this.AddItems((ToolStripMenuItem)this.menuStrip1.Items["Master_Files"], false, "Carrier_List", "Client_List", "Goods_List", "Supplier_List", "Transporter_List", "Employee_List");
            ToolStripMenuItem charts = this.AddMenu("Charts", false);
            // Each segment submenu gets 4 statuses × 3 kinds × 2 measures = 24 chart keys plus 3
            // more, e.g. RM_Waste_By_Cost_Aggregation_Pie.
            foreach (string segment in new string[] { "RM", "WIP", "FG" })
            {
                ToolStripMenuItem menu = new ToolStripMenuItem(segment);
                charts.DropDownItems.Add(menu);
                foreach (string status in new string[] { "Waste", "WIP", "Consumed", "In_Transit" })
                    foreach (string kind in new string[] { "Segregation", "Aggregation_Bar", "Aggregation_Pie" })
                        this.AddItems(menu, false, segment + "_" + status + "_By_Cost_" + kind, segment + "_" + status + "_By_Quantity_" + kind);
                this.AddItems(menu, false, segment + "_Segregated_Cost_Line_Chart", segment + "_Cumulative_Cost_Line_Chart", segment + "_Rates");
            }
        }

        private ToolStripMenuItem AddMenu(string name, bool isDetail, params string[] keys)
        {
            // Underscores become spaces only in the shown text; Name keeps the raw key for lookups
            // such as menuStrip1.Items["Manufacturing"] and for Open.
            ToolStripMenuItem menu = new ToolStripMenuItem(name.Replace('_', ' '));
            menu.Name = name;
            this.menuStrip1.Items.Add(menu);
            this.AddItems(menu, isDetail, keys);
            return menu;
        }

        private void AddItems(ToolStripMenuItem menu, bool isDetail, params string[] keys)
        {
            foreach (string key in keys)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(key.Replace('_', ' '));
                item.Name = key;
                // MenuItem_Click unboxes this value, so every item wired to that handler needs a
                // bool Tag.
                item.Tag = isDetail;
                item.Click += new EventHandler(this.MenuItem_Click);
                menu.DropDownItems.Add(item);
            }
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            this.Open(item.Name, (bool)item.Tag);
        }

        /// <summary>
        /// Shows a screen of the first factory in mainPanel, or a dialog of the second one.
        /// </summary>
        public void Open(string key, bool isDetail)
        {
            if (isDetail)
            {
                // The dialog is disposed as soon as it closes, and mainPanel and FormBase stay
                // untouched.
                using (Form form = this.BaseFactory(key, GLocation_ID, this, true))
                    form.ShowDialog(this);
                return;
            }
            // Keeps one earlier screen alive: the screen from two opens back is disposed, and the
            // current one moves to LastFormBase.
            if (this.LastFormBase != null)
                this.LastFormBase.Dispose();
            this.LastFormBase = this.FormBase;
            this.FormBase = this.BaseFactory(key, GLocation_ID, this);
            this.FormBase.Dock = DockStyle.Fill;
            // Clear only removes the old screen from the panel; disposing it waits until the next
            // Open.
            this.mainPanel.Controls.Clear();
            this.mainPanel.Controls.Add(this.FormBase);
            this.FormBase.Focus();
        }

        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Before the first screen opens there is nothing to forward to.
            if (this.FormBase != null)
                this.FormBase.KeyUpEvent(sender, e);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 24);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1008, 646);
            this.mainPanel.TabIndex = 1;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1008, 670);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ISCMS - Integrated Supply Chain Management System";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
