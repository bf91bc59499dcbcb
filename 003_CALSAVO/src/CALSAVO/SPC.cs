/*
 * Compares many curve files at once. Each file named in listBox1 is read with ReadCurveFile and
 * its channel flags with ReadBlock. Each shown channel then runs through the main form's
 * AnalyseChannel and CountPWI, and every column keeps the highest and lowest value across those
 * channels. Pub.MCurveInterface must be set before the form is built, and Pub.SPCFileName gives
 * the folder of the listed files. The table is recomputed in the constructor and after each
 * OpenFile dialog.
 */
namespace CALSAVO
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// SPC 窗体（历史曲线窗体的 SPC 按钮打开它）：listBox1 为在 OpenFile 中选中的曲线文件（文件夹 Pub.SPCFileName），
    /// ResultGridView 每条曲线一行，共 14 列：文件，然后是该曲线各显示通道中峰值温度、峰值时间、第一个 IntempView 温度以上时间、
    /// 第一对 BetweentempView 温度之间时间、最大升温斜率、最大降温斜率的最高值和最低值，最后为最大 PWI。
    /// 分析用主窗体当前的分析设置，各列对所有曲线相同。
    /// </summary>
    public class SPC : Form
    {
        public ListBox listBox1 = new ListBox();
        public DataGridView ResultGridView = new DataGridView();

        public SPC()
        {
            Button open = new Button();
            Button selection = new Button();
            Button quit = new Button();
            listBox1.Location = new Point(8, 8);
            listBox1.Size = new Size(200, 420);
            ResultGridView.Location = new Point(216, 8);
            ResultGridView.Size = new Size(676, 420);
            ResultGridView.ReadOnly = true;
            ResultGridView.AllowUserToAddRows = false;
            ResultGridView.RowHeadersVisible = false;
            ResultGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // The 14 columns are the file name, six max/min pairs, and PWI.
            for (int c = 0; c < 14; c++)
            {
                ResultGridView.Columns.Add("Column" + c, "");
            }
            open.Name = "BOpenFile";
            open.Text = FCurveInterface.LanguageText("打开文件", "Open files", "打開文件");
            open.Click += BOpenFile_Click;
            selection.Name = "BSelection";
            selection.Text = FCurveInterface.LanguageText("选项", "Options", "選項");
            selection.Click += BSelection_Click;
            quit.Text = FCurveInterface.LanguageText("退出", "Exit", "退出");
            quit.DialogResult = DialogResult.Cancel;
            Button[] buttons = { open, selection, quit };
            for (int i = 0; i < buttons.Length; i++)
            {
                // The buttons sit in one row at x = 560, 672 and 784.
                buttons[i].Location = new Point(560 + i * 112, 440);
                buttons[i].Size = new Size(100, 30);
                Controls.Add(buttons[i]);
            }
            Controls.Add(listBox1);
            Controls.Add(ResultGridView);
            CancelButton = quit;
            ClientSize = new Size(900, 480);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SPC";
            // With an empty list, only the headers are filled.
            ShowResults();
        }

        private void BOpenFile_Click(object sender, EventArgs e)
        {
            new OpenFile().ShowDialog();
            // The table is recomputed after the dialog so it reflects the list as changed by
            // OpenFile.
            ShowResults();
        }

        private void BSelection_Click(object sender, EventArgs e)
        {
            new SPCPrintSelectionForm().ShowDialog();
        }

        /// <summary>
        /// 表头和结果：listBox1 中每个文件一行。通道是否显示取该曲线 .pa 的 Channels 段；
        /// 读不出的曲线和没有该项分析（如没有 IntempView 温度）的列留空。
        /// </summary>
        private void ShowResults()
        {
            FCurveInterface main = Pub.MCurveInterface;
            List<string> headers = main.AnalyseHeaders();
            // The indexes assume the analysis list has two leading items, then one entry per
            // above-temperature and one per between pair, with the two slope items last; -1 marks
            // an absent item. Example: with two above-temperatures and one pair, headers.Count is
            // 7, so above is 2, between is 4 and the slopes are 5 and 6.
            int above = main.AboveTemps.Count > 0 ? 2 : -1;
            int between = main.BetweenTemps.Count > 0 ? 2 + main.AboveTemps.Count : -1;
            int[] items = { 0, 1, above, between, headers.Count - 2, headers.Count - 1 };
            // Only slots 2 and 3 can be used, as header text for absent items, so their columns
            // still get a name.
            string[] missing = { "", "", FCurveInterface.LanguageText("以上时间(s)", "Above(s)", "以上時間(s)"), FCurveInterface.LanguageText("之间时间(s)", "Between(s)", "之間時間(s)") };
            ResultGridView.Columns[0].HeaderText = FCurveInterface.LanguageText("文件", "File", "文件");
            for (int k = 0; k < items.Length; k++)
            {
                string header = items[k] >= 0 ? headers[items[k]] : missing[k];
                // Item k fills columns 1+2k (max) and 2+2k (min). The last item, k = 5, uses
                // columns 11 and 12, leaving column 13 for PWI.
                ResultGridView.Columns[1 + 2 * k].HeaderText = FCurveInterface.LanguageText("最高", "Max ", "最高") + header;
                ResultGridView.Columns[2 + 2 * k].HeaderText = FCurveInterface.LanguageText("最低", "Min ", "最低") + header;
            }
            ResultGridView.Columns[13].HeaderText = FCurveInterface.LanguageText("最大PWI(%)", "Max PWI(%)", "最大PWI(%)");

            ResultGridView.Rows.Clear();
            foreach (object name in listBox1.Items)
            {
                // The row is added before reading, so an unreadable file still shows its name with
                // empty cells.
                int row = ResultGridView.Rows.Add();
                ResultGridView.Rows[row].Cells[0].Value = name;
                string file = Pub.SPCFileName + @"\" + name;
                double period;
                double[][] data;
                try
                {
                    data = FCurveInterface.ReadCurveFile(file, out period);
                }
                catch
                {
                    continue;
                }
                string[] channels = FCurveInterface.ReadBlock(file + ".pa", "Channels", "Endchannels");
                // PWI starts below any result, so its cell stays empty when no channel was
                // analysed.
                double pwi = -1;
                for (int c = 0; c < data.Length; c++)
                {
                    int i = 1 + c * 7;
                    // A channel is skipped for its flag only when its full seven-line record
                    // exists, matching ReadChannelsPara. Channels without a record count as shown.
                    // Empty channels are skipped.
                    if ((i + 6 < channels.Length && channels[i] != "1") || data[c].Length == 0)
                    {
                        continue;
                    }
                    List<double> values = main.AnalyseChannel(data[c], period);
                    for (int k = 0; k < items.Length; k++)
                    {
                        if (items[k] >= 0)
                        {
                            DataGridViewCell max = ResultGridView.Rows[row].Cells[1 + 2 * k];
                            DataGridViewCell min = ResultGridView.Rows[row].Cells[2 + 2 * k];
                            // The first value fills an empty cell and later values are compared
                            // with it. The cells hold doubles, so the cast succeeds.
                            max.Value = max.Value == null ? values[items[k]] : Math.Max((double)max.Value, values[items[k]]);
                            min.Value = min.Value == null ? values[items[k]] : Math.Min((double)min.Value, values[items[k]]);
                        }
                    }
                    pwi = Math.Max(pwi, main.CountPWI(values));
                }
                if (pwi >= 0)
                {
                    // The highest PWI across the shown channels is rounded to one decimal.
                    ResultGridView.Rows[row].Cells[13].Value = Math.Round(pwi, 1);
                }
            }
        }
    }
}
