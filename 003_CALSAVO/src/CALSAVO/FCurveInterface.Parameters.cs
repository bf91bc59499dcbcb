/*
 * Opens the stove and craft parameter forms, and after a parameter file is deleted refreshes the
 * name lists on the craft form if one exists.
 */
namespace CALSAVO
{
    using System;

    /// <summary>
    /// 参数菜单：炉子参数和工艺参数窗体。
    /// </summary>
    public partial class FCurveInterface
    {
        /// <summary>
        /// 文件管理窗体删除参数文件后刷新参数名称列表。主窗体本身没有这种列表，
        /// 列出产品和替代测试名称的是工艺参数窗体。
        /// </summary>
        public void AddComBox()
        {
            // When no craft form has been created there is no list to refresh.
            if (Pub.MCraftsParameters != null)
            {
                Pub.MCraftsParameters.AddToCombox();
            }
        }

        private void MStovePara_Click(object sender, EventArgs e)
        {
            Pub.MStoveParameters = new StoveParameters();
            Pub.MStoveParameters.ShowDialog();
        }

        private void MCraftPara_Click(object sender, EventArgs e)
        {
            Pub.MCraftsParameters = new CraftsParameters();
            Pub.MCraftsParameters.ShowDialog();
        }
    }
}
