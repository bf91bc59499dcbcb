/*
 * Loads one temperature profile and draws it. The profile's path is held in Pub.strFileName, and
 * its channel settings come from the same path plus ".pa". InitLoad chooses the path on first
 * start. LoadInit then reads the header into Pub fields, and ShowSelectLine loads the samples into
 * ChannelData. ShowSelectLine then calls ReadChannelsPara, which rebuilds the per-channel arrays
 * and the grid and asks for a repaint. Painting goes through DrawView: it measures the main,
 * predicted and second curve sets together on one shared pair of axes, rounds the axes with
 * NiceStep, then draws the grid, the frame and the clipped curves. The static helpers are also
 * called from SPC.
 */
namespace CALSAVO
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// 曲线主窗体：显示 Pub.strFileName 的温度曲线（.tesd）、各通道（.tesd.pa 的 Channels 段）
    /// 和分析结果，菜单打开其它窗体。
    /// </summary>
    public partial class FCurveInterface : Form
    {
        // 当前曲线：每个通道一组采样值，SamplePeriod 为采样周期（秒，文件第 8 行）
        public double[][] ChannelData = new double[0][];
        /// <summary>
        /// ReadCurveFile never hands back a period of zero or less, so sample times stay positive.
        /// </summary>
        public double SamplePeriod = 1;
        // 各通道的显示标志、探头、名称、颜色、线宽（.pa 的 Channels 段）
        public bool[] ChannelShow = new bool[0];
        public string[] ChannelLabel = new string[0];
        public string[] ChannelName = new string[0];
        public Color[] ChannelColor = new Color[0];
        public int[] ChannelWidth = new int[0];

        public FCurveInterface()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it writes to the menu items and
            // grid columns that InitializeComponent creates.
            SetLanguage();
        }

        /// <summary>
        /// 按 Pub.WhichLanguage 返回三种语言之一的文字。
        /// </summary>
        public static string LanguageText(string chinese, string english, string traditional)
        {
            // Any value other than 2 or 3, including the default 1 and any unexpected number,
            // falls through to Chinese.
            if (Pub.WhichLanguage == 2)
            {
                return english;
            }
            if (Pub.WhichLanguage == 3)
            {
                return traditional;
            }
            return chinese;
        }

        private void SetLanguage()
        {
            this.Text = LanguageText("炉温曲线分析", "Temperature profile analysis", "爐溫曲線分析");
            MDownload.Text = LanguageText("下载", "Download", "下載");
            MDownloadCurves.Text = LanguageText("曲线下载", "Download Curves", "曲線下載");
            MTestDownload.Text = LanguageText("测试下载", "Test download", "測試下載");
            Stop.Text = LanguageText("停止", "Stop", "停止");
            MDownloadModel.Text = LanguageText("测温模型下载", "Model download", "測溫模型下載");
            MHelp.Text = LanguageText("帮助", "Help", "幫助");
            MAbout.Text = LanguageText("关于", "About", "關於");
            MFile.Text = LanguageText("文件", "File", "檔案");
            MHistoryCurve.Text = LanguageText("历史曲线", "Curves", "歷史曲線");
            MSaveAs.Text = LanguageText("曲线另存为", "Save curve as", "曲線另存為");
            MSecondCurve.Text = LanguageText("曲线窗体", "Second curve", "曲線窗體");
            MModelCurve.Text = LanguageText("模拟板曲线", "Model PCB curve", "模擬板曲線");
            MImportExcel.Text = LanguageText("导入Excel", "Import Excel", "導入Excel");
            MCurve.Text = LanguageText("曲线", "Curve", "曲線");
            MSetChannels.Text = LanguageText("探头名称", "Name of detector", "探頭名稱");
            MForecast.Text = LanguageText("预测曲线", "Forecast", "預測曲線");
            MParameters.Text = LanguageText("参数", "Parameters", "參數");
            MStovePara.Text = LanguageText("炉子参数", "Stove parameters", "爐子參數");
            MCraftPara.Text = LanguageText("工艺参数", "Craft parameters", "工藝參數");
            MReports.Text = LanguageText("报表", "Report", "報表");
            MSelectReport.Text = LanguageText("输出", "Output Report", "輸出");
            MSelectModel.Text = LanguageText("选择输出项", "Select Items to PDF", "選擇輸出項");
            // CurveGridView needs at least four columns here. ReadChannelsPara fills only the
            // first two cells of each row.
            CurveGridView.Columns[0].HeaderText = LanguageText("探头", "Detector", "探頭");
            CurveGridView.Columns[1].HeaderText = LanguageText("名称", "Name", "名稱");
            CurveGridView.Columns[2].HeaderText = LanguageText("最高温度", "Max", "最高溫度");
            CurveGridView.Columns[3].HeaderText = LanguageText("最低温度", "Min", "最低溫度");
        }

        /// <summary>
        /// 选定要显示的曲线：启动时为 Data\LastFile.las 第 3 行目录中的 Pub.CurveName 曲线，
        /// 该文件不存在时为 Pros\Sample.tesd；然后读取曲线文件头并设置标题。
        /// </summary>
        public void InitLoad()
        {
            // A default file is chosen only while no file has been selected yet. Later calls keep
            // the current file and only re-read its header.
            if (Pub.strFileName == null)
            {
                // This fallback stays in place if LastFile.las is missing, if it has fewer than
                // three lines (ReadLine gives null and Trim throws, which the empty catch
                // swallows), or if the folder it names has no such curve. Example: third line
                // "D:\Curves" with CurveName "Sample" tries D:\Curves\Sample.tesd.
                Pub.strFileName = Application.StartupPath + "\\Pros\\" + Pub.CurveName + ".tesd";
                try
                {
                    StreamReader reader = new StreamReader(Application.StartupPath + "\\Data\\LastFile.las", Encoding.UTF8);
                    // The first two lines are skipped; only the third line, a folder, is used.
                    reader.ReadLine();
                    reader.ReadLine();
                    string path = reader.ReadLine().Trim() + "\\" + Pub.CurveName + ".tesd";
                    reader.Close();
                    if (File.Exists(path))
                    {
                        Pub.strFileName = path;
                    }
                }
                catch
                {
                }
                // The chosen file and curve name are also recorded as the "old" selection.
                Pub.strOldFileName = Pub.strFileName;
                Pub.strOldprogammeName = Pub.CurveName;
            }
            // This sets Pub.NMaxX, Pub.channels and Pub.StoveName from the first three lines.
            ReadChannelsMaxXMaxY();
            TChartCaption.Text = "温度曲线图—" + Pub.CurveName.Trim();
        }

        /// <summary>
        /// 读取 Pub.strFileName 的文件头：第 1 行采样数，第 2 行通道数，第 3 行炉子。
        /// </summary>
        public void ReadChannelsMaxXMaxY()
        {
            try
            {
                StreamReader reader = new StreamReader(Pub.strFileName, Encoding.UTF8);
                // Convert.ToInt32 of a null line gives 0, so an empty file yields 0 samples and 0
                // channels without throwing.
                Pub.NMaxX = Convert.ToInt32(reader.ReadLine());
                Pub.channels = Convert.ToInt32(reader.ReadLine());
                Pub.StoveName = reader.ReadLine();
                reader.Close();
            }
            catch
            {
                // On a failure only NMaxX is forced to 0. Pub.channels and StoveName keep whatever
                // was assigned before the failure.
                Pub.NMaxX = 0;
            }
        }

        /// <summary>
        /// 读取曲线文件：9 行文件头（采样数 N、通道数 M、炉子、工艺、曲线名、产品、空、采样周期、时间），
        /// N 行序号 1..N，再依次为每个通道的 N 个温度值。
        /// </summary>
        public static double[][] ReadCurveFile(string fileName, out double period)
        {
            // The whole file is read at once. A non-numeric first or second line throws out of
            // this method, and callers catch it.
            string[] lines = File.ReadAllLines(fileName, Encoding.UTF8);
            int samples = Convert.ToInt32(lines[0]);
            int count = Convert.ToInt32(lines[1]);
            period = 1;
            try
            {
                // The period is the eighth line (index 7). If that line is missing or unparsable,
                // the period stays 1.
                period = Convert.ToDouble(lines[7]);
            }
            catch
            {
            }
            if (period <= 0)
            {
                period = 1;
            }
            double[][] data = new double[count][];
            // Samples start after the 9 header lines and the N index lines. Example: with 300
            // samples, channel 0 starts at line index 309 and channel 1 at 609.
            int line = 9 + samples;
            for (int c = 0; c < count; c++)
            {
                data[c] = new double[samples];
                // The line counter runs on across channels. If the file is short, the remaining
                // entries keep the array default 0. A non-numeric value throws out of the method.
                for (int i = 0; i < samples && line < lines.Length; i++, line++)
                {
                    data[c][i] = Convert.ToDouble(lines[line]);
                }
            }
            return data;
        }

        /// <summary>
        /// 返回 .pa 文件中 start 行与 end 行之间的各行（不含这两行）；找不到 start 时为空。
        /// </summary>
        public static string[] ReadBlock(string paFile, string start, string end)
        {
            string[] lines;
            try
            {
                // Lines are split only on CRLF. An unreadable file gives an empty block rather
                // than an exception.
                lines = Regex.Split(File.ReadAllText(paFile, Encoding.UTF8), "\r\n");
            }
            catch
            {
                return new string[0];
            }
            // Both markers must match a whole line exactly, case included. The first occurrence of
            // start is used.
            int first = Array.IndexOf(lines, start);
            if (first < 0)
            {
                return new string[0];
            }
            // The end marker is searched only after start; if it is missing, the block runs to the
            // end of the file. Example: start at index 0 and end at index 15 gives the 14 lines at
            // indexes 1 to 14.
            int last = Array.IndexOf(lines, end, first + 1);
            if (last < 0)
            {
                last = lines.Length;
            }
            string[] block = new string[last - first - 1];
            Array.Copy(lines, first + 1, block, 0, block.Length);
            return block;
        }

        /// <summary>
        /// 读取 .pa 的 Channels 段：通道数，然后每个通道 7 行（显示 1/0、探头、名称、R、G、B、线宽）。
        /// 颜色同时存入 Pub.GradeColor[通道号]。缺少的通道按默认值显示。
        /// </summary>
        public void ReadChannelsPara()
        {
            // The channel count comes from the loaded curve data, not from the .pa file. block[0],
            // the stored count, is skipped, and channel c's record occupies block[1+7c .. 7+7c].
            // Example: c = 2 uses indexes 15 to 21.
            int count = ChannelData.Length;
            string[] block = ReadBlock(Pub.strFileName + ".pa", "Channels", "Endchannels");
            ChannelShow = new bool[count];
            ChannelLabel = new string[count];
            ChannelName = new string[count];
            ChannelColor = new Color[count];
            ChannelWidth = new int[count];
            for (int c = 0; c < count; c++)
            {
                int i = 1 + c * 7;
                ChannelShow[c] = true;
                ChannelLabel[c] = "#" + (c + 1);
                ChannelName[c] = "";
                // This is the default colour for a channel without a full record. Example: c = 1
                // gives (97, 153, 201), and c = 0 gives (0, 100, 50).
                ChannelColor[c] = Color.FromArgb((c * 97) % 200, (c * 53 + 100) % 200, (c * 151 + 50) % 256);
                ChannelWidth[c] = 1;
                // A record is used only if all seven of its lines exist; otherwise the defaults
                // above stay.
                if (i + 6 < block.Length)
                {
                    // Any flag other than exactly "1" hides the channel.
                    ChannelShow[c] = block[i] == "1";
                    if (block[i + 1] != "")
                    {
                        ChannelLabel[c] = block[i + 1];
                    }
                    ChannelName[c] = block[i + 2];
                    // The colour is assigned before the width is parsed. A bad width therefore
                    // keeps the new colour and width 1. A bad or out-of-range R, G or B keeps both
                    // defaults.
                    try
                    {
                        ChannelColor[c] = Color.FromArgb(Convert.ToInt32(block[i + 3]), Convert.ToInt32(block[i + 4]), Convert.ToInt32(block[i + 5]));
                        ChannelWidth[c] = Convert.ToInt32(block[i + 6]);
                    }
                    catch
                    {
                    }
                }
                // GradeColor is indexed from 1, so slot 0 is never written. With 60 slots,
                // channels from index 59 upward are not copied.
                if (c + 1 < Pub.GradeColor.Length)
                {
                    Pub.GradeColor[c + 1] = ChannelColor[c];
                }
            }

            // Rows are rebuilt in channel order so that grid row c matches array index c.
            CurveGridView.Rows.Clear();
            for (int c = 0; c < count; c++)
            {
                CurveGridView.Rows.Add(ChannelLabel[c], ChannelName[c]);
                CurveGridView.Rows[c].Cells[0].Style.BackColor = ChannelColor[c];
                CurveGridView.Rows[c].Cells[0].Style.ForeColor = Color.White;
                CurveGridView.Rows[c].Cells[0].Style.SelectionBackColor = ChannelColor[c];
            }
            // Forces CurveView_Paint to redraw with the new data and settings.
            CurveView.Invalidate();
        }

        /// <summary>
        /// 在曲线图中显示 Pub.strFileName 的曲线（历史曲线窗体的预览也用它）。
        /// </summary>
        public void ShowSelectLine()
        {
            try
            {
                // SamplePeriod is passed as an out argument, so ReadCurveFile writes the field
                // directly.
                ChannelData = ReadCurveFile(Pub.strFileName, out SamplePeriod);
            }
            catch
            {
                // On any read error the data becomes empty. The grid is then cleared and the plot
                // falls back to default axes.
                ChannelData = new double[0][];
            }
            ReadChannelsPara();
        }

        /// <summary>
        /// 载入 Pub.strFileName：文件头、曲线和通道设置。
        /// </summary>
        public void LoadInit()
        {
            // Predicted and second curves are cleared so they are not drawn over the newly loaded
            // file.
            progressBar1.Value = 0;
            PredictData = new double[0][];
            SecondData = new double[0][];
            Pub.SecondFileName = null;
            ReadChannelsMaxXMaxY();
            StepProgress();
            TChartCaption.Text = "温度曲线图—" + Pub.CurveName.Trim();
            ShowSelectLine();
            StepProgress();
            // The stove and analysis steps run only after ShowSelectLine has replaced ChannelData
            // and the channel arrays.
            StoveParameters.ReadStoveFile(Pub.strFileName + ".pa");
            ReadAnalysePara(Pub.strFileName + ".pa");
            CountMax_Min();
            GetAnalyseTogether();
            StepProgress();
        }

        private void StepProgress()
        {
            // Setting Value above Maximum would throw ArgumentOutOfRangeException, so extra steps
            // are ignored.
            if (progressBar1.Value < progressBar1.Maximum)
            {
                progressBar1.Value++;
            }
        }

        private void CurveView_Resize(object sender, EventArgs e)
        {
            // Repainting rescales the whole plot to the new client size.
            CurveView.Invalidate();
        }

        private void CurveView_Paint(object sender, PaintEventArgs e)
        {
            DrawView(e.Graphics, CurveView.ClientRectangle);
        }

        /// <summary>
        /// 画曲线图：坐标轴、网格和每个显示通道的曲线（第二条曲线为虚线），x 为时间（秒），y 为温度（℃）。
        /// </summary>
        public void DrawView(Graphics g, Rectangle area)
        {
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The margins leave 60 px on the left for y labels, 15 px at the top, 20 px on the
            // right and 40 px at the bottom for x labels and the axis title.
            Rectangle plot = new Rectangle(area.Left + 60, area.Top + 15, area.Width - 80, area.Height - 55);
            // In a very small window only the white background is drawn.
            if (plot.Width < 20 || plot.Height < 20)
            {
                return;
            }
            double maxX = 0;
            double minY = double.MaxValue;
            double maxY = double.MinValue;
            // All three curve sets feed the same ranges, so they share one scale. Channels hidden
            // by their flag do not count.
            MeasureCurves(ChannelData, SamplePeriod, ChannelShow, ref maxX, ref minY, ref maxY);
            MeasureCurves(PredictData, PredictPeriod, ChannelShow, ref maxX, ref minY, ref maxY);
            MeasureCurves(SecondData, SecondPeriod, SecondShow, ref maxX, ref minY, ref maxY);
            // With nothing visible, both axes default to 0 to 300.
            if (maxX <= 0 || minY > maxY)
            {
                maxX = 300;
                minY = 0;
                maxY = 300;
            }
            // The y range is widened outward to whole steps. Example: values from 25 to 245 give a
            // range of 220 and a step of 50, so the axis runs from 0 to 250.
            double stepY = NiceStep(maxY - minY);
            minY = Math.Floor(minY / stepY) * stepY;
            maxY = Math.Ceiling(maxY / stepY) * stepY;
            // A flat curve, for example all 100, gives range 0 and step 1, then min = max = 100.
            // maxY becomes 101, which avoids dividing by zero below.
            if (maxY <= minY)
            {
                maxY = minY + stepY;
            }
            // The x axis always starts at 0. Example: maxX 299 s gives step 50 and an axis to 300.
            double stepX = NiceStep(maxX);
            maxX = Math.Ceiling(maxX / stepX) * stepX;

            Font font = new Font(FontFamily.GenericSansSerif, 8);
            Pen gridPen = new Pen(Color.Gainsboro);
            // The half-step tolerance keeps the last grid line despite rounding error in repeated
            // addition.
            for (double y = minY; y <= maxY + stepY / 2; y += stepY)
            {
                float py = (float)(plot.Bottom - (y - minY) / (maxY - minY) * plot.Height);
                g.DrawLine(gridPen, plot.Left, py, plot.Right, py);
                g.DrawString(y.ToString("0"), font, Brushes.Black, plot.Left - 40, py - 6);
            }
            for (double x = 0; x <= maxX + stepX / 2; x += stepX)
            {
                float px = (float)(plot.Left + x / maxX * plot.Width);
                g.DrawLine(gridPen, px, plot.Top, px, plot.Bottom);
                g.DrawString(x.ToString("0"), font, Brushes.Black, px - 10, plot.Bottom + 4);
            }
            g.DrawRectangle(Pens.Black, plot);
            g.DrawString(LanguageText("时间(s)", "Time(s)", "時間(s)"), font, Brushes.Black, plot.Right - 40, plot.Bottom + 20);
            g.DrawString(LanguageText("温度(℃)", "Temp(℃)", "溫度(℃)"), font, Brushes.Black, plot.Left + 4, plot.Top + 2);

            // Clipping keeps curve segments outside the axis ranges inside the frame.
            g.SetClip(plot);
            // Draw order: main curve solid, predicted dash-dot using the main channels' flags,
            // colours and widths, then the second curve dashed with its own arrays.
            DrawCurves(g, plot, maxX, minY, maxY, ChannelData, SamplePeriod, ChannelShow, ChannelColor, ChannelWidth, DashStyle.Solid);
            DrawCurves(g, plot, maxX, minY, maxY, PredictData, PredictPeriod, ChannelShow, ChannelColor, ChannelWidth, DashStyle.DashDot);
            DrawCurves(g, plot, maxX, minY, maxY, SecondData, SecondPeriod, SecondShow, SecondColor, SecondWidth, DashStyle.Dash);
            g.ResetClip();
            font.Dispose();
            gridPen.Dispose();
        }

        /// <summary>
        /// 求一组曲线中显示通道的最长时间和温度范围。
        /// </summary>
        public static void MeasureCurves(double[][] data, double period, bool[] show, ref double maxX, ref double minY, ref double maxY)
        {
            for (int c = 0; c < data.Length; c++)
            {
                // A channel without a flag, beyond the end of show, is counted as shown.
                if (c < show.Length && !show[c])
                {
                    continue;
                }
                // The duration is (n-1) periods, so 300 samples at 1 s span 299 s. An empty
                // channel gives a negative value and leaves maxX unchanged.
                maxX = Math.Max(maxX, (data[c].Length - 1) * period);
                foreach (double v in data[c])
                {
                    minY = Math.Min(minY, v);
                    maxY = Math.Max(maxY, v);
                }
            }
        }

        /// <summary>
        /// 画一组曲线的显示通道。
        /// </summary>
        public static void DrawCurves(Graphics g, Rectangle plot, double maxX, double minY, double maxY, double[][] data, double period, bool[] show, Color[] colors, int[] widths, DashStyle dash)
        {
            for (int c = 0; c < data.Length; c++)
            {
                // Unlike MeasureCurves, a channel without a flag is skipped. DrawLines needs at
                // least two points.
                if (c >= show.Length || !show[c] || data[c].Length < 2)
                {
                    continue;
                }
                PointF[] points = new PointF[data[c].Length];
                for (int i = 0; i < points.Length; i++)
                {
                    // x is the sample time as a fraction of maxX. y is inverted because screen y
                    // grows downward.
                    points[i] = new PointF((float)(plot.Left + i * period / maxX * plot.Width), (float)(plot.Bottom - (data[c][i] - minY) / (maxY - minY) * plot.Height));
                }
                // colors and widths need an entry for every drawn index. A width below 1 is drawn
                // as 1.
                Pen pen = new Pen(colors[c], Math.Max(1, widths[c]));
                pen.DashStyle = dash;
                g.DrawLines(pen, points);
                pen.Dispose();
            }
        }

        /// <summary>
        /// 坐标刻度：1、2、5 乘 10 的幂，约分成 10 格。
        /// </summary>
        private static double NiceStep(double range)
        {
            // A zero or negative range gives step 1.
            if (range <= 0)
            {
                return 1;
            }
            // The target is about ten divisions, rounded up to 1, 2 or 5 times a power of ten.
            // Example: range 220 gives raw 22, power 10 and ratio 2.2, so the step is 50.
            double raw = range / 10;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            if (raw / power <= 1)
            {
                return power;
            }
            if (raw / power <= 2)
            {
                return 2 * power;
            }
            if (raw / power <= 5)
            {
                return 5 * power;
            }
            return 10 * power;
        }

        private void MSetChannels_Click(object sender, EventArgs e)
        {
            new FSetChannels().ShowDialog();
        }

        private void MAbout_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        private void FCurveInterface_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this window ends the whole message loop, including StartForm, which
            // Application.Run started.
            Application.Exit();
        }
    }
}
