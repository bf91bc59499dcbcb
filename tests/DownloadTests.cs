/*
 * Tests the download menu. OpenDownload writes a recording file and points CALSAVO_RECORDING at
 * it, or clears the variable. It then opens the sample curve in a fresh folder and clicks the
 * download item, after which the tests inspect the communication window in Pub.MCommunication.
 * Dialogs opened modally are answered through ProgramFolder.Answer, which is registered before the
 * click that shows them.
 */
namespace CALSAVO.Tests
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class DownloadTests
    {
        /// <summary>
        /// The recording's dates and the expected strings share this value, so they agree in any
        /// year.
        /// </summary>
        private static readonly int Year = DateTime.Now.Year;

        /// <summary>Opens the main window with the recorder stand-in playing the given file, then the download menu.</summary>
        private static FCurveInterface OpenDownload(string recording)
        {
            string folder = ProgramFolder.New();
            // Null removes the variable, so a test without a recording does not see the previous
            // test's file.
            Environment.SetEnvironmentVariable("CALSAVO_RECORDING", recording == null ? null : Path.Combine(folder, "recording.txt"));
            if (recording != null)
            {
                File.WriteAllText(Path.Combine(folder, "recording.txt"), recording);
            }
            FCurveInterface main = ProgramFolder.Open(Path.Combine(folder, "Pros", "Sample.tesd"));
            ((ToolStripMenuItem)main.MainMenuStrip.Items["MDownload"]).DropDownItems["MDownloadCurves"].PerformClick();
            return main;
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Run 1: channels 1 and 3, 4 samples every 0.5 s. Run 2: channels 2, 4, 9, 15 samples every 2 s.
        private static string Recording()
        {
            // Each run is a date-time line, the period, the channel numbers, then one row per
            // sample with a column per channel; a blank line separates the runs.
            string text = Year + "-03-04 05:06:07\n0.5\n1 3\n20 21.5\n30 31\n40.2 41\n50 -1.5\n\n" + Year + "-06-07 08:09:10\n2\n2 4 9\n";
            for (int i = 0; i < 15; i++)
            {
                // Invariant culture keeps '.' as the decimal separator on any locale, and 0.0
                // writes one decimal, so i = 3 gives 3.3.
                text += string.Format(CultureInfo.InvariantCulture, "{0} {1} {2:0.0}\n", 100 + i, 200.5 + i, i * 1.1);
            }
            return text;
        }

        [Fact]
        public void DownloadMenuListsTheRecordedRuns()
        {
            OpenDownload(Recording());
            DataGridView grid = Find<DataGridView>(Pub.MCommunication, "ShowReceiveMessage");

            // The listed date has two spaces between date and time, and the channel list ends with
            // a space.
            Assert.Equal(new object[] { 1, Year + "-03-04  05:06:07", 16, 0.5, "1 3 " }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(new object[] { 2, Year + "-06-07  08:09:10", 90, 2.0, "2 4 9 " }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Null(grid.Rows[2].Cells[0].Value);
            Assert.True(Find<Button>(Pub.MCommunication, "Bsure").Enabled);
            Assert.Equal("仪器已连接！", Pub.MCommunication.Controls.OfType<StatusStrip>().First().Items[0].Text);
        }

        [Fact]
        public void DownloadSavedThroughFDownTempHoldsTheRecordedSamples()
        {
            FCurveInterface main = OpenDownload(Recording());
            // Registered before the Bsure click below, which shows FDownTemp modally and would
            // otherwise block the test.
            ProgramFolder.Answer<FDownTemp>(f =>
            {
                Find<TextBox>(f, "ProNameBox").Text = "Run2";
                Find<Button>(f, "Bsure").PerformClick();
            });
            Find<Button>(Pub.MCommunication, "Bsure").PerformClick();

            string file = Path.Combine(ProgramFolder.Path, "Pros", "Run2.tesd");
            double period;
            double[][] data = FCurveInterface.ReadCurveFile(file, out period);
            double[][] expected = new double[4][];
            expected[0] = Enumerable.Range(0, 15).Select(i => 100.0 + i).ToArray();
            expected[1] = Enumerable.Range(0, 15).Select(i => 200.5 + i).ToArray();
            // Rounded like the recorded text, so 3 * 1.1 gives 3.3.
            expected[2] = Enumerable.Range(0, 15).Select(i => Math.Round(i * 1.1, 1)).ToArray();
            // The saved file adds a fourth channel, the mean of the three rounded to two places:
            // for i = 0, (100 + 200.5 + 0) / 3 = 100.1666… becomes 100.17.
            expected[3] = Enumerable.Range(0, 15).Select(i => Math.Round((expected[0][i] + expected[1][i] + expected[2][i]) / 3, 2)).ToArray();
            Assert.Equal(expected, data);
            Assert.Equal(2, period);
            // Index 8 is the date line in the layout that ProgramFolder.WriteCurve also uses, and
            // it keeps the run's recorded time.
            Assert.Equal(Year + "-06-07  08:09:10", File.ReadAllLines(file)[8]);
            Assert.Equal(new[] { "4", "1", "#2" }, FCurveInterface.ReadBlock(file + ".pa", "Channels", "Endchannels").Take(3));
            // Separators are unified so the check holds whichever slash built the path.
            Assert.Equal(file.Replace('/', '\\'), Pub.strFileName.Replace('/', '\\'));
            // the download folder is the last opened one, where history and save as look
            Assert.EndsWith("Pros", File.ReadAllLines(Path.Combine(ProgramFolder.Path, "Data", "LastFile.las"))[2]);
            Assert.Equal(expected, main.ChannelData);
        }

        [Fact]
        public void DownloadNamedWithSpacesOnlyOrClosedUnsavedKeepsTheOpenCurve()
        {
            OpenDownload(Recording());
            string open = Pub.strFileName;
            string message = null;
            ProgramFolder.Answer<FDownTemp>(f =>
            {
                Find<TextBox>(f, "ProNameBox").Text = "  ";
                // Registered inside the FDownTemp action because the empty-name message box opens
                // modally from FDownTemp's Bsure click.
                ProgramFolder.Answer<MsgForm>(m =>
                {
                    message = Pub.MsgboxContent;
                    m.BSure.PerformClick();
                });
                Find<Button>(f, "Bsure").PerformClick();
                f.Close(); // the title bar's close, not Exit
            });
            Find<Button>(Pub.MCommunication, "Bsure").PerformClick();

            Assert.Equal("制程名称不能为空,请先输入制程名称!", message);
            Assert.False(File.Exists(Path.Combine(ProgramFolder.Path, "Pros", ".tesd")));
            Assert.Equal(open, Pub.strFileName);
        }

        [Theory]
        [InlineData(false)] // no recorder answers
        [InlineData(true)]  // the recorder's reply ends before the analysis fields
        public void AnalysisShowsNoValuesOfAnEarlierReply(bool recorder)
        {
            OpenDownload(recorder ? Recording() : null);
            // These are stale earlier values: if any of them reaches rows 4 to 6 of the analysis
            // grid, the test fails.
            for (int i = 1; i <= 64; i++)
            {
                Pub.ReceiveDataGroup[i] = "01"; // an earlier analysis reply
            }
            Pub.DownWhichTime = "1";
            AnalyseDownResult form = new AnalyseDownResult();
            form.Show();
            Assert.False(form.IsDisposed); // Mono closes a window whose Load throws

            DataGridView grid = Find<DataGridView>(form, "CurveGridView");
            // Covers rows 4, 5 and 6; the ?? lets a row pass only when both its first and second
            // cells are empty.
            Assert.All(Enumerable.Range(4, 3), r => Assert.Null(grid.Rows[r].Cells[1].Value ?? grid.Rows[r].Cells[0].Value));
        }

        [Fact]
        public void WithoutRecordingTheDownloadShowsNotConnected()
        {
            OpenDownload(null);

            // Unlike with a recording, the confirm button stays disabled and the grid lists no
            // run.
            Assert.False(Find<Button>(Pub.MCommunication, "Bsure").Enabled);
            Assert.Equal("仪器未连接！", Pub.MCommunication.Controls.OfType<StatusStrip>().First().Items[0].Text);
            Assert.DoesNotContain(Find<DataGridView>(Pub.MCommunication, "ShowReceiveMessage").Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value != null);
        }
    }
}
