/*
 * Lists the test runs stored on a connected instrument and lets the user either download one run
 * or start real-time acquisition. It talks to the instrument over a serial port found by its USB
 * ids, and also has an HID path. On load it localizes the texts, sends the PC clock, then asks for
 * the run count and the details of the last run; clicking a row asks for that run, and the two
 * action buttons hand off to Pub.MCurveInterface. Requests are text frames in Pub.OrderString that
 * SerialPortSend turns into bytes, and replies are gathered by serialPort_DataReceived on another
 * thread into Pub.ReceiveDataGroup and Pub.ReceiveLen, which senders reset to 0 and then poll in
 * spin loops. Frames end in a checksum: the low byte of the sum of all bytes from index 2 up to
 * the one before it.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using HIDInterface;
using System.Threading;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Drawing;

namespace CALSAVO
{
    public partial class DownTempFace : Form
    {
        /// <summary>
        /// Set by ReadChannels only for the short six-byte status reply whose byte 2 reads 99;
        /// DownTempFace_Load then opens the registration dialog. It stays false for every other
        /// reply, including no reply at all.
        /// </summary>
        public bool IfOutDate = false;
        public DownTempFace()
        {
            InitializeComponent();
        }

        private void DownTempFace_Load(object sender, EventArgs e)
        {
            // Languages 1, 2 and 3 each get their own tooltips, column headers, title and label;
            // any other value keeps the designer's texts. Column indexes 0 to 4 follow the
            // designer's order: check box, run number, time, frequency, group count.
            if (Pub.WhichLanguage == 1)
            {
                toolTip1.SetToolTip(this.Bsure, "下载");
                toolTip1.SetToolTip(this.Bquit, "退出");
                toolTip1.SetToolTip(this.BRealTimeTest, "实时采集");
                ChannelsGridView.Columns[0].HeaderText = "选择";
                ChannelsGridView.Columns[1].HeaderText = "采集编号";
                ChannelsGridView.Columns[2].HeaderText = "采集时间";
                ChannelsGridView.Columns[3].HeaderText = "采集频率";
                ChannelsGridView.Columns[4].HeaderText = "采集组数";
                this.Text = "测试下载";
                LTestPeriod.Text = "实时采集周期(秒)";
            }
            else if (Pub.WhichLanguage == 2)
            {
                toolTip1.SetToolTip(this.Bsure, "Download");
                toolTip1.SetToolTip(this.Bquit, "Exit");
                toolTip1.SetToolTip(this.BRealTimeTest, "Real time testing");
                ChannelsGridView.Columns[0].HeaderText = "Choice";
                ChannelsGridView.Columns[1].HeaderText = "AcquisitionNums";
                ChannelsGridView.Columns[2].HeaderText = "AcquisitionTime";
                ChannelsGridView.Columns[3].HeaderText = "AcquisitionFrequency";
                ChannelsGridView.Columns[4].HeaderText = "AcquisitionGroups";
                this.Text = "Download";
                LTestPeriod.Text = "RealTimeFrequency(s)";
            }
            else if (Pub.WhichLanguage == 3)
            {
                toolTip1.SetToolTip(this.Bsure, "下載");
                toolTip1.SetToolTip(this.Bquit, "退出");
                toolTip1.SetToolTip(this.BRealTimeTest, "即時採集");
                ChannelsGridView.Columns[0].HeaderText = "選擇";
                ChannelsGridView.Columns[1].HeaderText = "採集編號";
                ChannelsGridView.Columns[2].HeaderText = "採集時間";
                ChannelsGridView.Columns[3].HeaderText = "採集頻率";
                ChannelsGridView.Columns[4].HeaderText = "採集組數";
                this.Text = "測試下載";
                LTestPeriod.Text = "即時採集週期(秒)";
            }
            // The clock is set over the serial port before the run list is read.
            WriteCurrentDate();
            
            // A fixed spin gives the clock frame time to be answered before ReadChannels resets
            // ReceiveLen and sends the status query, since the receive handler appends to whatever
            // ReceiveLen holds when bytes arrive.
            for (int i = 1; i < 100000000; i++) { }
            ReadChannels();
            
            // IfOutDate is set inside ReadChannels, so this check must follow it; the registration
            // dialog is modal and holds Load until it is closed.
            if (IfOutDate)
            {
                Pub.FRegistration = new Registration();
                Pub.FRegistration.ShowDialog();
            }
            
        }

        ///读取通道情况
        private void ReadChannels()
        {
            // A fresh, large buffer; the receive handler copies its first ReceiveLen entries and
            // then replaces Pub.ReceiveDataGroup with an array exactly as long as the bytes
            // received so far.
            Pub.ReceiveDataGroup = new string[10000000];
            long m = 0;
            // Both buttons start enabled; the branches below disable them for no reply or the
            // six-byte reply, and Bsure alone when no run is listed.
            this.BRealTimeTest.Enabled = true;
            this.Bsure.Enabled = true;
            // Status query: the second token 07 is the byte count SerialPortSend reads, and the
            // last token is the checksum, 01 + 01 + 00 + 00 = 02.
            Pub.OrderString = "80 07 01 01 00 00 02";
            Pub.ReceiveLen = 0;
            SerialPortSend();
            // A full status reply is 23 bytes; anything else, including nothing received yet,
            // sends the same query once more and spins before the result is read.
            if (Pub.ReceiveLen != 23)
            {
                Pub.OrderString = "80 07 01 01 00 00 02";
                Pub.ReceiveLen = 0;
                SerialPortSend();
                for (int i = 1; i < 400000000; i++) { }
            }
            // m sums bytes 2 through ReceiveLen−2, the range the checksum covers. With no reply
            // ReceiveLen is 0, the loop does not run and m stays 0, which is reported as no
            // instrument connected.
            for (int i = 2; i < Pub.ReceiveLen - 1; i++)
            {
                m += Convert.ToInt32(Pub.ReceiveDataGroup[i].Trim(), 16);
            }
            if (m == 0)
            {
                this.BRealTimeTest.Enabled = false;
                this.Bsure.Enabled = false;
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "没有连接仪器!";
                    Pub.MsgboxSure = "确定";
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = "Tip";
                    Pub.MsgboxContent = "Not connected to the instrument!";
                    Pub.MsgboxSure = "Sure";
                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "沒有連接儀器!";
                    Pub.MsgboxSure = "確定";
                }
                Form MsgForm = new MsgForm();
                MsgForm.ShowDialog();
                return;
            }
            else if (Convert.ToInt32(Pub.ReceiveDataGroup[2]) == 99 && Pub.ReceiveLen == 6)
            {
                // Byte 2 is parsed as decimal from its hex text, so this matches the byte shown as
                // 99, and only in a six-byte reply. Both buttons stay disabled and Load then shows
                // the registration dialog.
                this.IfOutDate = true;
                this.BRealTimeTest.Enabled = false;
                this.Bsure.Enabled = false;
                return;
            }
            else if (m % 256 == Convert.ToInt32(Pub.ReceiveDataGroup[Pub.ReceiveLen - 1].Trim(), 16))
            {
                // The checksum held, so byte 6 is the number of stored runs, read as hex: 0C gives
                // 12 rows. For example, bytes 2 to 21 summing to 499 pass only when byte 22 is F3,
                // as 499 % 256 = 243.
                m = Convert.ToInt32(Pub.ReceiveDataGroup[6].Trim(), 16);
            }
            else
            {
                // A reply with a wrong checksum gives no run count, so no run is listed.
                m = 0;
            }
            // One row per run, numbered from 1 in column 1. The port is closed here through
            // Pub.CurrentCommunication; any exception in this block is swallowed, and a throw
            // before the close skips it.
            try//接下来建立界面,接收通道采集信息,并显示出来
            {
                for (int i = 1; i <= m; i++)
                {
                    ChannelsGridView.Rows.Add();
                    ChannelsGridView.Rows[i - 1].Cells[1].Value = i;
                   
                }
                Pub.CurrentCommunication.CloseSerialPort();
            }
            catch
            { }

            // With no runs listed, only real-time acquisition stays available.
            if (ChannelsGridView.Rows.Count == 0)
            {
                BRealTimeTest.Enabled = true;
                Bsure.Enabled = false;
                return;
            }
            // Only the last run is queried here: with 5 rows k is 4 and the loop runs once for i =
            // 4; with 1 row k is 0, which is also the last index. Other rows get their details
            // when clicked.
            int k = 0;
            if (ChannelsGridView.Rows.Count > 1)
            {
                k = ChannelsGridView.Rows.Count - 1;
            }
            else
            {
                k = 0;
            }

            for (int i = k; i <= ChannelsGridView.Rows.Count - 1; i++)
            {
                // DownWhichTimes is the 1-based run number that Bsure_Click later puts into the
                // download frame.
                Pub.DownWhichTimes = i+1;
                ChannelsGridView.Rows[i].Cells[0].Value = false;
                // Run query for run i+1 with checksum 01 + (i+1) = i+2, each written as two hex
                // digits: i = 15 gives 80 07 01 10 00 00 11.
                if (Convert.ToString(Convert.ToInt32(i) + 1,16).Length < 2)
                {
                    Pub.OrderString = "80 07 01 0" + Convert.ToString(Convert.ToInt32(i) + 1,16) + " 00 00 ";
                }
                else
                {
                    Pub.OrderString = "80 07 01 " + Convert.ToString(Convert.ToInt32(i) + 1,16) + " 00 00 ";
                }
                if (Convert.ToString(Convert.ToInt32(i) + 2,16).Length < 2)
                {
                    Pub.OrderString = Pub.OrderString + "0" + Convert.ToString(Convert.ToInt32(i) + 2,16);
                }
                else
                {
                    Pub.OrderString = Pub.OrderString + Convert.ToString(Convert.ToInt32(i) + 2,16);
                }
                Pub.ReceiveLen = 0;
                // The port was closed after the status reply, so it is opened again for this query.
                try
                {
                    serialPort.Open();
                }
                catch
                {
                }
                SerialPortSend();
                // A fixed spin first, then the polling loop below, which stops as soon as 23 or
                // more bytes have arrived.
                for (int j = 1; j < 60000000; j++) { }
                // ReceiveLen is set by serialPort_DataReceived on another thread; the whole 23-byte
                // reply, which may come in several chunks, is waited for before bytes 8 to 21 are
                // read below.
                for (int j = 1; j < 600000000; j++)
                {
                    if (Pub.ReceiveLen > 22)
                        break;
                }
                // Bytes 10 to 13 joined as one hex number give the group count: 00 00 01 F4 gives
                // 500.
                ChannelsGridView.Rows[i].Cells[4].Value = Convert.ToInt32(Pub.ReceiveDataGroup[10].Trim() + Pub.ReceiveDataGroup[11].Trim() + Pub.ReceiveDataGroup[12].Trim() +Pub.ReceiveDataGroup[13].Trim(),16).ToString();

                // Bytes 8 and 9 as one hex number divided by 20 give the frequency: 00 64 is 100,
                // shown as 5.
                ChannelsGridView.Rows[i].Cells[3].Value = (Convert.ToInt32(Pub.ReceiveDataGroup[8].Trim() + Pub.ReceiveDataGroup[9].Trim(), 16) / 20.0).ToString();

                try
                {
                    // Bytes 16 to 21 are year, month, day, hour, minute and second, each parsed as
                    // decimal from its hex text, so 07 shows as 7. A year byte of 0 gives the
                    // fixed date 2000-1-1 with the stored time; text containing A to F throws and
                    // the catch writes 2000-1-1 1:1:1.
                    if (Convert.ToInt32(Pub.ReceiveDataGroup[16]) == 0)
                    {
                        ChannelsGridView.Rows[i].Cells[2].Value = "2000-1-1 " + Convert.ToInt32(Pub.ReceiveDataGroup[19].Trim()) + ":" + Convert.ToInt32(Pub.ReceiveDataGroup[20].Trim()) + ":" + Convert.ToInt32(Pub.ReceiveDataGroup[21].Trim());
                    }
                    else
                    {
                        ChannelsGridView.Rows[i].Cells[2].Value = "20" + Convert.ToInt32(Pub.ReceiveDataGroup[16].Trim()) + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[17].Trim()) + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[18].Trim()) + " " + Convert.ToInt32(Pub.ReceiveDataGroup[19].Trim()) + ":" + Convert.ToInt32(Pub.ReceiveDataGroup[20].Trim()) + ":" + Convert.ToInt32(Pub.ReceiveDataGroup[21].Trim());
                    }
                }
                catch
                {
                    ChannelsGridView.Rows[i].Cells[2].Value = "2000-1-1 1:1:1";
                }
            }
            try
            {
                // The last row's time, group count and frequency go to Pub, and that row is
                // selected and checked, so Download works on the last run without a click. Each
                // step is guarded because cells may be unset; Value.ToString on an empty cell
                // throws, while Convert on an empty cell gives 0.
                Pub.DownTime = ChannelsGridView.Rows[ChannelsGridView.Rows.Count - 1].Cells[2].Value.ToString();
            }
            catch
            { }
            try
            {
                Pub.DownTempNum = Convert.ToInt32(ChannelsGridView.Rows[ChannelsGridView.Rows.Count - 1].Cells[4].Value);
                Pub.Frequency = Convert.ToDouble(ChannelsGridView.Rows[ChannelsGridView.Rows.Count - 1].Cells[3].Value);
                ChannelsGridView.Rows[ChannelsGridView.Rows.Count - 1].Selected = true;
                ChannelsGridView.CurrentCell = ChannelsGridView.Rows[ChannelsGridView.Rows.Count - 1].Cells[0];
                ChannelsGridView.Rows[ChannelsGridView.Rows.Count - 1].Cells[0].Value = true;
            }
            catch
            { }
        }
        ///写入当前系统时间
        private void WriteCurrentDate()
        {
            // Builds a 14-character yyyyMMddHHmmss string from DateTime.Now; each field under 10
            // gets a leading 0.
            Pub.OrderString = null;
            if (Convert.ToInt32(System.DateTime.Now.Year) < 10)
            {
                Pub.OrderString = Pub.OrderString + "0" + System.DateTime.Now.Year;
            }
            else
            {
                Pub.OrderString = Pub.OrderString + System.DateTime.Now.Year;
            }
            if (Convert.ToInt32(System.DateTime.Now.Month) < 10)
            {
                Pub.OrderString = Pub.OrderString + "0" + System.DateTime.Now.Month;
            }
            else
            {
                Pub.OrderString = Pub.OrderString + System.DateTime.Now.Month;
            }
            if (Convert.ToInt32(System.DateTime.Now.Day) < 10)
            {
                Pub.OrderString = Pub.OrderString + "0" + System.DateTime.Now.Day;
            }
            else
            {
                Pub.OrderString = Pub.OrderString + System.DateTime.Now.Day;
            }
            if (Convert.ToInt32(System.DateTime.Now.Hour) < 10)
            {
                Pub.OrderString = Pub.OrderString + "0" + System.DateTime.Now.Hour;
            }
            else
            {
                Pub.OrderString = Pub.OrderString + System.DateTime.Now.Hour;
            }
            if (Convert.ToInt32(System.DateTime.Now.Minute) < 10)
            {
                Pub.OrderString = Pub.OrderString + "0" + System.DateTime.Now.Minute;
            }
            else
            {
                Pub.OrderString = Pub.OrderString + System.DateTime.Now.Minute;
            }
            if (Convert.ToInt32(System.DateTime.Now.Second) < 10)
            {
                Pub.OrderString = Pub.OrderString + "0" + System.DateTime.Now.Second;
            }
            else
            {
                Pub.OrderString = Pub.OrderString + System.DateTime.Now.Second;
            }
            string Sendstring = null;
            long sum = 0;
            // Takes characters 2 to 13 in pairs, dropping the century: two-digit year, month, day,
            // hour, minute, second. Each pair is sent as the byte whose hex text equals the
            // decimal digits, so minute 45 goes out as 0x45 (69), and the checksum adds those same
            // hex values.
            for (int i = 2; i <= 12; i += 2)
            {
                if (Convert.ToString(Convert.ToInt32(Pub.OrderString.Substring(i, 2))).Length < 2)
                {
                    Sendstring = Sendstring + "0" + Convert.ToString(Convert.ToInt32(Pub.OrderString.Substring(i, 2))) + " ";
                }
                else
                {
                    Sendstring = Sendstring + Convert.ToString(Convert.ToInt32(Pub.OrderString.Substring(i, 2))) + " ";
                }
                sum += Convert.ToInt32((Pub.OrderString.Substring(i, 2)),16);
            }
            // The command byte 02 joins the sum, matching the checksum rule over bytes from index
            // 2.
            sum = sum + 2;
            // A ten-byte frame (0A): header, length, command 02, six time bytes, checksum. The
            // checksum is written without padding, e.g. 5 rather than 05, which Convert.ToByte in
            // SerialPortSend still reads.
            Pub.OrderString = "80 0A 02 " + Sendstring + Convert.ToString(sum % 256,16);
            Pub.ReceiveLen = 0;
            
            // No reply is read here; DownTempFace_Load spins before the next request resets
            // ReceiveLen.
            SerialPortSend();

        }
        ///使用USB操作
        public void useSynchronousOperation()
        {
            // Sends Pub.OrderString as one 32-byte HID report and, when Pub.IfWirte is 0, reads
            // 32-byte blocks into Pub.ReceiveDataGroup until the end marker appears. The first
            // listed device that matches is used; with no match nothing is sent.
            HIDInterface.HIDDevice.interfaceDetails[] devices = HIDInterface.HIDDevice.getConnectedDevices();
            // Devices are matched on the vendor and product ids below; devicenum stays −1 when
            // none matches.
            int devicenum = -1;
            for (int i = 0; i < devices.Length; i++)
            {
                ushort vid = devices[i].VID;
                ushort pid = devices[i].PID;
                if (vid == 0x15D9 && pid == 0xAA33)
                {
                    devicenum = i;
                    break;
                }
            }
            if (devicenum == -1)
            {
                return;
            }
            string devicePath = devices[devicenum].devicePath;
            HIDDevice writer = new HIDDevice(devicePath, false);
            try
            {
                string[] STemp = new string[32];
			
                byte[] byteOrder = new Byte[32];
                string TempOrder = null;
                // A frame built with spaces ("80 07 01 01 00 00 02") is taken token by token; one
                // without ("EDAAAA") is read as hex pairs.
                if (Pub.OrderString.Contains(" "))
                {
                    // The added space separates the last order token from the F0 that follows.
                    TempOrder = Pub.OrderString.Trim() + " ";
                }
                else
                {
                    // Pairs are taken while i is below the length, so an odd final character is
                    // dropped: seven characters give three pairs.
                    for (int i = 1; i < Pub.OrderString.Length; i = i + 2)
                    {
                        TempOrder = TempOrder + Pub.OrderString.Substring(i - 1, 2) + " ";
                    }
                }
                // The report is StartString1, the order bytes, F0 00 00, StartString2, then zero
                // padding; only the first 32 tokens become bytes, so the padding only has to be
                // long enough to reach 32.
                TempOrder = Pub.StartString1 + TempOrder + "F0 00 00 " + Pub.StartString2 + " 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 ";
                STemp = TempOrder.Split(' ');

                for (int i = 0; i < 32; i++)
                {
                    byteOrder[i] = Convert.ToByte(STemp[i], 16);
                }//把字符串转换成字符
            
                writer.write(byteOrder);
                // A 10 ms pause before the first read.
                Thread.Sleep(10);
                //接收数据
                byte[] ReceiveDataBuffer = writer.read();
                // Blocks are collected only when Pub.IfWirte is 0 and the first read returned more
                // than 10 bytes; otherwise the reply is not stored.
                if ((ReceiveDataBuffer.Length > 10) && Pub.IfWirte == 0)
                {
                    // GroupLen counts the 32-byte blocks stored so far.
                    Pub.GroupLen = 0;
                    bool Stop = false;
                    while (ReceiveDataBuffer.Length > 10)
                    {
                        Pub.GroupLen++;
                        for (int i = 1; i <= 32; i++)
                        {
                            // Buffer index 0 is skipped; bytes 1 to 32 of block n go to slots
                            // (n−1)×32+1 to n×32 as two hex digits. ToString("X") drops leading
                            // zeros, so 0x0A gives A, which is padded to 0A below.
                            Pub.ReceiveDataGroup[ (Pub.GroupLen - 1)*32 + i] = ReceiveDataBuffer[i].ToString("X");
                            if (Pub.ReceiveDataGroup[(Pub.GroupLen - 1) * 32 + i].Length == 1)
                            {
                                Pub.ReceiveDataGroup[(Pub.GroupLen - 1) * 32 + i] = "0" + Pub.ReceiveDataGroup[(Pub.GroupLen - 1) * 32 + i];
                            }
                            // The end marker is F0 00 00 7D 7D starting at an i from 4 to 28, so
                            // i+4 stays within 32. Unpadded hex text is compared, which is why
                            // zero bytes match "0". The whole block is still stored before the
                            // loop stops.
                            if (i > 3 && i <= 28 && ReceiveDataBuffer[i].ToString("X") == "F0" && ReceiveDataBuffer[i + 1].ToString("X") == "0" && ReceiveDataBuffer[i + 2].ToString("X") == "0" && ReceiveDataBuffer[i + 3].ToString("X") == "7D" && ReceiveDataBuffer[i + 4].ToString("X") == "7D")
                            {
                                Stop = true;
                            }
                        }
                        if (Stop)
                        { break; }
                        // Reading goes on while each read returns more than 10 bytes and no end
                        // marker has been seen.
                        ReceiveDataBuffer = writer.read();
                    }
                }
            }
            finally
            {
                // The device handle is closed even when a conversion or a read throws.
                writer.close();
            }
        }

        private void ChannelsGridView_CellClick(object sender, DataGridViewCellEventArgs e)//点击后单独读这个通道的信息
        {
            // Row index −1 is the header row, which carries no run.
            if (e.RowIndex == -1)
            { return; }
            // serialPort_DataReceived closes the port after each reply, so each click opens it
            // again. When no reply closed it, it is still open: Open throws and the open port is
            // used.
            try
            {
                this.serialPort.Open();
            }
            catch
            {
            }
            // DownWhichTimes becomes the clicked row's 1-based run number, and only that row stays
            // checked.
            Pub.DownWhichTimes = e.RowIndex + 1;
            for (int i = 0; i < ChannelsGridView.Rows.Count; i++)
            {
                ChannelsGridView.Rows[i].Cells[0].Value = false;
            }
            ChannelsGridView.Rows[e.RowIndex].Cells[0].Value = true;
            // The same run query as in ReadChannels: row 0 gives 80 07 01 01 00 00 02.
            if (Convert.ToString(Convert.ToInt32(e.RowIndex) + 1,16).Length < 2)
            {
                Pub.OrderString = "80 07 01 0" + Convert.ToString(Convert.ToInt32(e.RowIndex) + 1,16) + " 00 00 ";
            }
            else
            {
                Pub.OrderString = "80 07 01 " + Convert.ToString(Convert.ToInt32(e.RowIndex) + 1,16) + " 00 00 ";
            }
            if (Convert.ToString(Convert.ToInt32(e.RowIndex) + 2,16).Length < 2)
            {
                Pub.OrderString = Pub.OrderString + "0" + Convert.ToString(Convert.ToInt32(e.RowIndex) + 2,16);
            }
            else
            {
                Pub.OrderString = Pub.OrderString + Convert.ToString(Convert.ToInt32(e.RowIndex) + 2,16);
            }
            Pub.ReceiveLen = 0;
            SerialPortSend();
            // The whole 23-byte reply is waited for, as it may come in several chunks.
            for (int j = 1; j < 600000000; j++)
            {
                if (Pub.ReceiveLen > 22)
                    break;
            }
            // Checksum over bytes 2 to ReceiveLen−2; with no reply the sum is 0 and ReceiveLen
            // fails the length test, so the row is left as it was.
            long sum = 0;
            for (int i = 2; i < Pub.ReceiveLen - 1; i++)
            {
                sum += Convert.ToInt32(Pub.ReceiveDataGroup[i].Trim(),16);
            }
            // Cells are refreshed only on a reply of more than 13 bytes with a matching checksum,
            // but Pub is filled from the row either way, so a missing or failed reply leaves the
            // row's earlier values in use.
            if (Pub.ReceiveLen > 13 && sum % 256 == Convert.ToInt32(Pub.ReceiveDataGroup[Pub.ReceiveLen - 1].Trim(),16))
            {
                // The same layout as in ReadChannels: bytes 10 to 13 hold the group count, 8 and 9
                // the frequency times 20, and 16 to 21 the time.
                ChannelsGridView.Rows[e.RowIndex].Cells[4].Value = Convert.ToInt32(Pub.ReceiveDataGroup[10].Trim() + Pub.ReceiveDataGroup[11].Trim() + Pub.ReceiveDataGroup[12].Trim() + Pub.ReceiveDataGroup[13].Trim(), 16).ToString();
                ChannelsGridView.Rows[e.RowIndex].Cells[3].Value = (Convert.ToInt32(Pub.ReceiveDataGroup[8].Trim() + Pub.ReceiveDataGroup[9].Trim(), 16) / 20.0).ToString();
                
                try
                {
                    if (Convert.ToInt32(Pub.ReceiveDataGroup[16]) == 0)
                    {
                        ChannelsGridView.Rows[e.RowIndex].Cells[2].Value = "2000-1-1 " + Convert.ToInt32(Pub.ReceiveDataGroup[19].Trim()) + ":" + Convert.ToInt32(Pub.ReceiveDataGroup[20].Trim()) + ":" + Convert.ToInt32(Pub.ReceiveDataGroup[21].Trim());
                    }
                    else
                    {
                        ChannelsGridView.Rows[e.RowIndex].Cells[2].Value = "20" + Convert.ToInt32(Pub.ReceiveDataGroup[16].Trim()) + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[17].Trim()) + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[18].Trim()) + " " + Convert.ToInt32(Pub.ReceiveDataGroup[19].Trim()) + ":" + Convert.ToInt32(Pub.ReceiveDataGroup[20].Trim()) + ":" + Convert.ToInt32(Pub.ReceiveDataGroup[21].Trim());
                    }
                }
                catch
                {
                    ChannelsGridView.Rows[e.RowIndex].Cells[2].Value = "2000-1-1 1:1:1";
                }
                
            }
            try
            {
                Pub.DownTime = ChannelsGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
            catch
            { }
            // Convert gives 0 for an empty cell, which Bsure_Click then refuses as too small.
            Pub.DownTempNum=Convert.ToInt32(ChannelsGridView.Rows[e.RowIndex].Cells[4].Value);
            Pub.Frequency=Convert.ToDouble(ChannelsGridView.Rows[e.RowIndex].Cells[3].Value);
        }

        private void Bsure_Click(object sender, EventArgs e)
        {
            // Runs with 4 or fewer groups, including 0, are refused with a message and no request
            // is sent.
            if (Pub.DownTempNum <= 4)
            {
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "本次下载的数据量太小!";
                    Pub.MsgboxSure = "确定";
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = "Tip";
                    Pub.MsgboxContent = "The download data is too small !";
                    Pub.MsgboxSure = "Sure";
                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "本次下載的數據量太小!";
                    Pub.MsgboxSure = "確定";
                }
                new MsgForm().ShowDialog();
                return;
            }
            else if (Pub.DownTempNum == 0)
            {
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "请选择下载的测试次数!";
                    Pub.MsgboxSure = "确定";
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = "Tip";
                    Pub.MsgboxContent = "Please select the num of download data!";
                    Pub.MsgboxSure = "Sure";
                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "請選擇下載的測試次數!";
                    Pub.MsgboxSure = "確定";
                }
                new MsgForm().ShowDialog();
                return;
            }
            else
            {
                // 2 marks a download for the curve form; real-time acquisition sets 1.
                Pub.IfRealOrDown = 2;//表示下载
                // Download request for run n with checksum 01 + n + 03 = n+4: run 3 gives 80 07 01
                // 03 00 03 07.
                if (Convert.ToString(Convert.ToInt32(Pub.DownWhichTimes),16).Length < 2)
                {
                    Pub.OrderString = "80 07 01 0" + Convert.ToString(Convert.ToInt32(Pub.DownWhichTimes),16) + " 00 03 ";
                }
                else
                {
                    Pub.OrderString = "80 07 01 " + Convert.ToString(Convert.ToInt32(Pub.DownWhichTimes),16) + " 00 03 ";
                }
                if (Convert.ToString(Convert.ToInt32(Pub.DownWhichTimes) + 4,16).Length < 2)
                {
                    Pub.OrderString = Pub.OrderString + "0" + Convert.ToString(Convert.ToInt32(Pub.DownWhichTimes) + 4,16);
                }
                else
                {
                    Pub.OrderString = Pub.OrderString + Convert.ToString(Convert.ToInt32(Pub.DownWhichTimes) + 4,16);
                }
                Pub.ReceiveLen = 0;
                try
                {
                    // Reopened because the receive handler closed the port after the previous
                    // reply.
                    serialPort.Open();
                }
                catch
                {
                }
                SerialPortSend();
                for (int i = 1; i < 300000000; i++) { }
                // The expected reply is 103 bytes; any other count sends the request once more.
                if (Pub.ReceiveLen != 103)
                {
                    // Still open when no reply came, as above. The resent request's reply is
                    // received from the start again.
                    Pub.ReceiveLen = 0;
                    try
                    {
                        serialPort.Open();
                    }
                    catch
                    {
                    }
                    SerialPortSend();
                    for (int i = 1; i < 300000000; i++) { }
                }
                // Without 103 bytes after the second try, the form stays open and nothing is
                // handed off.
                if (Pub.ReceiveLen != 103)
                {
                    return;
                }
                long sum = 0;
                for (int i = 2; i < Pub.ReceiveLen - 1; i++)
                {
                    sum += Convert.ToInt32(Pub.ReceiveDataGroup[i].Trim(), 16);
                }
                // On a checksum mismatch DownChannels and DownChannelsNum keep their earlier
                // values and the hand-off below still runs.
                if (sum % 256 == Convert.ToInt32(Pub.ReceiveDataGroup[Pub.ReceiveLen - 1].Trim(), 16))
                {
                    Pub.DownChannels = 0;
                    // Bytes 6 to 25 hold ten 16-bit values, one per channel. A channel counts as
                    // present when its value is below 30000 or above 60000, and DownChannelsNum[k]
                    // becomes k+1; otherwise it is −1. Example: 12 34 is 4660, present; 75 30 is
                    // 30000, absent.
                    for (int i = 6; i <= 24; i = i + 2)
                    {
                        if (Math.Round(1.0*Convert.ToInt32(Pub.ReceiveDataGroup[i].Trim() + Pub.ReceiveDataGroup[i + 1].Trim(), 16),0) < 1.0*30000 || Math.Round(1.0*Convert.ToInt32(Pub.ReceiveDataGroup[i].Trim() + Pub.ReceiveDataGroup[i + 1].Trim(), 16),0) > 1.0*60000)
                        {
                            Pub.DownChannels = Pub.DownChannels + 1;
                            Pub.DownChannelsNum[(i - 6) / 2] = 1 + (i - 6) / 2;
                        }
                        else
                        {
                            Pub.DownChannelsNum[(i - 6) / 2] = -1;
                        }
                    }
                }
                // These fixed settings and the 25 colors are put in Pub before BeginDownLoad is
                // called.
                Pub.TakeOffNum = 2;

                Pub.DownCycGroup = Pub.TakeOffNum;
                Pub.NMaxY = 300;

                Pub.GradeColor[0] = Color.FromArgb(0, 30, 255);
                Pub.GradeColor[1] = Color.FromArgb(0, 211, 191);
                Pub.GradeColor[2] = Color.FromArgb(255, 0, 255);
                Pub.GradeColor[3] = Color.FromArgb(31, 255, 0);
                Pub.GradeColor[4] = Color.FromArgb(255, 0, 31);
                Pub.GradeColor[5] = Color.FromArgb(0, 0, 0);
                Pub.GradeColor[6] = Color.FromArgb(0, 0, 255);
                Pub.GradeColor[7] = Color.FromArgb(227, 16, 208);
                Pub.GradeColor[8] = Color.FromArgb(191, 0, 79);
                Pub.GradeColor[9] = Color.FromArgb(63, 191, 159);
                Pub.GradeColor[10] = Color.FromArgb(50, 150, 96);
                Pub.GradeColor[11] = Color.FromArgb(163, 191, 0);
                Pub.GradeColor[12] = Color.FromArgb(0, 191, 0);
                Pub.GradeColor[13] = Color.FromArgb(163, 191, 255);
                Pub.GradeColor[14] = Color.FromArgb(80, 191, 80);
                Pub.GradeColor[15] = Color.FromArgb(10, 191, 120);
                Pub.GradeColor[16] = Color.FromArgb(255, 0, 100);
                Pub.GradeColor[17] = Color.FromArgb(255, 191, 159);
                Pub.GradeColor[18] = Color.FromArgb(150, 150, 96);
                Pub.GradeColor[19] = Color.FromArgb(163, 191, 100);
                Pub.GradeColor[20] = Color.FromArgb(0, 91, 100);
                Pub.GradeColor[21] = Color.FromArgb(63, 191, 255);
                Pub.GradeColor[22] = Color.FromArgb(180, 191, 80);
                Pub.GradeColor[23] = Color.FromArgb(110, 191, 120);
                Pub.GradeColor[24] = Color.FromArgb(55, 0, 100);


                // The form is hidden, not closed, so Pub.FDownTempFace and its serial port object
                // stay alive for the curve form's session.
                Pub.FDownTempFace.Hide();
                Pub.MCurveInterface.BeginDownLoad();
            }
        }
        /// <summary>
        /// 实时采集
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The period must parse as a number from 0.3 to 80000 seconds; otherwise a message is
            // shown and nothing starts.
            double period;
            if (!double.TryParse(CTestPeriod.Text, out period) || period < 0.3 || period > 80000)
            {
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "实时采集频率参数不对,输入的参数范围应在(0.3--80000)!";
                    Pub.MsgboxSure = "确定";
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = "Tip";
                    Pub.MsgboxContent = "The frequency parameters is wrong,it must between 0.3 and 80000 !";
                    Pub.MsgboxSure = "Sure";
                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "實時采集頻率參數不對,輸入的參數範圍應在(0.3--80000)!";
                    Pub.MsgboxSure = "確定";
                }
                new MsgForm().ShowDialog();
                return;
            }

            // The same 25 curve colors as in Bsure_Click.
            Pub.GradeColor[0] = Color.FromArgb(0, 30, 255);
            Pub.GradeColor[1] = Color.FromArgb(0, 211, 191);
            Pub.GradeColor[2] = Color.FromArgb(255, 0, 255);
            Pub.GradeColor[3] = Color.FromArgb(31, 255, 0);
            Pub.GradeColor[4] = Color.FromArgb(255, 0, 31);
            Pub.GradeColor[5] = Color.FromArgb(0, 0, 0);
            Pub.GradeColor[6] = Color.FromArgb(0, 0, 255);
            Pub.GradeColor[7] = Color.FromArgb(227, 16, 208);
            Pub.GradeColor[8] = Color.FromArgb(191, 0, 79);
            Pub.GradeColor[9] = Color.FromArgb(63, 191, 159);
            Pub.GradeColor[10] = Color.FromArgb(50, 150, 96);
            Pub.GradeColor[11] = Color.FromArgb(163, 191, 0);
            Pub.GradeColor[12] = Color.FromArgb(0, 191, 0);
            Pub.GradeColor[13] = Color.FromArgb(163, 191, 255);
            Pub.GradeColor[14] = Color.FromArgb(80, 191, 80);
            Pub.GradeColor[15] = Color.FromArgb(10, 191, 120);
            Pub.GradeColor[16] = Color.FromArgb(255, 0, 100);
            Pub.GradeColor[17] = Color.FromArgb(255, 191, 159);
            Pub.GradeColor[18] = Color.FromArgb(150, 150, 96);
            Pub.GradeColor[19] = Color.FromArgb(163, 191, 100);
            Pub.GradeColor[20] = Color.FromArgb(0, 91, 100);
            Pub.GradeColor[21] = Color.FromArgb(63, 191, 255);
            Pub.GradeColor[22] = Color.FromArgb(180, 191, 80);
            Pub.GradeColor[23] = Color.FromArgb(110, 191, 120);
            Pub.GradeColor[24] = Color.FromArgb(55, 0, 100);
            // 1 marks real-time acquisition; DownTime records the start time, and Frequency
            // carries the period in seconds, parsed again from the same text that passed the check
            // above.
            Pub.IfRealOrDown = 1;
            Pub.DownCycGroup = 2;
            Pub.MCurveInterface.Stop.Visible = true;
            Pub.DownTime = System.DateTime.Now.ToString();
            Pub.Frequency = Convert.ToDouble(CTestPeriod.Text);
            Pub.FDownTempFace.Hide();
            Pub.MCurveInterface.RealTimeBeginDownLoad();
        }

        private void Bquit_Click(object sender, EventArgs e)
        {
            // Close is called directly; a button's DialogResult alone closes only a form shown
            // with ShowDialog.
            this.Close();
        }
        public static string GetPortNameFormVidPid(string vid, string pid)
        {
            // Enumerates present devices of every class under the USB enumerator and returns the
            // COM name of the first one whose class is Ports and whose hardware id contains both
            // vid and pid, case-insensitively; null when none matches or on error.
            Guid guid = Guid.Empty;
            string refType = "USB"; //指定枚举所有设备
            try
            {
                IntPtr device = HardWareLib.SetupDiGetClassDevs(ref guid, refType, IntPtr.Zero, (uint)(HardWareLib.DIGCF.DIGCF_PRESENT | HardWareLib.DIGCF.DIGCF_ALLCLASSES));
                if (device.ToInt32() == -1)//(device == INVALID_HANDLE_VALUE)
                {
                    throw new Exception("没有该类设备");
                }

                HardWareLib.SP_DEVINFO_DATA DeviceInfo = new HardWareLib.SP_DEVINFO_DATA();
                // cbSize must be set before SetupDiEnumDeviceInfo fills the structure; the loop
                // ends when that call returns false past the last device.
                DeviceInfo.cbSize = 28;
                DeviceInfo.devInst = 0;
                DeviceInfo.classGuid = System.Guid.Empty;
                DeviceInfo.reserved = 0;
                uint i;

                StringBuilder canInfo = new StringBuilder(1000);
                bool found = false;

                // canInfo is reused for each property, so after the loop it holds the friendly
                // name only when a match broke out (found); otherwise it holds the last property
                // read, which is not used.
                for (i = 0; HardWareLib.SetupDiEnumDeviceInfo(device, i, DeviceInfo); i++)//枚举设备
                {
                    HardWareLib.SetupDiGetDeviceRegistryProperty(device, DeviceInfo, (int)HardWareLib.SPDRP.SPDRP_CLASS, 0, canInfo, (uint)canInfo.Capacity, IntPtr.Zero); //检索设备的总线号
                    if (canInfo.ToString().ToLower() == "ports")
                    {
                        HardWareLib.SetupDiGetDeviceRegistryProperty(device, DeviceInfo, (int)HardWareLib.SPDRP.SPDRP_HARDWAREID, 0, canInfo, (uint)canInfo.Capacity, IntPtr.Zero);
                        if (canInfo.ToString().ToLower().Contains(vid.ToLower()) && canInfo.ToString().ToLower().Contains(pid.ToLower()))
                        {
                            HardWareLib.SetupDiGetDeviceRegistryProperty(device, DeviceInfo, (int)HardWareLib.SPDRP.SPDRP_FRIENDLYNAME, 0, canInfo, (uint)canInfo.Capacity, IntPtr.Zero);
                            found = true;
                            break;
                        }
                    }
                }
                // The list is released before the name is parsed, on both the found and not-found
                // paths; an exception inside the loop skips this call.
                HardWareLib.SetupDiDestroyDeviceInfoList(device);

                string selectItem = canInfo.ToString();
                string pattern = @"COM";

                if (found && Regex.IsMatch(selectItem, pattern, RegexOptions.IgnoreCase))
                {
                    string selected = null;
                    // The name is read from its end, as in "(COM3)": when the fifth character from
                    // the end is C the port has one digit and four characters give COM3; otherwise
                    // "(COM12)" yields the five characters COM12.
                    if (selectItem.Substring(selectItem.Length - 5, 1) == "C")
                    {
                        selected = selectItem.Substring(selectItem.Length - 5, 4);
                    }
                    else
                    {
                        selected = selectItem.Substring(selectItem.Length - 6, 5);
                    }

                    return selected.Trim();
                }
                return null;
            }
            catch (System.Exception ex)
            {
                // Errors, including the one thrown above, are shown in a message box and give
                // null.
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 找到可连接的COM口,如果有,就打开
        /// </summary>
        public void FindOpenPort()
        {
            // Looks up the port by the same ids the HID path matches.
            string OpenPort = GetPortNameFormVidPid("15D9", "AA33");
            try
            {
                // Any open port is closed first, so calling this again starts from a closed port;
                // with no match it stays closed.
                serialPort.Close();
            }
            catch
            { }
            if (OpenPort == null)
            {
              
                 return;
            }
            // 115200 baud, 8 data bits, one stop bit, no parity.
            this.serialPort.PortName = OpenPort;
            this.serialPort.BaudRate = 115200;
            this.serialPort.DataBits = 8;
            this.serialPort.StopBits = System.IO.Ports.StopBits.One;
            this.serialPort.Parity = System.IO.Ports.Parity.None;
            // Removing before adding keeps exactly one handler attached however many times this
            // runs.
            this.serialPort.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
            this.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            this.serialPort.Encoding = Encoding.Default;
            // Open can throw, for example when the port is in use; that exception reaches the
            // caller.
            this.serialPort.Open();
        }
        /// <summary>
        /// 关闭串口（Pub.CurrentCommunication 即本窗体）
        /// </summary>
        public void CloseSerialPort()
        {
            serialPort.Close();
        }
        #region 串口接收与发送函数
        /// <summary>
        /// 串口接收数据
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Raised on a thread-pool thread. A reply can come in several events: each event's
            // bytes are added after the ReceiveLen bytes already received (senders set ReceiveLen
            // to 0 first), each stored as "XX " with a trailing space, which is why readers call
            // Trim.
            Pub.IFreceiveOver = false;
            try
            {
                //初始化byte数组大小
                byte[] ReceiveDataBuffer = new byte[serialPort.BytesToRead];
                // Start is where this chunk goes: 0 for the first chunk after a sender reset
                // ReceiveLen.
                int Start = Pub.ReceiveLen;
                string[] Received = new string[Start + ReceiveDataBuffer.Length];
                // Earlier entries are copied from the current array; the new array has exactly
                // Start + count entries, so ReceiveLen always equals its length.
                Array.Copy(Pub.ReceiveDataGroup, Received, Start);
                serialPort.Read(ReceiveDataBuffer, 0, ReceiveDataBuffer.Length);
                for (int i = 0; i < ReceiveDataBuffer.Length; i++)
                {
                    Received[Start + i] = string.Format("{0:X2} ", ReceiveDataBuffer[i]);
                }
                Pub.ReceiveDataGroup = Received;
                Pub.ReceiveLen = Received.Length;
                // Closing after each reply, once byte 1 (its length) is reached, means every send
                // must reopen the port first.
                if (Received.Length > 1 && Received.Length >= Convert.ToInt32(Received[1].Trim(), 16))
                {
                    // Byte 1 of every reply is its length in hex: 17 closes the port at 23 bytes,
                    // 67 at 103.
                    serialPort.Close();
                }
            }
            catch (System.Exception)
            {

            }
            // Read errors are swallowed and the flag is still set, so a partial reply only leaves
            // ReceiveLen short.
            Pub.IFreceiveOver = true;
        }
        /// <summary>
        /// 串口发送函数
        /// </summary>
        public void SerialPortSend() //串口发送函数
        {
            // With the port closed nothing is sent and no reply will come, so callers see
            // ReceiveLen still at 0.
            Pub.IFreceiveOver = false;
            if (!serialPort.IsOpen)
            {
                return;
            }
            byte[] WriteDataBuffer;
            // The second token (characters 3 and 4) is the frame length in hex, and exactly that
            // many tokens are converted and written: 0A means ten.
            string[] strTemp = new string[Convert.ToByte(Pub.OrderString.Substring(3, 2), 16)];
            string Temp = null;
            WriteDataBuffer = new byte[Convert.ToByte(Pub.OrderString.Substring(3, 2), 16)];
            //发送16进制字符串 
            string asciiString = Pub.OrderString.Trim();
            strTemp = asciiString.Split(' ');
            for (int i = 0; i < Convert.ToByte(Pub.OrderString.Substring(3, 2), 16); i++)
            {
                WriteDataBuffer[i] = Convert.ToByte(strTemp[i], 16);
                Temp += strTemp[i] + " ";
            }
            try
            {
                serialPort.Write(WriteDataBuffer, 0, WriteDataBuffer.Length);
            }
            catch
            {
                // A failed write stops the polling timers of whichever form is current, sets
                // IfSuddenlyOut and shows the no-instrument message.
                if (Pub.MCurrentForm == Pub.MInstrumentInit)
                {
                    Pub.MInstrumentInit.timer1.Enabled = false;
                }
                else
                {
                    Pub.MCurveInterface.timer1.Enabled = false;
                    Pub.MCurveInterface.timer2.Enabled = false;
                }
                Pub.IfSuddenlyOut = true;
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "没有连接仪器!";
                    Pub.MsgboxSure = "确定";
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = "Tip";
                    Pub.MsgboxContent = "Not connected to the instrument!";
                    Pub.MsgboxSure = "Sure";
                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "沒有連接儀器!";
                    Pub.MsgboxSure = "確定";
                }
                new MsgForm().ShowDialog();
            }


        }

        #endregion
        /// <summary>
        /// Left empty; row handling is done in ChannelsGridView_CellClick.
        /// </summary>
        private void ChannelsGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
