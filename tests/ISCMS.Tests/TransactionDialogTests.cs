using System.Windows.Forms;
using Xunit;

namespace ISCMS.Tests
{
    public class TransactionDialogTests
    {
        private const string Goods = "insert into Goods(Name, Goods_Unit_ID, Is_Raw_Material) values('Steel', 1, 1);" +
            "insert into Goods(Name, Goods_Unit_ID, Is_Raw_Material) values('Bolt', 1, 0);";

        [Theory]
        [InlineData("In-bound_Receive", "1/1/1/1")]
        [InlineData("In-bound_Transit", "1/1/2/1")]
        [InlineData("In-bound_Waste", "1/2/6/1")]
        [InlineData("Out-bound_Waste", "2/2/6/0")]
        [InlineData("Sold", "2/2/4/0")]
        [InlineData("Out-bound_Reserve", "2/2/2/0")]
        [InlineData("Sales_Return", "2/1/4/0")]
        public void EachKeyRecordsItsGoodsTypeStatusAndKind(string key, string goodsTypeStatusRaw)
        {
            Database.Fresh(Goods);
            using (MainForm form = new MainForm())
            using (Form dialog = form.BaseFactory(key, Base.GLocation_ID, form, true))
            {
                dialog.Show();
                Assert.Equal(key.Replace('_', ' '), dialog.Text);
                Assert.Single(((ComboBox)dialog.Controls["goods"]).Items);
                ((NumericUpDown)dialog.Controls["unit"]).Value = 5;
                ((NumericUpDown)dialog.Controls["unitCost"]).Value = 2;
                ((Button)dialog.Controls["save"]).PerformClick();

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(goodsTypeStatusRaw, Database.Scalar("select Goods_ID || '/' || Transaction_Type_ID || '/' || " +
                    "Transaction_Status_ID || '/' || Is_Raw_Material from [Transaction] where Unit = 5 and Unit_Cost = 2 and Job_ID is null"));
            }
        }

        [Fact]
        public void EditModeShowsTheTransactionAndSavesOverIt()
        {
            Database.Fresh(Goods + "insert into [Transaction](Goods_ID, Date, Unit, Unit_Cost, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material) " +
                "values(1, '2026-12-01 08:00:00', 10, 2.5, 1, 1, 1);");
            using (MainForm form = new MainForm())
            using (Form dialog = new ISCMS.Dialog.Transaction(form, (int)ISCMS.Dialog.Transaction.Areas.General_Inventory, (int)ISCMS.Dialog.Transaction.Transactions.Receive, true, true, 1))
            {
                dialog.Show();
                NumericUpDown unit = (NumericUpDown)dialog.Controls["unit"];
                Assert.Equal(10m, unit.Value);
                Assert.Equal(2.5m, ((NumericUpDown)dialog.Controls["unitCost"]).Value);
                unit.Value = 7;
                ((Button)dialog.Controls["save"]).PerformClick();

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("1/7.0/2.5/1/1/1", Database.Scalar("select count(*) || '/' || Unit || '/' || Unit_Cost || '/' || Goods_ID || '/' || " +
                    "Transaction_Type_ID || '/' || Transaction_Status_ID from [Transaction]"));
            }
        }

        [Fact]
        public void ASaveTheDatabaseRefusesShowsWhyAndKeepsTheDialogOpen()
        {
            Database.Fresh();
            using (MainForm form = new MainForm())
            using (Form dialog = form.BaseFactory("In-bound_Receive", Base.GLocation_ID, form, true))
            {
                dialog.Show();
                string shown = Database.CloseModal(() => ((Button)dialog.Controls["save"]).PerformClick()).Text;

                Assert.Equal(dialog.Text, shown);
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.True(dialog.Visible);
                Assert.Equal(0L, Database.Scalar("select count(*) from [Transaction]"));
            }
        }

        [Fact]
        public void JobAddsItsFirstPhaseAndReservesItsRawMaterial()
        {
            Database.Fresh(Goods);
            using (MainForm form = new MainForm())
            {
                using (Form dialog = form.BaseFactory("Job", Base.GLocation_ID, form, true))
                {
                    dialog.Show();
                    ((NumericUpDown)dialog.Controls["finishedUnit"]).Value = 10;
                    ((NumericUpDown)dialog.Controls["rawUnit"]).Value = 30;
                    ((NumericUpDown)dialog.Controls["unitCost"]).Value = 2.5m;
                    ((Button)dialog.Controls["save"]).PerformClick();
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }

                Assert.Equal("1/2/10.0/2", Database.Scalar("select Job_ID || '/' || Goods_ID || '/' || Unit || '/' || Status_ID from Job"));
                Assert.Equal(1L, Database.Scalar("select count(*) from Job_Transaction p join Job j on j.Job_ID = p.Job_ID " +
                    "and p.Start_Date_Time = j.Start_Date_Time and p.End_Date_Time = j.End_Date_Time and p.Status_ID = 2"));
                Assert.Equal("1/1/30.0/2.5/2/2/1", Database.Scalar("select Job_ID || '/' || Goods_ID || '/' || Unit || '/' || Unit_Cost || '/' || " +
                    "Transaction_Type_ID || '/' || Transaction_Status_ID || '/' || Is_Raw_Material from [Transaction]"));

                using (Form dialog = form.BaseFactory("Job", Base.GLocation_ID, form, true))
                {
                    dialog.Tag = "1";
                    dialog.Show();
                    Assert.Equal("Job 1", dialog.Text);
                    Assert.Equal(30m, ((NumericUpDown)dialog.Controls["rawUnit"]).Value);
                    Assert.Equal(2.5m, ((NumericUpDown)dialog.Controls["unitCost"]).Value);
                    Assert.False(dialog.Controls["save"].Visible);
                }
            }
        }

        [Fact]
        public void AJobWithNoRawMaterialIsRefusedAndRecordsNothing()
        {
            Database.Fresh("insert into Goods(Name, Goods_Unit_ID, Is_Raw_Material) values('Bolt', 1, 0);");
            using (MainForm form = new MainForm())
            using (Form dialog = form.BaseFactory("Job", Base.GLocation_ID, form, true))
            {
                dialog.Show();
                Assert.Equal(dialog.Text, Database.CloseModal(() => ((Button)dialog.Controls["save"]).PerformClick()).Text);
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("0/0", Database.Scalar("select (select count(*) from Job) || '/' || (select count(*) from Job_Transaction)"));
            }
        }
    }
}
