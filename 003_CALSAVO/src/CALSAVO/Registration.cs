/*
 * Builds a fixed notice dialog with one message and one button. Because that button is both accept
 * and cancel button, Enter, Esc and a click all close it with OK.
 */
namespace CALSAVO
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 仪器到期提示：记录仪回复到期（6 字节回复，第 3 字节 99）时由测试下载窗体显示。
    /// 只说明仪器的使用期限已到，下载与实时采集按钮保持禁用。
    /// </summary>
    public class Registration : Form
    {
        public Registration()
        {
            Label message = new Label();
            Button sure = new Button();
            message.Location = new Point(12, 12);
            message.Size = new Size(316, 70);
            message.TextAlign = ContentAlignment.MiddleCenter;
            // The texts are chosen when the form is built, so a later language change does not
            // update an open instance.
            message.Text = FCurveInterface.LanguageText("本仪器的使用期限已到!", "The use period of the instrument has ended!", "本儀器的使用期限已到!");
            sure.Location = new Point(125, 92);
            sure.Size = new Size(90, 28);
            sure.Text = FCurveInterface.LanguageText("确定", "Sure", "確定");
            sure.DialogResult = DialogResult.OK;
            ClientSize = new Size(340, 132);
            Controls.Add(message);
            Controls.Add(sure);
            AcceptButton = sure;
            CancelButton = sure;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Text = FCurveInterface.LanguageText("提示", "Tip", "提示");
        }
    }
}
