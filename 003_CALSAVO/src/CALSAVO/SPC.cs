namespace CALSAVO
{
    using System.Windows.Forms;

    /// <summary>
    /// SPC 窗体（历史曲线窗体的 SPC 按钮打开它）。目前只有其它窗体用到的两个成员，窗体内容由 SPC 的 issue 补全。
    /// </summary>
    public class SPC : Form
    {
        public ListBox listBox1 = new ListBox();
        public DataGridView ResultGridView = new DataGridView();
    }
}
