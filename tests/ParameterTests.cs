/*
 * Covers the stove and craft parameter windows and the file managers they open. Start gives each
 * test a fresh program folder with the sample curve open, writes one parameter file into
 * Parameters and shows the window. Manage registers an answer for the manager form and then
 * presses the window's button. The manager is shown modally, so the press returns only after the
 * action has closed it or opened a file from it. Pick and Names work on whichever of the two grid
 * names the manager uses.
 */
namespace CALSAVO.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class ParameterTests
    {
        /// <summary>
        /// Depends on ProgramFolder.Path, so it points into the folder of the most recent New call.
        /// </summary>
        private static string Param(string file)
        {
            return Path.Combine(ProgramFolder.Path, "Parameters", file);
        }

        /// <summary>Sample curve in the main window, one parameter file written, then the stove or craft window shown.</summary>
        private static Form Start(bool stove, string file, string content)
        {
            ProgramFolder.New();
            ProgramFolder.Open(Path.Combine(ProgramFolder.Path, "Pros", "Sample.tesd"));
            // Written before the window is created, so the window's lists already include the
            // file, as the delete test checks on its combo boxes.
            File.WriteAllText(Param(file), content);
            // The assignment also stores the window in its Pub field, and the cast to Form gives
            // the conditional's two branches one type.
            Form window = stove ? (Form)(Pub.MStoveParameters = new StoveParameters()) : (Pub.MCraftsParameters = new CraftsParameters());
            window.Show();
            return window;
        }

        private static void Press(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        private static DataGridView Grid(Form manager)
        {
            // A manager has one of the two grids, and the first DataGridView found is returned.
            return manager.Controls.Find("StoveGridView", true).Concat(manager.Controls.Find("ProcessingGridView", true)).OfType<DataGridView>().First();
        }

        private static List<string> Names(Form manager)
        {
            // The new-row placeholder is skipped and the names are sorted, so comparisons do not
            // depend on file order.
            return Grid(manager).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value).OrderBy(n => n).ToList();
        }

        /// <summary>Clicks the row of that name the way the user does: current cell, Click, CellClick.</summary>
        private static void Pick(Form manager, string name)
        {
            DataGridView grid = Grid(manager);
            // First throws if no row has that name.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Index;
            grid.CurrentCell = grid.Rows[row].Cells[0];
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // OnClick and OnCellClick are protected, so reflection raises the Click and CellClick
            // events with the current cell already set, the order a user's click produces.
            typeof(Control).GetMethod("OnClick", flags).Invoke(grid, new object[] { EventArgs.Empty });
            typeof(DataGridView).GetMethod("OnCellClick", flags).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        /// <summary>Opens the manager with the window's button and runs the action on it while it is shown.</summary>
        private static void Manage(Form window, string button, Type manager, Action<Form> action)
        {
            // Answer is generic and the manager type arrives as a Type, so the method is closed
            // over it at run time. It is registered before the press because the manager opens
            // modally.
            typeof(ProgramFolder).GetMethod("Answer").MakeGenericMethod(manager).Invoke(null, new object[] { action });
            Press(window, button);
        }

        [Fact]
        public void StoveOpenedThroughStoveLandsInWindowAndPub()
        {
            StoveParameters window = (StoveParameters)Start(true, "Oven2.sto", "Stove\r\nOven2\r\n2\r\n65\r\nStoveParas\r\nA1 150 140\r\nA2 220 210\r\n");
            // The sample curve fills the zone grid with 8 rows before the stove is opened.
            Assert.Equal(8, window.ZoneGridView.Rows.Count);

            Manage(window, "BStove", typeof(Stove), f => { Pick(f, "Oven2"); Press(f, "BOpen"); });

            Assert.Equal("Oven2", Pub.StoveName);
            Assert.Equal(2, Pub.StoveZoneNums);
            Assert.Equal("65", Pub.StoveSpeed);
            // The zone arrays start at index 1, leaving slot 0 null.
            Assert.Equal(new[] { null, "A1", "A2" }, Pub.AllStoveName);
            Assert.Equal(new[] { null, "150", "220" }, Pub.AllStoveUpTemp);
            // Down temperatures are kept in a static field of StoveParameters, not in Pub.
            Assert.Equal(new[] { null, "140", "210" }, StoveParameters.AllStoveDownTemp);
            Assert.Equal(2, window.ZoneGridView.Rows.Count);
            Assert.Equal("210", window.ZoneGridView.Rows[1].Cells[2].Value);
            Assert.Equal("65", window.SpeedBox.Text);
            Assert.Equal("Oven2", window.StoveCombox.Text);
        }

        [Fact]
        public void ProductOpenedThroughFProductManagement()
        {
            CraftsParameters window = (CraftsParameters)Start(false, "Board.pro", "ProductString\r\nBoard\r\nTwo layers\r\nEndproductstring\r\n");

            Manage(window, "BProduct", typeof(FProductManagement), f => { Pick(f, "Board"); Press(f, "BOpen"); });

            Assert.Equal("Board", Pub.ProductName);
            Assert.Equal("Board", window.ProductCombox.Text);
            Assert.Equal(new[] { "Board", "Two layers" }, window.ProductText.Lines);
        }

        [Fact]
        public void ReplaceTestOpenedThroughReplaceManagement()
        {
            // as FRDownTemp.SaveReplace writes it
            CraftsParameters window = (CraftsParameters)Start(false, "Fix1.rep", "ReplaceTest\r\nFix1\r\nPCB-9\r\n线号：\r\n时间：\r\n信息：\r\nEndReplaceTest\r\n\r\n\r\n");

            Manage(window, "BReplace", typeof(ReplaceManagement), f => { Pick(f, "Fix1"); Press(f, "BOpen"); });

            Assert.Equal("Fix1", Pub.ReplaceName);
            // The End marker and the trailing blank lines do not reach the text box.
            Assert.Equal(new[] { "Fix1", "PCB-9", "线号：", "时间：", "信息：" }, window.ReplaceText.Lines);
        }

        [Fact]
        public void AnalyseFileOpenedThroughAnalyseFileManagementReanalysesTheCurve()
        {
            CraftsParameters window = (CraftsParameters)Start(false, "Hot.cra", "Craft\r\nHot\r\nEndcraft\r\nIntempView\r\n100\r\n183\r\nBetweentempView\r\nEndBetweentempView\r\n");
            DataGridView results = Pub.MCurveInterface.TestResultView;
            Assert.Equal("PWI(%)", results.Columns[results.Columns.Count - 1].HeaderText);

            Manage(window, "BAnalyse", typeof(AnalyseFileManagement), f => { Pick(f, "Hot"); Press(f, "BOpen"); });

            Assert.Equal("Hot", Pub.AnalyseName);
            Assert.Equal("Hot", window.AnalyseText.Lines[0]);
            // detector, name, peak, peak time, above 100, above 183, rise, fall; no limits, no PWI
            Assert.Equal(8, results.Columns.Count);
            Assert.Equal("100℃以上时间(s)", results.Columns[4].HeaderText);
            Assert.Equal("183℃以上时间(s)", results.Columns[5].HeaderText);
            // Count minus one leaves out the grid's new row, so three result rows remain after
            // reanalysis.
            Assert.Equal(3, results.Rows.Count - 1);
        }

        [Theory]
        [InlineData(typeof(Stove), "BStove", ".sto")]
        [InlineData(typeof(FProductManagement), "BProduct", ".pro")]
        [InlineData(typeof(ReplaceManagement), "BReplace", ".rep")]
        [InlineData(typeof(AnalyseFileManagement), "BAnalyse", ".cra")]
        public void ManagerDeletesTheFileAfterYesOnly(Type manager, string button, string extension)
        {
            // Only the .sto case opens the stove window, while the other managers belong to the
            // craft window; an empty file is enough for listing and deleting.
            Form window = Start(extension == ".sto", "Old" + extension, "");
            Assert.Contains(window.Controls.OfType<ComboBox>(), c => c.Items.Contains("Old"));
            bool keptAfterCancel = false;
            List<string> afterYes = null;

            Manage(window, button, manager, f =>
            {
                Pick(f, "Old");
                // Each MsgForm answer is registered before BDel, which shows the confirmation
                // modally; the first answer cancels and the second confirms.
                ProgramFolder.Answer<MsgForm>(m => m.BCancel.PerformClick());
                Press(f, "BDel");
                keptAfterCancel = File.Exists(Param("Old" + extension)) && Names(f).Contains("Old");
                ProgramFolder.Answer<MsgForm>(m => m.BSure.PerformClick());
                Press(f, "BDel");
                afterYes = Names(f);
                // Quit closes the manager so that the Press in Manage can return.
                Press(f, "Quit");
            });

            Assert.True(keptAfterCancel);
            Assert.DoesNotContain("Old", afterYes);
            Assert.False(File.Exists(Param("Old" + extension)));
            // After the manager closes, the window's combo boxes drop the deleted name too.
            Assert.DoesNotContain(window.Controls.OfType<ComboBox>(), c => c.Items.Contains("Old"));
        }

        [Fact]
        public void AnalyseFileManagementSearchListsTheCraFilesHoldingTheText()
        {
            Form window = Start(false, "Lead.cra", "");
            File.WriteAllText(Param("LeadFree.cra"), "");
            File.WriteAllText(Param("Lead.pro"), "");
            List<string> found = null;

            Manage(window, "BAnalyse", typeof(AnalyseFileManagement), f =>
            {
                // The text is padded with spaces, and the expected result shows they are ignored;
                // Lead.pro is left out because only .cra files are searched.
                f.Controls.Find("BSearchBox", true)[0].Text = " Lead ";
                Press(f, "BSearch");
                found = Names(f);
                Press(f, "Quit");
            });

            Assert.Equal(new[] { "Lead", "LeadFree" }, found);
        }
    }
}
