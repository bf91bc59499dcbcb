/*
 * Downloads one recorded temperature run and hands it on to be named and saved as a curve file.
 * BeginDownLoad either reads the run over the serial port, or sends a request to the USB HID
 * recorder and collects 32-byte reports into Pub.ReceiveDataGroup until it sees the end marker. It
 * then decodes the reply into DownData, one array per channel. OpenDownTemp either saves a replace
 * model at once (mode 2) or opens FDownTemp for naming. WriteCurve writes the .tesd layout, which
 * the download, real-time and replace-test saves share.
 */
namespace CALSAVO
{
    using System;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using HIDInterface;

    /// <summary>
    /// 曲线下载：从记录仪读取一次测温的采样，经采集下载窗体 FDownTemp 命名后保存为 .tesd。
    /// </summary>
    public partial class FCurveInterface
    {
        // 下载的采样：每个通道一组（按记录仪的通道顺序），SaveDownPros 写入 .tesd
        public double[][] DownData = new double[0][];

        private void MDownloadCurves_Click(object sender, EventArgs e)
        {
            // Mode 1 is the ordinary curve download; OpenDownTemp saves a replace model instead
            // only when the mode is 2.
            ShowCommunication(1);
        }

        /// <summary>
        /// 以 Pub.IfReplace = mode 打开 USB 下载窗体。串口窗体每次收到回复都把 Pub.ReceiveDataGroup
        /// 换成回复大小的数组，USB 的运行列表和下载需要大数组。
        /// </summary>
        private void ShowCommunication(int mode)
        {
            // A fresh array is allocated for each session, and one million entries leave room for
            // all the 32-byte reports of a long run, which BeginDownLoad stores from index 1.
            Pub.ReceiveDataGroup = new string[1000000];
            Pub.IfReplace = mode;
            Pub.MCommunication = new MyUSBHID.FCommunication();
            // Show is modeless, so control returns here at once while the form stays open.
            Pub.MCommunication.Show();
        }

        /// <summary>
        /// 读取第 Pub.DownWhichTime 次测温：发送 DA NN AA（NN 为次数），读取 32 字节的回复块直到
        /// 结束标志 F0 00 00 7D 7D。回复：起始字节、DA、NN、通道数、采样数（3 字节，低位在前），
        /// 然后每个采样依次为各通道的温度（16 位有符号数，单位 0.1℃，低位在前）。
        /// 保存采样后打开 FDownTemp，以当前曲线的 .pa 为模板命名保存。
        /// 测试下载窗体（串口）的下载按钮刚收到运行头的 103 字节回复，它的帧以 "80 " 开头：
        /// 这时改由串口读取（ReadSerialRun）。
        /// </summary>
        public void BeginDownLoad()
        {
            // A 103-byte reply together with a last command starting with 0x80 means the serial
            // test-download form has just read a run header, so the samples are fetched by serial
            // block requests instead of over USB.
            if (Pub.ReceiveLen == 103 && Pub.OrderString.StartsWith("80 "))
            {
                if (ReadSerialRun())
                {
                    // The serial path always fills ten channel arrays; Pub.DownChannels and
                    // Pub.DownTempNum, as left from the run header, become the channel and sample
                    // counts.
                    OpenDownTemp(Pub.DownChannels, Pub.DownTempNum);
                }
                else
                {
                    NotConnected();
                }
                return;
            }
            string path = null;
            // Only the first connected device with this vendor and product ID is used. With none,
            // path stays null, end stays 0 and the user is told no instrument is connected.
            foreach (HIDDevice.interfaceDetails device in HIDDevice.getConnectedDevices())
            {
                if (path == null && device.VID == 0x15D9 && device.PID == 0xAA33)
                {
                    path = device.devicePath;
                }
            }
            // end will hold the index of the F0 byte of the end marker and stays 0 until the
            // marker is seen; GroupLen counts the reports stored.
            int end = 0;
            Pub.GroupLen = 0;
            if (path != null)
            {
                // For run 5 this gives "DA05AA". The regex puts a space after each pair, so the
                // tokens are the start string, DA 05 AA, F0 00 00 and the second start string,
                // each parsed as one hex byte into the zero-filled 32-byte frame.
                Pub.OrderString = "DA" + Convert.ToInt32(Pub.DownWhichTime).ToString("X2") + "AA";
                string[] tokens = (Pub.StartString1 + Regex.Replace(Pub.OrderString, "..", "$0 ") + "F0 00 00 " + Pub.StartString2).Split(' ');
                byte[] frame = new byte[32];
                for (int i = 0; i < tokens.Length; i++)
                {
                    frame[i] = Convert.ToByte(tokens[i], 16);
                }
                HIDDevice recorder = new HIDDevice(path, false);
                recorder.write(frame);
                // Each 32-byte report advances the bar by one step, with two steps of headroom.
                progressBar1.Maximum = (int)(Pub.DownAllWords / 32) + 2;
                progressBar1.Value = 0;
                progressBar1.Show();
                byte[] report = recorder.read();
                // A read of 32 bytes or fewer ends the loop; if no marker has been seen by then,
                // the download counts as failed.
                while (end == 0 && report.Length > 32)
                {
                    Pub.GroupLen++;
                    // Byte 0 of each report is not stored, and the 32 data bytes go to 1-based
                    // indices, so report 1 fills 1..32 and report 2 fills 33..64.
                    for (int i = 1; i <= 32; i++)
                    {
                        int k = (Pub.GroupLen - 1) * 32 + i;
                        Pub.ReceiveDataGroup[k] = report[i].ToString("X2");
                        // The last five stored bytes are compared as one joined hex string. A
                        // marker split across two reports is still found, because the earlier
                        // bytes are already in the array.
                        if (end == 0 && k > 4 && string.Join("", Pub.ReceiveDataGroup, k - 4, 5) == "F000007D7D")
                        {
                            end = k - 4;
                        }
                    }
                    StepProgress();
                    // After the marker, the rest of the current report is still stored but no
                    // further report is read.
                    if (end == 0)
                    {
                        report = recorder.read();
                    }
                }
                recorder.close();
                progressBar1.Hide();
            }
            // Index 2 must hold the DA echo of the command, since index 1 is the start byte.
            if (end == 0 || Pub.ReceiveDataGroup[2] != "DA")
            {
                NotConnected();
                return;
            }

            // Index 4 is the channel count and indices 5..7 the sample count, low byte first:
            // bytes 10 27 00 are joined as 002710, which is 10000 samples.
            int count = Convert.ToInt32(Pub.ReceiveDataGroup[4], 16);
            int samples = Convert.ToInt32(Pub.ReceiveDataGroup[7] + Pub.ReceiveDataGroup[6] + Pub.ReceiveDataGroup[5], 16);
            DownData = new double[count][];
            for (int c = 0; c < count; c++)
            {
                DownData[c] = new double[samples];
                for (int s = 0; s < samples; s++)
                {
                    // Samples are interleaved by channel, two bytes each, low byte first. With 3
                    // channels, sample 2 of channel 1 starts at 8 + (2*3+1)*2 = 22, and bytes 2C
                    // 01 give 0x012C = 300, which is 30.0 ℃.
                    int k = 8 + (s * count + c) * 2;
                    DownData[c][s] = Temperature(Pub.ReceiveDataGroup[k + 1], Pub.ReceiveDataGroup[k]);
                }
            }
            OpenDownTemp(count, samples);
        }

        /// <summary>
        /// 记录仪的温度读数：16 位有符号数（两个十六进制字节，高位在前），单位 0.1℃。
        /// </summary>
        private static double Temperature(string high, string low)
        {
            // The four hex digits parse to 0..65535 and the cast to short makes them signed: FF38
            // is 65336, which becomes -200 and so -20.0 ℃.
            return (short)Convert.ToInt32(high.Trim() + low.Trim(), 16) / 10.0;
        }

        private void NotConnected()
        {
            TopMost = false;
            Pub.MsgboxTitle = LanguageText("提示", "Tip", "提示");
            Pub.MsgboxContent = LanguageText("没有连接仪器!", "Not connected to the instrument!", "沒有連接儀器!");
            Pub.MsgboxSure = LanguageText("确定", "Sure", "確定");
            new MsgForm().ShowDialog();
        }

        /// <summary>
        /// 下载或实时采集结束：DownData 中 channels 个通道、每个 samples 个采样，打开 FDownTemp 命名保存。
        /// </summary>
        private void OpenDownTemp(int channels, int samples)
        {
            Pub.DownHowChannels = channels;
            Pub.NMaxX = samples;
            Pub.strFileNameBefore = Pub.strFileName;
            // In model mode (2) no naming dialog is shown; the samples go straight to the replace
            // model files.
            if (Pub.IfReplace == 2)
            {
                SaveReplaceModel();
                return;
            }
            // 与其他文件窗体一样：标题栏关闭时 Pub.strFileName 不会停在 FDownTemp 的 Pros\a.txt 上
            ShowFileForm(new FDownTemp());
        }

        /// <summary>
        /// 把下载的采样写成 &lt;Pub.DownTempFilePath&gt;\&lt;Pub.CurveName&gt;.tesd（WriteCurve）。
        /// </summary>
        public void SaveDownPros()
        {
            WriteCurve(Pub.DownTempFilePath + "\\" + Pub.CurveName + ".tesd", Pub.CurveName, DownData);
        }

        /// <summary>
        /// 曲线文件头（9 行）：采样数、通道数、炉子、工艺、曲线名、产品、空行、采样周期、时间。
        /// </summary>
        private static string CurveHeader(string name, int channels)
        {
            // Index 5 is the product and index 8 the time, which ReportAndShow reads back; the
            // line at index 6 is left empty.
            return Pub.NMaxX + "\r\n" + channels + "\r\n" + Pub.StoveName + "\r\n" + Pub.CraftsName + "\r\n" + name + "\r\n" + Pub.ProductName + "\r\n\r\n" + Pub.Frequency + "\r\n" + Pub.DownTime + "\r\n";
        }

        /// <summary>
        /// 把采样 data（每个通道一组）写成曲线文件 file：FDownTemp 选中的通道
        /// （Pub.DownChannelsNum[i-1] == i），最后一个通道为它们在每个采样的平均值（Avg），
        /// 与 MidMa.mx 的 Channels 段一致；MidMa.mx 复制为 file + ".pa"。
        /// </summary>
        private void WriteCurve(string file, string name, double[][] data)
        {
            // average sums the selected channels for each sample; count ends as the number of
            // selected channels among the first 24.
            double[] average = new double[Pub.NMaxX];
            StringBuilder values = new StringBuilder();
            int count = 0;
            for (int i = 1; i <= 24; i++)
            {
                // A channel is selected when its slot holds its own 1-based number, and -1 or any
                // other value skips it; data must have at least i arrays for each selected i.
                if (Pub.DownChannelsNum[i - 1] == i)
                {
                    count++;
                    for (int s = 0; s < Pub.NMaxX; s++)
                    {
                        values.Append(data[i - 1][s] + "\r\n");
                        average[s] += data[i - 1][s];
                    }
                }
            }
            for (int s = 0; s < Pub.NMaxX; s++)
            {
                // Averages are rounded to two decimals, while channel values are written as
                // stored.
                values.Append(Math.Round(average[s] / count, 2) + "\r\n");
            }
            // The header counts the average as one more channel. For 3 samples with channels 1 and
            // 3 selected, the file holds the 9 header lines, the sample numbers 1, 2, 3, then
            // three values for channel 1, three for channel 3 and three averages.
            StringBuilder text = new StringBuilder(CurveHeader(name, count + 1));
            for (int s = 1; s <= Pub.NMaxX; s++)
            {
                text.Append(s + "\r\n");
            }
            File.WriteAllText(file, text.ToString() + values);
            // The parameter file is a copy of MidMa.mx from the same folder and overwrites any
            // earlier .pa.
            File.Copy(Pub.DownTempFilePath + "\\MidMa.mx", file + ".pa", true);
        }

        /// <summary>
        /// 实时记录的保存：同样写出 DownData 中的采样。
        /// </summary>
        public void SaveRealDownPros()
        {
            SaveDownPros();
        }

        /// <summary>
        /// 替代测试（Pub.IfReplace 3）的保存：FDownTemp.ReadReplaceModule 已把测温模型读入
        /// Pub.ReplaceData（以及 NMaxX、采样周期和时间），按 SaveDownPros 的方式写出模型的采样。
        /// </summary>
        public void ReplaceDownPros()
        {
            // Pub.ReplaceData is a rectangular [channel, sample] array; it is copied channel by
            // channel into the jagged layout that WriteCurve expects.
            double[][] data = new double[Pub.channels2][];
            for (int c = 0; c < Pub.channels2; c++)
            {
                data[c] = new double[Pub.NMaxX];
                for (int s = 0; s < Pub.NMaxX; s++)
                {
                    data[c][s] = Pub.ReplaceData[c, s];
                }
            }
            WriteCurve(Pub.DownTempFilePath + "\\" + Pub.CurveName + ".tesd", Pub.CurveName, data);
        }
    }
}
