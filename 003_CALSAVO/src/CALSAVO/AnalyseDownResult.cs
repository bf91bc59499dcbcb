/*
 * Shows a seven-row table of analysis results for the entry chosen by Pub.DownWhichTime. On load,
 * AnalyseDownResult_Load sets the title and column headers from Pub.WhichLanguage, writes a
 * command string to Pub.OrderString, then calls useSynchronousOperation. That method finds the HID
 * device, sends a 32-byte request and copies each reply byte, as two hex characters, into the
 * shared Pub.ReceiveDataGroup array. Only after it returns does the handler read fixed indexes of
 * that array, showing two-byte fields as ranges and status bytes as Fall, Ok or Closed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace CALSAVO
{
    public partial class AnalyseDownResult : Form
    {   
        public AnalyseDownResult()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load runs before the form is first shown, so the device exchange below, whose failed
        /// writes each wait one second, delays the window's appearance.
        /// </summary>
        private void AnalyseDownResult_Load(object sender, EventArgs e)
        {
            // A Pub.WhichLanguage value other than 1, 2 or 3 keeps the title and headers set in
            // InitializeComponent, which are the same as language 1.
            if (Pub.WhichLanguage == 1)
            {
                this.Text = "智能分析结果";
                CurveGridView.Columns[0].HeaderText = "值";
                CurveGridView.Columns[1].HeaderText = "范围";
                CurveGridView.Columns[2].HeaderText = "结果";
            }
            else if (Pub.WhichLanguage == 2)
            {
                this.Text = "AnalyseDownResult";
                CurveGridView.Columns[0].HeaderText = "Item";
                CurveGridView.Columns[1].HeaderText = "Range";
                CurveGridView.Columns[2].HeaderText = "Result";
            }
            else if (Pub.WhichLanguage == 3)
            {
                this.Text = "智慧分析結果";
                CurveGridView.Columns[0].HeaderText = "值";
                CurveGridView.Columns[1].HeaderText = "範圍";
                CurveGridView.Columns[2].HeaderText = "結果";
            }
            // Seven empty rows are added so that the fixed indexes Rows[0] through Rows[6] used
            // below exist.
            for (int i = 0; i < 7; i++) CurveGridView.Rows.Add();
           
            // The entry number becomes two uppercase hex digits between "D5" and "AA": 5 gives
            // "D505AA" and 20 gives "D514AA". Below 16 a zero is inserted because "X" alone would
            // give "5".
            if (Convert.ToInt32(Pub.DownWhichTime) < 16)
                Pub.OrderString = "D50" + Convert.ToInt32(Pub.DownWhichTime).ToString("X") + "AA";
            else 
                Pub.OrderString = "D5" + Convert.ToInt32(Pub.DownWhichTime).ToString("X") + "AA";
            // Pub.ReceiveDataGroup is read right after this returns. If no matching device is
            // found or every write fails, indexes 1 to 64 still hold the FF filler, so the checked
            // value and range cells stay empty and every result cell shows Closed.
            useSynchronousOperation();//按键时刻读取数据
            
            
            //第一系列阀：峰值，阀动作，阀动作前一秒，阀动作后一秒，阀动作后升温速率    
            if (Convert.ToInt32(Pub.ReceiveDataGroup[7] + Pub.ReceiveDataGroup[6], 16) != 0xFFFF & Convert.ToInt32(Pub.ReceiveDataGroup[9] + Pub.ReceiveDataGroup[8], 16) != 0xFFFF)
                this.CurveGridView.Rows[0].Cells[0].Value = Convert.ToInt32(Pub.ReceiveDataGroup[7] + Pub.ReceiveDataGroup[6], 16).ToString() + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[9] + Pub.ReceiveDataGroup[8], 16).ToString() + "(℃)";
            // Each two-byte field is stored low byte first, so the higher index goes in front:
            // [10]="2C" and [11]="01" join as "012C", read as 300. A range is written only when
            // neither end equals 0xFFFF, the value the filler produces.
            if (Convert.ToInt32(Pub.ReceiveDataGroup[11] + Pub.ReceiveDataGroup[10], 16) != 0xFFFF & Convert.ToInt32(Pub.ReceiveDataGroup[13] + Pub.ReceiveDataGroup[12], 16) != 0xFFFF)
                this.CurveGridView.Rows[0].Cells[1].Value = Convert.ToInt32(Pub.ReceiveDataGroup[11] + Pub.ReceiveDataGroup[10], 16).ToString() + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[13] + Pub.ReceiveDataGroup[12], 16).ToString() + "(S)";
            // Status byte: "FE" shows Fall, "FA" shows Ok, and anything else, including the FF
            // filler, shows Closed. The same mapping repeats for indexes 24, 34, 40, 48, 56 and
            // 64.
            if (Pub.ReceiveDataGroup[14] == "FE")
                this.CurveGridView.Rows[0].Cells[2].Value = "Fall";
            else if (Pub.ReceiveDataGroup[14] == "FA")
                this.CurveGridView.Rows[0].Cells[2].Value = "Ok";
            else
                this.CurveGridView.Rows[0].Cells[2].Value = "Closed";
            if (Convert.ToInt32(Pub.ReceiveDataGroup[17] + Pub.ReceiveDataGroup[16], 16) != 0xFFFF & Convert.ToInt32(Pub.ReceiveDataGroup[19] + Pub.ReceiveDataGroup[18], 16) != 0xFFFF)
                this.CurveGridView.Rows[1].Cells[0].Value = Convert.ToInt32(Pub.ReceiveDataGroup[17] + Pub.ReceiveDataGroup[16], 16).ToString() + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[19] + Pub.ReceiveDataGroup[18], 16).ToString() + "(℃)";
            if (Convert.ToInt32(Pub.ReceiveDataGroup[21] + Pub.ReceiveDataGroup[20], 16) != 0xFFFF & Convert.ToInt32(Pub.ReceiveDataGroup[23] + Pub.ReceiveDataGroup[22], 16) != 0xFFFF)
                this.CurveGridView.Rows[1].Cells[1].Value = Convert.ToInt32(Pub.ReceiveDataGroup[21] + Pub.ReceiveDataGroup[20], 16).ToString() + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[23] + Pub.ReceiveDataGroup[22], 16).ToString() + "(S)";
            if (Pub.ReceiveDataGroup[24] == "FE")
                this.CurveGridView.Rows[1].Cells[2].Value = "Fall";
            else if (Pub.ReceiveDataGroup[24] == "FA")
                this.CurveGridView.Rows[1].Cells[2].Value = "Ok";
            else
                this.CurveGridView.Rows[1].Cells[2].Value = "Closed";
            if (Convert.ToInt32(Pub.ReceiveDataGroup[27] + Pub.ReceiveDataGroup[26], 16) != 0xFFFF & Convert.ToInt32(Pub.ReceiveDataGroup[29] + Pub.ReceiveDataGroup[28], 16) != 0xFFFF)
                this.CurveGridView.Rows[2].Cells[0].Value = Convert.ToInt32(Pub.ReceiveDataGroup[27] + Pub.ReceiveDataGroup[26], 16).ToString() + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[29] + Pub.ReceiveDataGroup[28], 16).ToString() + "(℃)";
            // Rate fields are kept in hundredths and divided by 100.0: a field of "01F4" (500)
            // shows as 5, and "0096" (150) as 1.5.
            if (Convert.ToInt32(Pub.ReceiveDataGroup[31] + Pub.ReceiveDataGroup[30], 16) != 0xFFFF & Convert.ToInt32(Pub.ReceiveDataGroup[33] + Pub.ReceiveDataGroup[32], 16) != 0xFFFF)
                this.CurveGridView.Rows[2].Cells[1].Value = (Convert.ToInt32(Pub.ReceiveDataGroup[31] + Pub.ReceiveDataGroup[30], 16) / 100.0).ToString() + "-" + (Convert.ToInt32(Pub.ReceiveDataGroup[33] + Pub.ReceiveDataGroup[32], 16) / 100.0).ToString() + "(℃/S)";
            if (Pub.ReceiveDataGroup[34] == "FE")
                this.CurveGridView.Rows[2].Cells[2].Value = "Fall";
            else if (Pub.ReceiveDataGroup[34] == "FA")
                this.CurveGridView.Rows[2].Cells[2].Value = "Ok";
            else
                this.CurveGridView.Rows[2].Cells[2].Value = "Closed";
            //第二系列阀：峰值，阀动作，阀动作前一秒，阀动作后一秒，阀动作后升温速率
            this.CurveGridView.Rows[3].Cells[0].Value = "Peak value";
            // The "Peak value" label above is set whatever the reply holds; only this range and
            // the result of row 3 come from the device.
            if (Convert.ToInt32(Pub.ReceiveDataGroup[37] + Pub.ReceiveDataGroup[36], 16) != 0xFFFF & Convert.ToInt32(Pub.ReceiveDataGroup[39] + Pub.ReceiveDataGroup[38], 16) != 0xFFFF)
                this.CurveGridView.Rows[3].Cells[1].Value = Convert.ToInt32(Pub.ReceiveDataGroup[37] + Pub.ReceiveDataGroup[36], 16).ToString() + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[39] + Pub.ReceiveDataGroup[38], 16).ToString() + "(S)";
            if (Pub.ReceiveDataGroup[40] == "FE")
                this.CurveGridView.Rows[3].Cells[2].Value = "Fall";
            else if (Pub.ReceiveDataGroup[40] == "FA")
                this.CurveGridView.Rows[3].Cells[2].Value = "Ok";
            else
                this.CurveGridView.Rows[3].Cells[2].Value = "Closed";
            // Rows 4 and 5 show one value after an "Above" prefix instead of a range, so only one
            // field is checked against 0xFFFF.
            if (Convert.ToInt32(Pub.ReceiveDataGroup[43] + Pub.ReceiveDataGroup[42], 16) != 0xFFFF)
                this.CurveGridView.Rows[4].Cells[0].Value = "Above" + Convert.ToInt32(Pub.ReceiveDataGroup[43] + Pub.ReceiveDataGroup[42], 16).ToString() + "(℃)";
            if (Convert.ToInt32(Pub.ReceiveDataGroup[45] + Pub.ReceiveDataGroup[44], 16) != 0xFFFF & Convert.ToInt32(Pub.ReceiveDataGroup[47] + Pub.ReceiveDataGroup[46], 16) != 0xFFFF)
                this.CurveGridView.Rows[4].Cells[1].Value = Convert.ToInt32(Pub.ReceiveDataGroup[45] + Pub.ReceiveDataGroup[44], 16).ToString() + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[47] + Pub.ReceiveDataGroup[46], 16).ToString() + "(S)";
            if (Pub.ReceiveDataGroup[48] == "FE")
                this.CurveGridView.Rows[4].Cells[2].Value = "Fall";
            else if (Pub.ReceiveDataGroup[48] == "FA")
                this.CurveGridView.Rows[4].Cells[2].Value = "Ok";
            else
                this.CurveGridView.Rows[4].Cells[2].Value = "Closed";
            if (Convert.ToInt32(Pub.ReceiveDataGroup[51] + Pub.ReceiveDataGroup[50], 16) != 0xFFFF)
                this.CurveGridView.Rows[5].Cells[0].Value = "Above" + Convert.ToInt32(Pub.ReceiveDataGroup[51] + Pub.ReceiveDataGroup[50], 16).ToString() + "(℃)";
            if (Convert.ToInt32(Pub.ReceiveDataGroup[53] + Pub.ReceiveDataGroup[52], 16) != 0xFFFF & Convert.ToInt32(Pub.ReceiveDataGroup[55] + Pub.ReceiveDataGroup[54], 16) != 0xFFFF)
                this.CurveGridView.Rows[5].Cells[1].Value = Convert.ToInt32(Pub.ReceiveDataGroup[53] + Pub.ReceiveDataGroup[52], 16).ToString() + "-" + Convert.ToInt32(Pub.ReceiveDataGroup[55] + Pub.ReceiveDataGroup[54], 16).ToString() + "(S)";
            if (Pub.ReceiveDataGroup[56] == "FE")
                this.CurveGridView.Rows[5].Cells[2].Value = "Fall";
            else if (Pub.ReceiveDataGroup[56] == "FA")
                this.CurveGridView.Rows[5].Cells[2].Value = "Ok";
            else
                this.CurveGridView.Rows[5].Cells[2].Value = "Closed";       
            //最大升温速率和最大降温速率
            if (Convert.ToInt32(Pub.ReceiveDataGroup[59] + Pub.ReceiveDataGroup[58], 16) != 0xFFFF)
                this.CurveGridView.Rows[6].Cells[0].Value = "PeakValue-" + Convert.ToInt32(Pub.ReceiveDataGroup[59] + Pub.ReceiveDataGroup[58], 16).ToString() + "(℃)";
            // Like row 2, this range is in hundredths; the first cell, set just above, holds a
            // single value after "PeakValue-".
            if (Convert.ToInt32(Pub.ReceiveDataGroup[61] + Pub.ReceiveDataGroup[60], 16) != 0xFFFF & Convert.ToInt32(Pub.ReceiveDataGroup[63] + Pub.ReceiveDataGroup[62], 16) != 0xFFFF)
                this.CurveGridView.Rows[6].Cells[1].Value = (Convert.ToInt32(Pub.ReceiveDataGroup[61] + Pub.ReceiveDataGroup[60], 16) / 100.0).ToString() + "-" + (Convert.ToInt32(Pub.ReceiveDataGroup[63] + Pub.ReceiveDataGroup[62], 16) / 100.0).ToString() + "(℃/S)";
            if (Pub.ReceiveDataGroup[64] == "FE")
                this.CurveGridView.Rows[6].Cells[2].Value = "Fall";
            else if (Pub.ReceiveDataGroup[64] == "FA")
                this.CurveGridView.Rows[6].Cells[2].Value = "Ok";
            else
                this.CurveGridView.Rows[6].Cells[2].Value = "Closed";
        }

        //读取数据-同步方式
        public void useSynchronousOperation()
        {
            // Fields that no reply fills read as not set (FF), not as an earlier reply's bytes.
            for (int i = 1; i <= 64; i++) Pub.ReceiveDataGroup[i] = "FF";
            // The 30-element array is replaced by whatever getConnectedDevices returns, so its
            // size does not limit the search.
            HIDInterface.HIDDevice.interfaceDetails[] Devices = new HIDInterface.HIDDevice.interfaceDetails[30];
            Devices = HIDInterface.HIDDevice.getConnectedDevices();

            // deviceNumber stays -1 when no entry matches, which the check after the loop turns
            // into an early return.
            int deviceNumber = -1;
            ushort VID, PID;
            // Picks the first listed entry that matches this VID/PID pair; with none, nothing is sent.
            for (int i = 0; i < Devices.Length; i++)
            {
                VID = Devices[i].VID;
                PID = Devices[i].PID;
                if ((VID == 5593) && (PID == 43571))
                {
                    deviceNumber = i;
                    break;
                }              
            }
            if (deviceNumber == -1) return;
            VID = Devices[deviceNumber].VID;
            PID = Devices[deviceNumber].PID;
            string mySN = Devices[deviceNumber].serialNumber;
            string myDevicePath = Devices[deviceNumber].devicePath;
            //Create the HID.
            HIDInterface.HIDDevice myDevice = new HIDInterface.HIDDevice(myDevicePath, false);
            string[] mySplit = new string[32];
            byte[] writeBuffer = new byte[32];
            string writeString = null;
            // Splits Pub.OrderString into hex pairs each followed by a space: "D505AA" becomes "D5
            // 05 AA ", so it joins cleanly with the text added next.
            for (int m = 1; m < Pub.OrderString.Length; m = m + 2)
                writeString = writeString + Pub.OrderString.Substring(m - 1, 2) + " ";    
            // The command is framed by Pub.StartString1 in front and "F0 00 00 ", Pub.StartString2
            // and a run of "00" tokens behind it. Only the first 32 tokens are converted below, so
            // any later tokens are dropped.
            writeString = Pub.StartString1 + writeString + "F0 00 00 " + Pub.StartString2+" 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 ";            
            mySplit = writeString.Split(' ');
            // Each token is parsed as hex; one that is not valid hex throws FormatException here,
            // before any write is tried.
            for (int i = 0; i < 32; i++)
                writeBuffer[i] = Convert.ToByte(mySplit[i], 16);
            int tryCount = 0;
            // Makes up to five write attempts. Each failure waits one second and reopens the
            // device before retrying. When all five fail, no reply is read.
            while (tryCount < 5)
            {
                try
                {
                    myDevice.write(writeBuffer);
                    break;
                }
                catch
                {
                    Thread.Sleep(1000);
                    myDevice.close();
                    tryCount++;
                    // The retry reopens the same path taken from the earlier device list; the list
                    // is not enumerated again.
                    myDevicePath = Devices[deviceNumber].devicePath;
                    //Create the HID.
                    myDevice = new HIDInterface.HIDDevice(myDevicePath, false);
                    continue;
                }
            }
            // tryCount reaches 5 only when every attempt threw, because a successful write leaves
            // the loop by break before the count grows.
            if (tryCount == 5)
            {
                myDevice.close();
                return;
            }
            // A 10 ms pause separates the write from the first read.
            Thread.Sleep(10);
            try
            {
                // An exception from a read skips the rest of the copy and reaches the Load handler
                // once finally has closed the device.
                byte[] readBuffer = myDevice.read();
                // Replies of 20 bytes or fewer are ignored, and the fields stay not set.
                if (readBuffer.Length > 20)
                {
                    // GroupLen counts the 32-byte groups stored so far and sets where each lands:
                    // group 1 fills indexes 1 to 32, group 2 fills 33 to 64, group 3 starts at 65.
                    Pub.GroupLen = 0;
                    bool DataDone = false;
                    // After the first reply, reading continues while each reply is longer than 10
                    // bytes; a shorter one ends the loop and keeps what is already stored.
                    while(readBuffer.Length>10)
                    {
                         Pub.GroupLen = Pub.GroupLen + 1;
                        // Byte 0 of each read is not copied; bytes 1 to 32 go to consecutive
                        // slots.
                        for (int i = 1; i <= 32; i++)
                        {
                            Pub.ReceiveDataGroup[(Pub.GroupLen - 1) * 32 + i] = readBuffer[i].ToString("X");
                            // ToString("X") drops the leading zero, so single digits are padded:
                            // 0x0A gives "A", then "0A", matching two-character codes such as "FE"
                            // compared in the Load handler.
                            if (Pub.ReceiveDataGroup[(Pub.GroupLen - 1) * 32 + i].Length == 1) Pub.ReceiveDataGroup[(Pub.GroupLen - 1) * 32 + i] = "0" + Pub.ReceiveDataGroup[(Pub.GroupLen - 1) * 32 + i];
                            // Two consecutive 0x7D bytes mark the end of the data; the rest of
                            // this group is still copied before the loop stops. The i <= 31 test
                            // keeps i + 1 within the 32 bytes copied.
                            if (i <= 31 && readBuffer[i].ToString("X") == "7D" & readBuffer[i + 1].ToString("X") == "7D")
                                DataDone = true;
                        }
                        if (DataDone == true)
                            break;
                        else
                            readBuffer = myDevice.read();
                    }
                }
            }
            finally
            {
                // The device is closed whether the reads finish, stop on an exception, or the
                // first reply is too short to copy.
                myDevice.close();
            }
        }
    }
}
