/*
 * Writes the data files the report forms read: Data\Report.ort as text lines, the curve image and,
 * when enabled, a PWI pie chart. ReportAndShow takes its settings from the current curve's .pa and
 * the product and test time from the curve file's header. The result rows come from the analysis
 * table TestResultView, so that table must already hold the current analysis. The menu handlers
 * only open the report forms.
 */
namespace CALSAVO
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// 报表：ReportAndShow 写出三个报表窗体（FReport、SelectReport、SelectModel）读取的 Data\Report.ort、
    /// Data\Report.Png 和 Data\ReportPie.Png；菜单打开 SelectReport 和 SelectModel。
    /// </summary>
    public partial class FCurveInterface
    {
        /// <summary>
        /// 按当前曲线写报表数据。Report.ort 各行依次为：备注各行（曲线名称、产品、测试时间和 .pa 的 ReportSet 段的备注）、
        /// OK、客户 logo 路径、语言、三个数（报表读后不用，写 0、Pub.VVVV 和链速）、温区数、上温区温度、下温区温度
        /// （空格分隔）、探头数、行数、各探头名称（+ 分隔）、各值（+ 分隔：先是各行名称即分析结果表的表头，
        /// 然后每个探头一组）。同时从 .pa 的 Stove、ReportSet 段设置报表读取的 Pub 字段。
        /// </summary>
        public void ReportAndShow()
        {
            string pa = Pub.strFileName + ".pa";
            StoveParameters.ReadStoveFile(pa);
            string[] set = ReadBlock(pa, "ReportSet", "Endreportset");
            Pub.Testor = BlockLine(set, 0);
            Pub.TestTeam = BlockLine(set, 1);
            Pub.TestTeam1 = BlockLine(set, 2);
            Pub.TestTeam2 = BlockLine(set, 3);
            Pub.PieShowAndPrint = BlockLine(set, 4) == "1" ? 1 : 0;
            Pub.UpDateT2 = BlockLine(set, 5);

            string[] header = new string[9];
            try
            {
                StreamReader reader = new StreamReader(Pub.strFileName, Encoding.UTF8);
                for (int i = 0; i < header.Length; i++)
                {
                    header[i] = reader.ReadLine();
                }
                reader.Close();
            }
            catch
            {
            }
            List<string> lines = new List<string>();
            lines.Add(LanguageText("曲线名称: ", "Curve: ", "曲線名稱: ") + Pub.CurveName);
            lines.Add(LanguageText("产品: ", "Product: ", "產品: ") + header[5]);
            lines.Add(LanguageText("测试时间: ", "Test time: ", "測試時間: ") + header[8]);
            for (int i = 7; i < set.Length; i++)
            {
                lines.Add(set[i]);
            }
            lines.Add("OK");
            lines.Add(BlockLine(set, 6));
            lines.Add(Pub.WhichLanguage.ToString());
            double speed;
            // An unparsable speed leaves speed at 0.
            double.TryParse(Pub.StoveSpeed, out speed);
            lines.Add("0");
            lines.Add(Pub.VVVV.ToString());
            lines.Add(speed.ToString());
            lines.Add(Pub.StoveZoneNums.ToString());
            // The zone temperature arrays are indexed from 1, so zones 1..StoveZoneNums are joined
            // with spaces.
            lines.Add(string.Join(" ", Pub.AllStoveUpTemp, 1, Pub.StoveZoneNums));
            lines.Add(string.Join(" ", StoveParameters.AllStoveDownTemp, 1, Pub.StoveZoneNums));

            // 分析结果表：每个探头一行（末尾的新行除外），第 2 列起为各项结果
            List<string> names = new List<string>();
            List<string> values = new List<string>();
            // Column 0 holds the probe name and column 1 is skipped; from column 2 on, each header
            // text becomes a row name at the start of the values line.
            for (int c = 2; c < TestResultView.Columns.Count; c++)
            {
                values.Add(TestResultView.Columns[c].HeaderText);
            }
            foreach (DataGridViewRow row in TestResultView.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                names.Add(Convert.ToString(row.Cells[0].Value));
                for (int c = 2; c < TestResultView.Columns.Count; c++)
                {
                    values.Add(Convert.ToString(row.Cells[c].Value));
                }
            }
            lines.Add(names.Count.ToString());
            // The row count is the number of result columns: with 6 columns and 3 probes, the
            // values line has 4 headers followed by 3 × 4 values.
            lines.Add(Math.Max(0, TestResultView.Columns.Count - 2).ToString());
            lines.Add(string.Join("+", names.ToArray()));
            lines.Add(string.Join("+", values.ToArray()));
            File.WriteAllLines(Application.StartupPath + "\\Data\\Report.ort", lines.ToArray(), Encoding.UTF8);

            // 曲线图，宽高比同报表中的位置：2.5:1，超过 17 行的版式（Pub.HowLine）曲线较矮；
            // 上方留出标题、右边留出 PDF 右栏边线的位置
            int height = Pub.HowLine > 17 ? 295 : 400;
            using (Bitmap bitmap = new Bitmap(1000, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    DrawView(g, new Rectangle(0, 40, 970, height - 40));
                }
                SavePng(bitmap, Application.StartupPath + "\\Data\\Report.Png");
            }
            if (Pub.PieShowAndPrint == 1)
            {
                // 饼图：PWI 占工艺窗口的比例；96 dpi 下 4.7 x 3.5 cm，放得进 FReport 右栏 5.1 x 3.5 cm 的格子
                using (Bitmap bitmap = new Bitmap(178, 132))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        // The pie shows MaxPWI capped at 100 only when PWI is enabled. Sweeping
                        // used × 3.6 degrees from -90 starts at 12 o'clock, so 40 % fills 144
                        // degrees clockwise.
                        float used = Pub.IfPWI == 1 ? (float)Math.Min(100, Pub.MaxPWI) : 0;
                        g.Clear(Color.White);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.FillEllipse(Brushes.LightGreen, 6, 6, 120, 120);
                        g.FillPie(Brushes.OrangeRed, 6, 6, 120, 120, -90, used * 3.6f);
                        g.DrawEllipse(Pens.Gray, 6, 6, 120, 120);
                        g.DrawString("PWI\r\n" + used.ToString("0") + "%", new Font(FontFamily.GenericSansSerif, 10), Brushes.Black, 132, 48);
                    }
                    SavePng(bitmap, Application.StartupPath + "\\Data\\ReportPie.Png");
                }
            }
        }

        private static string BlockLine(string[] block, int index)
        {
            // Missing lines read as an empty string, so a short ReportSet block still fills every
            // field.
            return index < block.Length ? block[index] : "";
        }

        /// <summary>
        /// 存为 PNG。经由 FileStream，使 MONO_IOMAP 也适用于 \ 分隔的路径。
        /// </summary>
        private static void SavePng(Bitmap bitmap, string file)
        {
            // FileMode.Create replaces an existing file.
            using (FileStream stream = new FileStream(file, FileMode.Create))
            {
                bitmap.Save(stream, ImageFormat.Png);
            }
        }

        private void MSelectReport_Click(object sender, EventArgs e)
        {
            new SelectReport().ShowDialog();
        }

        private void MSelectModel_Click(object sender, EventArgs e)
        {
            new DORVOVIO.SelectModel().ShowDialog();
        }
    }
}
