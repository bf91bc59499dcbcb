namespace CALSAVO.Tests
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class ReplaceTests
    {
        // One run: channels 2 and 5, 21 samples every 2 s (84 bytes: enough for a download).
        private static readonly double[][] Samples =
        {
            Enumerable.Range(0, 21).Select(i => 100.0 + i).ToArray(),
            Enumerable.Range(0, 21).Select(i => 50.5 - i).ToArray(),
        };

        /// <summary>The main window on Sample.tesd with the recorder stand-in playing the run above.</summary>
        private static FCurveInterface Start()
        {
            string folder = ProgramFolder.New();
            string text = DateTime.Now.Year + "-03-04 05:06:07\n2\n2 5\n";
            for (int i = 0; i < 21; i++)
            {
                text += string.Format(CultureInfo.InvariantCulture, "{0} {1}\n", Samples[0][i], Samples[1][i]);
            }
            File.WriteAllText(Path.Combine(folder, "recording.txt"), text);
            Environment.SetEnvironmentVariable("CALSAVO_RECORDING", Path.Combine(folder, "recording.txt"));
            return ProgramFolder.Open(Path.Combine(folder, "Pros", "Sample.tesd"));
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Menu(FCurveInterface main, string item)
        {
            ((ToolStripMenuItem)main.MainMenuStrip.Items["MDownload"]).DropDownItems[item].PerformClick();
        }

        /// <summary>Names the model Board1 in FRDownTemp (from the menu), which opens the run list.</summary>
        private static void NameModel(FCurveInterface main)
        {
            ProgramFolder.Answer<FRDownTemp>(f =>
            {
                Find<TextBox>(f, "PName").Text = " Board1 ";
                Find<TextBox>(f, "TPCBNo").Text = "P-7";
                Find<Button>(f, "Bsure").PerformClick();
            });
            Menu(main, "MDownloadModel");
        }

        [Fact]
        public void FRDownTempSavesTheRepBlockAndOpensTheRunList()
        {
            FCurveInterface main = Start();
            Pub.MCraftsParameters = new CraftsParameters();
            Pub.ReceiveDataGroup = new string[23]; // as a serial reply leaves it
            NameModel(main);

            string rep = Path.Combine(ProgramFolder.Path, "Parameters", "Board1.rep");
            Assert.StartsWith("ReplaceTest\r\n", File.ReadAllText(rep));
            Assert.Equal(new[] { "Board1", "P-7", "线号：", "时间：", "信息：" }, FCurveInterface.ReadBlock(rep, "ReplaceTest", "EndReplaceTest"));
            Assert.Equal("Board1", Pub.ReplaceName);
            Assert.Equal(new object[] { "Board1" }, Pub.MCraftsParameters.ReplaceCombox.Items.Cast<object>());
            Assert.True(Pub.MCommunication.Visible);
            Assert.Equal("2 5 ", Find<DataGridView>(Pub.MCommunication, "ShowReceiveMessage").Rows[0].Cells[4].Value);
        }

        [Fact]
        public void ModelRunIsStoredAsRmoThatReadReplaceModuleReadsBackAndAsMvt()
        {
            FCurveInterface main = Start();
            NameModel(main);
            Find<Button>(Pub.MCommunication, "Bsure").PerformClick();

            typeof(FDownTemp).GetMethod("ReadReplaceModule", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new FDownTemp(), null);
            Assert.Equal(new[] { 2, 21 }, new[] { Pub.channels2, Pub.NMaxX });
            Assert.Equal(Samples, Enumerable.Range(0, 2).Select(c => Enumerable.Range(0, 21).Select(s => Pub.ReplaceData[c, s]).ToArray()));
            Assert.Equal(2, Pub.Frequency);

            string mvt = Path.Combine(ProgramFolder.Path, "Pros", "Board1.mvt");
            double period;
            double[][] curve = FCurveInterface.ReadCurveFile(mvt, out period);
            Assert.Equal(Samples.Concat(new[] { Samples[0].Select((v, i) => Math.Round((v + Samples[1][i]) / 2, 2)).ToArray() }), curve);
            Assert.Equal(new[] { "3", "1", "#2" }, FCurveInterface.ReadBlock(mvt + ".pa", "Channels", "Endchannels").Take(3));
            Assert.Equal("Sample", Pub.CurveName);
        }

        [Fact]
        public void ReplaceDownProsWritesTheModelsSamplesAsTheCurve()
        {
            FCurveInterface main = Start();
            File.WriteAllText(Path.Combine(ProgramFolder.Path, "Parameters", "M1.rep"), "ReplaceTest\r\nM1\r\nEndReplaceTest\r\n");
            File.WriteAllText(Path.Combine(ProgramFolder.Path, "ReplaceModle", "M1.rmo"), "3\r\n2\r\n\r\n\r\nM1\r\n\r\n\r\n1.5\r\n2020-01-02 03:04:05\r\n1\r\n2\r\n3\r\n7\r\n8\r\n9\r\n");
            ProgramFolder.Answer<FDownTemp>(f =>
            {
                Pub.IfReplace = 3;
                Find<ComboBox>(f, "PModel").Text = "M1";
                Find<TextBox>(f, "ProNameBox").Text = "Rep";
                Find<Button>(f, "Bsure").PerformClick();
            });
            Menu(main, "MDownloadCurves");
            Find<Button>(Pub.MCommunication, "Bsure").PerformClick();

            string file = Path.Combine(ProgramFolder.Path, "Pros", "Rep.tesd");
            double period;
            Assert.Equal(new[] { new[] { 1.0, 2, 3 }, new[] { 7.0, 8, 9 }, new[] { 4.0, 5, 6 } }, FCurveInterface.ReadCurveFile(file, out period));
            Assert.Equal(1.5, period);
            Assert.Equal("2020-01-02 03:04:05", File.ReadAllLines(file)[8]);
            Assert.Equal(3, main.ChannelData.Length);
        }
    }
}
