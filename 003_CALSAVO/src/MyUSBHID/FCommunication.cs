/*
 * Lists the recordings stored on a USB HID instrument and hands the chosen one to the curve
 * window. On load, useSynchronousOperation sends a framed command and reads 32-byte reports into
 * CALSAVO.Pub.ReceiveDataGroup as two-digit hex strings. A watchdog thread ends the program if the
 * first read blocks too long. ShowTempMessage17 or ShowTempMessage25, picked by
 * CALSAVO.Pub.WhichChannels, decode that buffer into one grid row per record. The chosen record is
 * kept in CALSAVO.Pub fields, written by the load code and by cell clicks and read by Bsure_Click,
 * which starts the download; ExchangeInputAndOutputReports and ReturnRealData fill the same buffer
 * through raw handles.
 */
using System;
using HIDInterface;
using System.Drawing.Printing;
using System.Drawing;
using System.Threading;//
using System.Windows.Forms;//
using System.Runtime.InteropServices;//
using Microsoft.Win32.SafeHandles;//
using System.Timers;



namespace MyUSBHID
{
    public partial class FCommunication : Form
    {
        private delegate void MarshalToForm(string action, string textToAdd);

        /// <summary>
        /// Its parameter list mirrors the Hid.InputReportViaInterruptTransfer.Read calls in
        /// ExchangeInputAndOutputReports and ReturnRealData, with the buffer and the result flags
        /// passed by reference.
        /// </summary>
        private delegate void ReadInputReportDelegate(SafeFileHandle hidHandle, SafeFileHandle readHandle, SafeFileHandle writeHandle, ref bool myDeviceDetected, ref byte[] readBuffer, ref bool success);

        Boolean exclusiveAccess = false;
        /// <summary>
        /// Set to true by useSynchronousOperation when its first read throws, or when bytes 1 to 7
        /// of a reply match one of the two header patterns checked there.
        /// </summary>
        bool mispersion = false;
        /// <summary>
        /// Raw handles for the report-based path. ExchangeInputAndOutputReports and ReturnRealData
        /// require readHandle and writeHandle to be valid and keep reading while hidHandle is open.
        /// Both dispose and close all three handles when a read fails.
        /// </summary>
        SafeFileHandle hidHandle = null;

        IntPtr deviceNotificationHandle = IntPtr.Zero;

        Boolean myDeviceDetected = false;
      
        SafeFileHandle readHandle = null;
    
        SafeFileHandle writeHandle = null;
        internal FCommunication FrmMy;
        Debugging MyDebugging = new Debugging();     // For viewing results of API calls via debug.write.
        DeviceManagement MyDeviceManagement = new DeviceManagement(); // For API calls relating to device management.
        Hid MyHid = new Hid();       // For API calls relating to HID devices.
        internal byte[] TmpInputBuffer = new byte[32];
        /// <summary>
        /// Running byte count for the progress bar; each input report adds 32. In
        /// ExchangeInputAndOutputReports the bar steps once the total passes 1024 and the count
        /// restarts at 0, so from 0 the first step comes on the 33rd report (33 × 32 = 1056).
        /// Because it is a field, a remainder carries into the next transfer.
        /// </summary>
        double CountDownAllWords = 0.0;

        /// <summary>
        /// Text status of the last report exchange, written by ExchangeInputAndOutputReports;
        /// timer1_Tick turns "Successfully sent!" into "Ready" and stops its timer.
        /// </summary>
        string StateNow;

        /// <summary>
        /// Selection prompt and its title; FrmMain_Load replaces both with the text for
        /// CALSAVO.Pub.WhichLanguage 1, 2 or 3.
        /// </summary>
        public string Smessage = "请选择要下载的数据行!";
        public string smessageH = "提示";

        /// <summary>
        /// Scratch value holding the parsed test time of each record while ShowTempMessage17 and
        /// ShowTempMessage25 fill the grid.
        /// </summary>
        DateTime midSdate = System.DateTime.Now;

        /// <summary>
        /// Watchdog counter shared with threadfunc. useSynchronousOperation resets it to 1 just
        /// before starting the watchdog and its blocking read. threadfunc adds 1 per second and
        /// ends the program once the counter exceeds 35.
        /// </summary>
        int tt1 = 1;//**********进入程序开始计时
        /// <summary>
        /// Watchdog thread running threadfunc. It is started before the first read in
        /// useSynchronousOperation and aborted as soon as that read returns or throws.
        /// </summary>
        System.Threading.Thread thread1;

        public FCommunication()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the minimize-box style bit to the window style the base form builds, on top of the
        /// designer settings that hide the control box and the maximize box.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = cp.Style | 0x20000;//WS_MINIMIZEBOX
                return cp;
            }
        }

        #region 窗体加载

        private void button1_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Sends the framed OrderString command as an output report through writeHandle, then reads
        /// input reports through hidHandle and readHandle into CALSAVO.Pub.ReceiveDataGroup until
        /// the end marker appears or a read fails. Returns false only when the device reports no
        /// input report length. Every other path, including a caught exception, clears
        /// CALSAVO.Pub.IfWirte and returns true, so the result does not tell whether data arrived.
        /// </summary>
        private bool ExchangeInputAndOutputReports(ref byte[] inputReportBuffer)
        {
            byte[] outputReportBuffer = null;
            Boolean success = false;

            string tmpStrOrderstring=null;

            try
            {
                success = false;

                // The non-short-circuit & tests both handles. If either is invalid, all three
                // handles are closed and StateNow records the failure instead of sending.
                if((!readHandle.IsInvalid)&(!writeHandle.IsInvalid))
                {

                    if (MyHid.Capabilities.OutputReportByteLength > 0)
                    {
                        // Sized from the device capabilities. The loop below writes indexes 1 to
                        // 31, so a device reporting fewer than 32 bytes makes that loop throw into
                        // the catch, which closes every handle.
                        outputReportBuffer = new byte[(int)MyHid.Capabilities.OutputReportByteLength];

                        tmpStrOrderstring = null;
                        string[] tmpStrGroup = new string[32];
                        


                        // Splits OrderString into two-character hex tokens, each followed by a
                        // space. For "EDAAAA" the steps read characters 0–1, 2–3 and 4–5, giving
                        // "ED AA AA ". An odd final character is dropped because i must stay below
                        // the length.
                        for (int i = 1; i < CALSAVO.Pub.OrderString.Length; i = i + 2)
                        {
                            tmpStrOrderstring = tmpStrOrderstring +CALSAVO.Pub.OrderString.Substring(i - 1, 2) + " ";
                        }
                        // Frame layout: the StartString1 prefix, the command tokens, F0 00 00, the
                        // StartString2 suffix, then zero padding so enough tokens exist for the
                        // bytes taken below. With prefix "5B " and suffix "5D 5D" the frame begins
                        // "5B ED AA AA F0 00 00 5D 5D 00 …".
                        tmpStrOrderstring = CALSAVO.Pub.StartString1 + tmpStrOrderstring + "F0 00 00 " + CALSAVO.Pub.StartString2 + " 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 ";
                        tmpStrGroup = tmpStrOrderstring.Split(' ');
        



                        // Token k goes to byte k + 1 and byte 0 stays 0, so only tokens 0 to 30
                        // are sent. useSynchronousOperation and
                        // useSynchronousOperationCheckWhichInstrument instead put token 0 into
                        // byte 0.
                        for (int i = 1; i < 32; i++)
                        {
                            outputReportBuffer[i] = Convert.ToByte(tmpStrGroup[i - 1],16);

                        }

                        Hid.OutputReportViaInterruptTransfer MyOutputReportViaInterruptTransfer = new Hid.OutputReportViaInterruptTransfer();

                        success = MyOutputReportViaInterruptTransfer.Write(outputReportBuffer, writeHandle);
                      
                        // writeHandle is disposed and closed straight after the write, whatever
                        // the write returned.
                        writeHandle.Dispose();
                        writeHandle.Close();

                        if (success)
                        {
                            StateNow = "Successfully sent!";
                        }
                        else
                        {
                            // A failed write closes the handles only when CALSAVO.Pub.UseWhichForm
                            // is "UseFInit". Otherwise the read and hid handles stay open and the
                            // method still goes on to read.
                            if (CALSAVO.Pub.UseWhichForm == "UseFInit")
                            {
                                readHandle.Dispose();
                                readHandle.Close();
                                writeHandle.Dispose();
                                writeHandle.Close();
                                hidHandle.Dispose();
                                hidHandle.Close();
                            }
                            StateNow = "Fail to set Output report.";
                        }
                    }
                        else
                    {
                        StateNow = "Fail！The instrument don't has Output report.";
                    }

                    if (MyHid.Capabilities.InputReportByteLength > 0)
                    {

                        Hid.InputReportViaInterruptTransfer MyInputReportViaInterruptTransfer = new Hid.InputReportViaInterruptTransfer();
                        // Restarting GroupLen at 0 makes the first report of this reply overwrite
                        // the buffer from index 1.
                        CALSAVO.Pub.GroupLen = 0;

                        bool breakTrue = false;//读到数据尾标志
                        // The loop ends on a failed read, on the end marker, or once hidHandle has
                        // been closed.
                        while (hidHandle.IsClosed == false)//接收数据
                        {

                            MyInputReportViaInterruptTransfer.Read(hidHandle, readHandle, writeHandle, ref myDeviceDetected, ref inputReportBuffer, ref success);

                            if (success == false)
                            {
                                readHandle.Dispose();
                                readHandle.Close();
                                writeHandle.Dispose();
                                writeHandle.Close();
                                hidHandle.Dispose();
                                hidHandle.Close();
                                break;

                            }
                            CALSAVO.Pub.GroupLen = CALSAVO.Pub.GroupLen + 1;                            

                            // With the designer's Maximum of 180 and the ProgressBar default step
                            // of 10, eighteen steps fill the bar. From a fresh count that is 18 ×
                            // 33 = 594 reports.
                            CountDownAllWords = CountDownAllWords+32;
                            if (CountDownAllWords > 1024 )
                            {
                                
                             
                                this.progressBar1.PerformStep();
                                CountDownAllWords = 0;
                            }

                            // Report n (GroupLen) stores its bytes 1 to 32 at indexes 32(n − 1) +
                            // 1 to 32n as uppercase hex. Byte 1 of the second report therefore
                            // lands at index 33, and index 0 and byte 0 of each report are never
                            // stored here. Reading byte 32 needs a buffer of at least 33 bytes.
                            for (int i = 1; i <= 32; i++)
                            {
                                CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i] = inputReportBuffer[i].ToString("X");

                                // ToString("X") gives no leading zero, so single-digit values are
                                // padded: 0x0A becomes "A" and then "0A".
                                if (CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i].Length == 1)
									{
                                        CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i] = "0" + CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i];
									}
                                // Looks for the end marker F0 00 00 7D 7D inside one report,
                                // starting at byte 4 to 28 so that i + 4 stays within byte 32. The
                                // raw bytes are compared unpadded, which is why zero is matched as
                                // "0" rather than "00". A marker split across two reports is not
                                // seen here.
                                if ((i > 3) && (i <= 28) && (inputReportBuffer[i].ToString("X") == "F0") && (inputReportBuffer[i + 1].ToString("X") == "0") && (inputReportBuffer[i + 2].ToString("X") == "0") && (inputReportBuffer[i + 3].ToString("X") == "7D") && (inputReportBuffer[i + 4].ToString("X") == "7D"))
									{
                                        breakTrue = true;
									}
                            }

                            if (breakTrue == true)
                            {
                                break;
                            }

                            // A new reader object is created for every report.
                            MyInputReportViaInterruptTransfer = new Hid.InputReportViaInterruptTransfer();
                            

                        }

                        
 

                        // After a successful final read, all three handles are closed and byte 0
                        // of the caller's buffer is zeroed.
                        if (success)
                        {
                            readHandle.Dispose();
                            readHandle.Close();
                            writeHandle.Dispose();
                            writeHandle.Close();
                            hidHandle.Dispose();
                            hidHandle.Close();
                                inputReportBuffer[0] = 0;

                        }

                    }
                    else
                    {
                        readHandle.Dispose();
                        readHandle.Close();
                        writeHandle.Dispose();
                        writeHandle.Close();
                        hidHandle.Dispose();
                        hidHandle.Close();

                       // The only false result: the device has no input report. The handles are
                       // closed before returning.
                       return( false);
                    }
    
    



                }
                else
                {
                    readHandle.Dispose();
                    readHandle.Close();
                    writeHandle.Dispose();
                    writeHandle.Close();
                    hidHandle.Dispose();
                    hidHandle.Close();

                    StateNow = "Fail，the instrument may be Keyboard or mouse.";
                }
            }
            catch
            {

                readHandle.Dispose();
                readHandle.Close();
                writeHandle.Dispose();
                writeHandle.Close();
                hidHandle.Dispose();
                hidHandle.Close();


            };

            // Cleared on every path that reaches here; useSynchronousOperation decodes replies
            // only while CALSAVO.Pub.IfWirte is 0.
            CALSAVO.Pub.IfWirte = 0;

            return(true);
        }


        /// <summary>
        /// Read-only counterpart of ExchangeInputAndOutputReports. It sends nothing and reads input
        /// reports into CALSAVO.Pub.ReceiveDataGroup with the same 32-per-report layout and end
        /// marker, without touching the progress bar. It returns false only when the device has no
        /// input report; exceptions are swallowed and the result is true.
        /// </summary>
        private bool ReturnRealData(ref byte[] inputReportBuffer)
        {
            Boolean success = false;

            try
            {
                success = false;

                if ((!readHandle.IsInvalid) & (!writeHandle.IsInvalid))
                {
                    if (MyHid.Capabilities.InputReportByteLength > 0)
                    {

                        Hid.InputReportViaInterruptTransfer MyInputReportViaInterruptTransfer = new Hid.InputReportViaInterruptTransfer();
                        CALSAVO.Pub.GroupLen = 0;

                        bool breakTrue = false;//读到数据尾标志
                        while (hidHandle.IsClosed == false)//接收数据
                        {

                            MyInputReportViaInterruptTransfer.Read(hidHandle, readHandle, writeHandle, ref myDeviceDetected, ref inputReportBuffer, ref success);

                            if (success == false)
                            {
                                readHandle.Dispose();
                                readHandle.Close();
                                writeHandle.Dispose();
                                writeHandle.Close();
                                hidHandle.Dispose();
                                hidHandle.Close();
                                break;

                            }
                            CALSAVO.Pub.GroupLen = CALSAVO.Pub.GroupLen + 1;

                            for (int i = 1; i <= 32; i++)
                            {
                                CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i] = inputReportBuffer[i].ToString("X");

                                if (CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i].Length == 1) {
                                    CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i] = "0" + CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i];
                                }
                                // CALSAVO.Pub.IfReceiveRealData becomes 2 as soon as any report
                                // byte has been stored.
                                CALSAVO.Pub.IfReceiveRealData = 2;

                                if ((i > 3) && (i <= 28) && (inputReportBuffer[i].ToString("X") == "F0") && (inputReportBuffer[i + 1].ToString("X") == "0") && (inputReportBuffer[i + 2].ToString("X") == "0") && (inputReportBuffer[i + 3].ToString("X") == "7D") && (inputReportBuffer[i + 4].ToString("X") == "7D"))
                                {
                                    breakTrue = true;
                                }
                            }

                            // Unlike ExchangeInputAndOutputReports, this method closes all three
                            // handles itself as soon as the end marker arrives, hidHandle first.
                            if (breakTrue == true)
                            {

                                hidHandle.Dispose();
                                hidHandle.Close();
                                readHandle.Dispose();
                                readHandle.Close();
                                writeHandle.Dispose();
                                writeHandle.Close();

                                break;
                            }

                            MyInputReportViaInterruptTransfer = new Hid.InputReportViaInterruptTransfer();


                        }




                        if (success)
                        {
                            // On a successful last read, only byte 0 of the caller's buffer is
                            // cleared; the handles stay as the loop left them.
                            inputReportBuffer[0] = 0;

                        }

                    }
                    else
                    {

                        return(false);
                    }

                }
                else
                {
                    StateNow = "Fail，the instrument may be Keyboard or mouse.";

                }
            }
            catch
            {

            };

            return (true);
        }

        /// <summary>
        /// Fetches the record list with command EDAAAA and fills the grid using the layout with two
        /// channel bytes per record (channels 1 to 16). It then selects the last record whose size
        /// is nonzero and copies that row's size, cycle and time into CALSAVO.Pub. A failure while
        /// decoding disables both download buttons; a failure while selecting is ignored.
        /// </summary>
        public void ShowTempMessage17()
        {

            try
            {

                // Only the first 100 entries are reset to "0" before the transfer;
                // useSynchronousOperation overwrites the buffer from index 1 for each report it
                // stores.
                for (int i = 0; i <100; i++)
                {
                    CALSAVO.Pub.ReceiveDataGroup[i] = "0";
                }

            }
            catch
            {

            }
              try
              {

                  // useSynchronousOperation reads CALSAVO.Pub.OrderString when it builds its
                  // frame, so the command must be set before that call.
                  CALSAVO.Pub.OrderString = "EDAAAA";

                  useSynchronousOperation();

                  // Sorting is turned off so that row order stays the record order, which the
                  // selection step and ReadChannels rely on.
                  ShowReceiveMessage.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                  ShowReceiveMessage.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                  ShowReceiveMessage.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                  ShowReceiveMessage.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                  ShowReceiveMessage.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                  
                  long tmpChannels1, tmpChannels2;
                  string tmpCh;

                  // Adds fifteen rows on each call. If the record count in index 3 is larger than
                  // the row count, the loop throws and lands in the catch that disables the
                  // buttons.
                  for (int i = 1; i < 16; i++)
                  {
                      ShowReceiveMessage.Rows.Add();
                  }

                  bool foundData = false;

                  // Index 3 holds the record count as hex. Record i occupies indexes i·16 + 4 to
                  // i·16 + 19: the ID, a three-byte size, seven time bytes, an unread byte at +15,
                  // a two-byte cycle and two channel bytes.
                  for (int i = 0; i < Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[3], 16); i++)
                  {
                      ShowReceiveMessage.Rows[i].Cells[0].Value = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 16 + 4], 16);
                      // The size bytes are stored low byte first, so they are joined in reverse.
                      // Indexes 5, 6, 7 = "10", "27", "00" give "002710", which is 10000.
                      ShowReceiveMessage.Rows[i].Cells[2].Value = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 16 + 7] + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 6] + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 5], 16);


                      // Each record with a nonzero size overwrites the choice, so the last such
                      // record wins. DownWhichTime is its one-based position, zero-padded below
                      // 10.
                      if (Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 16 + 7] + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 6] + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 5], 16) > 0)
                      {
                          foundData = true;
                          CALSAVO.Pub.DownWhichTime = (i + 1).ToString();
                          CALSAVO.Pub.DownAllWords = Convert.ToDouble(ShowReceiveMessage.Rows[i].Cells[2].Value);
                          CALSAVO.Pub.STestCycle = Convert.ToString(ShowReceiveMessage.Rows[i].Cells[3].Value);
                          CALSAVO.Pub.STestTime = Convert.ToString(ShowReceiveMessage.Rows[i].Cells[1].Value);
                          if (CALSAVO.Pub.DownWhichTime != "" && Convert.ToUInt32(CALSAVO.Pub.DownWhichTime) < 10)
                          {
                              CALSAVO.Pub.DownWhichTime = "0" + CALSAVO.Pub.DownWhichTime;
                          }
                      }

                      // The hex text of each time byte is used directly as digits: the year comes
                      // from indexes 8 and 9 joined, then month, day, hour, minute and second. A
                      // byte 0x12 becomes "12", so the text parses only when every byte reads like
                      // a decimal number.
                      ShowReceiveMessage.Rows[i].Cells[1].Value = CALSAVO.Pub.ReceiveDataGroup[i * 16 + 8] + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 9] + "-" + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 10] + "-" + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 11] + "  " + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 12] + ":" + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 13] + ":" + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 14];
                      try
                      {
                          midSdate = Convert.ToDateTime(ShowReceiveMessage.Rows[i].Cells[1].Value);
                          // A time that fails to parse, or whose year is more than three years
                          // before the current year, is replaced by the current local time.
                          if (midSdate.Year < System.DateTime.Now.Year - 3)
                          {
                              ShowReceiveMessage.Rows[i].Cells[1].Value = System.DateTime.Now.ToString();
                          }
                      }
                      catch
                      {
                          ShowReceiveMessage.Rows[i].Cells[1].Value = System.DateTime.Now.ToString();
                      }

                      // The cycle bytes are also low byte first and count units of 0.05. Indexes
                      // 16, 17 = "14", "00" give 0x14 = 20, which is shown as 1. Frequency is
                      // overwritten for each row, so it holds the last record's value until the
                      // selection step below.
                      ShowReceiveMessage.Rows[i].Cells[3].Value = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 16 + 17] + CALSAVO.Pub.ReceiveDataGroup[i * 16 + 16], 16) * 0.050;
                      CALSAVO.Pub.Frequency = Convert.ToDouble(ShowReceiveMessage.Rows[i].Cells[3].Value);


                      // Each channel byte is read bit by bit from the low bit, and a clear bit
                      // lists the channel. Byte 0x05 (bits 0 and 2 set) yields "2 4 5 6 7 8 " for
                      // channels 1 to 8. The text ends with a space whenever any channel is
                      // listed.
                      tmpChannels1 = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 16 + 18], 16);//通道号
                      tmpChannels2 = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 16 + 19], 16);//通道号

                      tmpCh = null;
                      for (int j = 1; j <= 8; j++)  //得到第一个字节
                      {
                          if (tmpChannels1 % 2 == 0)//0代表连接正常,１代表断点
                          {
                              tmpCh = tmpCh + j + " ";

                          }
                          tmpChannels1 = tmpChannels1 / 2;
                      }


                      for (int j = 9; j <= 16; j++)//得到第二个字节
                      {
                          if (tmpChannels2 % 2 == 0)//0代表连接正常,１代表断点
                          {
                              tmpCh = tmpCh + j + " ";

                          }
                          tmpChannels2 = tmpChannels2 / 2;
                      }


                      ShowReceiveMessage.Rows[i].Cells[4].Value = tmpCh;

                  }
                  // When no record holds data, both download buttons are disabled, so Bsure_Click
                  // cannot be reached from this form.
                  if (foundData == false)
                  {
                      AnalyseResult.Enabled = false;
                      Bsure.Enabled = false;
                  }


              }
              catch
              {
                  // Any decoding exception, such as a bad hex string or too few rows, disables
                  // both download buttons.
                  AnalyseResult.Enabled = false;
                  Bsure.Enabled = false;
              }



              try
              {
                  // Turns the one-based DownWhichTime into a row index, loads that row's values
                  // into CALSAVO.Pub, selects the row, then restores the one-based value. Trace:
                  // the last record with data at i = 2 gives "03", then "2" padded to "02" for row
                  // 2, then "3" at the end. If DownWhichTime does not parse, the exception is
                  // swallowed and nothing is selected.
                  if (ShowReceiveMessage.Rows.Count > 0)
                  {
                      CALSAVO.Pub.DownWhichTime = (Convert.ToInt32(CALSAVO.Pub.DownWhichTime) - 1).ToString();
                      if (Convert.ToUInt32(CALSAVO.Pub.DownWhichTime) < 10)
                      {
                          CALSAVO.Pub.DownWhichTime = "0" + CALSAVO.Pub.DownWhichTime;
                      }
                      CALSAVO.Pub.DownAllWords = Convert.ToDouble(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Cells[2].Value);
                      CALSAVO.Pub.Frequency = Convert.ToDouble(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Cells[3].Value);
                      CALSAVO.Pub.STestCycle = Convert.ToString(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Cells[3].Value);
                      CALSAVO.Pub.STestTime = Convert.ToString(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Cells[1].Value);




                      try
                      {
                          CALSAVO.Pub.DownTime = Convert.ToString(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Cells[1].Value);
                      }
                      catch
                      {
                      }

                      if (CALSAVO.Pub.DownWhichTime != "" && Convert.ToUInt32(CALSAVO.Pub.DownWhichTime) < 10)
                      {
                          CALSAVO.Pub.DownWhichTime = "0" + CALSAVO.Pub.DownWhichTime;
                      }

                      // Row 0, selected by default, is cleared before the chosen row is selected,
                      // so a chosen row 0 stays selected.
                      ShowReceiveMessage.Rows[0].Selected = false;
                      ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Selected = true;


                      // Back to one-based for ReadChannels and Bsure_Click; this final value is
                      // not zero-padded.
                      CALSAVO.Pub.DownWhichTime = (Convert.ToInt32(CALSAVO.Pub.DownWhichTime) + 1).ToString();
                  }
              }
              catch
              {
              }  

        
        }
        /// <summary>
        /// Same flow as ShowTempMessage17, for the layout with three channel bytes per record
        /// listing channels 1 to 24. Records are 18 entries apart and the buffer is cleared over
        /// 1000 entries. The thread waits one second after the transfer before decoding.
        /// </summary>
        public void ShowTempMessage25()
        {
            try
            {

                for (int i = 0; i < 1000; i++)
                {
                    CALSAVO.Pub.ReceiveDataGroup[i] = "0";
                }

            }
            catch
            {

            }
            try
            {

                CALSAVO.Pub.OrderString = "EDAAAA";

                useSynchronousOperation();
                // Blocks the calling thread for one second; that is the UI thread when this runs
                // from FrmMain_Load.
                Thread.Sleep(1000);
                
                ShowReceiveMessage.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                ShowReceiveMessage.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                ShowReceiveMessage.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                ShowReceiveMessage.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                ShowReceiveMessage.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;

                long tmpChannels1, tmpChannels2, tmpChannels3;
                string tmpCh;

                for (int i = 1; i < 16; i++)
                {
                    ShowReceiveMessage.Rows.Add();
                }

                bool foundData = false;

                // Record i occupies indexes i·18 + 4 to i·18 + 21. The fields match the 16-entry
                // layout plus a third channel byte at +20; entries +15 and +21 are not read.
                for (int i = 0; i < Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[3], 16); i++)
                {
                    ShowReceiveMessage.Rows[i].Cells[0].Value = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 18 + 4], 16);
                    ShowReceiveMessage.Rows[i].Cells[2].Value = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 18 + 7] + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 6] + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 5], 16);


                    // Unlike ShowTempMessage17, only DownWhichTime and DownAllWords are taken
                    // here; the cycle and time come from the selection step below.
                    if (Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 18 + 7] + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 6] + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 5], 16) > 0)
                    {
                        foundData = true;
                        CALSAVO.Pub.DownWhichTime = (i + 1).ToString();
                        CALSAVO.Pub.DownAllWords = Convert.ToDouble(ShowReceiveMessage.Rows[i].Cells[2].Value);
                        if (CALSAVO.Pub.DownWhichTime != "" && Convert.ToUInt32(CALSAVO.Pub.DownWhichTime) < 10)
                        {
                            CALSAVO.Pub.DownWhichTime = "0" + CALSAVO.Pub.DownWhichTime;
                        }
                    }

                    ShowReceiveMessage.Rows[i].Cells[1].Value = CALSAVO.Pub.ReceiveDataGroup[i * 18 + 8] + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 9] + "-" + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 10] + "-" + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 11] + "  " + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 12] + ":" + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 13] + ":" + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 14];
                    try
                    {
                        midSdate = Convert.ToDateTime(ShowReceiveMessage.Rows[i].Cells[1].Value);
                        if (midSdate.Year < System.DateTime.Now.Year - 3)
                        {
                            ShowReceiveMessage.Rows[i].Cells[1].Value = System.DateTime.Now.ToString();
                        }
                    }
                    catch
                    {
                        ShowReceiveMessage.Rows[i].Cells[1].Value = System.DateTime.Now.ToString();
                    }


                    ShowReceiveMessage.Rows[i].Cells[3].Value = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 18 + 17] + CALSAVO.Pub.ReceiveDataGroup[i * 18 + 16], 16) * 0.050;
                    CALSAVO.Pub.Frequency = Convert.ToDouble(ShowReceiveMessage.Rows[i].Cells[3].Value);

                    tmpChannels1 = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 18 + 18], 16);//通道号
                    tmpChannels2 = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 18 + 19], 16);//通道号
                    tmpChannels3 = Convert.ToInt32(CALSAVO.Pub.ReceiveDataGroup[i * 18 + 20], 16);//通道号

                    tmpCh = null;
                    for (int j = 1; j <= 8; j++)  //得到第一个字节
                    {
                        if (tmpChannels1 % 2 == 0)//0代表连接正常,１代表断点
                        {
                            tmpCh = tmpCh + j + " ";

                        }
                        tmpChannels1 = tmpChannels1 / 2;
                    }


                    for (int j = 9; j <= 16; j++)//得到第二个字节
                    {
                        if (tmpChannels2 % 2 == 0)//0代表连接正常,１代表断点
                        {
                            tmpCh = tmpCh + j + " ";

                        }
                        tmpChannels2 = tmpChannels2 / 2;
                    }

                    // The third channel byte maps its bits, low to high, onto channels 17 to 24.
                    for (int j = 17; j <= 24; j++)//得到第三个字节
                    {
                        if (tmpChannels3 % 2 == 0)//0代表连接正常,１代表断点
                        {
                            tmpCh = tmpCh + j + " ";

                        }
                        tmpChannels3 = tmpChannels3 / 2;
                    }

                    ShowReceiveMessage.Rows[i].Cells[4].Value = tmpCh;

                }
                if (foundData == false)
                {
                    AnalyseResult.Enabled = false;
                    Bsure.Enabled = false;
                }


            }
            catch
            {
                AnalyseResult.Enabled = false;
                Bsure.Enabled = false;
            }



            try
            {
                if (ShowReceiveMessage.Rows.Count > 0)
                {
                    // Same selection trace as in ShowTempMessage17: one-based to row index, copy
                    // the row's values, select it, back to one-based.
                    CALSAVO.Pub.DownWhichTime = (Convert.ToInt32(CALSAVO.Pub.DownWhichTime) - 1).ToString();
                    if (Convert.ToUInt32(CALSAVO.Pub.DownWhichTime) < 10)
                    {
                        CALSAVO.Pub.DownWhichTime = "0" + CALSAVO.Pub.DownWhichTime;
                    }
                    CALSAVO.Pub.DownAllWords = Convert.ToDouble(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Cells[2].Value);
                    CALSAVO.Pub.Frequency = Convert.ToDouble(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Cells[3].Value);
                    CALSAVO.Pub.STestCycle = Convert.ToString(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Cells[3].Value);
                    CALSAVO.Pub.STestTime = Convert.ToString(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Cells[1].Value);

                    try
                    {
                        CALSAVO.Pub.DownTime = Convert.ToString(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Cells[1].Value);
                    }
                    catch
                    {
                    }

                    if (CALSAVO.Pub.DownWhichTime != "" && Convert.ToUInt32(CALSAVO.Pub.DownWhichTime) < 10)
                    {
                        CALSAVO.Pub.DownWhichTime = "0" + CALSAVO.Pub.DownWhichTime;
                    }

                    ShowReceiveMessage.Rows[0].Selected = false;
                    ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime)].Selected = true;


                    CALSAVO.Pub.DownWhichTime = (Convert.ToInt32(CALSAVO.Pub.DownWhichTime) + 1).ToString();
                }
            }
            catch
            {
            }



        }
        private void FCommunication_FormClosed(object sender, EventArgs e)
        {



        }

        
        /// <summary>
        /// Localizes the texts for CALSAVO.Pub.WhichLanguage, fetches and decodes the record list,
        /// and places the progress bar. The device transfer runs synchronously inside Load, so the
        /// form appears only once the transfer and decoding have finished.
        /// </summary>
        private void FrmMain_Load(object sender, System.EventArgs e)
        {

            progressBar1.Left = 1;
            progressBar1.Top = 30;
           


            // Values 1, 2 and 3 each set the title, button texts, tooltips, column headers and
            // prompt; any other value keeps the designer texts.
            if (CALSAVO.Pub.WhichLanguage == 1)
            {
                
                this.Text = "曲线下载";
                ShowReceiveMessage.Columns[0].HeaderText = "编号";
                ShowReceiveMessage.Columns[1].HeaderText = "测温时间";
                ShowReceiveMessage.Columns[2].HeaderText = "字节数";
                ShowReceiveMessage.Columns[3].HeaderText = "采样周期";
                ShowReceiveMessage.Columns[4].HeaderText = "数据通道";


                Bsure.Text = "下载";
                BQuit.Text = "退出";

                toolTip1.SetToolTip(AnalyseResult, "查看智能分析结果");
                toolTip1.SetToolTip(Bsure, "下载");
                toolTip1.SetToolTip(BQuit, "退出"); 
                Smessage = "请选择要下载的数据行!";
                smessageH = "提示";

            }
            else if (CALSAVO.Pub.WhichLanguage == 2)
            {
                Text = "Download Curves";
                Bsure.Text = "Down load";
                BQuit.Text = "Exit";

                toolTip1.SetToolTip(AnalyseResult, "AnalyseResult");
                toolTip1.SetToolTip(Bsure, "Download");
                toolTip1.SetToolTip(BQuit, "Exit");
                ShowReceiveMessage.Columns[0].HeaderText = "ID";
                ShowReceiveMessage.Columns[1].HeaderText = "Test time";
                ShowReceiveMessage.Columns[2].HeaderText = "Size";
                ShowReceiveMessage.Columns[3].HeaderText = "Cycle";
                ShowReceiveMessage.Columns[4].HeaderText = "Channel";

                Smessage = "Please Select the row that you want to download!";
                smessageH = "Tip";
            }
            else if (CALSAVO.Pub.WhichLanguage == 3)
            {
                Text = "曲線下載";
                Bsure.Text = "下載";
                BQuit.Text = "退出";

                toolTip1.SetToolTip(AnalyseResult, "查看智慧分析結果");
                toolTip1.SetToolTip(Bsure, "下載");
                toolTip1.SetToolTip(BQuit, "退出");
                ShowReceiveMessage.Columns[0].HeaderText = "編號";
                ShowReceiveMessage.Columns[1].HeaderText = "測溫時間";
                ShowReceiveMessage.Columns[2].HeaderText = "位元組數";
                ShowReceiveMessage.Columns[3].HeaderText = "採樣週期";
                ShowReceiveMessage.Columns[4].HeaderText = "資料通道";


                Smessage = "請選擇要下載的資料行!";
                smessageH = "提示";




            }


            // These connection texts are shown in the status strip by the device search. Any
            // language other than 1 and 2 gets the third set.
            if (CALSAVO.Pub.WhichLanguage == 1)
            {
                ConnecteString2 = "仪器已连接！";
                DisConnecteString2 = "仪器未连接！";
            } else if (CALSAVO.Pub.WhichLanguage == 2) {
                ConnecteString2 = "The instrument is connected！";
                DisConnecteString2 = "The instrument is not connected！";
            } else {
                ConnecteString2 = "儀器已連接！";
                DisConnecteString2 = "儀器未連接！";
            }

            Bsure.Visible = true;
            try
            {
                // WhichChannels 25 selects the layout with three channel bytes; every other value
                // uses the two-byte one. Exceptions from either are swallowed.
                if (CALSAVO.Pub.WhichChannels == 25)
                {
                    ShowTempMessage25();
                }
                else
                {
                    ShowTempMessage17();
                }
            }
            catch
            {
            }


            // The bar is placed over the middle of the grid after decoding.
            progressBar1.Top = ShowReceiveMessage.Height / 2;
            progressBar1.Left = ShowReceiveMessage.Left;

        }
                /// <summary>
                /// Sends the same framed command as useSynchronousOperation, reads one reply and
                /// sets the frame prefix and suffix from it. A reply whose bytes 1 to 7 are 5B AA
                /// AA AA AA 5D 5D selects "5B " and "5D 5D". A reply of 3B 55 55 55 55 3D 3D
                /// selects "3B " and "3D 3D". Any other reply leaves both unchanged, and frames
                /// built after this call use the chosen pair.
                /// </summary>
                public void useSynchronousOperationCheckWhichInstrument()
        {
        
                HIDDevice.interfaceDetails[] myinterface = HIDDevice.getConnectedDevices();

                int deviceIndex = -1;
                statusStrip1.Items[0].Text = DisConnecteString2;
                for (int i = 0; i < myinterface.Length; i++)
                {
                    int vid = myinterface[i].VID;
                    int pid = myinterface[i].PID;
                    // The non-short-circuit & still requires both IDs to match; the status text
                    // follows the first matching entry.
                    if (vid == 0x15D9 & pid == 0xAA33)
                    {
                        deviceIndex = i;
                        statusStrip1.Items[0].Text = ConnecteString2;
                        break;
                    }

                    statusStrip1.Items[0].Text = DisConnecteString2;

                }
                if (deviceIndex == -1) return;


                string device_sn = myinterface[deviceIndex].serialNumber;
                string device_path = myinterface[deviceIndex].devicePath;
                                HIDDevice USB_HID_DEVICE = new HIDDevice(device_path, false);//
                string[] tmpStrGroup = new string[32];



                byte[] sendData = new byte[32];
                
                string tmpStrOrderstring=null;

                for (int i = 1; i < CALSAVO.Pub.OrderString.Length; i = i + 2)
                {
                    tmpStrOrderstring = tmpStrOrderstring + CALSAVO.Pub.OrderString.Substring(i - 1, 2) + " ";
                }
                tmpStrOrderstring = CALSAVO.Pub.StartString1 + tmpStrOrderstring + "F0 00 00 " + CALSAVO.Pub.StartString2 + " 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 ";
                tmpStrGroup = tmpStrOrderstring.Split(' ');
                  

                // Token k goes straight to byte k, so the first token, the prefix, becomes byte 0.
                for (int i = 0; i < 32; i++)
                {
                    sendData[i] = Convert.ToByte(tmpStrGroup[i], 16);


                }
                int tryCount = 0;
                   // Makes up to five write attempts. Each failure is followed by a one-second
                   // wait and a reopen of the same path. Five failures leave the status
                   // disconnected and return without reading.
                   while (tryCount < 5)
                    {
                        try { USB_HID_DEVICE.write(sendData); }
                        catch { System.Threading.Thread.Sleep(1000); USB_HID_DEVICE.close(); tryCount++; device_path = myinterface[deviceIndex].devicePath; USB_HID_DEVICE = new HIDDevice(device_path, false); continue; } 
                        break;
                    }
                   if (tryCount == 5)
                   {
                       statusStrip1.Items[0].Text = DisConnecteString2;
                       USB_HID_DEVICE.close();
                       return;
                   }
               
                   System.Threading.Thread.Sleep(10);

              // This read sits outside the try below and no watchdog runs here; an exception from
              // it propagates to the caller.
              byte[] recvData = USB_HID_DEVICE.read();

                try
                {
                    // Only the comparisons are guarded. A reply shorter than 8 bytes throws into
                    // the empty catch and leaves the prefix and suffix as they were.
                    if (recvData[1].ToString("X") == "5B" & recvData[2].ToString("X") == "AA" & recvData[3].ToString("X") == "AA" & recvData[4].ToString("X") == "AA" & recvData[5].ToString("X") == "AA" & recvData[6].ToString("X") == "5D" & recvData[7].ToString("X") == "5D")//兼容新机器2012-12-07
                    {
                        CALSAVO.Pub.StartString1 = "5B ";
                        CALSAVO.Pub.StartString2 = "5D 5D";
                    }else if (recvData[1].ToString("X") == "3B" & recvData[2].ToString("X") == "55" & recvData[3].ToString("X") == "55" & recvData[4].ToString("X") == "55" & recvData[5].ToString("X") == "55" & recvData[6].ToString("X") == "3D" & recvData[7].ToString("X") == "3D")
                    {
                        CALSAVO.Pub.StartString1 = "3B ";
                        CALSAVO.Pub.StartString2 = "3D 3D";
                    }
                }
                catch { }

                USB_HID_DEVICE.close();

                return;
            }

        
        
        
        
        
        
        
        
        
        
        
        
        
        /// <summary>
        /// Sends the framed OrderString command and reads the reply reports into
        /// CALSAVO.Pub.ReceiveDataGroup. Reading stops at an end marker, a short reply or a
        /// header-pattern reply. A failing first read sets mispersion and returns with nothing
        /// stored.
        /// </summary>
        public void useSynchronousOperation()
        {
            HIDDevice.interfaceDetails[] myinterface = HIDDevice.getConnectedDevices();

            int deviceIndex = -1;
            statusStrip1.Items[0].Text = DisConnecteString2;
            // Takes the first listed entry whose VID is 0x15D9 and PID is 0xAA33. With no match,
            // nothing is sent and the status strip shows the disconnected text.
            for (int i = 0; i < myinterface.Length; i++)
            {
                int vid = myinterface[i].VID;
                int pid = myinterface[i].PID;
                if (vid == 0x15D9 & pid == 0xAA33)
                {
                    deviceIndex = i;
                    statusStrip1.Items[0].Text = ConnecteString2;
                    break;
                }

                statusStrip1.Items[0].Text = DisConnecteString2;

            }
            if (deviceIndex == -1) return;


            string device_sn = myinterface[deviceIndex].serialNumber;
            string device_path = myinterface[deviceIndex].devicePath;
                            HIDDevice USB_HID_DEVICE = new HIDDevice(device_path, false);//
            string[] tmpStrGroup = new string[32];



            byte[] sendData = new byte[32];
            
            string tmpStrOrderstring=null;

            // The frame is built as in ExchangeInputAndOutputReports from
            // CALSAVO.Pub.StartString1, OrderString and StartString2, so a prefix chosen by
            // useSynchronousOperationCheckWhichInstrument applies here.
            for (int i = 1; i < CALSAVO.Pub.OrderString.Length; i = i + 2)
            {
                tmpStrOrderstring = tmpStrOrderstring + CALSAVO.Pub.OrderString.Substring(i - 1, 2) + " ";
            }
            tmpStrOrderstring = CALSAVO.Pub.StartString1 + tmpStrOrderstring + "F0 00 00 " + CALSAVO.Pub.StartString2 + " 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 ";
            tmpStrGroup = tmpStrOrderstring.Split(' ');
              

            // Tokens 0 to 31 fill bytes 0 to 31, with the prefix token landing in byte 0.
            for (int i = 0; i < 32; i++)
            {
                sendData[i] = Convert.ToByte(tmpStrGroup[i], 16);


            }
            int tryCount = 0;
               // Up to five write attempts. Each failure waits one second and reopens the same
               // device path. After the fifth failure nothing is read and the status strip shows
               // the disconnected text.
               while (tryCount < 5)
                {
                    try { USB_HID_DEVICE.write(sendData); }
                    catch { System.Threading.Thread.Sleep(1000); USB_HID_DEVICE.close(); tryCount++; device_path = myinterface[deviceIndex].devicePath; USB_HID_DEVICE = new HIDDevice(device_path, false); continue; } 
                    break;
                }
               if (tryCount == 5)
               {
                   statusStrip1.Items[0].Text = DisConnecteString2;
                   USB_HID_DEVICE.close();
                   return;
               }
           
               // Short pause between the write and the first read.
               System.Threading.Thread.Sleep(10);

          byte[] recvData = null;

                // Starts the watchdog. threadfunc counts tt1 up once a second from 1 and ends the
                // program after about 35 seconds, unless the first read returns or throws and the
                // thread is aborted first.
                tt1 = 1;
                thread1 = new System.Threading.Thread(new System.Threading.ThreadStart(threadfunc));
                thread1.Start();

                try
                {
                    recvData = USB_HID_DEVICE.read();
                }
                catch
                {
                    // The watchdog is stopped here too, or it would end the program.
                    thread1.Abort();
                    mispersion = true;
                    USB_HID_DEVICE.close();
                    return; 
                }
                // The watchdog is stopped once the first reply is in; the later reads in the loop
                // below are not timed.
                thread1.Abort();



          
            bool breakTrue;
            
            try
            {
                // Replies of 10 bytes or fewer, or a nonzero CALSAVO.Pub.IfWirte, skip decoding
                // entirely; the finally still closes the device.
                if ((recvData.Length>10) && (CALSAVO.Pub.IfWirte == 0))
                {
                    CALSAVO.Pub.GroupLen = 0;


                    breakTrue = false;

                    // Keeps reading until a short reply, the end marker or a header pattern.
                    // Indexing up to recvData[32] needs replies of at least 33 bytes. A reply of
                    // 11 to 32 bytes throws out of the method after the finally has closed the
                    // device.
                    while (recvData.Length > 10)
                    {
                        CALSAVO.Pub.GroupLen = CALSAVO.Pub.GroupLen + 1;

                        // Counted as in ExchangeInputAndOutputReports, but here the count only
                        // wraps at 1024 and the progress bar is not stepped.
                        CountDownAllWords = CountDownAllWords + 32;
                        if (CountDownAllWords > 1024)
                        {
                            CountDownAllWords = 0;
                        }
                        for (int i = 1; i <= 32; i++)
                        {


                            CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i] = recvData[i].ToString("X");
                            if (CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i].Length == 1)
                            {
                                CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i] = "0" + CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i];
                            }

                            // Looks for the marker F0 00 00 7D 7D wholly inside the current reply,
                            // compared as unpadded hex as in ExchangeInputAndOutputReports.
                            if ((i > 3) && (i <= 28) && (recvData[i].ToString("X") == "F0") && (recvData[i + 1].ToString("X") == "0") && (recvData[i + 2].ToString("X") == "0") && (recvData[i + 3].ToString("X") == "7D") && (recvData[i + 4].ToString("X") == "7D"))
                            {
                                breakTrue = true;
                            }

                            // From the second report on, the stored strings are also checked, so a
                            // marker split across two reports is found. At i = 2 of report 2 the
                            // window is indexes 30 to 34: bytes 30 to 32 of report 1 and bytes 1
                            // and 2 of report 2.
                            if (CALSAVO.Pub.GroupLen > 1)
                            {
                                if (CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i - 4] == "F0" && CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i - 3] == "00" && CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i - 2] == "00" && CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i - 1] == "7D" && CALSAVO.Pub.ReceiveDataGroup[(CALSAVO.Pub.GroupLen - 1) * 32 + i] == "7D")
                                {
                                    breakTrue = true;
                                }
                            }
                            // A reply whose bytes 1 to 7 match either header pattern ends the
                            // transfer and sets mispersion. The test sits inside the byte loop, so
                            // it fires at i = 1, after only byte 1 of that reply has been stored.
                            if ((recvData[1].ToString("X") == "5B" & recvData[2].ToString("X") == "55" & recvData[3].ToString("X") == "55" & recvData[4].ToString("X") == "55" & recvData[5].ToString("X") == "55" & recvData[6].ToString("X") == "5D" & recvData[7].ToString("X") == "5D"))
                            {
                                breakTrue = true;
                                mispersion = true;
                                break;
                            }
							else if ((recvData[1].ToString("X") == "3B" & recvData[2].ToString("X") == "55" & recvData[3].ToString("X") == "55" & recvData[4].ToString("X") == "55" & recvData[5].ToString("X") == "55" & recvData[6].ToString("X") == "3D" & recvData[7].ToString("X") == "3D"))
							{
                                breakTrue = true;
                                mispersion = true;
                                break;
							}

                        }
                        if (breakTrue == true)
                        {

                            break;
                        }

                        // Reads the next reply; the loop condition checks its length again before
                        // anything is stored.
                        recvData = USB_HID_DEVICE.read();
                        
                    }
                }
            }
            finally
            {
                // The device is closed on every exit from the decoding block, including
                // exceptions.
                USB_HID_DEVICE.close();
            }
        }

        #endregion

        /// <summary>
        /// Clears the success status once: "Successfully sent!" becomes "Ready" and the one-second
        /// timer stops. Any other status leaves the timer running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {


            if (StateNow == "Successfully sent!")
            {
                StateNow = "Ready";
                timer1.Stop();
            }


        }




        /// <summary>
        /// Hides the form instance held in CALSAVO.Pub.MCommunication rather than closing it.
        /// </summary>
        private void BQuit_Click(object sender, EventArgs e)
        {
            CALSAVO.Pub.MCommunication.Hide();
        }

        private void ShowReceiveMessage_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Copies the clicked row's record into CALSAVO.Pub: the ID as DownWhichTime, plus size,
        /// cycle and time. A header click has a negative e.RowIndex, so the cycle lookup throws.
        /// The method then returns after DownWhichTime and DownAllWords have already been set.
        /// </summary>
        private void ShowReceiveMessage_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (ShowReceiveMessage.CurrentCell.RowIndex >= 0)
            {
                try
                {
                    ShowReceiveMessage.Rows[ShowReceiveMessage.CurrentCell.RowIndex].Selected = true;
                }
                catch
                {
                }
                try
                {
                    // DownWhichTime takes the record ID from column 0. ReadChannels later uses
                    // DownWhichTime − 1 as a row index, so the ID must equal the one-based row
                    // position for the right channel list to be read.
                    CALSAVO.Pub.DownWhichTime = Convert.ToString(ShowReceiveMessage.Rows[ShowReceiveMessage.CurrentCell.RowIndex].Cells[0].Value);
                    CALSAVO.Pub.DownAllWords = Convert.ToDouble(ShowReceiveMessage.Rows[ShowReceiveMessage.CurrentCell.RowIndex].Cells[2].Value);
                    // The cycle is read from e.RowIndex, while the other values use the current
                    // cell's row.
                    CALSAVO.Pub.Frequency = Convert.ToDouble(ShowReceiveMessage.Rows[e.RowIndex].Cells[3].Value);//采样周期
                }
                catch
                {
                    return ;
                }

                CALSAVO.Pub.STestCycle = Convert.ToString(ShowReceiveMessage.Rows[ShowReceiveMessage.CurrentCell.RowIndex].Cells[3].Value);
                CALSAVO.Pub.STestTime = Convert.ToString(ShowReceiveMessage.Rows[ShowReceiveMessage.CurrentCell.RowIndex].Cells[1].Value);




                try
                {
                    CALSAVO.Pub.DownTime = Convert.ToString(ShowReceiveMessage.Rows[ShowReceiveMessage.CurrentCell.RowIndex].Cells[1].Value);
                }
                catch
                {
                }

                // IDs below 10 are zero-padded, so ID 7 becomes "07". An empty ID cell leaves
                // DownWhichTime empty and skips the padding.
                if (CALSAVO.Pub.DownWhichTime != "" && Convert.ToUInt32(CALSAVO.Pub.DownWhichTime) < 10)
                {
                    CALSAVO.Pub.DownWhichTime = "0" + CALSAVO.Pub.DownWhichTime;
                }

            }
        }
       
        /// <summary>
        /// Starts the download of the selected record. It rejects records of 80 bytes or fewer with
        /// a localized message, replaces an unparseable time and sets the CALSAVO.Pub download
        /// parameters. It then shows the curve window, reads the channel list from the grid and
        /// calls BeginDownLoad before closing this form.
        /// </summary>
        private void Bsure_Click(object sender, EventArgs e)
        {
            if (CALSAVO.Pub.DownAllWords <= 80)
            {
                if (CALSAVO.Pub.WhichLanguage == 1)
                {
                    CALSAVO.Pub.MsgboxTitle = "提示";
                    CALSAVO.Pub.MsgboxContent = "本次下载的数据量太小!";
                    CALSAVO.Pub.MsgboxSure = "确定";
                }
                else if (CALSAVO.Pub.WhichLanguage == 2)
                {
                    CALSAVO.Pub.MsgboxTitle = "Tip";
                    CALSAVO.Pub.MsgboxContent = "The download data is too small !";
                    CALSAVO.Pub.MsgboxSure = "Sure";
                }
                else if (CALSAVO.Pub.WhichLanguage == 3)
                {
                    CALSAVO.Pub.MsgboxTitle = "提示";
                    CALSAVO.Pub.MsgboxContent = "本次下載的數據量太小!";
                    CALSAVO.Pub.MsgboxSure = "確定";
                }
                // Shows CALSAVO.MsgForm modally with the texts just set; for a language other than
                // 1 to 3 the previously stored texts are shown.
                Form tmpMyForm = new CALSAVO.MsgForm();
                tmpMyForm.ShowDialog();
                return;
            }



            try
            {
                // Used only as a parse test; a time that does not parse is replaced by a fixed
                // fallback string.
                Convert.ToDateTime(CALSAVO.Pub.STestTime);
            }
            catch
            {
                CALSAVO.Pub.STestTime = "2000-09-05 1:8:31";
            }
            CALSAVO.Pub.DownTime = CALSAVO.Pub.STestTime;
            // Convert.ToInt32 reads padded text such as "07" as 7; empty or non-numeric text
            // throws out of this handler.
            CALSAVO.Pub.DownWhichTimes = Convert.ToInt32(CALSAVO.Pub.DownWhichTime);

            CALSAVO.Pub.MCommunication.Hide();

            CALSAVO.Pub.MCurveInterface.TopMost = true;
            CALSAVO.Pub.MCurveInterface.Show();

            CALSAVO.Pub.IfRealOrDown = 2;




           
                CALSAVO.Pub.TakeOffNum = 2;

                CALSAVO.Pub.DownCycGroup = CALSAVO.Pub.TakeOffNum;
                CALSAVO.Pub.NMaxY = 300;


                // Fills palette entries 0 to 24 of CALSAVO.Pub.GradeColor with fixed RGB colors
                // before the download starts.
                CALSAVO.Pub.GradeColor[0] = Color.FromArgb(0, 30, 255);
                CALSAVO.Pub.GradeColor[1] = Color.FromArgb(0, 211, 191);
                CALSAVO.Pub.GradeColor[2] = Color.FromArgb(255, 0, 255);
                CALSAVO.Pub.GradeColor[3] = Color.FromArgb(31, 255, 0);
                CALSAVO.Pub.GradeColor[4] = Color.FromArgb(255, 0, 31);
                CALSAVO.Pub.GradeColor[5] = Color.FromArgb(0, 0, 0);
                CALSAVO.Pub.GradeColor[6] = Color.FromArgb(0, 0, 255);
                CALSAVO.Pub.GradeColor[7] = Color.FromArgb(227, 16, 208);
                CALSAVO.Pub.GradeColor[8] = Color.FromArgb(191, 0, 79);
                CALSAVO.Pub.GradeColor[9] = Color.FromArgb(63, 191, 159);
                CALSAVO.Pub.GradeColor[10] = Color.FromArgb(50, 150, 96);
                CALSAVO.Pub.GradeColor[11] = Color.FromArgb(163, 191, 0);
                CALSAVO.Pub.GradeColor[12] = Color.FromArgb(0, 191, 0);
                CALSAVO.Pub.GradeColor[13] = Color.FromArgb(163, 191, 255);
                CALSAVO.Pub.GradeColor[14] = Color.FromArgb(80, 191, 80);
                CALSAVO.Pub.GradeColor[15] = Color.FromArgb(10, 191, 120);
                CALSAVO.Pub.GradeColor[16] = Color.FromArgb(255, 0, 100);
                CALSAVO.Pub.GradeColor[17] = Color.FromArgb(255, 191, 159);
                CALSAVO.Pub.GradeColor[18] = Color.FromArgb(150, 150, 96);
                CALSAVO.Pub.GradeColor[19] = Color.FromArgb(163, 191, 100);
                CALSAVO.Pub.GradeColor[20] = Color.FromArgb(0, 91, 100);
                CALSAVO.Pub.GradeColor[21] = Color.FromArgb(63, 191, 255);
                CALSAVO.Pub.GradeColor[22] = Color.FromArgb(180, 191, 80);
                CALSAVO.Pub.GradeColor[23] = Color.FromArgb(110, 191, 120);
                CALSAVO.Pub.GradeColor[24] = Color.FromArgb(55, 0, 100);







                // ReadChannels reads the selected row of this form's grid, so it runs before the
                // Close call below.
                ReadChannels();
            

            CALSAVO.Pub.MCurveInterface.BeginDownLoad();

            CALSAVO.Pub.MCommunication.Close();
        }

        /// <summary>
        /// Turns the selected row's channel text into CALSAVO.Pub.DownChannels, DownAllChannelsName
        /// and DownChannelsNum. The row is DownWhichTime − 1, so "3" and "03" both read row 2.
        /// Entries 0 to 24 of DownChannelsNum are first reset to −1.
        /// </summary>
        private void ReadChannels()
        {

            string tmpStrChannels = null;
            string[] tmpDownChannelsGroup = new string[32];

            tmpStrChannels = Convert.ToString(ShowReceiveMessage.Rows[Convert.ToInt32(CALSAVO.Pub.DownWhichTime) - 1].Cells[4].Value);

            tmpDownChannelsGroup = tmpStrChannels.Split(' ');
            CALSAVO.Pub.DownChannels = 0;

            for (int i = 0; i < 25; i++)
            {
                CALSAVO.Pub.DownChannelsNum[i] = -1;
            }

            // Trace for "2 4 5 ": the tokens are "2", "4", "5" and a trailing empty one.
            // DownChannels becomes 3, DownAllChannelsName[1..3] become "#2", "#4" and "#5", and
            // DownChannelsNum[0..2] become 1, 2 and 3, numbered by position rather than by
            // channel. An empty cell gives a single empty token and no channels.
            for (int i = 0; i < tmpDownChannelsGroup.Length; i++)
            {
                if (tmpDownChannelsGroup[i] != "")
                {
                    CALSAVO.Pub.DownChannels = CALSAVO.Pub.DownChannels + 1;
                    CALSAVO.Pub.DownAllChannelsName[i + 1] = "#" + tmpDownChannelsGroup[i];

                    CALSAVO.Pub.DownChannelsNum[i] = i + 1;
                }

            }


        }


        /// <summary>
        /// Watchdog body for thread1. It checks tt1 before adding 1 and sleeps a second per pass,
        /// so from tt1 = 1 it fires after 35 sleeps, about 35 seconds. It stops only when aborted
        /// or when it ends the process.
        /// </summary>
        private void threadfunc()
        {



            while (true)
            {
                if (tt1 > 35)
                {

                    MessageBox.Show("儀器版本不對，軟體將自行退出！");
                    // Environment.Exit ends the process and does not return, so the Dispose and
                    // Close calls after it do not run. The message box above blocks this thread
                    // until it is dismissed.
                    System.Environment.Exit(System.Environment.ExitCode);
                    this.Dispose();                   

                    this.Close();

                }
                else
                {
                    tt1 = tt1 + 1;
                }
                System.Threading.Thread.Sleep(1000);
            }
        }
    
     
        #region 耗时操作

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Drives the progress bar: each tick steps it. On reaching Maximum it hides the bar,
        /// re-enables both buttons, closes the CALSAVO.Pub.MCommunication form and resets the
        /// value. With Maximum 180 and the default step of 10, that takes 18 ticks.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (progressBar1.Value == progressBar1.Maximum)
            {
                timer3.Enabled = false;
                progressBar1.Visible = false;
                Bsure.Enabled = true;
                BQuit.Enabled = true;
                CALSAVO.Pub.MCommunication.Close();
                progressBar1.Value = progressBar1.Minimum;
            }
            else
            {
                this.progressBar1.PerformStep();

            }
        }
        #endregion
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens CALSAVO.AnalyseDownResult modally; the designer creates this button hidden.
        /// </summary>
        private void AnalyseResult_Click(object sender, EventArgs e)
        {
            Form tmpAnalyseDownResult = new CALSAVO.AnalyseDownResult();
            tmpAnalyseDownResult.ShowDialog();
        }
    }
}
