namespace CALSAVO.Tests
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class SpcTests
    {
        private static Button Button(Form f, string name)
        {
            return (Button)f.Controls.Find(name, true)[0];
        }

        [Fact]
        public void CurvesChosenInOpenFileGiveOneResultRowEach()
        {
            ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, new double[] { 20, 120, 200, 80 }, new double[] { 25, 150, 260, 90 }));
            ProgramFolder.WriteCurve("RunB", 1, new double[] { 30, 180, 240, 100 });
            ProgramFolder.WriteCurve("RunC", 2, new double[] { 10, 50, 90 });
            Dictionary<string, double[]> peaks = null;
            ProgramFolder.Answer<FCurveDownLoad>(f =>
            {
                ProgramFolder.Answer<SPC>(spc =>
                {
                    ProgramFolder.Answer<OpenFile>(o =>
                    {
                        // Ctrl-clicking three names selects their name cells.
                        DataGridView grid = (DataGridView)o.Controls.Find("FileListView", true)[0];
                        grid.ClearSelection();
                        foreach (DataGridViewRow row in grid.Rows)
                        {
                            row.Cells[0].Selected = new[] { "RunA.tesd", "RunB.tesd", "RunC.tesd" }.Contains(row.Cells[0].Value);
                        }
                        Button(o, "BOpen").PerformClick();
                        Button(o, "Bquit").PerformClick();
                    });
                    Button(spc, "BOpenFile").PerformClick();
                    peaks = spc.ResultGridView.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value, r => new[] { (double)r.Cells[1].Value, (double)r.Cells[2].Value });
                    spc.Close();
                });
                // a curve previewed first is not left on show under the open one's name
                DataGridView list = (DataGridView)f.Controls.Find("FileListView", true)[0];
                list.CurrentCell = list[0, list.Rows.Cast<DataGridViewRow>().First(r => "RunB.tesd".Equals(r.Cells[0].Value)).Index];
                typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { new DataGridViewCellEventArgs(0, list.CurrentCell.RowIndex) });
                Button(f, "BSPC").PerformClick();
            });
            main.MHistoryCurve.PerformClick();

            Assert.Equal(new double[] { 20, 120, 200, 80 }, main.ChannelData[0]);
            Assert.Equal("温度曲线图—RunA", main.TChartCaption.Text);
            Assert.Equal(3, peaks.Count);
            Assert.Equal(new double[] { 260, 200 }, peaks["RunA.tesd"]);
            Assert.Equal(new double[] { 240, 240 }, peaks["RunB.tesd"]);
            Assert.Equal(new double[] { 90, 90 }, peaks["RunC.tesd"]);
            Assert.Equal(14, Pub.Mspc.ResultGridView.Columns.Count);
        }

        [Fact]
        public void OpenFileFillsItsGridOnTheWindowThreadAndListsEachFolderOnce()
        {
            ProgramFolder.New();
            ProgramFolder.WriteCurve("RunA", 1, new double[] { 20, 120, 200, 80 });
            CurveFileTests.AssertGridFilledOnItsThread<OpenFile>();
            CurveFileTests.AssertExpandAgainAddsNoDuplicates<OpenFile>();
        }

        [Fact]
        public void UncheckingAColumnHidesItAndIsSavedOnClose()
        {
            string folder = ProgramFolder.New();
            ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, new double[] { 20, 120, 200, 80 }));
            Pub.Mspc = new SPC();
            Pub.Mspc.Show();
            ProgramFolder.Answer<SPCPrintSelectionForm>(f =>
            {
                // A click on the check box of row 5 (grid column 3), a level-1 tree row.
                DataGridView grid = f.Controls.Find("_flex", true)[0].Controls.OfType<DataGridView>().First();
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 22, 9, 0);
                typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(1, 5, 22, 9, click) });
                f.Close();
            });
            Button(Pub.Mspc, "BSelection").PerformClick();

            Assert.False(Pub.Mspc.ResultGridView.Columns[3].Visible);
            Assert.True(Pub.Mspc.ResultGridView.Columns[2].Visible);
            Assert.Equal("1\r\n1\r\n1\r\n1\r\n0\r\n1\r\n1\r\n1\r\n1\r\n1\r\n1\r\n1\r\n1\r\n1\r\n1\r\nend\r\n", File.ReadAllText(Path.Combine(folder, "SPCSelection.las")));
        }
    }
}
