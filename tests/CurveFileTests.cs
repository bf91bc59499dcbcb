namespace CALSAVO.Tests
{
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class CurveFileTests
    {
        private static readonly double[] A = { 20, 120, 200, 80 };
        private static readonly double[] B = { 25, 150, 260, 90 };

        private static Button Button(Form f, string name)
        {
            return (Button)f.Controls.Find(name, true)[0];
        }

        /// <summary>Selects the name cell of the row that lists the file and clicks it, as a user does.</summary>
        private static void ClickRow(Form f, string file)
        {
            DataGridView grid = (DataGridView)f.Controls.Find("FileListView", true)[0];
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => file.Equals(r.Cells[0].Value)).Index;
            grid.CurrentCell = grid[0, row];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        private static string[] Listed(Form f)
        {
            DataGridView grid = (DataGridView)f.Controls.Find("FileListView", true)[0];
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).Where(v => v != null).ToArray();
        }

        [Fact]
        public void HistoryCurvesPreviewsAndOpensACurve()
        {
            string folder = ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, A));
            ProgramFolder.WriteCurve("RunB", 2, B);
            string preview = null;
            ProgramFolder.Answer<FCurveDownLoad>(f =>
            {
                ClickRow(f, "RunB.tesd");
                preview = main.TChartCaption.Text;
                Button(f, "BOpen").PerformClick();
            });
            main.MHistoryCurve.PerformClick();

            Assert.Equal("温度曲线图—RunB", preview);
            Assert.Equal(B, main.ChannelData[0]);
            Assert.Equal(2, main.SamplePeriod);
            Assert.EndsWith("RunB.tesd", Pub.strFileName);
            Assert.Equal("RunB", Pub.CurveName);
            Assert.EndsWith("Pros", File.ReadAllLines(Path.Combine(folder, "Data", "LastFile.las"))[2]);
        }

        [Fact]
        public void HistoryCurvesDeletesACurveAndItsParametersThenExitRestores()
        {
            string folder = ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, A));
            string b = ProgramFolder.WriteCurve("RunB", 1, B);
            string[] listed = null;
            ProgramFolder.Answer<FCurveDownLoad>(f =>
            {
                ClickRow(f, "RunB.tesd");
                ProgramFolder.Answer<MsgForm>(m => m.BSure.PerformClick());
                Button(f, "BDel").PerformClick();
                listed = Listed(f);
                Button(f, "Bquit").PerformClick();
            });
            main.MHistoryCurve.PerformClick();

            Assert.Equal(new[] { "RunA.tesd", "Sample.tesd" }, listed.OrderBy(n => n));
            Assert.False(File.Exists(b));
            Assert.False(File.Exists(b + ".pa"));
            Assert.Equal(A, main.ChannelData[0]);
            Assert.Equal("温度曲线图—RunA", main.TChartCaption.Text);
        }

        [Fact]
        public void SaveAsCopiesTheCurveAndItsParameters()
        {
            string folder = ProgramFolder.New();
            string a = ProgramFolder.WriteCurve("RunA", 1, A);
            FCurveInterface main = ProgramFolder.Open(a);
            ProgramFolder.Answer<DORTAVIK.SaveCurvesAs>(f =>
            {
                f.Controls.Find("ProNameBox", true)[0].Text = "Copy";
                Button(f, "Bsure").PerformClick();
            });
            main.MSaveAs.PerformClick();

            string copy = Path.Combine(folder, "Pros", "Copy.tesd");
            Assert.Equal(File.ReadAllText(a), File.ReadAllText(copy));
            Assert.Equal(File.ReadAllText(a + ".pa"), File.ReadAllText(copy + ".pa"));
            Assert.Equal(a, Pub.strFileName);
        }

        [Fact]
        public void SecondCurveIsDrawnOverTheCurrentOneUntilAnotherIsLoaded()
        {
            ProgramFolder.New();
            string a = ProgramFolder.WriteCurve("RunA", 1, A);
            FCurveInterface main = ProgramFolder.Open(a);
            ProgramFolder.WriteCurve("RunB", 2, B);
            double[][] preview = null;
            ProgramFolder.Answer<FSCurveInterface>(f =>
            {
                ClickRow(f, "RunB.tesd");
                preview = main.SecondData;
                Button(f, "BOpen").PerformClick();
            });
            main.MSecondCurve.PerformClick();

            Assert.Equal(B, preview[0]);
            Assert.Equal(A, main.ChannelData[0]);
            Assert.Equal(B, main.SecondData[0]);
            Assert.Equal(2, main.SecondPeriod);
            Assert.Equal(a, Pub.strFileName);
            main.LoadInit();
            Assert.Empty(main.SecondData);
        }

        [Fact]
        public void ModelBoardCurveIsDeletedWithItsParameters()
        {
            ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, A));
            foreach (string name in new[] { "M1", "M2" })
            {
                string tesd = ProgramFolder.WriteCurve(name, 1, B);
                File.Move(tesd, Path.ChangeExtension(tesd, ".mvt"));
                File.Move(tesd + ".pa", Path.ChangeExtension(tesd, ".mvt") + ".pa");
            }
            string[] listed = null;
            ProgramFolder.Answer<FMTVModel>(f =>
            {
                ClickRow(f, "M1.mvt");
                ProgramFolder.Answer<MsgForm>(m => m.BSure.PerformClick());
                Button(f, "BDel").PerformClick();
                listed = Listed(f);
                Button(f, "Bquit").PerformClick();
            });
            main.MModelCurve.PerformClick();

            Assert.DoesNotContain(listed, n => n.StartsWith("M1"));
            Assert.Contains("M2.mvt", listed);
            Assert.False(File.Exists(Path.Combine(ProgramFolder.Path, "Pros", "M1.mvt")));
            Assert.False(File.Exists(Path.Combine(ProgramFolder.Path, "Pros", "M1.mvt.pa")));
            Assert.True(File.Exists(Path.Combine(ProgramFolder.Path, "Pros", "M2.mvt.pa")));
        }
    }
}
