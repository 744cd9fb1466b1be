/*
 * Tests for the List screens. Seed puts records in every table the lists read, including 17
 * carriers. Load opens a list by key and fills it as the load button would, and Shown reads the
 * text of the visible rows. The tests cover what each list shows, 15-row pages, search, colouring
 * by status, and opening a record by clicking its row.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ISCMS.Main;
using Xunit;

namespace ISCMS.Tests
{
    public class ListTests
    {
        /// <summary>
        /// The recursive CTE inserts "Carrier 1" to "Carrier 17", two more than a 15-row page. The
        /// transactions use differing type and status ids so that the event lists show several
        /// statuses.
        /// </summary>
        private const string Seed =
            "insert into Goods(Name, Description, Code, Goods_Unit_ID, Is_Raw_Material) values('Steel', 'Sheet', 'ST1', 1, 1), ('Chair', 'Seat', 'CH1', 1, 0);" +
            "insert into Supplier(Supplier_Name, Supplier_Address, Supplier_Email) values('Acme', 'Road 1', 'a@acme.com');" +
            "insert into Client(Client_Name, Client_Address, Client_Email) values('Zed Ltd', 'Ave 9', 'z@zed.com');" +
            "insert into Transporter(Transporter_Name) values('FastMove');" +
            "insert into Employee(Employee_Name) values('Ann');" +
            "with recursive n(i) as (select 1 union all select i + 1 from n where i < 17) " +
            "insert into Carrier(Carrier_name, Carrier_Personal, Carrier_Identity) select 'Carrier ' || i, 'Person ' || i, 'ID' || i from n;" +
            "insert into [Transaction](Goods_ID, Job_ID, Date, Unit, Unit_Cost, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material) values " +
            "(1, null, '2026-12-01 00:00:00', 10, 2.5, 1, 2, 1), (1, 1, '2026-12-02 00:00:00', 4, 2.5, 2, 2, 1), (2, null, '2026-12-03 00:00:00', 2, 50, 2, 4, 0);" +
            "insert into Job(Goods_ID, Unit, Start_Date_Time, End_Date_Time, Status_ID) values(2, 5, '2026-12-02 08:00:00', '2026-12-05 17:00:00', 2);" +
            "insert into Purchase_Order(Supplier_ID, Goods_ID, Unit, Unit_Cost, Date) values(1, 1, 100, 2.4, '2026-12-01 00:00:00');" +
            "insert into Sales_Order(Client_ID, Goods_ID, Unit, Unit_Cost, Date) values(1, 2, 10, 55, '2026-12-01 00:00:00');" +
            "insert into Purchase_Invoice(Supplier_ID, Goods_ID, Unit, Unit_Cost, Date) values(1, 1, 40, 3.1, '2026-12-02 00:00:00');";

        /// <summary>
        /// Calls LoadB_Click directly after opening the screen, in place of a click on its load
        /// button.
        /// </summary>
        private static List Load(MainForm form, string key)
        {
            form.Show();
            form.Open(key, false);
            List list = (List)form.FormBase;
            list.LoadB_Click(list, EventArgs.Empty);
            return list;
        }

        private static string[] Shown(List list)
        {
            // Rows on other pages or filtered out are hidden, so only visible items count as
            // shown.
            return list.Items().Where(item => item.Visible).Select(item => item.Text).ToArray();
        }

        [Theory]
        [InlineData("Carrier_List", "Carrier 1")]
        [InlineData("Client_List", "Zed Ltd")]
        [InlineData("Supplier_List", "Acme")]
        [InlineData("Goods_List", "Chair")]
        [InlineData("Transporter_List", "FastMove")]
        [InlineData("Employee_List", "Ann")]
        [InlineData("Invoice_List", "Steel")]
        [InlineData("Order_List", "Steel")]
        [InlineData("Purchase_Order_List", "Acme")]
        [InlineData("Sales_Order_List", "Zed Ltd")]
        [InlineData("Purchase_Invoice_List", "Steel")]
        [InlineData("Sales_Invoice_List", "Chair")]
        [InlineData("Job_List", "Pending")]
        [InlineData("Plant_Event_List", "FG Sold")]
        [InlineData("Procurement_Event_List", "RM in Transit")]
        [InlineData("Manufacturing_Event_List", "RM Reserved")]
        [InlineData("Warehouse_Event_List", "FG Sold")]
        public void EachListShowsItsRecords(string key, string text)
        {
            Database.Fresh(Seed);
            using (MainForm form = new MainForm())
            {
                // Each list must show a row whose text contains the given value. Event lists are
                // matched by status names such as "FG Sold".
                Assert.Contains(Shown(Load(form, key)), row => row.Contains(text));
            }
        }

        [Theory]
        [InlineData("Procurement_Event_List")]
        [InlineData("Warehouse_Event_List")]
        public void EventRowsCutASevenCharacterJobIdToSix(string key)
        {
            // Adds a transaction with the seven-digit Job_ID 1234567.
            Database.Fresh(Seed + "insert into [Transaction](Goods_ID, Job_ID, Date, Unit, Unit_Cost, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material) values(1, 1234567, '2026-12-04 00:00:00', 1, 2.5, 2, 3, 1);");
            using (MainForm form = new MainForm())
            {
                // The plant's event list is loaded first; the list opened next is filled from the
                // rows it loaded.
                Load(form, "Plant_Event_List");
                form.Open(key, false);
                List list = (List)form.FormBase;
                list.LoadList(); // the rows the plant's list loaded, the job's own among them
                // 1234567 cut to six characters is 123456, followed by a space in the row text.
                Assert.Contains(list.Items(), item => item.Text.Contains("|123456 "));
            }
        }

        [Fact]
        public void PagesHoldFifteenRowsAndNextShowsTheRest()
        {
            Database.Fresh(Seed);
            using (MainForm form = new MainForm())
            {
                List list = Load(form, "Carrier_List");
                // 17 carriers give 15 rows on page 0 and 17 − 15 = 2 rows on page 1. The first row
                // starts with id 1 and a space.
                Assert.Equal(15, Shown(list).Length);
                Assert.StartsWith("1 ", Shown(list)[0]);

                list.ShowPage(1);
                Assert.Equal(2, Shown(list).Length);
                Assert.Contains("Carrier 16", Shown(list)[0]);
            }
        }

        [Fact]
        public void AdvanceSearchKeepsTheMatchingRowsOnly()
        {
            // Adds a carrier whose name holds *, [ ], and %, which are pattern characters in
            // filter expressions.
            Database.Fresh(Seed + "insert into Carrier(Carrier_name, Carrier_Personal, Carrier_Identity) values('Star* [A] 50%', 'P', 'I');");
            using (MainForm form = new MainForm())
            {
                List list = Load(form, "Carrier_List");
                list.AdvanceSearch("Carrier_name", "Carrier 1");
                // "Carrier 1" matches Carrier 1 and Carrier 10 to 17, which is 9 rows, each a
                // substring match.
                Assert.Equal(9, Shown(list).Length);

                list.AdvanceSearch("Carrier_name", "nobody");
                Assert.Empty(Shown(list));
                // List.Rows is static and is left empty when nothing matches.
                Assert.Empty(List.Rows);

                // "*" and "* [A] 50%" each match only the added carrier, so these characters are
                // taken literally.
                list.AdvanceSearch("Carrier_name", "*");
                Assert.Single(Shown(list));
                list.AdvanceSearch("Carrier_name", "* [A] 50%");
                Assert.Single(Shown(list));
            }
        }

        [Fact]
        public void EventRowsTakeTheColourOfTheirStatus()
        {
            Database.Fresh(Seed);
            using (MainForm form = new MainForm())
            {
                List list = Load(form, "Plant_Event_List");
                // Rows are coloured by status: "RM in Transit" rows are orange and "FG Sold" rows
                // are dark blue.
                Assert.Equal(Color.Orange, list.Items().First(item => item.Text.Contains("RM in Transit")).BackColor);
                Assert.Equal(Color.DarkBlue, list.Items().First(item => item.Text.Contains("FG Sold")).BackColor);
            }
        }

        [Fact]
        public void ClickingARowOpensItsRecordWithTheKey()
        {
            Database.Fresh(Seed);
            using (MainForm form = new MainForm())
            {
                List list = Load(form, "Carrier_List");
                // After page 1 is shown, the test expects the item at index 1 to be Carrier 17.
                list.ShowPage(1);
                // OnClick is protected, so it is invoked through reflection to raise Click as a
                // mouse click would. The record window opens as a modal window, which CloseModal
                // closes and returns.
                Form opened = Database.CloseModal(() => typeof(System.Windows.Forms.Control)
                    .GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list.Items()[1], new object[] { EventArgs.Empty }));

                Assert.IsType<ISCMS.MasterFiles.Carrier.Carrier>(opened);
                // The record's key reaches the window as the string "17" in its Tag.
                Assert.Equal("17", opened.Tag);
            }
        }
    }
}
