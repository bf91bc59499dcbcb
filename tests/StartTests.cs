namespace CALSAVO.Tests
{
    using System.IO;
    using Xunit;

    public class StartTests
    {
        [Fact]
        public void StartFormTickOpensMainWindowWithSampleCurve()
        {
            string folder = ProgramFolder.New();
            File.WriteAllText(Path.Combine(folder, "Data", "Language.las"), "2\r\n");
            Program.ReadLanguage();
            Pub.MStartForm = new StartForm();
            Pub.MStartForm.Show();
            ProgramFolder.WaitFor(() => Pub.MCurveInterface != null && !Pub.MStartForm.Visible);

            FCurveInterface main = Pub.MCurveInterface;
            Assert.Equal(Path.Combine(folder, "Pros", "Sample.tesd").Replace('/', '\\').TrimStart('\\'), Pub.strFileName.Replace('/', '\\').TrimStart('\\'));
            Assert.Equal("温度曲线图—Sample", main.TChartCaption.Text);
            Assert.Equal(3, main.CurveGridView.Rows.Count);
            Assert.Equal("#1", main.CurveGridView.Rows[0].Cells[0].Value);
            Assert.Equal("Top", main.CurveGridView.Rows[0].Cells[1].Value);
            Assert.Equal("Temperature profile analysis", main.Text);
        }

        [Fact]
        public void LoadInitReadsEveryChannelOfTheFile()
        {
            ProgramFolder.New();
            string file = ProgramFolder.WriteCurve("Two", 0.5, new double[] { 20, 100, 180.5, 60 }, new double[] { 21, 90, 170, 55.5 });
            FCurveInterface main = ProgramFolder.Open(file);

            Assert.Equal(2, main.ChannelData.Length);
            Assert.Equal(new double[] { 20, 100, 180.5, 60 }, main.ChannelData[0]);
            Assert.Equal(new double[] { 21, 90, 170, 55.5 }, main.ChannelData[1]);
            Assert.Equal(0.5, main.SamplePeriod);
            Assert.Equal(4, Pub.NMaxX);
            Assert.Equal(2, main.CurveGridView.Rows.Count);
        }
    }
}
