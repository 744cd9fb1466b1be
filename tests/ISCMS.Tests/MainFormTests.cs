/*
 * Tests for MainForm itself. They check that constructing it loads the parameter tables, that its
 * menu holds every factory key, that a menu choice places the screen in the main panel, and that
 * the read-only and unbinding helpers cope with rich and masked text boxes.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ISCMS.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartLoadsTheParametersFromTheDatabase()
        {
            Database.Fresh("insert into Goods(Name, Goods_Unit_ID, Is_Raw_Material) values('Steel', 1, 1);");

            using (MainForm form = new MainForm())
            {
                // Constructing MainForm alone fills Base.dsData. The "kg" unit comes from the
                // schema script, since the test inserts no units.
                Assert.Equal("Steel", Base.dsData.Tables["Goods"].Rows[0]["Name"]);
                Assert.Equal("kg", Base.dsData.Tables["Goods_Unit"].Rows[0]["Goods_Unit_Name"]);
            }
        }

        [Fact]
        public void MenuCarriesEveryKeyOfBothFactories()
        {
            Database.Fresh();
            // Reads Base.cs from the repository and collects every quoted case label in it as a
            // key that the menu must carry.
            string source = File.ReadAllText(Path.Combine(Database.Root, "src", "ISCMS", "Base.cs"));
            List<string> keys = new List<string>();
            // For example, the line `case "Carrier":` yields Carrier.
            foreach (Match m in Regex.Matches(source, "case \"([^\"]+)\":"))
                keys.Add(m.Groups[1].Value);

            using (MainForm form = new MainForm())
            {
                List<string> menu = new List<string>();
                Collect(form.MainMenuStrip.Items, menu);
                // Without this check, a source file with no matching labels would let the loop
                // pass vacuously.
                Assert.NotEmpty(keys);
                foreach (string key in keys)
                    Assert.Contains(key, menu);
            }
        }

        [Fact]
        public void ChoosingAScreenShowsItInTheMainPanel()
        {
            Database.Fresh();
            using (MainForm form = new MainForm())
            {
                ToolStripMenuItem manufacturing = (ToolStripMenuItem)form.MainMenuStrip.Items["Manufacturing"];
                // Clicks the Manufacturing_Material entry of the Manufacturing menu, as a user
                // would.
                manufacturing.DropDownItems["Manufacturing_Material"].PerformClick();

                Assert.IsType<ISCMS.Manufacturing.Material>(Assert.Single(form.mainPanel.Controls));
                // The single control in the panel is the same object as FormBase.
                Assert.Same(form.FormBase, form.mainPanel.Controls[0]);
            }
        }

        [Fact]
        public void ReadOnlyAndUnbindingPassOverRichAndMaskedTextBoxes()
        {
            Database.Fresh();
            using (MainForm form = new MainForm())
            using (Panel panel = new Panel())
            {
                TextBox text = new TextBox();
                panel.Controls.AddRange(new System.Windows.Forms.Control[] { new RichTextBox(), new MaskedTextBox(), text });
                // Passing false makes the plain TextBox read-only. The rich and masked boxes in
                // the same panel must not make the call fail.
                form.SetReadOnlyProcess(panel, false);
                Assert.True(text.ReadOnly);
                form.UnBindControl(panel, false);

                // Repeats the calls through the opened screen's FormBase, where passing true makes
                // the TextBox editable again.
                form.Open("Manufacturing_Material", false);
                form.FormBase.SetReadOnlyProcess(panel, true);
                Assert.False(text.ReadOnly);
                form.FormBase.UnBindControl(panel, false);
            }
        }

        /// <summary>
        /// Walks the menu depth-first and adds the Name of every item, including those in submenus.
        /// </summary>
        private static void Collect(ToolStripItemCollection items, List<string> keys)
        {
            foreach (ToolStripItem item in items)
            {
                keys.Add(item.Name);
                if (item is ToolStripMenuItem)
                    Collect(((ToolStripMenuItem)item).DropDownItems, keys);
            }
        }
    }
}
