/*
 * Lists the curve data files of one folder in a grid, previews a curve when a row is clicked, and
 * makes it the current curve on Open or a double-click; delete, name search, folder browse and an
 * SPC button sit beside these. The folder comes from the third line of Data\LastFile.las and is
 * written back there by the open handlers; a file is listed when its name contains ".tesd" and is
 * not a ".tesd.pa" or ".tesd.pra" companion. After each listing, FileDetail reads header lines
 * from every file into the grid. The first pass is started by a worker thread that hands it to the
 * UI thread, and later passes are called directly. State is shared through static Pub fields: a
 * click sets Pub.CurveName and Pub.strFileName, a successful open copies them into
 * Pub.strOldprogammeName and Pub.strOldFileName, and Exit copies them back, falling back to
 * Pros\Sample.tesd when that file is gone. Opening needs the curve's ".pa" file to hold a set of
 * exact marker lines, which JustFile checks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;


namespace CALSAVO
{
    /// <summary>
    /// Tool-window form with no control box, so the Close calls in its own code come from Exit,
    /// SPC, Open and the double-click handlers.
    /// </summary>
    public class FCurveDownLoad : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fifteen flags, one per marker line JustFile looks for in the .pa file; Open and the grid
        /// double-click accept a curve only when every flag is 1.
        /// </summary>
        int OK1;
        int OK2;
        int OK3;
        int OK4;
        int OK5;
        int OK6;
        int OK7;
        int OK8;
        int OK9;
        int OK10;
        int OK11;
        int OK12;
        int OK13;
        int OK14;
        int OK15;
        private int m =1;
        private IContainer components;
        private ImageList imageList1;
        private GroupBox HistoryCurve;

        private Button BDel;
        private Button BSPC;
        private Button BSearch;
        public DataGridView FileListView;
        private TextBox BSearchBox;
        private Label TFilePath;

        private Button Bquit;
        private ToolTip toolTip1;
        private Button button1;
        private Button BOpen;
        public string SAxisX = "时间(S)"; //X轴的描述
        public string SAxisY = "温度(℃)"; //Y轴的描述
        /// <summary>
        /// Grid column order is Column1, Column5, Column2, Column3, Column4, so by index: 0 file
        /// name, 1 date or save time, 2 product, 3 craft, 4 stove.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        /// <summary>
        /// Set by Load for the chosen language; Smessage1 is the text BDel_Click puts in its
        /// confirmation box.
        /// </summary>
        public string Smessage1;
        public string Smessage2;
        public string SmessageHeader;
        public string ScharHead;
        public string Sfile;
        /// <summary>
        /// Worker that starts the first fill of the detail columns; FileDetail hands the fill to the UI
        /// thread and the worker waits for it. It is kept in a field so the Open, SPC, Exit and
        /// double-click handlers can abort it before the dialog closes.
        /// </summary>
        private Thread ReadFile;
        public FCurveDownLoad()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Each time the window handle is created, bit 131072 (0x20000) is added to the style the
        /// base form builds.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 131072;
                return cp;
            }
        }
        #endregion
        private void InitTree()
        {

        }
        private void FCurveDownLoad_Load(object sender, System.EventArgs e)
        {

            // 1 selects simplified Chinese texts, 2 English and 3 traditional Chinese; any other
            // value keeps the designer texts and leaves the message fields that have no
            // initializer null.
            if (Pub.WhichLanguage == 1)
            {
                Smessage1 = "真的删除吗?";
                Smessage2 = "删除成功！";
                SmessageHeader = "提示"; //消息头   
                SAxisX = "时间(S)"; //X轴的描述
                SAxisY = "温度(℃)"; //Y轴的描述
                ScharHead = "测试曲线图"; //图名      
                Sfile = "文件";
                FileListView.Columns[0].HeaderCell.Value = "文件名称";
                FileListView.Columns[2].HeaderCell.Value = "产品名称";
                FileListView.Columns[1].HeaderCell.Value = "采集时间";
                FileListView.Columns[3].HeaderCell.Value = "工艺名称";
                FileListView.Columns[4].HeaderCell.Value = "炉子名称";
                this.Text = "历史曲线";
                button1.Text = "浏览";
                BSearch.Text = "查找";
                BDel.Text = "删除";
                BSPC.Text = "SPC";
                BOpen.Text = "打开";
                Bquit.Text = "退出";
            }
            else if (Pub.WhichLanguage == 2)
            {
                Smessage1 = "Are you sure want to delete it ?";
                Smessage2 = "Successfully deleted!";
                SmessageHeader = "Tip"; //消息头   
                SAxisX = "Time(S)"; //X轴的描述
                SAxisY = "Temperature(℃)"; //Y轴的描述
                ScharHead = "CurvePreview"; //图名      
                Sfile = "File";
                FileListView.Columns[0].HeaderCell.Value = "FileName";
                FileListView.Columns[2].HeaderCell.Value = "ProductName";
                FileListView.Columns[1].HeaderCell.Value = "TestTime ";
                FileListView.Columns[3].HeaderCell.Value = "CraftName";
                FileListView.Columns[4].HeaderCell.Value = "StoveName";
                this.Text = "Curves";
                button1.Text = "More";
                BSearch.Text = "Search";
                BDel.Text = "Del";
                BSPC.Text = "SPC";
                BOpen.Text = "Open";
                Bquit.Text = "Exit";
            }
            else if (Pub.WhichLanguage == 3)
            {
                Smessage1 = "真的刪除嗎?";
                Smessage2 = "刪除成功！";
                SmessageHeader = "提示"; //消息头 
                SAxisX = "時間(S)"; //X轴的描述
                SAxisY = "溫度(℃)"; //Y轴的描述
                ScharHead = "測試曲線圖"; //图名
                Sfile = "文件";
                FileListView.Columns[0].HeaderCell.Value = "文檔名稱";
                FileListView.Columns[2].HeaderCell.Value = "產品名稱";
                FileListView.Columns[1].HeaderCell.Value = "採集時間";
                FileListView.Columns[3].HeaderCell.Value = "工藝名稱";
                FileListView.Columns[4].HeaderCell.Value = "爐子名稱";
                this.Text = "歷史曲線";
                button1.Text = "流覽";
                BSearch.Text = "查找";
                BDel.Text = "刪除";
                BSPC.Text = "SPC";
                BOpen.Text = "打開";
                Bquit.Text = "退出";
            }
            // FilePathInit must run first, because InitFileToList lists whatever folder TFilePath
            // holds at that moment.
            FilePathInit();  //加载文件目录
            InitFileToList();//初始化文件名称等信息到列表中
            // Column 2 holds the product name, which FileDetail fills but the user does not see.
            FileListView.Columns[2].Visible = false;
            // Clears the default selection, so no row looks picked before a click previews one.
            FileListView.Rows[0].Selected = false;
            // The first pass over the file headers is started from a worker thread, which hands it
            // to the UI thread (see FileDetail), so Load returns before any file has been read.
            ReadFile = new Thread(FileDetail);
            ReadFile.Start();
        }
        /// <summary>
        /// 重新获取日期、产品信息
        /// </summary>
        public void FileDetail()
        {
            // Only the UI thread may touch the grid: the worker runs the pass there and waits.
            if (FileListView.InvokeRequired)
            {
                FileListView.Invoke(new MethodInvoker(FileDetail));
                return;
            }
            // fileName carries over from one row to the next: if reading a row's name cell throws
            // below, the previous path is used again, or null on the first row, which makes
            // File.Exists false.
            string fileName = null;
            int intRow = 0;
            // Visits rows 0 to RowCount - 2 and leaves out the last grid row; with RowCount 4 it
            // reads rows 0, 1 and 2. RowCount is read again on each turn because DoEvents below
            // lets other handlers change the grid.
            while (FileListView.RowCount > 0 & FileListView.RowCount - 1 > intRow)
            {
                try
                {
                    fileName = FileListView.Rows[intRow].Cells[0].Value.ToString();
                    fileName = this.TFilePath.Text + "\\" + fileName;
                }
                catch
                { };
                // The first missing file ends the whole pass, not just that row, so later rows
                // keep blank detail cells and the sort glyphs are not set.
                if (!File.Exists(fileName))
                    return;
                StreamReader sr = new StreamReader(fileName, System.Text.Encoding.UTF8);
                try
                {
                    //获取通道数
                    Convert.ToInt32(sr.ReadLine());
                    //获取炉子数
                    Convert.ToInt32(sr.ReadLine());
                    //获取炉子名称
                    FileListView.Rows[intRow].Cells[4].Value = sr.ReadLine();
                    //工艺名称
                    FileListView.Rows[intRow].Cells[3].Value = sr.ReadLine();
                    sr.ReadLine();
                    //产品名称
                    FileListView.Rows[intRow].Cells[2].Value = sr.ReadLine();
                    sr.ReadLine();
                    sr.ReadLine();
                    //保存时间
                    FileListView.Rows[intRow].Cells[1].Value = sr.ReadLine();
                }
                catch
                { }
                sr.Close();
                intRow++;
                // Runs once the last row has been read; setting SortGlyphDirection only draws the
                // arrows and does not reorder rows.
                if (intRow >= FileListView.RowCount - 1)
                {
                    try
                    {

                        FileListView.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        FileListView.Columns[2].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        FileListView.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        FileListView.Columns[4].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        FileListView.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        // This runs on the UI thread. It ends the worker, which is still waiting
                        // for the pass it handed over, or does nothing if the worker has ended.
                        ReadFile.Abort();
                    }
                    catch
                    { }
                }
                // Lets the window repaint and take input between files, since the whole pass runs
                // on the UI thread, even when the worker started it.
                Application.DoEvents();
            }

        }
        private void InitFileToList()
        {
            // Takes the folder from TFilePath, so FilePathInit or the Browse button must have set
            // it first.
            string xPath = this.TFilePath.Text;
            System.IO.DirectoryInfo dirs = new System.IO.DirectoryInfo(xPath);
            try
            {
                // The result is discarded; an exception for a missing or unreadable folder is
                // swallowed here.
                dirs.GetDirectories();
            }
            catch { };
            System.IO.FileInfo[] fis = null;
            try
            {
                fis = dirs.GetFiles();
            }
            catch
            {

            }
            int intRow;
            // When listing fails, fis stays null and the grid keeps its old rows instead of being
            // cleared.
            if (fis != null)
            {
                FileListView.Rows.Clear();
                intRow = 0;
                foreach (System.IO.FileInfo fi in fis)
                {
                    // IndexOf(".tesd") > 0 needs at least one character before the extension:
                    // "A.tesd" is listed, while ".tesd", "A.tesd.pa" and "A.tesd.pra" are not. The
                    // match is case-sensitive.
                    if (fi.Name.IndexOf(".tesd") > 0 & fi.Name.IndexOf(".tesd.pa") < 0 & fi.Name.IndexOf(".tesd.pra") < 0)
                    {
                        FileListView.Rows.Add();
                        FileListView.Rows[intRow].Cells[0].Value = fi.Name;
                        FileListView.Rows[intRow].Cells[1].Value = fi.CreationTime.ToShortDateString();
                        intRow++;
                    }
                }

            }
            FileListView.AllowUserToResizeRows = false;
            try
            {
                // Points the current file at the same curve name in the folder now listed, whether
                // or not that file exists there.
                Pub.strFileName = xPath + "\\" + Pub.CurveName + ".tesd";
            }
            catch
            { }
        }
        /// <summary>
        /// 读取炉子统计数据
        /// </summary>
        private void ReadChannelsMaxXMaxY()///从一个数据文件中获得曲线有多少个点
        {
            StreamReader sr1 = null;
            try
            {
                sr1 = new StreamReader(Pub.strFileName, System.Text.Encoding.Default);
                Pub.NMaxX = Convert.ToInt32(sr1.ReadLine());
                Pub.channels = Convert.ToInt32(sr1.ReadLine());
                Pub.StoveName = sr1.ReadLine();
            }
            catch
            {
                Pub.NMaxX = 0;
            }
            finally
            {
                if (sr1 != null) sr1.Close();
            }

        }
        /// <summary>
        /// 初始路径
        /// </summary>
        private void FilePathInit()
        {
            try
            {
                StreamReader sr = new StreamReader(Application.StartupPath + @"\Data\LastFile.las", System.Text.Encoding.UTF8);
                TFilePath.Text = sr.ReadLine();//读上次打开的目录 
                TFilePath.Text = sr.ReadLine();//读试验文件名  
                TFilePath.Text = sr.ReadLine();//读程序文件名
                //判断文件路径是否存在
                if (!Directory.Exists(TFilePath.Text.ToString()))
                {
                    TFilePath.Text = Application.StartupPath + @"\Pros";
                }
                sr.Close();
            }
            catch
            {
                TFilePath.Text = Application.StartupPath + @"\Pros";
            }
        }

        /// <summary>
        /// 读取炉子
        /// </summary>
        /// <param name="channelIndex">炉子名</param>
        /// <returns>所有采集点数</returns>
        private double[] GetOneChannelDatas(int channelIndex)///读一个通道的所有数据
        {
            // The result has Pub.NMaxX slots, all zero until filled; with NMaxX 0 an empty array
            // comes back.
            double[] _chdatas = (double[])Array.CreateInstance(typeof(double), new long[1] { Pub.NMaxX });
            try
            {
                StreamReader sr = new StreamReader(Pub.strFileName, System.Text.Encoding.Default);
                // Skips five header lines; after them the channels follow one after another, NMaxX
                // values each.
                System.Convert.ToInt32(sr.ReadLine());
                System.Convert.ToInt32(sr.ReadLine());
                sr.ReadLine();
                sr.ReadLine();
                sr.ReadLine();
                // Scratch space for up to 100 channels of NMaxX values.
                double[] mdata = new double[Pub.NMaxX * 100];
                // Reads every channel up to and including channelIndex. Example: NMaxX 500 and
                // channelIndex 2 read 1500 values into mdata[0..1499], and the copy below moves
                // mdata[1000..1499] into the result. A line that fails to parse leaves 0 in its
                // slot, and lines past the end of the file give 0.
                for (long i = 0; i <= Pub.NMaxX * (channelIndex + 1) - 1; i++)
                {
                    try
                    {
                        mdata[i] = Convert.ToDouble(sr.ReadLine());
                    }
                    catch { };
                }
                long j = 0;
                for (long i = Pub.NMaxX * (channelIndex); i <= Pub.NMaxX * (channelIndex + 1) - 1; i++)
                {
                    _chdatas[j] = mdata[i];
                    j++;
                }

                sr.Close();


            }
            catch { };
            return _chdatas;

        }
        /// <summary>
        /// 获取炉子颜色
        /// </summary>
        private void GetChannelsColor()
        {
            int ARGB_R, ARGB_G, ARGB_B;
            string path;
            path = System.Windows.Forms.Application.StartupPath;
            path += @"\Data\channelscolor.txt";

            // Three lines per color (red, green, blue) are stored in Pub.GradeColor from index 0.
            // Nothing here catches, so a missing file, a non-number line or a value outside 0 to
            // 255 throws to the caller.
            StreamReader sr = new StreamReader(path, System.Text.Encoding.Default);
            //获取默认的炉子颜色
            int i = 0;
            // Peek returns -1 at end of file, which ends the loop.
            while (sr.Peek() > 0)
            {
                ARGB_R = Convert.ToInt32(sr.ReadLine());
                ARGB_G = Convert.ToInt32(sr.ReadLine());
                ARGB_B = Convert.ToInt32(sr.ReadLine());
                Pub.GradeColor[i] = Color.FromArgb(ARGB_R, ARGB_G, ARGB_B);
                i++;
            }
            sr.Close();
        }
        private void SaveFilePath()
        {
            EditFile(3, TFilePath.Text, Application.StartupPath + @"\Data\LastFile.las");
        }

        /// <summary>
        /// 修改文件指定行
        /// </summary>
        /// <param name="curLine">删除第几行</param>
        /// <param name="newLineValue">从第curLine代替传入的行newLineValue</param>
        /// <param name="path">class文件本地绝对路径</param>
        /// 
        public static void EditFile(int curLine, string newLineValue, string path)//修改文件指定行
        {
            try
            {
                // The whole file is read into memory and closed before FileMode.Create truncates
                // it for writing.
                FileStream inputfs = new FileStream(path, FileMode.Open, FileAccess.Read);//读文件到inputfs
                StreamReader sr = new StreamReader(inputfs, System.Text.Encoding.GetEncoding("utf-8"));//sr 用inputfs
                String str = sr.ReadLine();
                StringBuilder stringBuilder = new StringBuilder();
                int strLine = 1;
                while (str != null)
                {
                    // Every line, the last one included, is written back ending in CRLF.
                    stringBuilder.Append(str + "\r\n");
                    if (strLine != curLine - 1)
                    {
                        str = sr.ReadLine();
                    }
                    else
                    {
                        sr.ReadLine();
                        str = newLineValue;
                    }
                    strLine++;
                }
                sr.Close();
                inputfs.Close();

                //写文件
                FileStream outputfs = new FileStream(path, FileMode.Create, FileAccess.Write);
                // A StreamWriter over a stream writes UTF-8 without a byte-order mark, which
                // matches the UTF-8 reader FilePathInit uses.
                StreamWriter sw = new StreamWriter(outputfs);
                sw.Write(stringBuilder.ToString());
                sw.Close();
                outputfs.Close();
            }
            catch
            { }
        }

        /// <summary>
        /// SPC按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BOpen_Click(object sender, System.EventArgs e)
        {
            // Stops the worker of the first header pass if it is still running; any exception from
            // Abort is ignored.
            try
            {
                ReadFile.Abort();
            }
            catch
            {
            }
            // The curve shown before any preview is restored, as Exit does, and the shared dialog
            // instance is closed before the SPC window is shown modally.
            Bquit_Click(sender, e);
            Pub.MCurveDownLoad.Close();
            // A new SPC form is made each time; ShowDialog blocks here until it closes.
            Pub.Mspc = new SPC();
            Pub.Mspc.ShowDialog();

        }
        public void JustFile()
        {
            // Every flag starts at 0, so a marker found in an earlier check cannot carry over.
            OK1 = 0; OK2 = 0; OK3 = 0; OK4 = 0; OK5 = 0; OK6 = 0; OK7 = 0; OK8 = 0; OK9 = 0; OK10 = 0; OK11 = 0; OK12 = 0; OK13 = 0; OK14 = 0; OK15 = 0;
            StreamReader reader = null;
            try
            {
                // The marker file is the curve path plus ".pa", for example Run1.tesd.pa for
                // Run1.tesd, the companion file the list hides.
                reader = new StreamReader(Pub.strFileName + ".pa");
                string text = reader.ReadToEnd();
                // Lines are split on CRLF only and compared exactly: a file with bare LF endings
                // becomes one long line, and a marker with trailing spaces or different casing
                // does not count.
                string[] lines = Regex.Split(text, "\r\n");

                for (int i = 0; i < lines.Length; i++)
                {

                    if (lines[i] == "Stove") OK1 = 1;
                    if (lines[i] == "StoveParas") OK2 = 1;
                    if (lines[i] == "Craft") OK3 = 1;
                    if (lines[i] == "Endcraft") OK4 = 1;
                    if (lines[i] == "IntempView") OK5 = 1;
                    if (lines[i] == "BetweentempView") OK6 = 1;
                    if (lines[i] == "EndBetweentempView") OK7 = 1;
                    if (lines[i] == "ProductString") OK8 = 1;
                    if (lines[i] == "Endproductstring") OK9 = 1;
                    if (lines[i] == "ReplaceTest") OK10 = 1;
                    if (lines[i] == "EndReplaceTest") OK11 = 1;
                    if (lines[i] == "Channels") OK12 = 1;
                    if (lines[i] == "Endchannels") OK13 = 1;
                    if (lines[i] == "ReportSet") OK14 = 1;
                    if (lines[i] == "Endreportset") OK15 = 1;

                }
            }
            catch
            {
                OK1 = 0; OK2 = 0; OK3 = 0; OK4 = 0; OK5 = 0; OK6 = 0; OK7 = 0; OK8 = 0; OK9 = 0; OK10 = 0; OK11 = 0; OK12 = 0; OK13 = 0; OK14 = 0;
            }
            try
            {
                // reader is null when opening failed; the resulting exception is swallowed here.
                reader.Close();
            }
            catch
            { }
            // These two are set to 1 after the scan, so BetweentempView and EndBetweentempView
            // never decide the check; the other thirteen markers must be present.
            OK6 = 1;
            OK7 = 1;

        }
        /// <summary>
        /// 搜索文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BSearch_Click(object sender, System.EventArgs e)
        {
            // A box that is empty after trimming lists every curve file; otherwise the name must
            // also contain this text, compared case-sensitively.
            string xSearch = this.BSearchBox.Text.Trim();
            string xPath = this.TFilePath.Text;
            this.TFilePath.Text = xPath;
            System.IO.DirectoryInfo dirs = new System.IO.DirectoryInfo(xPath);
            try { dirs.GetDirectories(); }
            catch { };
            System.IO.FileInfo[] fis = null;
            try
            {
                fis = dirs.GetFiles();
            }
            catch
            {

            }
            // As in InitFileToList, a failed listing keeps the old rows.
            if (fis != null)
            {
                int intRow = 0;
                FileListView.Rows.Clear();
                foreach (System.IO.FileInfo fi in fis)
                {
                    if (xSearch != "")
                    {
                        if (fi.Name.IndexOf(".tesd") > 0 & fi.Name.IndexOf(xSearch) >= 0 & fi.Name.IndexOf(".tesd.pa") < 0 & fi.Name.IndexOf(".tesd.pra") < 0)
                        {
                            FileListView.Rows.Add();
                            FileListView.Rows[intRow].Cells[0].Value = fi.Name;
                            FileListView.Rows[intRow].Cells[1].Value = fi.CreationTime.ToShortDateString();
                            // Column 2 gets the last-write date, but FileDetail replaces it with
                            // the product line, and the column is hidden.
                            FileListView.Rows[intRow].Cells[2].Value = fi.LastWriteTime.ToShortDateString();
                            intRow++;
                        }

                    }
                    else
                    {
                        if (fi.Name.IndexOf(".tesd") > 0 & fi.Name.IndexOf(".tesd.pa") < 0 & fi.Name.IndexOf(".tesd.pra") < 0)
                        {
                            FileListView.Rows.Add();
                            FileListView.Rows[intRow].Cells[0].Value = fi.Name;
                            FileListView.Rows[intRow].Cells[1].Value = fi.CreationTime.ToShortDateString();
                            FileListView.Rows[intRow].Cells[2].Value = fi.LastWriteTime.ToShortDateString();
                            intRow++;
                        }
                    }
                }
            }

            // Unlike the first load, this pass is called directly, without the worker.
            FileDetail();
        }
        /// <summary>
        /// 删除曲线文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BDel_Click(object sender, System.EventArgs e)
        {
            // Tells MsgForm to show a cancel button too; the Pub.Msgbox fields carry its texts in
            // and its answer out.
            Pub.IfShowCancel = true;
            if (Pub.WhichLanguage == 1)
            {
                Pub.MsgboxTitle = "提示";
                Pub.MsgboxContent = Smessage1;
                Pub.MsgboxCancel = "取消";
                Pub.MsgboxSure = "确定";
            }
            else if (Pub.WhichLanguage == 2)
            {
                Pub.MsgboxTitle = "Tip";
                Pub.MsgboxContent = Smessage1;
                Pub.MsgboxCancel = "Cancel";
                Pub.MsgboxSure = "Sure";
            }
            else if (Pub.WhichLanguage == 3)
            {
                Pub.MsgboxTitle = "提示";
                Pub.MsgboxContent = Smessage1;
                Pub.MsgboxCancel = "取消";
                Pub.MsgboxSure = "確定";
            }
            new MsgForm().ShowDialog();
            // Only the answer "Yes" goes on; any other result leaves every file in place.
            if (Pub.MsgboxResult == "Yes")
            {
                try
                {
                    // The curve last chosen with a click is deleted while a cell of its row is
                    // selected, even one outside the name column.
                    foreach (DataGridViewCell dc in FileListView.SelectedCells)
                    {
                        if (Pub.strFileName == TFilePath.Text + "\\" + FileListView.Rows[dc.RowIndex].Cells[0].Value)
                        {
                            System.IO.File.Delete(Pub.strFileName);
                        }
                    }
                }
                catch
                { }
                string path;
                // Here only cells in the name column count: each such row loses its curve file and
                // its ".pa" companion, while a ".pra" file is left in place.
                foreach (DataGridViewCell dc in FileListView.SelectedCells)
                {
                    try
                    {
                        if ((dc.RowIndex >= 0 & dc.ColumnIndex == 0))
                        {
                            try
                            {
                                path = TFilePath.Text;
                                path = path + "\\" + FileListView.Rows[dc.RowIndex].Cells[0].Value;
                                System.IO.File.Delete(path);
                                System.IO.File.Delete(path + ".pa");

                            }
                            catch
                            {

                            }
                        }
                    }
                    catch
                    {

                    }
                }


                // The folder is listed again and the header pass rerun directly, so deleted rows
                // disappear.
                InitFileToList();
                FileDetail();
                FileListView.Rows[0].Selected = false;
            }
        }

        private void c1Chart1_Load(object sender, System.EventArgs e)
        {

        }

        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only a selection made by the user retitles the form and moves the path; a selection
            // made by code still lists the node's folder below.
            if (e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
            {
                if (e.Node.Tag == null)
                {
                    this.Text = e.Node.Text;
                    this.TFilePath.Text = e.Node.Text;
                }
                else
                {
                    this.Text = e.Node.Tag.ToString();
                    this.TFilePath.Text = e.Node.Tag.ToString();
                }

            }
            // A node without a Tag lists nothing.
            if (e.Node.Tag != null)
            {
                string xPath = e.Node.Tag.ToString();
                System.IO.DirectoryInfo dirs = new System.IO.DirectoryInfo(xPath);
                System.IO.DirectoryInfo[] fd = null;
                try
                {
                    fd = dirs.GetDirectories();
                }
                catch
                {

                }
                if (fd != null)
                {
                    int intRow = 0;
                    FileListView.Rows.Clear();
                    foreach (System.IO.DirectoryInfo f in fd)
                    {
                        // Subfolders whose names contain ".tesd" get a row marked as a folder, but
                        // when GetFiles then succeeds the grid is cleared again, so those rows
                        // remain only if listing files fails.
                        if (f.Name.IndexOf(".tesd") > 0)
                        {
                            FileListView.Rows.Add();
                            FileListView.Rows[intRow].Cells[0].Value = f.Name;
                            FileListView.Rows[intRow].Cells[1].Value = "文件夹";
                            FileListView.Rows[intRow].Cells[2].Value = "";
                            intRow++;
                        }
                    }
                }
                System.IO.FileInfo[] fis = null;
                try
                {
                    fis = dirs.GetFiles();
                }
                catch
                {

                }
                if (fis != null)
                {
                    int intRow = 0;
                    FileListView.Rows.Clear();
                    foreach (System.IO.FileInfo fi in fis)
                    {
                        if (fi.Name.IndexOf(".tesd") > 0 & fi.Name.IndexOf(".tesd.pa") < 0 & fi.Name.IndexOf(".tesd.pra") < 0)
                        {
                            FileListView.Rows.Add();
                            FileListView.Rows[intRow].Cells[0].Value = fi.Name;
                            FileListView.Rows[intRow].Cells[1].Value = fi.CreationTime.ToShortDateString();
                            FileListView.Rows[intRow].Cells[2].Value = fi.LastWriteTime.ToShortDateString();
                            intRow++;
                        }
                    }
                    // The header pass runs only when the file list could be read.
                    FileDetail(); //加载日期、产品信息
                }
            }
        }

        private string GetFileSize(System.IO.FileInfo file)
        {
            string str = null;
            long fileSize = file.Length;
            // Units step by 1024 (1073741824 bytes is 1 GB, 1048576 is 1 MB). Example: 1536 bytes
            // gives "1.50 KB" and 1023 gives "1023 Bytes".
            if (fileSize >= 1073741824)
            {
                str = string.Format("{0:########0.00} GB", ((double)fileSize) / 1073741824);
            }
            else if (fileSize >= 1048576)
            {
                str = string.Format("{0:####0.00} MB", ((double)fileSize) / 1048576);
            }
            else if (fileSize >= 1024)
            {
                str = string.Format("{0:####0.00} KB", ((double)fileSize) / 1024);
            }
            else
            {
                str = string.Format("{0} Bytes", fileSize);
            }
            return str;
        }
        /// <summary>
        /// 页面展开，没用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Root nodes are not filled here.
            if (e.Node.Parent == null)//如果是第一级节点，挂上一级目录
            {
                return;

            }
            System.IO.DirectoryInfo dirs;
            System.IO.DirectoryInfo[] fd;
            TreeNode t;
            // Fills one level ahead: each child of the expanded node gets its own subfolders as
            // children, tagged with their full paths, so those can be expanded in turn. Only
            // IOException and UnauthorizedAccessException are caught; other errors propagate.
            foreach (TreeNode n in e.Node.Nodes)//根据其父节点的Nodes.Count属性，循环在当前节点加入正确类型的子节点
            {
                if (n.Tag != null)
                {
                    dirs = new System.IO.DirectoryInfo(n.Tag.ToString());
                    fd = null;
                    try
                    {
                        fd = dirs.GetDirectories();
                    }
                    catch (IOException)
                    {

                    }
                    catch (UnauthorizedAccessException)
                    {

                    };
                    if (fd != null)
                    {
                        foreach (System.IO.DirectoryInfo f in fd)
                        {
                            t = new TreeNode(f.Name);
                            t.ImageKey = "folder.ico";
                            t.SelectedImageKey = "folder.ico";
                            t.Tag = f.FullName;
                            n.Nodes.Add(t);
                        }
                    }
                }
            }
        }
        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)

        {
        }
        /// <summary>
        /// 双击打开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_DoubleClick(object sender, System.EventArgs e)
        {
            // Unlike Open and the grid double-click, this makes the previewed curve current
            // without stopping the worker or checking the .pa file.
            Pub.IfAlignment = false;//停止Pub.strOldprogammeName作用对象,保持电脑工艺对象不变
            Pub.strOldprogammeName = Pub.CurveName;
            Pub.strOldFileName = Pub.strFileName;
            SaveFilePath(); //保存路径
            Pub.MCurveInterface.LoadInit();
            Close();
        }
        /// <summary>
        /// 退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bquit_Click(object sender, System.EventArgs e)
        {
            // Esc also reaches this handler, since Bquit is the form's CancelButton.
            try
            {
                ReadFile.Abort();
            }
            catch
            { }
            Pub.IfAlignment = false;//停止Pub.strOldprogammeName作用对象,保持电脑工艺对象不变
            // Undoes any preview: the curve last made current by an open becomes current again.
            Pub.strFileName = Pub.strOldFileName;
            Pub.CurveName = Pub.strOldprogammeName;
            // If that file is gone, the Sample curve under Pros becomes both the current and the
            // remembered curve, and InitLoad and LoadInit are called on the curve window for it.
            if (File.Exists(Pub.strFileName))
            {
                Pub.strOldprogammeName = Pub.CurveName;
                Pub.strOldFileName = Pub.strFileName;
            }
            else
            {
                Pub.CurveName = "Sample";
                Pub.strFileName = Application.StartupPath + @"\Pros\Sample.tesd";
                Pub.strOldprogammeName = Pub.CurveName;
                Pub.strOldFileName = Pub.strFileName;
                Pub.MCurveInterface.InitLoad();
                Pub.MCurveInterface.LoadInit();
            }


            // The header of the restored file decides the redraw: NMaxX 0 (no file, or a bad first
            // line) skips the caption and redraw, and the dialog just closes.
            ReadChannelsMaxXMaxY();//获取曲线的信息
            if (Pub.NMaxX > 0)
            {
                Pub.MCurveInterface.TChartCaption.Text = "温度曲线图—" + Pub.strOldprogammeName.Trim();
                Pub.MCurveInterface.ShowSelectLine();

                Pub.MCurveInterface.LoadInit();//有了曲线，加载默认子项
            }

            Close();
        }
        /// <summary>
        /// 显示路径等信息，废弃
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BDetail_Click(object sender, System.EventArgs e)
        {
            string fileName = null;
            if (FileListView.RowCount > 0)
            {
                // Reads only the stove and craft lines of the header that FileDetail parses;
                // unlike FileDetail, exceptions here are not caught.
                for (int intRow = 0; intRow < FileListView.RowCount - 1; intRow++)
                {
                    fileName = FileListView.Rows[intRow].Cells[0].Value.ToString();
                    fileName = this.TFilePath.Text + "\\" + fileName;
                    if (!File.Exists(fileName))
                        return;
                    StreamReader sr = new StreamReader(fileName, System.Text.Encoding.UTF8);
                    //获取通道数
                    Convert.ToInt32(sr.ReadLine());
                    //获取炉子数
                    Convert.ToInt32(sr.ReadLine());
                    //获取炉子名称
                    FileListView.Rows[intRow].Cells[4].Value = sr.ReadLine();
                    //工艺名称
                    FileListView.Rows[intRow].Cells[3].Value = sr.ReadLine();
                    sr.Close();
                }
            }
        }
        /// <summary>
        /// 单击选择对象，双击执行操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void FileListView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                ReadFile.Abort();
            }
            catch
            { }
            Pub.IfAlignment = false;  //停止Pub.strOldprogammeName作用对象,保持电脑工艺对象不变
            // Only a curve that passes validation becomes the one Exit restores. The folder is
            // saved before validation, so a rejected file still updates LastFile.las.
            SaveFilePath(); //保存路径
            // JustFile checks Pub.strFileName, which the CellClick raised by the first click of
            // the double-click has just set to this row.
            JustFile();
            if (OK1 == 1 &&
                OK2 == 1 &&
                OK3 == 1 &&
                OK4 == 1 &&
                OK5 == 1 &&
                OK6 == 1 &&
                OK7 == 1 &&
                OK8 == 1 &&
                OK9 == 1 &&
                OK10 == 1 &&
                OK11 == 1 &&
                OK12 == 1 &&
                OK13 == 1 &&
                OK14 == 1 &&
                OK15 == 1)
            {
                Pub.strOldprogammeName = Pub.CurveName;
                Pub.strOldFileName = Pub.strFileName;
                Pub.MCurveInterface.LoadInit();
            }
            else
            {
                // A rejected file leaves the dialog open with its preview still drawn;
                // strOldFileName is unchanged, so Exit restores the earlier curve.
                MessageBox.Show("文件格式不对!");
                return;
            }
            Close();
        }
        /// <summary>
        /// 单击选择操作对象，曲线的显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Row -1 is the header, and the last grid row is left out, as in FileDetail.
            if (e.RowIndex >= 0 & e.RowIndex < FileListView.Rows.Count - 1)
            {
                // The curve name is the text before the first ".tesd": "Run1.tesd" gives "Run1",
                // and strFileName becomes the listed folder plus "\Run1.tesd".
                Pub.CurveName = FileListView.Rows[e.RowIndex].Cells[0].Value.ToString().Substring(0, FileListView.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf(".tesd"));
                Pub.strFileName = TFilePath.Text + "\\" + Pub.CurveName.Trim() + ".tesd";
                ReadChannelsMaxXMaxY();//显示该曲线的信息
                // NMaxY is reset before drawing, while NMaxX comes from the header just read.
                Pub.NMaxY = 0;  
                Pub.MCurveInterface.TChartCaption.Text = "温度曲线图—" + Pub.CurveName.Trim();
                // This is only a preview: nothing becomes current until Open or a double-click
                // passes JustFile, and Exit undoes it.
                Pub.MCurveInterface.ShowSelectLine();


            }
        }
        /// <summary>
        /// 浏览按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Starts in the folder shown; the new folder is saved to LastFile.las only when a
            // curve is opened.
            FolderBrowserDialog aFolderBrowserDialog = new FolderBrowserDialog();
            aFolderBrowserDialog.SelectedPath = TFilePath.Text;
            if (aFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.TFilePath.Text = aFolderBrowserDialog.SelectedPath;
                InitFileToList();
                // The header pass runs directly here, without the worker.
                FileDetail(); 
            }
        }
        /// <summary>
        /// 打开按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BOpen_Click_1(object sender, EventArgs e)
        {
            try
            {
                ReadFile.Abort();
            }
            catch
            { }
             // Same steps as the double click: save the folder, check the .pa file, and only then
             // remember the clicked curve as the one to restore and load it.
             Pub.IfAlignment = false;  //停止Pub.strOldprogammeName作用对象,保持电脑工艺对象不变
            SaveFilePath(); //保存路径
            JustFile();
            if (OK1 == 1 &&
                OK2 == 1 &&
                OK3 == 1 &&
                OK4 == 1 &&
                OK5 == 1 &&
                OK6 == 1 &&
                OK7 == 1 &&
                OK8 == 1 &&
                OK9 == 1 &&
                OK10 == 1 &&
                OK11 == 1 &&
                OK12 == 1 &&
                OK13 == 1 &&
                OK14 == 1 &&
                OK15 == 1)
            {
                Pub.strOldprogammeName = Pub.CurveName;
                Pub.strOldFileName = Pub.strFileName;
                Pub.MCurveInterface.LoadInit();
            }
            else
            {
                MessageBox.Show("文件格式不对!");
                return;
            }
            Close();
        }
        /// <summary>
        /// 定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer3_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 列头单击排序，暂时没用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. BSPC's Click runs BOpen_Click and BOpen's Click runs BOpen_Click_1.
        /// Enter triggers BSearch as the AcceptButton and Esc triggers Bquit as the CancelButton.
        /// Cell clicks preview a curve and cell double-clicks open it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCurveDownLoad));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.HistoryCurve = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.FileListView = new System.Windows.Forms.DataGridView();
            this.BSearch = new System.Windows.Forms.Button();
            this.BSearchBox = new System.Windows.Forms.TextBox();
            this.TFilePath = new System.Windows.Forms.Label();
            this.BSPC = new System.Windows.Forms.Button();
            this.BDel = new System.Windows.Forms.Button();
            this.Bquit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BOpen = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HistoryCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Shell32 035.ico");
            this.imageList1.Images.SetKeyName(1, "folder.ico");
            this.imageList1.Images.SetKeyName(2, "Shell32 016.ico");
            this.imageList1.Images.SetKeyName(3, "driver.ico");
            this.imageList1.Images.SetKeyName(4, "Shell32 035old.ico");
            this.imageList1.Images.SetKeyName(5, "driverold.ico");
            this.imageList1.Images.SetKeyName(6, "Shell32 017.ico");
            this.imageList1.Images.SetKeyName(7, "file.ico");
            this.imageList1.Images.SetKeyName(8, "File.bmp");
            this.imageList1.Images.SetKeyName(9, "folderold.png");
            // 
            // HistoryCurve
            // 
            this.HistoryCurve.Controls.Add(this.button1);
            this.HistoryCurve.Controls.Add(this.FileListView);
            this.HistoryCurve.Controls.Add(this.BSearch);
            this.HistoryCurve.Controls.Add(this.BSearchBox);
            this.HistoryCurve.Controls.Add(this.TFilePath);
            this.HistoryCurve.Location = new System.Drawing.Point(7, 12);
            this.HistoryCurve.Name = "HistoryCurve";
            this.HistoryCurve.Size = new System.Drawing.Size(692, 439);
            this.HistoryCurve.TabIndex = 1;
            this.HistoryCurve.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Location = new System.Drawing.Point(631, 17);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(51, 25);
            this.button1.TabIndex = 17;
            this.button1.Text = "浏览";
            this.toolTip1.SetToolTip(this.button1, "浏览");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FileListView
            // 
            this.FileListView.AllowUserToOrderColumns = true;
            this.FileListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FileListView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.FileListView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FileListView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.FileListView.ColumnHeadersHeight = 22;
            this.FileListView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column5,
            this.Column2,
            this.Column3,
            this.Column4});
            this.FileListView.Cursor = System.Windows.Forms.Cursors.IBeam;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FileListView.DefaultCellStyle = dataGridViewCellStyle2;
            this.FileListView.Location = new System.Drawing.Point(7, 81);
            this.FileListView.Name = "FileListView";
            this.FileListView.ReadOnly = true;
            this.FileListView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FileListView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.FileListView.RowHeadersVisible = false;
            this.FileListView.RowHeadersWidth = 25;
            this.FileListView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.FileListView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.FileListView.RowTemplate.Height = 23;
            this.FileListView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.FileListView.Size = new System.Drawing.Size(679, 350);
            this.FileListView.TabIndex = 16;
            this.FileListView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FileListView_CellClick);
            this.FileListView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FileListView_CellContentClick);
            this.FileListView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FileListView_CellDoubleClick);
            this.FileListView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.FileListView_ColumnHeaderMouseClick);
            // 
            // BSearch
            // 
            this.BSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BSearch.Location = new System.Drawing.Point(631, 45);
            this.BSearch.Name = "BSearch";
            this.BSearch.Size = new System.Drawing.Size(51, 25);
            this.BSearch.TabIndex = 2;
            this.BSearch.Text = "查找";
            this.toolTip1.SetToolTip(this.BSearch, "查找");
            this.BSearch.UseVisualStyleBackColor = true;
            this.BSearch.Click += new System.EventHandler(this.BSearch_Click);
            // 
            // BSearchBox
            // 
            this.BSearchBox.BackColor = System.Drawing.Color.White;
            this.BSearchBox.Location = new System.Drawing.Point(7, 46);
            this.BSearchBox.Name = "BSearchBox";
            this.BSearchBox.Size = new System.Drawing.Size(613, 21);
            this.BSearchBox.TabIndex = 0;
            // 
            // TFilePath
            // 
            this.TFilePath.Location = new System.Drawing.Point(7, 17);
            this.TFilePath.Name = "TFilePath";
            this.TFilePath.Size = new System.Drawing.Size(460, 21);
            this.TFilePath.TabIndex = 7;
            this.TFilePath.Text = "label1";
            // 
            // BSPC
            // 
            this.BSPC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BSPC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BSPC.Location = new System.Drawing.Point(718, 304);
            this.BSPC.Name = "BSPC";
            this.BSPC.Size = new System.Drawing.Size(62, 41);
            this.BSPC.TabIndex = 3;
            this.BSPC.Text = "SPC";
            this.toolTip1.SetToolTip(this.BSPC, "SPC");
            this.BSPC.UseVisualStyleBackColor = true;
            this.BSPC.Click += new System.EventHandler(this.BOpen_Click);
            // 
            // BDel
            // 
            this.BDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BDel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BDel.Location = new System.Drawing.Point(718, 161);
            this.BDel.Name = "BDel";
            this.BDel.Size = new System.Drawing.Size(62, 41);
            this.BDel.TabIndex = 4;
            this.BDel.Text = "删除";
            this.toolTip1.SetToolTip(this.BDel, "删除");
            this.BDel.UseVisualStyleBackColor = true;
            this.BDel.Click += new System.EventHandler(this.BDel_Click);
            // 
            // Bquit
            // 
            this.Bquit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Bquit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Bquit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bquit.Location = new System.Drawing.Point(718, 392);
            this.Bquit.Name = "Bquit";
            this.Bquit.Size = new System.Drawing.Size(62, 41);
            this.Bquit.TabIndex = 8;
            this.Bquit.Text = "退出";
            this.toolTip1.SetToolTip(this.Bquit, "退出");
            this.Bquit.UseVisualStyleBackColor = true;
            this.Bquit.Click += new System.EventHandler(this.Bquit_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // BOpen
            // 
            this.BOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BOpen.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BOpen.Location = new System.Drawing.Point(718, 93);
            this.BOpen.Name = "BOpen";
            this.BOpen.Size = new System.Drawing.Size(62, 41);
            this.BOpen.TabIndex = 68;
            this.BOpen.Text = "打开";
            this.toolTip1.SetToolTip(this.BOpen, "打开");
            this.BOpen.UseVisualStyleBackColor = true;
            this.BOpen.Click += new System.EventHandler(this.BOpen_Click_1);
            // 
            // Column1
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column1.HeaderText = "名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 300;
            // 
            // Column5
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 130;
            // 
            // Column2
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column2.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column2.HeaderText = "大小";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 98;
            // 
            // Column3
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column3.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column3.HeaderText = "创建时间";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 140;
            // 
            // Column4
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column4.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column4.HeaderText = "工艺名称";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 110;
            // 
            // FCurveDownLoad
            // 
            this.AcceptButton = this.BSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CancelButton = this.Bquit;
            this.ClientSize = new System.Drawing.Size(791, 462);
            this.ControlBox = false;
            this.Controls.Add(this.BOpen);
            this.Controls.Add(this.Bquit);
            this.Controls.Add(this.BDel);
            this.Controls.Add(this.BSPC);
            this.Controls.Add(this.HistoryCurve);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FCurveDownLoad";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "历史曲线";
            this.Load += new System.EventHandler(this.FCurveDownLoad_Load);
            this.HistoryCurve.ResumeLayout(false);
            this.HistoryCurve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
