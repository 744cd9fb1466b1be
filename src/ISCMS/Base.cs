/*
 * Holds session state in static fields and builds screens from string keys. The first Base to be
 * constructed loads a shared parameter DataSet. Each BaseFactory overload turns a key such as
 * "Procurement_Stock" or "In-bound_Receive" into a new BaseControl or FormCustom and stores the
 * location id in GLocation_ID as it does so. SetReadOnlyProcess and UnBindControl walk a
 * container's direct child controls and act on them according to their runtime type name. A
 * loading thread is kept in a static field, so startLoadingDialog has to run before
 * stopLoadingDialog. GetNodesValue reads a named child value out of an XML node list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ISCMS.Main;
using ISCMS.Dialog;
using Hasan;
using System.Data;
using ISCMS.DataAccess;
using System.Xml;

namespace ISCMS
{
    public class Base : FormCustom
    {
        public BaseControl FormBase;
        public BaseControl LastFormBase;
        /// <summary>
        /// These session values live in static fields, so every instance and every screen reads and
        /// writes the same copy. Each BaseFactory call overwrites GLocation_ID. GRole_ID starts at
        /// 1, while the other numeric values start at 0.
        /// </summary>
        public static int GLocation_ID = 0;
        public static int GRole_ID = 1;
        public static string GRole_Name = "";
        public static string GClinic_Name = "";
        public static string GAccount_ID = "";
        public static string Guser = "";
        public static string GPhone = "";
        public static string GClinic_ID = "";
        public static int GIs_Listing = 0;

        public Base()
        {
            // dsData is static, so LoadParameters runs only while the field is still null, which
            // normally means only for the first Base constructed. Every later instance reuses that
            // DataSet. If the call returns null, the next construction tries again.
            if (Base.dsData == null)
            {
                Base.dsData = new Access().LoadParameters();
            }
        }

        /// <summary>
        /// The field is static, so all instances share one loading thread reference. Starting a
        /// second thread replaces the reference, and stopLoadingDialog then acts only on the newest
        /// thread.
        /// </summary>
        public static Thread loadingThread;
        public Thread shadeThread;

        public void setLoading()
        {

        }

        public virtual void setShade()
        {

        }

        public void startLoadingDialog()
        {
            // setLoading runs on a separate thread. IsBackground lets the process exit without
            // waiting for that thread to end.
            loadingThread = new Thread(new ThreadStart(setLoading));
            loadingThread.IsBackground = true;
            loadingThread.Start();

        }

        public void stopLoadingDialog()
        {
            try
            {
                // The half-second wait gives the loading thread that long to run before Abort is
                // called. Join then blocks until the thread has actually ended.
                Thread.Sleep(500);
                loadingThread.Abort();
                loadingThread.Join();
            }
            catch (Exception ex)
            {
                // Any failure here is shown in a message box instead of being thrown to the
                // caller. This includes the NullReferenceException raised when stopLoadingDialog
                // is called before any startLoadingDialog.
                MessageBox.Show(ex.Message);
            }
        }

        public int isFormDispaly = 1;
        public int STATE = 1;

        /// <summary>
        /// This Function will be handle all parent form.
        /// </summary>
        /// <param name="Form">This is a string that has a summr like this "Procument"</param>
        /// <param name="Location">This is location id</param>
        public BaseControl BaseFactory(string Form, int Location, MainForm mf)
        {
            // The location id is stored before the switch, so it is saved even when the key
            // matches nothing and a blank control is returned.
            GLocation_ID = Location;
            // Keys are matched exactly and case-sensitively. Several keys in a row can share one
            // return, and the Chart cases pass the key itself as the first argument so one Chart
            // type can tell them apart. For example, "RM_WIP_By_Cost_Segregation" gives a
            // Procurement bar chart grouped by Segregated_Cost with the last flag true.
            switch (Form)
            {
                case "Plant_Panoramic":
                    return new Plant.Panoramic();
                case "Plant_Event_List":
                    return new Plant.EventList();

                case "Sales_Order_Conversion":
                    return new Plant.SalesOrderConversion();
                case "Purchase_Order_Conversion":
                    return new Plant.PurchaseOrderConversion();
                case "Procurement_Stock":
                    return new Procurement.Stock();
                case "Procurement_Events":
                    return new Procurement.Event();
                case "Procurement_Event_List":
                    return new Procurement.EventList();
                // The Waste, WIP, Consumed and In_Transit variants build the same Chart arguments
                // apart from the key. The key prefix sets the segment: RM gives Procurement, WIP
                // gives Work_In_Progress and FG gives Warehouse. The Segregation keys pass true as
                // the last flag.
                case "RM_Waste_By_Cost_Segregation":
                case "RM_WIP_By_Cost_Segregation":
                case "RM_Consumed_By_Cost_Segregation":
                case "RM_In_Transit_By_Cost_Segregation":
                    return new Chart(Form, Chart.PlantSegment.Procurement, Chart.Charts.Bar, Chart.ChartBy.Segregated_Cost, true);
                case "RM_Waste_By_Quantity_Segregation":
                case "RM_WIP_By_Quantity_Segregation":
                case "RM_Consumed_By_Quantity_Segregation":
                case "RM_In_Transit_By_Quantity_Segregation":
                    return new Chart(Form, Chart.PlantSegment.Procurement, Chart.Charts.Bar, Chart.ChartBy.Segregated_Quantity, true);

                // The Aggregation keys pass false as the last flag. The Bar or Pie suffix of the
                // key picks the chart type.
                case "RM_Waste_By_Cost_Aggregation_Bar":
                case "RM_WIP_By_Cost_Aggregation_Bar":
                case "RM_Consumed_By_Cost_Aggregation_Bar":
                case "RM_In_Transit_By_Cost_Aggregation_Bar":
                    return new Chart(Form, Chart.PlantSegment.Procurement, Chart.Charts.Bar, Chart.ChartBy.Segregated_Cost, false);
                case "RM_Waste_By_Quantity_Aggregation_Bar":
                case "RM_WIP_By_Quantity_Aggregation_Bar":
                case "RM_Consumed_By_Quantity_Aggregation_Bar":
                case "RM_In_Transit_By_Quantity_Aggregation_Bar":
                    return new Chart(Form, Chart.PlantSegment.Procurement, Chart.Charts.Bar, Chart.ChartBy.Segregated_Quantity, false);

                case "RM_Waste_By_Cost_Aggregation_Pie":
                case "RM_WIP_By_Cost_Aggregation_Pie":
                case "RM_Consumed_By_Cost_Aggregation_Pie":
                case "RM_In_Transit_By_Cost_Aggregation_Pie":
                    return new Chart(Form, Chart.PlantSegment.Procurement, Chart.Charts.Pie, Chart.ChartBy.Segregated_Cost, false);
                case "RM_Waste_By_Quantity_Aggregation_Pie":
                case "RM_WIP_By_Quantity_Aggregation_Pie":
                case "RM_Consumed_By_Quantity_Aggregation_Pie":
                case "RM_In_Transit_By_Quantity_Aggregation_Pie":
                    return new Chart(Form, Chart.PlantSegment.Procurement, Chart.Charts.Pie, Chart.ChartBy.Segregated_Quantity, false);

                // For the line charts, the Segregated key passes true and the Cumulative key
                // passes false. RM_Rates uses a Kagi chart grouped by Rate.
                case "RM_Segregated_Cost_Line_Chart":
                    return new Chart(Form, Chart.PlantSegment.Procurement, Chart.Charts.Line, Chart.ChartBy.Segregated_Cost, true);
                case "RM_Cumulative_Cost_Line_Chart":
                    return new Chart(Form, Chart.PlantSegment.Procurement, Chart.Charts.Line, Chart.ChartBy.Segregated_Cost, false);
                case "RM_Rates":
                    return new Chart(Form, Chart.PlantSegment.Procurement, Chart.Charts.Kagi, Chart.ChartBy.Rate, false);


                case "Manufacturing_Events":
                    return new Manufacturing.Event();
                case "Manufacturing_Event_List":
                    return new Manufacturing.EventList();
                case "Manufacturing_Material":
                    return new Manufacturing.Material();

                case "Job_List":
                    return new Manufacturing.JobList();

                // This block has the same layout as the RM block but uses Work_In_Progress. Here
                // the Aggregation keys use the Cumulative_Cost and Cumulative_Quantity groupings
                // instead of the segregated ones.
                case "WIP_Waste_By_Cost_Segregation":
                case "WIP_WIP_By_Cost_Segregation":
                case "WIP_Consumed_By_Cost_Segregation":
                case "WIP_In_Transit_By_Cost_Segregation":
                    return new Chart(Form, Chart.PlantSegment.Work_In_Progress, Chart.Charts.Bar, Chart.ChartBy.Segregated_Cost, true);
                case "WIP_Waste_By_Quantity_Segregation":
                case "WIP_WIP_By_Quantity_Segregation":
                case "WIP_Consumed_By_Quantity_Segregation":
                case "WIP_In_Transit_By_Quantity_Segregation":
                    return new Chart(Form, Chart.PlantSegment.Work_In_Progress, Chart.Charts.Bar, Chart.ChartBy.Segregated_Quantity, true);

                case "WIP_Waste_By_Cost_Aggregation_Bar":
                case "WIP_WIP_By_Cost_Aggregation_Bar":
                case "WIP_Consumed_By_Cost_Aggregation_Bar":
                case "WIP_In_Transit_By_Cost_Aggregation_Bar":
                    return new Chart(Form, Chart.PlantSegment.Work_In_Progress, Chart.Charts.Bar, Chart.ChartBy.Cumulative_Cost, false);
                case "WIP_Waste_By_Quantity_Aggregation_Bar":
                case "WIP_WIP_By_Quantity_Aggregation_Bar":
                case "WIP_Consumed_By_Quantity_Aggregation_Bar":
                case "WIP_In_Transit_By_Quantity_Aggregation_Bar":
                    return new Chart(Form, Chart.PlantSegment.Work_In_Progress, Chart.Charts.Bar, Chart.ChartBy.Cumulative_Quantity, false);

                case "WIP_Waste_By_Cost_Aggregation_Pie":
                case "WIP_WIP_By_Cost_Aggregation_Pie":
                case "WIP_Consumed_By_Cost_Aggregation_Pie":
                case "WIP_In_Transit_By_Cost_Aggregation_Pie":
                    return new Chart(Form, Chart.PlantSegment.Work_In_Progress, Chart.Charts.Pie, Chart.ChartBy.Cumulative_Cost, false);
                case "WIP_Waste_By_Quantity_Aggregation_Pie":
                case "WIP_WIP_By_Quantity_Aggregation_Pie":
                case "WIP_Consumed_By_Quantity_Aggregation_Pie":
                case "WIP_In_Transit_By_Quantity_Aggregation_Pie":
                    return new Chart(Form, Chart.PlantSegment.Work_In_Progress, Chart.Charts.Pie, Chart.ChartBy.Cumulative_Quantity, false);

                case "WIP_Segregated_Cost_Line_Chart":
                    return new Chart(Form, Chart.PlantSegment.Work_In_Progress, Chart.Charts.Line, Chart.ChartBy.Segregated_Cost, true);

                case "WIP_Cumulative_Cost_Line_Chart":
                    return new Chart(Form, Chart.PlantSegment.Work_In_Progress, Chart.Charts.Line, Chart.ChartBy.Cumulative_Cost, false);

                case "WIP_Rates":
                    return new Chart(Form, Chart.PlantSegment.Work_In_Progress, Chart.Charts.Kagi, Chart.ChartBy.Rate, false);


                case "Warehouse_Stock":
                    return new Warehouse.Stock();
                case "Warehouse_Events":
                    return new Warehouse.Event();
                case "Warehouse_Event_List":
                    return new Warehouse.EventList();

                // The FG keys follow the same pattern with PlantSegment.Warehouse, and FG_Rates
                // again uses a Kagi chart by Rate.
                case "FG_Waste_By_Cost_Segregation":
                case "FG_WIP_By_Cost_Segregation":
                case "FG_Consumed_By_Cost_Segregation":
                case "FG_In_Transit_By_Cost_Segregation":
                    return new Chart(Form, Chart.PlantSegment.Warehouse, Chart.Charts.Bar, Chart.ChartBy.Segregated_Cost, true);
                case "FG_Waste_By_Quantity_Segregation":
                case "FG_WIP_By_Quantity_Segregation":
                case "FG_Consumed_By_Quantity_Segregation":
                case "FG_In_Transit_By_Quantity_Segregation":
                    return new Chart(Form, Chart.PlantSegment.Warehouse, Chart.Charts.Bar, Chart.ChartBy.Segregated_Quantity, true);

                case "FG_Waste_By_Cost_Aggregation_Bar":
                case "FG_WIP_By_Cost_Aggregation_Bar":
                case "FG_Consumed_By_Cost_Aggregation_Bar":
                case "FG_In_Transit_By_Cost_Aggregation_Bar":
                    return new Chart(Form, Chart.PlantSegment.Warehouse, Chart.Charts.Bar, Chart.ChartBy.Cumulative_Cost, false);
                case "FG_Waste_By_Quantity_Aggregation_Bar":
                case "FG_WIP_By_Quantity_Aggregation_Bar":
                case "FG_Consumed_By_Quantity_Aggregation_Bar":
                case "FG_In_Transit_By_Quantity_Aggregation_Bar":
                    return new Chart(Form, Chart.PlantSegment.Warehouse, Chart.Charts.Bar, Chart.ChartBy.Cumulative_Quantity, false);

                case "FG_Waste_By_Cost_Aggregation_Pie":
                case "FG_WIP_By_Cost_Aggregation_Pie":
                case "FG_Consumed_By_Cost_Aggregation_Pie":
                case "FG_In_Transit_By_Cost_Aggregation_Pie":
                    return new Chart(Form, Chart.PlantSegment.Warehouse, Chart.Charts.Pie, Chart.ChartBy.Cumulative_Cost, false);
                case "FG_Waste_By_Quantity_Aggregation_Pie":
                case "FG_WIP_By_Quantity_Aggregation_Pie":
                case "FG_Consumed_By_Quantity_Aggregation_Pie":
                case "FG_In_Transit_By_Quantity_Aggregation_Pie":
                    return new Chart(Form, Chart.PlantSegment.Warehouse, Chart.Charts.Pie, Chart.ChartBy.Cumulative_Quantity, false);

                case "FG_Segregated_Cost_Line_Chart":
                    return new Chart(Form, Chart.PlantSegment.Warehouse, Chart.Charts.Line, Chart.ChartBy.Segregated_Cost, true);

                case "FG_Cumulative_Cost_Line_Chart":
                    return new Chart(Form, Chart.PlantSegment.Warehouse, Chart.Charts.Line, Chart.ChartBy.Segregated_Cost, false);

                case "FG_Rates":
                    return new Chart(Form, Chart.PlantSegment.Warehouse, Chart.Charts.Kagi, Chart.ChartBy.Rate, false);

                case "Purchase_Invoice":
                    return new ISCMS.Invoice.PurchaseInvoice();
                case "Purchase_Invoice_List":
                    return new ISCMS.Invoice.PurchaseInvoiceList();
                case "Sales_Invoice":
                    return new ISCMS.Invoice.SalesInvioce();
                case "Sales_Invoice_List":
                    return new ISCMS.Invoice.SalesInvoiceList();
                case "Purchase_Order_List":
                    return new ISCMS.Order.PurchaseOrderList();
                case "Sales_Order_List":
                    return new ISCMS.Order.SalesOrderList();
                case "Carrier_List":
                    return new ISCMS.MasterFiles.Carrier.List();
                case "Client_List":
                    return new ISCMS.MasterFiles.Client.List();
                case "Goods_List":
                    return new ISCMS.MasterFiles.Goods.List();
                case "Invoice_List":
                    return new ISCMS.MasterFiles.Invoice.List();
                case "Order_List":
                    return new ISCMS.MasterFiles.Order.List();
                case "Supplier_List":
                    return new ISCMS.MasterFiles.Supplier.List();
                case "Transporter_List":
                    return new ISCMS.MasterFiles.Transporter.List();
                case "Employee_List":
                    return new ISCMS.MasterFiles.Employee.List();


                // A null or unknown key does not throw. It yields an empty BaseControl, so callers
                // of this overload get a non-null control.
                default:
                    return new BaseControl();
            }
        }

        /// <summary>
        /// This overload is selected by passing a fourth bool argument. It returns FormCustom
        /// windows instead of BaseControl panels, and only the Transaction cases hand mf to what
        /// they build.
        /// </summary>
        public FormCustom BaseFactory(string Form, int Location, MainForm mf, bool IsDetail)
        {
            GLocation_ID = Location;
            switch (Form)
            {
                // The Transaction cases pass mf, an area and a transaction kind, both cast to int.
                // The first bool is true for the three In-bound keys and false for the others, and
                // the second bool and the final 0 are the same in every case. For example,
                // "Out-bound_Reserve" gives area In_Transit, kind Kill_Stock and first flag false.
                case "In-bound_Receive":
                    return new Transaction(mf, (int)Transaction.Areas.General_Inventory, (int)Transaction.Transactions.Receive, true, false, 0);
                case "In-bound_Transit":
                    return new Transaction(mf, (int)Transaction.Areas.In_Transit, (int)Transaction.Transactions.Receive, true, false, 0);
                case "In-bound_Waste":
                    return new Transaction(mf, (int)Transaction.Areas.Waste, (int)Transaction.Transactions.Kill_Stock, true, false, 0);
                case "Out-bound_Waste":
                    return new Transaction(mf, (int)Transaction.Areas.Waste, (int)Transaction.Transactions.Kill_Stock, false, false, 0);
                case "Sold":
                    return new Transaction(mf, (int)Transaction.Areas.Sales, (int)Transaction.Transactions.Kill_Stock, false, false, 0);
                case "Out-bound_Reserve":
                    return new Transaction(mf, (int)Transaction.Areas.In_Transit, (int)Transaction.Transactions.Kill_Stock, false, false, 0);
                case "Sales_Return":
                    return new Transaction(mf, (int)Transaction.Areas.Sales, (int)Transaction.Transactions.Receive, false, false, 0);

                case "Carrier":
                    return new ISCMS.MasterFiles.Carrier.Carrier();
                case "Client":
                    return new ISCMS.MasterFiles.Client.Client();
                case "Goods":
                    return new ISCMS.MasterFiles.Goods.Goods();
                case "Invoice":
                    return new ISCMS.MasterFiles.Invoice.Invoice();
                case "Order":
                    return new ISCMS.MasterFiles.Order.Order();
                case "Supplier":
                    return new ISCMS.MasterFiles.Supplier.Supplier();
                case "Transporter":
                    return new ISCMS.MasterFiles.Transporter.Transporter();
                case "Employee":
                    return new ISCMS.MasterFiles.Employee.Employee();


                case "Job":
                    return new ISCMS.Dialog.Job();

                // A null or unknown key yields a plain FormCustom rather than null.
                default:
                    return new Hasan.FormCustom();
            }
        }

        /// <summary>
        /// Switches the input controls directly under C between editable (b true) and read-only (b
        /// false). Read-only fields are shaded Gainsboro, and editable ones are restored to White.
        /// </summary>
        public void SetReadOnlyProcess(System.Windows.Forms.Control C, bool b)
        {
            string s = "";
            TextBox t;
            ComboBox c;
            CheckBox ch;
            RadioButton r;
            DateTimePicker d;
            CheckedListBox cLB;
            ListBox lB;

            // Only the direct children of C are visited. Controls inside a nested container such
            // as a GroupBox or Panel stay as they are unless the caller passes that container in
            // its own call.
            foreach (System.Windows.Forms.Control cont in C.Controls)
            {
                // The full type name, for example "System.Windows.Forms.TextBox", is tested by
                // substring. The leading dot in checks like ".TextBox" and ".ListBox" keeps them
                // from matching "MaskedTextBox" or "CheckedListBox". The branches are separate
                // ifs, so a name that matches two patterns goes through both.
                s = cont.GetType().ToString();
                if (s.IndexOf("CheckBox") >= 0)
                {
                    ch = (CheckBox)cont;
                    // Check boxes and radio buttons have no read-only mode, so they are only
                    // enabled or disabled, and their colours are left unchanged.
                    ch.Enabled = b;
                }
                if (s.IndexOf(".TextBox") >= 0)
                {
                    t = (TextBox)cont;
                    if (b)
                    {
                        // Text boxes are locked with ReadOnly rather than Enabled, so locked text
                        // can still be selected and copied.
                        t.ReadOnly = false;
                        t.BackColor = Color.White;
                    }
                    else
                    {
                        t.ReadOnly = true;
                        t.BackColor = Color.Gainsboro;
                    }
                }
                if (s.IndexOf("ComboBox") >= 0)
                {
                    c = (ComboBox)cont;
                    if (b)
                    {
                        // While editable, the combo is forced to DropDownList, so the user can
                        // only pick a listed item and cannot type free text. When locked, it is
                        // switched to Simple and disabled, and ForeColor stays Black in both
                        // states.
                        c.DropDownStyle = ComboBoxStyle.DropDownList;
                        c.Enabled = true;
                        c.BackColor = Color.White;
                        c.ForeColor = Color.Black;
                    }
                    else
                    {
                        c.DropDownStyle = ComboBoxStyle.Simple;
                        c.Enabled = false;
                        c.BackColor = Color.Gainsboro;
                        c.ForeColor = Color.Black;
                    }
                }
                if (s.IndexOf(".RadioButton") >= 0)
                {
                    r = (RadioButton)cont;
                    r.Enabled = b;
                }
                if (s.IndexOf(".DateTimePicker") >= 0)
                {
                    d = (DateTimePicker)cont;
                    d.Enabled = b;
                    if (b)
                    {
                        d.BackColor = Color.White;
                    }
                    else
                    {
                        d.BackColor = Color.Gainsboro;
                    }
                }
                if (s.IndexOf(".CheckedListBox") >= 0)
                {
                    cLB = (CheckedListBox)cont;
                    if (b)
                    {
                        // List boxes have no read-only mode, so a locked list is disabled entirely
                        // and its items cannot be selected or changed.
                        cLB.Enabled = true;
                        cLB.BackColor = Color.White;
                    }
                    else
                    {
                        cLB.Enabled = false;
                        cLB.BackColor = Color.Gainsboro;
                    }
                }
                if (s.IndexOf(".ListBox") >= 0)
                {
                    lB = (ListBox)cont;
                    if (b)
                    {
                        lB.Enabled = true;
                        lB.BackColor = Color.White;
                    }
                    else
                    {
                        lB.Enabled = false;
                        lB.BackColor = Color.Gainsboro;
                    }
                }
                if (s.IndexOf(".NumericUpDown") >= 0)
                {
                    NumericUpDown nud;
                    nud = (NumericUpDown)cont;
                }
                if (s.IndexOf(".GroupBox") >= 0)
                {
                    GroupBox g;
                    g = (GroupBox)cont;
                }
            }
        }

        /// <summary>
        /// Removes data bindings from check boxes, text boxes, combo boxes, radio buttons, date
        /// pickers and labels directly under C. Type names are matched by the same substring rules
        /// as SetReadOnlyProcess, and nested containers are not visited.
        /// </summary>
        public void UnBindControl(System.Windows.Forms.Control C, bool b)
        {
            string s = "";
            TextBox t;
            ComboBox c;
            CheckBox ch;
            RadioButton r;
            DateTimePicker d;
            Label lbl;

            foreach (System.Windows.Forms.Control cont in C.Controls)
            {
                s = cont.GetType().ToString();
                if (s.IndexOf("CheckBox") >= 0)
                {
                    ch = (CheckBox)cont;
                    // Only the binding at index 0 is removed, so a control with two or more
                    // bindings keeps the rest after one call. The Count check stops RemoveAt(0)
                    // from running on an empty collection, where it would throw.
                    if (ch.DataBindings.Count > 0)
                    {
                        ch.DataBindings.RemoveAt(0);
                    }
                }
                if (s.IndexOf(".TextBox") >= 0)
                {
                    t = (TextBox)cont;
                    if (t.DataBindings.Count > 0)
                    {
                        t.DataBindings.RemoveAt(0);
                    }
                }
                if (s.IndexOf("ComboBox") >= 0)
                {
                    c = (ComboBox)cont;
                    if (c.DataBindings.Count > 0)
                    {
                        c.DataBindings.RemoveAt(0);
                    }
                }
                if (s.IndexOf(".RadioButton") >= 0)
                {
                    r = (RadioButton)cont;
                    if (r.DataBindings.Count > 0)
                    {
                        r.DataBindings.RemoveAt(0);
                    }
                }
                if (s.IndexOf(".DateTimePicker") >= 0)
                {
                    d = (DateTimePicker)cont;
                    if (d.DataBindings.Count > 0)
                    {
                        d.DataBindings.RemoveAt(0);
                    }
                }
                // ".Label" matches System.Windows.Forms.Label but not LinkLabel, whose type name
                // has no ".Label" in it.
                if (s.IndexOf(".Label") >= 0)
                {
                    lbl = (Label)cont;
                    if (lbl.DataBindings.Count > 0)
                    {
                        lbl.DataBindings.RemoveAt(0);
                    }
                }
            }
        }

        public static Size mpSize;

        public static Point mpLocation;

        private Label TEMP;

        public static long GEmployee_ID;
        public static object GEmployee_IDObject;
        public static DataSet dsData;
        /// <summary>
        /// Designer-style layout: a single label docked to the top and the form's Opacity set to
        /// 0.3, so the window draws at 30 percent opacity once this has run.
        /// </summary>
        private void InitializeComponent()
        {
            this.TEMP = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TEMP
            // 
            this.TEMP.Dock = System.Windows.Forms.DockStyle.Top;
            this.TEMP.Location = new System.Drawing.Point(0, 0);
            this.TEMP.Name = "TEMP";
            this.TEMP.Size = new System.Drawing.Size(432, 51);
            this.TEMP.TabIndex = 0;
            this.TEMP.Text = "label1";
            // 
            // Base
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(432, 362);
            this.Controls.Add(this.TEMP);
            this.Name = "Base";
            this.Opacity = 0.3;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Looks only at the children of the first node in n. It returns the InnerText of the first
        /// child whose Name equals name exactly, case-sensitively. n must hold at least one node,
        /// because Item(0) returns null on an empty list and the loop would then throw a
        /// NullReferenceException.
        /// </summary>
        public string GetNodesValue(XmlNodeList n, string name)
        {
            for (int i = 0; i < n.Item(0).ChildNodes.Count; i++)
            {
                if (n.Item(0).ChildNodes[i].Name == name)
                {
                    return n.Item(0).ChildNodes[i].InnerText;
                }
            }
            // When nothing matches, the method returns this fixed text rather than null or an
            // empty string, so a caller detects a missing element by comparing against this
            // literal.
            return "nto fds";
        }


        protected void LoadForm(MainForm mF, Base baseClass)
        {
        }
    }
}
