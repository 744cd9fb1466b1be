/*
 * Tests for the order conversion and invoice entry screens, driven through a real MainForm. Each
 * test rebuilds the database with Database.Fresh and opens a screen by key with form.Open. It then
 * works that screen's controls by name through FormBase.Controls. Once the form is disposed, it
 * reads the stored rows back with Database.Scalar.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ISCMS.Tests
{
    public class ConversionInvoiceTests
    {
        /// <summary>
        /// Seeds two goods (Steel, a raw material, then Chair, which is not), two suppliers and two
        /// clients. The tests refer to them by ids 1 and 2 and by their position in the combo
        /// boxes, in insert order.
        /// </summary>
        private const string Records = "insert into Goods(Name, Goods_Unit_ID, Is_Raw_Material) values('Steel', 1, 1);" +
            "insert into Goods(Name, Goods_Unit_ID, Is_Raw_Material) values('Chair', 1, 0);" +
            "insert into Supplier(Supplier_Name) values('Acme'); insert into Supplier(Supplier_Name) values('Brix');" +
            "insert into Client(Client_Name) values('Dana'); insert into Client(Client_Name) values('Emil');";

        /// <summary>
        /// Joins the transaction's fields with '|' so one Scalar call compares the whole row as a
        /// single string. date() drops the time of day.
        /// </summary>
        private const string Transaction = "select Goods_ID||'|'||Unit||'|'||Unit_Cost||'|'||Transaction_Type_ID||'|'||Transaction_Status_ID||'|'||Is_Raw_Material||'|'||date(Date) from [Transaction]";

        /// <summary>
        /// The purchase case uses goods 1 with raw-material flag 1, and the sales case uses goods 2
        /// with flag 0. The expected string ends before the date, which is appended at the assert.
        /// </summary>
        [Theory]
        [InlineData("Purchase_Order_Conversion", "Purchase_Order", "Supplier_ID", 1, "Acme", "1|5.0|2.5|1|2|1|")]
        [InlineData("Sales_Order_Conversion", "Sales_Order", "Client_ID", 2, "Dana", "2|5.0|2.5|2|2|0|")]
        public void ConvertRecordsTheChosenOpenOrderAndTakesItOffTheList(string key, string table, string party, int goods, string partyName, string recorded)
        {
            // Adds two orders for party 1: one already marked converted with 9 units, then an open
            // one of 5 units at 2.5. Only the open one may be listed.
            Database.Fresh(Records + "insert into " + table + "(" + party + ", Goods_ID, Unit, Unit_Cost, Date, Is_Converted) values(1, " + goods + ", 9, 9, '2024-01-01 00:00:00', 1);" +
                "insert into " + table + "(" + party + ", Goods_ID, Unit, Unit_Cost, Date) values(1, " + goods + ", 5, 2.5, '2024-01-02 00:00:00');");
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.Open(key, false);
                ListView orders = (ListView)form.FormBase.Controls["Orders"];
                // Assert.Single shows the converted order is hidden. Sub-item 1 holds the party's
                // name, Acme or Dana for id 1.
                Assert.Equal(partyName, ((ListViewItem)Assert.Single(orders.Items)).SubItems[1].Text);
                // An order has to be selected before ConvertB is clicked; the next test shows that
                // clicking with no selection records nothing.
                orders.Items[0].Selected = true;
                ((Button)form.FormBase.Controls["ConvertB"]).PerformClick();

                Assert.Empty(orders.Items);
            }
            // The transaction is dated today, not with the order's date. For example, the purchase
            // case expects "1|5.0|2.5|1|2|1|" followed by today's yyyy-MM-dd.
            Assert.Equal(recorded + DateTime.Today.ToString("yyyy-MM-dd"), Database.Scalar(Transaction));
            // count(*) comes back from SQLite as a 64-bit integer, hence 0L rather than 0.
            Assert.Equal(0L, Database.Scalar("select count(*) from " + table + " where not Is_Converted"));
        }

        [Fact]
        public void ConvertWithNoOrderChosenRecordsNothing()
        {
            // One open purchase order is listed, but none is selected before the click.
            Database.Fresh(Records + "insert into Purchase_Order(Supplier_ID, Goods_ID, Unit, Unit_Cost, Date) values(1, 1, 5, 2.5, '2024-01-02 00:00:00');");
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.Open("Purchase_Order_Conversion", false);
                ((Button)form.FormBase.Controls["ConvertB"]).PerformClick();

                Assert.Single(((ListView)form.FormBase.Controls["Orders"]).Items);
            }
            // No transaction is written and the order is not flagged, so a click without a
            // selection changes nothing.
            Assert.Equal(0L, Database.Scalar("select count(*) from [Transaction]"));
            Assert.Equal(0L, Database.Scalar("select count(*) from Purchase_Order where Is_Converted"));
        }

        /// <summary>
        /// Purchase invoices are read through the view vPurchaseInvoiceList, and sales invoices
        /// through an explicit join. Both yield a Name column and the party's name column.
        /// </summary>
        [Theory]
        [InlineData("Purchase_Invoice", "vPurchaseInvoiceList", "Supplier_Name")]
        [InlineData("Sales_Invoice", "Sales_Invoice i join Client c on c.Client_ID = i.Client_ID join Goods g on g.Goods_ID = i.Goods_ID", "Client_Name")]
        public void SaveEntersTheInvoice(string key, string list, string party)
        {
            Database.Fresh(Records);
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.Open(key, false);
                ((ComboBox)form.FormBase.Controls["Party"]).SelectedIndex = 1;
                ((ComboBox)form.FormBase.Controls["Goods"]).SelectedIndex = 1;
                ((NumericUpDown)form.FormBase.Controls["Unit"]).Value = 3;
                ((NumericUpDown)form.FormBase.Controls["Unit_Cost"]).Value = 4.5m;
                ((DateTimePicker)form.FormBase.Controls["Date"]).Value = new DateTime(2024, 3, 4);
                ((Button)form.FormBase.Controls["SaveB"]).PerformClick();
            }
            // Unit 3 is read back as "3.0", and the picker's date as 2024-03-04.
            Assert.Equal("Chair|3.0|4.5|2024-03-04", Database.Scalar("select Name||'|'||Unit||'|'||Unit_Cost||'|'||date(Date) from " + list));
            Assert.Equal(key == "Purchase_Invoice" ? "Brix" : "Emil", Database.Scalar("select " + party + " from " + list));
        }

        [Fact]
        public void RefusedSaveShowsTheReasonAndEntersNothing()
        {
            // Only a supplier exists and no field is filled in. Save must then show a modal window
            // and insert no row.
            Database.Fresh("insert into Supplier(Supplier_Name) values('Acme');");
            Form shown;
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.Open("Purchase_Invoice", false);
                // PerformClick would block inside the modal message, so CloseModal closes it and
                // returns it.
                shown = Database.CloseModal(() => ((Button)form.FormBase.Controls["SaveB"]).PerformClick());
            }
            Assert.NotNull(shown);
            Assert.Equal(0L, Database.Scalar("select count(*) from Purchase_Invoice"));
        }
    }
}
