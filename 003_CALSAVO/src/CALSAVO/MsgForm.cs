/*
 * Shows a two-button prompt whose title, text and button captions are copied from Pub once, in the
 * constructor, and reports the choice back through Pub.MsgboxResult. Callers must therefore fill
 * the Pub fields before constructing it.
 */
namespace CALSAVO
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 各窗体共用的消息框：标题、内容和按钮文字取自 Pub.MsgboxTitle、MsgboxContent、MsgboxSure，
    /// Pub.IfShowCancel 为 true 时另有取消按钮（MsgboxCancel）。按确定时 Pub.MsgboxResult 为 "Yes"。
    /// </summary>
    public class MsgForm : Form
    {
        private Label LContent;
        public Button BSure;
        public Button BCancel;

        public MsgForm()
        {
            LContent = new Label();
            BSure = new Button();
            BCancel = new Button();
            LContent.Location = new Point(12, 12);
            LContent.Size = new Size(316, 70);
            LContent.TextAlign = ContentAlignment.MiddleCenter;
            BSure.Location = new Point(60, 92);
            BSure.Size = new Size(90, 28);
            BSure.Click += new EventHandler(BSure_Click);
            BCancel.Location = new Point(190, 92);
            BCancel.Size = new Size(90, 28);
            // Cancel, Esc and the window's close box all leave the result at "No".
            BCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(340, 132);
            Controls.Add(LContent);
            Controls.Add(BSure);
            Controls.Add(BCancel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            AcceptButton = BSure;
            CancelButton = BCancel;

            Text = Pub.MsgboxTitle;
            LContent.Text = Pub.MsgboxContent;
            BSure.Text = Pub.MsgboxSure;
            BCancel.Text = Pub.MsgboxCancel;
            BCancel.Visible = Pub.IfShowCancel;
            if (!Pub.IfShowCancel)
            {
                // When shown alone, the OK button is centred.
                BSure.Left = (ClientSize.Width - BSure.Width) / 2;
            }
            // The flag is reset so the next box hides Cancel unless its caller sets the flag
            // again. The result starts as "No" so that only BSure_Click produces "Yes".
            Pub.IfShowCancel = false;
            Pub.MsgboxResult = "No";
        }

        private void BSure_Click(object sender, EventArgs e)
        {
            Pub.MsgboxResult = "Yes";
            Close();
        }
    }
}
