namespace CALSAVO.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class SerialTests
    {
        private static string message;

        /// <summary>Opens the main window, then 下载 > 测试下载; no serial recorder exists here, so Load says so.</summary>
        private static FCurveInterface OpenTestDownload()
        {
            string folder = ProgramFolder.New();
            Environment.SetEnvironmentVariable("CALSAVO_RECORDING", null);
            FCurveInterface main = ProgramFolder.Open(Path.Combine(folder, "Pros", "Sample.tesd"));
            message = null;
            ProgramFolder.Answer<MsgForm>(f =>
            {
                message = Pub.MsgboxContent;
                f.BSure.PerformClick();
            });
            ((ToolStripMenuItem)main.MainMenuStrip.Items["MDownload"]).DropDownItems["MTestDownload"].PerformClick();
            return main;
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Call(object target, string method)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void WithoutSerialRecorderTheTestDownloadSaysNotConnected()
        {
            OpenTestDownload();

            Assert.Equal("没有连接仪器!", message);
            Assert.True(Pub.FDownTempFace.Visible);
            Assert.False(Find<Button>(Pub.FDownTempFace, "Bsure").Enabled);
            Assert.False(Find<Button>(Pub.FDownTempFace, "BRealTimeTest").Enabled);
            Assert.Equal(0, Find<DataGridView>(Pub.FDownTempFace, "ChannelsGridView").Rows.Count);
            // the last frame sent is the run-01 status query, not the clock frame sent before it
            Assert.Equal("80 07 01 01 00 00 02", Pub.OrderString);
        }

        [Fact]
        public void ClockFrameCarriesTheTimeInBcdAndItsChecksum()
        {
            DownTempFace face = new DownTempFace();
            DateTime before = DateTime.Now;
            face.GetType().GetMethod("WriteCurrentDate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(face, null);
            DateTime after = DateTime.Now;

            string[] tokens = Pub.OrderString.Split(' ');
            Assert.Equal(new[] { "80", "0A", "02" }, tokens.Take(3));
            Assert.Equal(10, tokens.Length);
            Assert.Contains(string.Join(" ", tokens.Skip(3).Take(6)), new[] { before.ToString("yy MM dd HH mm ss"), after.ToString("yy MM dd HH mm ss") });
            Assert.Equal(tokens.Skip(2).Take(7).Sum(t => Convert.ToInt32(t, 16)) % 256, Convert.ToInt32(tokens[9], 16));
        }

        [Theory]
        [InlineData(false)] // no recorder: nothing is sent
        [InlineData(true)]  // a frame written with spaces, as this window builds them
        public void UsbExchangeSendsSpacedFramesToTheRecorderOnly(bool recorder)
        {
            string file = Path.Combine(ProgramFolder.New(), "recording.txt");
            File.WriteAllText(file, "2026-11-20 09:15:30\n1\n1\n20\n");
            Environment.SetEnvironmentVariable("CALSAVO_RECORDING", recorder ? file : null);
            Pub.ReceiveDataGroup[2] = Pub.ReceiveDataGroup[3] = "00";
            Pub.OrderString = "ED AA AA";

            new DownTempFace().useSynchronousOperation();

            Assert.Equal(recorder ? new[] { "ED", "01" } : new[] { "00", "00" }, Pub.ReceiveDataGroup.Skip(2).Take(2));
        }

        /// <summary>Puts a 103-byte run-header reply where the serial receive handler puts it.</summary>
        private static void Reply(params int[] readings)
        {
            int[] bytes = new int[103];
            bytes[0] = 0x80;
            bytes[1] = 103;
            bytes[2] = 1;
            for (int c = 0; c < 10; c++)
            {
                int value = c < readings.Length ? readings[c] & 0xFFFF : 30000;
                bytes[6 + 2 * c] = value >> 8;
                bytes[7 + 2 * c] = value & 0xFF;
            }
            bytes[102] = bytes.Skip(2).Take(100).Sum() % 256;
            Pub.ReceiveDataGroup = bytes.Select(b => b.ToString("X2") + " ").ToArray();
            Pub.ReceiveLen = 103;
        }

        [Fact]
        public void RealTimeReadingsAreDrawnAndSavedAsACurve()
        {
            FCurveInterface main = OpenTestDownload();
            Pub.DownWhichTimes = 2;
            Button realTime = Find<Button>(Pub.FDownTempFace, "BRealTimeTest");
            realTime.Enabled = true; // as when a recorder with no stored run answers
            realTime.PerformClick();
            Assert.True(main.Stop.Visible);
            Assert.Equal(1000, main.timer1.Interval);

            Call(main, "timer1_Tick");
            Assert.Equal("80 07 01 02 00 03 06", Pub.OrderString);
            Reply(250, 30000, -15);
            Call(main, "timer2_Tick");
            Reply(255, 45000, -10);
            Call(main, "timer2_Tick");
            Call(main, "timer2_Tick"); // no new reply: nothing added
            Reply(262, 30001, 1234);
            Call(main, "timer2_Tick");
            Assert.Equal(new[] { 25, 25.5, 26.2 }, main.ChannelData[0]);
            Assert.Equal(new[] { true, false, true }, main.ChannelShow.Take(3));

            ProgramFolder.Answer<FDownTemp>(f =>
            {
                Find<TextBox>(f, "ProNameBox").Text = "Live";
                Find<Button>(f, "Bsure").PerformClick();
            });
            main.Stop.PerformClick();

            string file = Path.Combine(ProgramFolder.Path, "Pros", "Live.tesd");
            double period;
            double[][] data = FCurveInterface.ReadCurveFile(file, out period);
            Assert.Equal(new[] { new[] { 25, 25.5, 26.2 }, new[] { -1.5, -1, 123.4 }, new[] { 11.75, 12.25, 74.8 } }, data);
            Assert.Equal(1, period);
            Assert.Equal(new[] { "3", "1", "#1" }, FCurveInterface.ReadBlock(file + ".pa", "Channels", "Endchannels").Take(3));
            Assert.False(main.timer1.Enabled || main.timer2.Enabled || main.Stop.Visible);
        }
    }
}
