/*
 * Tests for the single-record dialogs that MainForm.BaseFactory builds. Open creates a MainForm,
 * keeps it in the main field, builds the dialog for a key and shows it. Save fills the dialog's
 * controls by reflection and clicks its save button, and the test then reads the stored row with
 * Database.Scalar. xUnit makes a new instance for each test and calls Dispose after it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ISCMS.Tests
{
    public class RecordDialogTests : IDisposable
    {
        /// <summary>
        /// One goods item, two suppliers (Acme then Beta) and one client, referred to by ids in
        /// insert order.
        /// </summary>
        private const string Parties = "insert into Goods(Name, Goods_Unit_ID, Is_Raw_Material) values('Steel', 1, 1);" +
            "insert into Supplier(Supplier_Name) values('Acme');" +
            "insert into Supplier(Supplier_Name) values('Beta');" +
            "insert into Client(Client_Name) values('Zeta');";

        /// <summary>
        /// Holds the MainForm from the latest Open so that Dispose can release it.
        /// </summary>
        private MainForm main;

        [Theory]
        [InlineData("Carrier", "Personal", "Identity")]
        [InlineData("Client", "Address", "Email")]
        [InlineData("Supplier", "Address", "Email")]
        [InlineData("Transporter", "Address", "Email")]
        [InlineData("Employee", "Address", "Email")]
        public void SavingANewRecordInsertsIt(string key, string second, string third)
        {
            // textBox1 to textBox3 feed the name column, the second column and the third column.
            Database.Fresh();
            using (Form form = this.Open(key, null))
            {
                Save(form, "textBox1", "Ann", "textBox2", "Main St", "textBox3", "ann@x");
                // A successful save sets DialogResult to OK.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // For the Client case this reads "select Client_Name || '|' || Client_Address || '|'
            // || Client_Email from Client".
            Assert.Equal("Ann|Main St|ann@x", Database.Scalar(string.Format("select {0}_Name || '|' || {0}_{1} || '|' || {0}_{2} from {0}", key, second, third)));
        }

        [Fact]
        public void SavingGoodsOnAFreshDatabaseReloadsTheParameters()
        {
            Database.Fresh();
            using (Form form = this.Open("Goods", null))
                Save(form, "textBox1", "Bolt", "textBox3", "B1", "rawMaterialCheckBox.Checked", false);
            Assert.Equal("Bolt|B1|1|0", Database.Scalar("select Name || '|' || Code || '|' || Goods_Unit_ID || '|' || Is_Raw_Material from Goods"));
            // After the save, the cached Goods table holds the new item, so the parameters were
            // reloaded from the database.
            Assert.Equal("Bolt", Base.dsData.Tables["Goods"].Rows[0]["Name"]);
        }

        [Fact]
        public void AnInvoiceOffersASupplierSavedJustNowAndRecordsAPurchaseInvoice()
        {
            Database.Fresh(Parties);
            using (Form form = this.Open("Supplier", null))
                Save(form, "textBox1", "Gamma");
            using (Form form = this.Open("Invoice", null))
            {
                ((ComboBox)form.Controls["supplierComboBox"]).SelectedValue = 3L;
                Assert.Equal("Gamma", form.Controls["supplierComboBox"].Text);
                Save(form, "unitNumeric.Value", 5m, "unitCostNumeric.Value", 2.5m, "datePicker.Value", new DateTime(2024, 3, 1));
            }
            // The stored row has supplier 3, goods 1, 5 units at 2.5, dated 2024-03-01.
            Assert.Equal("3|1|5.0|2.5|2024-03-01", Database.Scalar("select Supplier_ID || '|' || Goods_ID || '|' || Unit || '|' || Unit_Cost || '|' || date(Date) from Purchase_Invoice"));
        }

        [Fact]
        public void AnOrderChosenAsSalesIsASalesOrderOfAClient()
        {
            Database.Fresh(Parties);
            using (Form form = this.Open("Order", null))
                Save(form, "salesRadioButton.Checked", true, "unitNumeric.Value", 4m, "unitCostNumeric.Value", 10m);
            // Choosing sales writes a Sales_Order for client 1, the only client, and leaves
            // Purchase_Order empty.
            Assert.Equal("1|1|4.0|10.0", Database.Scalar("select Client_ID || '|' || Goods_ID || '|' || Unit || '|' || Unit_Cost from Sales_Order"));
            Assert.Equal(0L, Database.Scalar("select count(*) from Purchase_Order"));
        }

        [Fact]
        public void AnOrderOpenedByItsKeyShowsItAndSaveUpdatesIt()
        {
            Database.Fresh(Parties + "insert into Purchase_Order(Supplier_ID, Goods_ID, Unit, Unit_Cost, Date) values(2, 1, 3, 4, '2024-01-02 00:00:00');");
            // A Tag of "1" opens order 1 for editing, and its fields are filled in once the dialog
            // is shown.
            using (Form form = this.Open("Order", "1"))
            {
                Assert.Equal("Beta", form.Controls["supplierComboBox"].Text);
                Assert.Equal(3m, ((NumericUpDown)form.Controls["unitNumeric"]).Value);
                Assert.Equal(new DateTime(2024, 1, 2), ((DateTimePicker)form.Controls["datePicker"]).Value);
                Save(form, "unitNumeric.Value", 7m);
            }
            // A count of 1 shows that the save updated the order rather than adding one. Only Unit
            // changed, to 7.
            Assert.Equal("1|2|7.0|4.0|2024-01-02", Database.Scalar("select count(*) || '|' || Supplier_ID || '|' || Unit || '|' || Unit_Cost || '|' || date(Date) from Purchase_Order"));
        }

        [Fact]
        public void ARefusedSaveShowsAMessageAndKeepsTheDialogOpen()
        {
            Database.Fresh();
            using (Form form = this.Open("Carrier", null))
            {
                // Only the second box is filled and the name is left empty, so Save shows a
                // message, which CloseModal closes.
                Assert.NotNull(Database.CloseModal(() => Save(form, "textBox2", "Ann")));
                // DialogResult stays None and the dialog stays open, so the user can correct the
                // entry.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(form.Visible);
            }
            Assert.Equal(0L, Database.Scalar("select count(*) from Carrier"));
        }

        private Form Open(string key, object tag)
        {
            this.main = new MainForm();
            Form form = this.main.BaseFactory(key, Base.GLocation_ID, this.main, true);
            // The Tag carries the record's key, or null for a new record, and is set before Show.
            form.Tag = tag;
            form.Show();
            return form;
        }

        /// <summary>
        /// Sets the named controls ("name" sets Text, "name.Property" that property), then clicks Save.
        /// </summary>
        private static void Save(Form form, params object[] fields)
        {
            for (int i = 0; i < fields.Length; i += 2)
            {
                // "unitNumeric.Value" splits into the control unitNumeric and the property Value;
                // a plain "textBox1" sets Text.
                string[] name = ((string)fields[i]).Split('.');
                // Controls[name] looks only at the dialog's direct children, while the save button
                // is found recursively.
                System.Windows.Forms.Control control = form.Controls[name[0]];
                // SetValue does not convert types, so values must match the property type exactly,
                // such as decimal 5m for Value and bool for Checked.
                control.GetType().GetProperty(name.Length > 1 ? name[1] : "Text").SetValue(control, fields[i + 1]);
            }
            ((Button)form.Controls.Find("saveButton", true)[0]).PerformClick();
        }

        public void Dispose()
        {
            if (this.main != null)
                this.main.Dispose();
        }
    }
}
