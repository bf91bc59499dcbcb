/*
 * Downloads a model run from the recorder and stores it as a replace-test model and a model-board
 * curve. The menu opens FRDownTemp. After it saves the .rep, FirstReplaceDownPros refreshes the
 * craft lists and opens the USB download form in mode 2, so OpenDownTemp sends the downloaded
 * DownData to SaveReplaceModel instead of the naming form.
 */
namespace CALSAVO
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// 测温模型下载：FRDownTemp 命名模型（Parameters\&lt;name&gt;.rep），然后从记录仪下载模型的一次测温，
    /// 存为替代测试模型 ReplaceModle\&lt;name&gt;.rmo 和模拟板曲线 &lt;name&gt;.mvt。
    /// </summary>
    public partial class FCurveInterface
    {
        private void MDownloadModel_Click(object sender, EventArgs e)
        {
            new FRDownTemp().ShowDialog();
        }

        /// <summary>
        /// FRDownTemp 保存 .rep 后调用：刷新替代测试列表，以模型板方式（Pub.IfReplace 2）打开下载窗体的测试列表；
        /// 下载的测试由 BeginDownLoad 交给 SaveReplaceModel。
        /// </summary>
        public void FirstReplaceDownPros()
        {
            AddComBox();
            ShowCommunication(2);
        }

        /// <summary>
        /// 把下载的采样存为 ReplaceModle\&lt;Pub.ReplaceName&gt;.rmo（FDownTemp.ReadReplaceModule 读的格式：
        /// 曲线文件头 9 行，然后依次为每个通道的采样），以及上次下载目录（Data\LastDownLoadFile.las 第 1 行，
        /// 不存在时为 Pros）中的模拟板曲线 &lt;Pub.ReplaceName&gt;.mvt，其 .pa 由当前曲线的 .pa 按下载的通道生成。
        /// </summary>
        private void SaveReplaceModel()
        {
            // The .rmo holds the 9 header lines followed by each channel's samples in turn; unlike
            // WriteCurve, it has no sample-number lines and no average channel.
            StringBuilder text = new StringBuilder(CurveHeader(Pub.ReplaceName, DownData.Length));
            foreach (double[] channel in DownData)
            {
                foreach (double value in channel)
                {
                    text.Append(value + "\r\n");
                }
            }
            File.WriteAllText(Application.StartupPath + "\\ReplaceModle\\" + Pub.ReplaceName + ".rmo", text.ToString());

            // Pros is the fallback when the .las file is missing, unreadable or empty, or names a
            // folder that does not exist.
            Pub.DownTempFilePath = Application.StartupPath + "\\Pros";
            try
            {
                string folder = File.ReadAllLines(Application.StartupPath + "\\Data\\LastDownLoadFile.las", Encoding.UTF8)[0].Trim();
                if (Directory.Exists(folder))
                {
                    Pub.DownTempFilePath = folder;
                }
            }
            catch
            {
            }
            // The folder is settled first, because WriteCurve writes the .mvt there and copies
            // MidMa.mx from it.
            FDownTemp.SaveDownChannel();
            WriteCurve(Pub.DownTempFilePath + "\\" + Pub.ReplaceName + ".mvt", Pub.ReplaceName, DownData);
            TopMost = false;
        }
    }
}
