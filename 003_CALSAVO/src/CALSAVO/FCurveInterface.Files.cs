/*
 * Opens the file forms from the menu and draws a second curve over the current one. ShowFileForm
 * wraps each modal form: it saves Pub.strFileName and Pub.CurveName before the form and puts them
 * back after it. LoadSecondCurves reads Pub.SecondFileName into SecondData, builds per-channel
 * display settings from the current curve and repaints the view. The preview handler takes the
 * same path.
 */
namespace CALSAVO
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 文件菜单：历史曲线、曲线另存为、第二条曲线（曲线窗体、模拟板曲线）、导入 Excel。
    /// 第二条曲线（Pub.SecondFileName）以虚线画在当前曲线上，载入另一条曲线（LoadInit）时清除。
    /// </summary>
    public partial class FCurveInterface
    {
        // 第二条曲线：各通道的采样值和采样周期；显示标志、颜色、线宽取当前曲线同号通道的设置
        public double[][] SecondData = new double[0][];
        public double SecondPeriod = 1;
        public bool[] SecondShow = new bool[0];
        public Color[] SecondColor = new Color[0];
        public int[] SecondWidth = new int[0];

        /// <summary>
        /// 读取 Pub.SecondFileName（.tesd 或 .mvt），画在当前曲线上。
        /// </summary>
        public void LoadSecondCurves()
        {
            try
            {
                // Any read failure leaves an empty set, so nothing extra is drawn and no error is
                // shown.
                SecondData = ReadCurveFile(Pub.SecondFileName, out SecondPeriod);
            }
            catch
            {
                SecondData = new double[0][];
            }
            int count = SecondData.Length;
            SecondShow = new bool[count];
            SecondColor = new Color[count];
            SecondWidth = new int[count];
            for (int c = 0; c < count; c++)
            {
                // Channels beyond the current curve's count are shown in gray. Channels within it
                // follow the current curve's show flag and colour, and every second-curve line is
                // 1 pixel wide.
                SecondShow[c] = c >= ChannelShow.Length || ChannelShow[c];
                SecondColor[c] = c < ChannelColor.Length ? ChannelColor[c] : Color.Gray;
                SecondWidth[c] = 1;
            }
            // Invalidate only queues a repaint of the curve view.
            CurveView.Invalidate();
        }

        /// <summary>
        /// 曲线窗体中单击一行时预览：同样画出 Pub.SecondFileName。
        /// </summary>
        public void PreViewSecondCurves()
        {
            LoadSecondCurves();
        }

        /// <summary>
        /// 打开曲线文件窗体。先记下当前曲线（窗体的退出按钮由 Pub.strOldFileName、strOldprogammeName 恢复），
        /// 关闭后 Pub.strFileName、CurveName 回到窗体留下的当前曲线：窗体列出文件夹时会改写 Pub.strFileName。
        /// </summary>
        private void ShowFileForm(Form form)
        {
            Pub.strOldFileName = Pub.strFileName;
            Pub.strOldprogammeName = Pub.CurveName;
            // The form is modal, so the restore runs only after it closes, whichever way it was
            // closed.
            form.ShowDialog();
            Pub.strFileName = Pub.strOldFileName;
            Pub.CurveName = Pub.strOldprogammeName;
        }

        private void MHistoryCurve_Click(object sender, EventArgs e)
        {
            Pub.MCurveDownLoad = new FCurveDownLoad();
            ShowFileForm(Pub.MCurveDownLoad);
        }

        private void MSaveAs_Click(object sender, EventArgs e)
        {
            ShowFileForm(new DORTAVIK.SaveCurvesAs());
        }

        private void MSecondCurve_Click(object sender, EventArgs e)
        {
            ShowFileForm(new FSCurveInterface());
        }

        private void MModelCurve_Click(object sender, EventArgs e)
        {
            ShowFileForm(new FMTVModel());
        }

        private void MImportExcel_Click(object sender, EventArgs e)
        {
            // The Excel import also records the current file in strFileNameBefore, as OpenDownTemp
            // does for downloads.
            Pub.strFileNameBefore = Pub.strFileName;
            ShowFileForm(new DORVOVIO.GetExcel());
        }
    }
}
