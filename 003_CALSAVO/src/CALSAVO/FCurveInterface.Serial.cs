/*
 * Talks to the serial recorder through the test-download form, for live recording and for
 * downloading a stored run. SerialFrame builds each request and SerialSend sends it, reopening the
 * port and clearing Pub.ReceiveLen. The reply is then polled through Pub.ReceiveLen and checked by
 * SerialReplyOk. In live mode, timer1 sends the run-header request and timer2 appends each valid
 * reply to ChannelData until Stop passes the data to OpenDownTemp. ReadSerialRun instead requests
 * the run five samples at a time and fills DownData.
 */
namespace CALSAVO
{
    using System;
    using System.Drawing;

    /// <summary>
    /// 串口记录仪（测试下载窗体 DownTempFace，115200 8N1）：实时采集与测温下载。
    /// 命令帧 "80 LEN CMD ... CS"：LEN 为整帧字节数，CS 为 LEN 之后、CS 之前各字节之和的低 8 位。
    /// 回复由 DownTempFace 的接收函数放入 Pub.ReceiveDataGroup（"XX "）和 Pub.ReceiveLen，
    /// 之后它关闭串口，所以每帧发送前用 FindOpenPort() 重新打开。
    /// </summary>
    public partial class FCurveInterface
    {
        private void MTestDownload_Click(object sender, EventArgs e)
        {
            // Mode 1 means the downloaded run is named and saved as a curve, not as a replace
            // model.
            Pub.IfReplace = 1;
            Pub.FDownTempFace = new DownTempFace();
            Pub.CurrentCommunication = Pub.FDownTempFace;
            Pub.FDownTempFace.FindOpenPort();
            Pub.FDownTempFace.Show();
        }

        /// <summary>
        /// 实时采集：timer1 每 Pub.Frequency 秒发送运行头帧 "80 07 01 NN 00 03 CS"（与下载按钮相同），
        /// timer2 取出 103 字节的回复，把十个通道的读数加到曲线图上。按 Stop 结束并保存。
        /// </summary>
        public void RealTimeBeginDownLoad()
        {
            ChannelData = new double[10][];
            ChannelShow = new bool[10];
            ChannelLabel = new string[10];
            ChannelName = new string[10];
            ChannelColor = new Color[10];
            ChannelWidth = new int[10];
            // All 25 selection slots are cleared; timer2 sets the first ten from each reply, so
            // WriteCurve later picks only channels that had a probe.
            for (int c = 0; c < 25; c++)
            {
                Pub.DownChannelsNum[c] = -1;
            }
            for (int c = 0; c < 10; c++)
            {
                // Every channel starts empty and gains one sample per valid reply.
                ChannelData[c] = new double[0];
                ChannelLabel[c] = "#" + (c + 1);
                ChannelName[c] = "";
                ChannelColor[c] = Pub.GradeColor[c];
                ChannelWidth[c] = 1;
                Pub.DownAllChannelsName[c + 1] = ChannelLabel[c];
            }
            Pub.DownChannels = 0;
            SamplePeriod = Pub.Frequency;
            CurveView.Invalidate();
            // Pub.Frequency is in seconds, so 0.5 gives a 500 ms interval; anything under 1 ms is
            // raised to 1.
            timer1.Interval = Math.Max(1, (int)(Pub.Frequency * 1000));
            timer1.Start();
            timer2.Start();
            Stop.Visible = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            SerialSend(SerialFrame(1, Pub.DownWhichTimes, 0, 3));
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // The tick does nothing until a full 103-byte reply with a good checksum is present;
            // ReceiveLen is reset right after, so one reply is never added twice.
            if (Pub.ReceiveLen != 103 || !SerialReplyOk())
            {
                return;
            }
            Pub.ReceiveLen = 0;
            Pub.DownChannels = 0;
            for (int c = 0; c < 10; c++)
            {
                // 读数在 30000..60000 之间表示该通道没有探头
                int value = Convert.ToInt32(Pub.ReceiveDataGroup[6 + 2 * c].Trim() + Pub.ReceiveDataGroup[7 + 2 * c].Trim(), 16);
                ChannelShow[c] = value < 30000 || value > 60000;
                Pub.DownChannelsNum[c] = ChannelShow[c] ? c + 1 : -1;
                Pub.DownChannels += ChannelShow[c] ? 1 : 0;
                // Each channel grows by one even when it has no probe, so all ten arrays stay the
                // same length and ChannelData[0].Length is the sample count.
                Array.Resize(ref ChannelData[c], ChannelData[c].Length + 1);
                ChannelData[c][ChannelData[c].Length - 1] = SerialTemperature(6 + 2 * c);
            }
            CurveView.Invalidate();
        }

        private void Stop_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            timer2.Enabled = false;
            Stop.Visible = false;
            // DownData refers to the same arrays as ChannelData, and the channel count is the one
            // from the last reply.
            DownData = ChannelData;
            OpenDownTemp(Pub.DownChannels, ChannelData[0].Length);
        }

        /// <summary>
        /// 串口下载第 Pub.DownWhichTimes 次测温的 Pub.DownTempNum 个采样（通道已由下载按钮从运行头
        /// 得出）。每帧请求一块 5 个采样 "80 07 03 NN BH BL CS"（BH BL 为块号，高位在前）；回复 107 字节：
        /// "80 6B 03 NN BH BL"，5 个采样各 10 个通道的读数（同运行头：16 位有符号数，高位在前，0.1℃），CS。
        /// </summary>
        private bool ReadSerialRun()
        {
            int samples = Pub.DownTempNum;
            DownData = new double[10][];
            for (int c = 0; c < 10; c++)
            {
                DownData[c] = new double[samples];
                Pub.DownAllChannelsName[c + 1] = "#" + (c + 1);
            }
            // Only slots 10..24 are cleared; slots 0..9 keep the selection made from the run
            // header.
            for (int c = 10; c < 25; c++)
            {
                Pub.DownChannelsNum[c] = -1;
            }
            progressBar1.Maximum = samples / 5 + 2;
            progressBar1.Value = 0;
            progressBar1.Show();
            // b counts blocks of five: 12 samples need blocks 0, 1 and 2, and the last block holds
            // only samples 10 and 11.
            for (int b = 0; b * 5 < samples; b++)
            {
                // The block number goes out as a high and a low byte: block 300 is sent as 01 2C.
                SerialSend(SerialFrame(3, Pub.DownWhichTimes, b / 256, b % 256));
                // Each reply gets up to two seconds, checked every 5 ms. A missing or short reply,
                // or one with a bad checksum, stops the whole download with false.
                DateTime end = DateTime.Now.AddSeconds(2);
                while (Pub.ReceiveLen != 107 && DateTime.Now < end)
                {
                    System.Threading.Thread.Sleep(5);
                }
                if (Pub.ReceiveLen != 107 || !SerialReplyOk())
                {
                    progressBar1.Hide();
                    return false;
                }
                for (int s = b * 5; s < samples && s < b * 5 + 5; s++)
                {
                    for (int c = 0; c < 10; c++)
                    {
                        // Each sample takes 20 bytes (10 channels × 2) after the 6-byte prefix:
                        // sample 12 is the third of block 2, so its channel 0 starts at 6 + 2 × 20
                        // = 46.
                        DownData[c][s] = SerialTemperature(6 + (s - b * 5) * 20 + 2 * c);
                    }
                }
                StepProgress();
            }
            progressBar1.Hide();
            return true;
        }

        /// <summary>
        /// 命令帧 "80 LEN body... CS"。
        /// </summary>
        private static string SerialFrame(params int[] body)
        {
            // LEN counts the 0x80 byte, itself and CS as well as the body. SerialFrame(1, 5, 0, 3)
            // gives "80 07 01 05 00 03 09", since 1 + 5 + 0 + 3 = 9.
            string frame = "80 " + (body.Length + 3).ToString("X2");
            int sum = 0;
            foreach (int b in body)
            {
                frame += " " + b.ToString("X2");
                sum += b;
            }
            return frame + " " + (sum % 256).ToString("X2");
        }

        private static void SerialSend(string frame)
        {
            // The port is reopened each time because the form closes it after a reply; ReceiveLen
            // is zeroed before sending so that any wait sees only the new reply.
            Pub.FDownTempFace.FindOpenPort();
            Pub.OrderString = frame;
            Pub.ReceiveLen = 0;
            Pub.FDownTempFace.SerialPortSend();
        }

        /// <summary>
        /// 回复的校验：第 2 字节到倒数第 2 字节之和的低 8 位等于最后一个字节。
        /// </summary>
        private static bool SerialReplyOk()
        {
            long sum = 0;
            // Indices 0 and 1 (0x80 and LEN) are left out of the sum, and so is the last byte,
            // which is the checksum itself.
            for (int i = 2; i < Pub.ReceiveLen - 1; i++)
            {
                sum += Convert.ToInt32(Pub.ReceiveDataGroup[i].Trim(), 16);
            }
            return sum % 256 == Convert.ToInt32(Pub.ReceiveDataGroup[Pub.ReceiveLen - 1].Trim(), 16);
        }

        private static double SerialTemperature(int k)
        {
            // Unlike the USB reply, serial bytes come high byte first, so the byte at k is passed
            // as the high one.
            return Temperature(Pub.ReceiveDataGroup[k], Pub.ReceiveDataGroup[k + 1]);
        }
    }
}
