/*
 * Computes the per-channel reflow analysis and fills the result grid. ReadAnalysePara loads
 * AboveTemps, BetweenTemps and AnalyseLimits from a file, and it must run before the other
 * methods, which all read these lists. AnalyseKeys, AnalyseHeaders and AnalyseChannel produce
 * lists in one shared order. CountPWI pairs values with limits by position in that order, matching
 * each key against the text keys of AnalyseLimits. GetAnalyseTogether rebuilds TestResultView from
 * the class's channel arrays and sets Pub.IfPWI and Pub.MaxPWI.
 */
namespace CALSAVO
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 曲线分析：每个显示通道的峰值温度及其时间、各温度以上时间、两温度之间时间、最大升温和降温斜率，
    /// 以及 Craft 段给出上下限时的 PWI。
    /// </summary>
    public partial class FCurveInterface
    {
        /// <summary>
        /// One entry per channel, set by CountMax_Min; an empty channel keeps double.MinValue and
        /// double.MaxValue.
        /// </summary>
        public double[] ChannelMax = new double[0];
        public double[] ChannelMin = new double[0];
        // 分析设置：IntempView 段的温度，BetweentempView 段的温度对，Craft 段的上下限
        public List<double> AboveTemps = new List<double>();
        public List<double[]> BetweenTemps = new List<double[]>();
        /// <summary>
        /// Each value holds the last two numbers of a Craft line in file order. CountPWI uses
        /// absolute values, so either order works.
        /// </summary>
        public Dictionary<string, double[]> AnalyseLimits = new Dictionary<string, double[]>();

        /// <summary>
        /// 从 .pa 或 .cra 文件读取分析设置：IntempView 每行一个温度，BetweentempView 每行两个温度，
        /// Craft 段第一行为工艺名称，其后每行一个上下限（Peak、Above T、Between T1 T2、Rise、Fall）。
        /// </summary>
        public void ReadAnalysePara(string file)
        {
            // Clearing first makes a second read replace the earlier settings instead of appending
            // to them.
            AboveTemps.Clear();
            BetweenTemps.Clear();
            AnalyseLimits.Clear();
            // A line without a number that parses is skipped, and only its first number is used.
            foreach (string line in ReadBlock(file, "IntempView", "BetweentempView"))
            {
                double[] v = Numbers(line);
                if (v.Length > 0)
                {
                    AboveTemps.Add(v[0]);
                }
            }
            foreach (string line in ReadBlock(file, "BetweentempView", "EndBetweentempView"))
            {
                double[] v = Numbers(line);
                if (v.Length > 1)
                {
                    BetweenTemps.Add(new double[] { v[0], v[1] });
                }
            }
            string[] craft = ReadBlock(file, "Craft", "Endcraft");
            // Starts at 1 to skip the craft name line.
            for (int i = 1; i < craft.Length; i++)
            {
                string[] words = craft[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                double[] v = Numbers(craft[i]);
                // The key is the first word followed by every number except the last two, which
                // become the limits. For example, "Between 150 200 60 90" gives key "Between 150
                // 200" with limits 60 and 90. The numbers are re-formatted from doubles, so
                // "150.0" in the file becomes "150", the same form AnalyseKeys writes.
                if (words.Length > 2 && v.Length > 1)
                {
                    string key = words[0];
                    for (int k = 0; k < v.Length - 2; k++)
                    {
                        key += " " + v[k];
                    }
                    // When a key appears twice, the later line wins.
                    AnalyseLimits[key] = new double[] { v[v.Length - 2], v[v.Length - 1] };
                }
            }
        }

        private static double[] Numbers(string line)
        {
            List<double> values = new List<double>();
            foreach (string word in line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                double v;
                // Words that do not parse in the current culture, such as "Peak", are dropped.
                if (double.TryParse(word, out v))
                {
                    values.Add(v);
                }
            }
            return values.ToArray();
        }

        /// <summary>
        /// 每个通道的最高和最低温度，填入通道表。
        /// </summary>
        public void CountMax_Min()
        {
            ChannelMax = new double[ChannelData.Length];
            ChannelMin = new double[ChannelData.Length];
            for (int c = 0; c < ChannelData.Length; c++)
            {
                ChannelMax[c] = double.MinValue;
                ChannelMin[c] = double.MaxValue;
                foreach (double v in ChannelData[c])
                {
                    ChannelMax[c] = Math.Max(ChannelMax[c], v);
                    ChannelMin[c] = Math.Min(ChannelMin[c], v);
                }
                // The grid is written only for rows it already has, and only for channels with
                // data, so the sentinel extremes are never shown.
                if (c < CurveGridView.Rows.Count && ChannelData[c].Length > 0)
                {
                    CurveGridView.Rows[c].Cells[2].Value = ChannelMax[c];
                    CurveGridView.Rows[c].Cells[3].Value = ChannelMin[c];
                }
            }
        }

        /// <summary>
        /// 分析项目的键（与 Craft 段上下限的写法相同）：Peak、PeakTime、Above T…、Between T1 T2…、Rise、Fall。
        /// </summary>
        public List<string> AnalyseKeys()
        {
            // CountPWI matches these keys against AnalyseLimits and pairs them by index with the
            // values from AnalyseChannel, so this order must stay the same as in both.
            List<string> keys = new List<string> { "Peak", "PeakTime" };
            foreach (double t in AboveTemps)
            {
                keys.Add("Above " + t);
            }
            foreach (double[] t in BetweenTemps)
            {
                keys.Add("Between " + t[0] + " " + t[1]);
            }
            keys.Add("Rise");
            keys.Add("Fall");
            return keys;
        }

        /// <summary>
        /// 分析项目的表头文字。
        /// </summary>
        public List<string> AnalyseHeaders()
        {
            List<string> headers = new List<string>();
            headers.Add(LanguageText("峰值温度(℃)", "Peak(℃)", "峰值溫度(℃)"));
            headers.Add(LanguageText("峰值时间(s)", "PeakTime(s)", "峰值時間(s)"));
            foreach (double t in AboveTemps)
            {
                headers.Add(LanguageText(t + "℃以上时间(s)", "Above" + t + "℃(s)", t + "℃以上時間(s)"));
            }
            foreach (double[] t in BetweenTemps)
            {
                headers.Add(LanguageText(t[0] + "-" + t[1] + "℃时间(s)", t[0] + "-" + t[1] + "℃(s)", t[0] + "-" + t[1] + "℃時間(s)"));
            }
            headers.Add(LanguageText("最大升温斜率(℃/s)", "MaxRise(℃/s)", "最大升溫斜率(℃/s)"));
            headers.Add(LanguageText("最大降温斜率(℃/s)", "MaxFall(℃/s)", "最大降溫斜率(℃/s)"));
            return headers;
        }

        /// <summary>
        /// 一个通道的分析值，次序同 AnalyseKeys()。峰值时间为第一个最高点的时间；某温度以上时间和
        /// 两温度之间时间为满足条件的采样点数乘采样周期；斜率为相邻两点之差除以采样周期，
        /// 升温取最大值，降温取最小值（负数）。
        /// </summary>
        public List<double> AnalyseChannel(double[] data, double period)
        {
            List<double> values = new List<double>();
            int peak = 0;
            double rise = 0;
            double fall = 0;
            // The peak moves only on a strictly greater value, so the first maximum is kept. Rise
            // and fall start at 0, so rise is never negative and fall never positive. For example,
            // data [20, 25, 23] with period 0.5 gives slopes 10 and -4, a peak of 25 and a peak
            // time of 0.5.
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] > data[peak])
                {
                    peak = i;
                }
                if (i > 0)
                {
                    rise = Math.Max(rise, (data[i] - data[i - 1]) / period);
                    fall = Math.Min(fall, (data[i] - data[i - 1]) / period);
                }
            }
            // Empty data gives 0 for both peak and peak time.
            values.Add(data.Length > 0 ? data[peak] : 0);
            values.Add(Math.Round(peak * period, 1));
            foreach (double t in AboveTemps)
            {
                int n = 0;
                foreach (double v in data)
                {
                    // Counts every sample at or above t, whether or not the samples are next to
                    // each other. With [20, 25, 23], period 0.5 and t = 24, one sample counts,
                    // giving 0.5 s.
                    if (v >= t)
                    {
                        n++;
                    }
                }
                values.Add(Math.Round(n * period, 1));
            }
            foreach (double[] t in BetweenTemps)
            {
                int n = 0;
                foreach (double v in data)
                {
                    // The range is inclusive at both ends and does not depend on the order of the
                    // two temperatures.
                    if (v >= Math.Min(t[0], t[1]) && v <= Math.Max(t[0], t[1]))
                    {
                        n++;
                    }
                }
                values.Add(Math.Round(n * period, 1));
            }
            values.Add(Math.Round(rise, 2));
            values.Add(Math.Round(fall, 2));
            return values;
        }

        /// <summary>
        /// PWI：有上下限的分析值中 |值-中值|/半范围×100 的最大者；没有上下限时为 -1。
        /// </summary>
        public double CountPWI(List<double> values)
        {
            List<string> keys = AnalyseKeys();
            double pwi = -1;
            for (int i = 0; i < keys.Count && i < values.Count; i++)
            {
                double[] limit;
                // Equal limits are skipped because their half-range would be zero.
                if (AnalyseLimits.TryGetValue(keys[i], out limit) && limit[1] != limit[0])
                {
                    double mid = (limit[0] + limit[1]) / 2;
                    // With limits 230 and 250 and a value of 245, the middle is 240 and |5| / 20 ×
                    // 2 × 100 = 50. A value on a limit gives 100, and one outside the limits gives
                    // more.
                    pwi = Math.Max(pwi, Math.Abs(values[i] - mid) / Math.Abs(limit[1] - limit[0]) * 2 * 100);
                }
            }
            return pwi;
        }

        /// <summary>
        /// 分析结果表：每个显示通道一行（探头、名称、各分析值，有上下限时加 PWI 列），
        /// 表末保留空行，报表按第 1 行至最后一行计探头数。
        /// </summary>
        public void GetAnalyseTogether()
        {
            List<string> headers = AnalyseHeaders();
            // The PWI column appears when any limit exists. A channel whose keys match none still
            // gets -1, which is shown as an empty cell.
            bool withPWI = AnalyseLimits.Count > 0;
            TestResultView.Rows.Clear();
            TestResultView.Columns.Clear();
            TestResultView.Columns.Add("Detector", LanguageText("探头", "Detector", "探頭"));
            TestResultView.Columns.Add("Name", LanguageText("名称", "Name", "名稱"));
            for (int i = 0; i < headers.Count; i++)
            {
                TestResultView.Columns.Add("Item" + i, headers[i]);
            }
            if (withPWI)
            {
                TestResultView.Columns.Add("PWI", "PWI(%)");
            }
            foreach (DataGridViewColumn column in TestResultView.Columns)
            {
                // Sorting is off so the rows stay in channel order.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Reset before the loop, so IfPWI becomes 1 only if some shown channel has a PWI, and
            // MaxPWI holds the largest rounded value.
            Pub.IfPWI = 0;
            Pub.MaxPWI = 0;
            for (int c = 0; c < ChannelData.Length; c++)
            {
                // Hidden and empty channels get no row, so a row index need not equal the channel
                // index.
                if (!ChannelShow[c] || ChannelData[c].Length == 0)
                {
                    continue;
                }
                List<double> values = AnalyseChannel(ChannelData[c], SamplePeriod);
                List<object> cells = new List<object> { ChannelLabel[c], ChannelName[c] };
                foreach (double v in values)
                {
                    cells.Add(v);
                }
                double pwi = Math.Round(CountPWI(values), 1);
                if (withPWI)
                {
                    // The cast to object lets the conditional mix a double with a string.
                    cells.Add(pwi >= 0 ? (object)pwi : "");
                }
                if (pwi >= 0)
                {
                    Pub.IfPWI = 1;
                    Pub.MaxPWI = Math.Max(Pub.MaxPWI, pwi);
                }
                int row = TestResultView.Rows.Add(cells.ToArray());
                TestResultView.Rows[row].Cells[0].Style.ForeColor = ChannelColor[c];
            }
        }
    }
}
