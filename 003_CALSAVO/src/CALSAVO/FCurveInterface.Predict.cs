/*
 * Builds a forecast curve from the measured one and shows its analysis beside the measured data.
 * PredictDataToView fills PredictData and PredictPeriod from ChannelData, using the forecast zone
 * temperatures and belt speeds held in Pub. PredictButton_Click analyses whatever PredictData
 * holds by swapping it briefly into ChannelData and SamplePeriod. CancelPredict_Click empties
 * PredictData and analyses the measured curve again.
 */
namespace CALSAVO
{
    using System;

    /// <summary>
    /// 预测曲线：按预测窗体（Forecast）给出的新炉温和新链速，由实测曲线推算每个通道的预测曲线，
    /// 在曲线图中以虚线与实测曲线并列显示，分析结果表显示预测曲线的分析；复原回到实测曲线。
    /// </summary>
    public partial class FCurveInterface
    {
        // 预测曲线：每个通道一组采样值（空数组表示没有预测），PredictPeriod 为其采样周期（秒）
        public double[][] PredictData = new double[0][];
        public double PredictPeriod = 1;

        private void MForecast_Click(object sender, EventArgs e)
        {
            new Forecast().ShowDialog();
        }

        /// <summary>
        /// 由实测曲线 ChannelData 推算预测曲线 PredictData。Pub.ForecastData[2k]、[2k+1] 为第 k+1 区的
        /// 原温度和新温度，Pub.OldSpeedValue、Pub.NewSpeedValue 为原链速和新链速。规则：
        /// 曲线的采样按时间均分为 Pub.StoveZoneNums 段，第 k 段属于第 k+1 区；
        /// 时间轴乘以 原链速/新链速（链速快，过炉时间短）：PredictPeriod = SamplePeriod × 原链速 / 新链速；
        /// 第 k 段中每个点的温度加上 (新温度 − 原温度) × 升温程度，升温程度为曲线在该点已从起始温度
        /// 升向该区原温度的比例 (T − T起始) / (原温度 − T起始)，限定在 0..1（原温度不高于起始温度时为 1）。
        /// 温度与曲线文件一样保留 1 位小数；链速为 0 或未给出时时间轴不变。
        /// </summary>
        public void PredictDataToView()
        {
            int zones = Pub.StoveZoneNums;
            // Example: a 2 s period with old speed 60 and new speed 80 gives 2 × 60 / 80 = 1.5 s
            // per sample.
            PredictPeriod = SamplePeriod;
            if (Pub.OldSpeedValue > 0 && Pub.NewSpeedValue > 0)
            {
                PredictPeriod = SamplePeriod * Pub.OldSpeedValue / Pub.NewSpeedValue;
            }
            PredictData = new double[ChannelData.Length][];
            for (int c = 0; c < ChannelData.Length; c++)
            {
                double[] data = ChannelData[c];
                PredictData[c] = new double[data.Length];
                for (int i = 0; i < data.Length; i++)
                {
                    PredictData[c][i] = data[i];
                    // With no zones, the forecast is a plain copy of the measured values.
                    if (zones <= 0)
                    {
                        continue;
                    }
                    // Integer division splits the samples evenly: with 4 zones and 100 samples,
                    // sample 60 gives k = 240 / 100 = 2, the third zone, whose temperatures are
                    // ForecastData[4] and [5].
                    int k = i * zones / data.Length;
                    double oldTemp = Pub.ForecastData[2 * k];
                    double newTemp = Pub.ForecastData[2 * k + 1];
                    double risen = 1;
                    // The first sample, data[0], is taken as the starting temperature.
                    if (oldTemp > data[0])
                    {
                        risen = Math.Max(0, Math.Min(1, (data[i] - data[0]) / (oldTemp - data[0])));
                    }
                    // Example: start 25, old zone temperature 200, new 220, reading 112.5. Then
                    // risen = 87.5 / 175 = 0.5, so 10 is added and the forecast is 122.5.
                    PredictData[c][i] = Math.Round(data[i] + (newTemp - oldTemp) * risen, 1);
                }
            }
        }

        /// <summary>
        /// 显示预测曲线（实测曲线旁的虚线）和预测曲线的分析结果。
        /// </summary>
        public void PredictButton_Click(object sender, EventArgs e)
        {
            // The measured data and period are put back right after the analysis, so only the
            // analysis sees the forecast as ChannelData.
            double[][] measured = ChannelData;
            double period = SamplePeriod;
            ChannelData = PredictData;
            SamplePeriod = PredictPeriod;
            GetAnalyseTogether();
            ChannelData = measured;
            SamplePeriod = period;
            CurveView.Invalidate();
        }

        /// <summary>
        /// 复原：去掉预测曲线，分析结果表回到实测曲线。
        /// </summary>
        public void CancelPredict_Click(object sender, EventArgs e)
        {
            PredictData = new double[0][];
            GetAnalyseTogether();
            CurveView.Invalidate();
        }
    }
}
