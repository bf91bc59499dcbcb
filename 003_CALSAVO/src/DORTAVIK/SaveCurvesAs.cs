/*
 * Copies the current curve's .tesd and .tesd.pa files into a folder the user picks, under a name
 * the user types. On load, the form sets its captions and message texts by
 * CALSAVO.Pub.WhichLanguage (1, 2 or 3), fills a name from the current time and a folder from a
 * saved settings file. The save button checks, in order, that the destination folder exists, that
 * the name has no forbidden character and that it is not empty. Each failure puts its title, text
 * and button caption into the shared Pub.Msgbox fields, then opens a MsgForm, which shows them.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DORTAVIK
{
    public partial class SaveCurvesAs : Form
    {
        /// <summary>
        /// These three message texts are set only in SaveCurvesAs_Load; for a WhichLanguage other
        /// than 1, 2 or 3 they stay empty, and so do the dialogs that use them.
        /// </summary>
        public string SmessageHeader = "";
        public string SmessageFileName = "";
        public string SmessageNotFilename = "";

        public SaveCurvesAs()
        {
            InitializeComponent();
        }
        private void SaveCurvesAs_Load(object sender, EventArgs e)
        {
            if (CALSAVO.Pub.WhichLanguage == 1)
            {
                SmessageFileName = "制程名称不能为空,请先输入制程名称!";
                SmessageNotFilename = "制程名称存在非法字符,请重新输入!";
                SmessageHeader = "提示";

                Bsure.Text = "保存";
                BQuit.Text = "退出";
                FileName.Text = "文件名称";
                LFilePath.Text = "文件路径:";
                button1.Text = "修改路径";

            }
            else if (CALSAVO.Pub.WhichLanguage == 2)
            {
                SmessageFileName = "Not have the filename  ,please input the  filename!";
                SmessageNotFilename = "The filename have illegal character,please input the right filename!";
                SmessageHeader = "Tip";

                Bsure.Text = "Save";
                BQuit.Text = "Exit";
                FileName.Text = "FileName";
                LFilePath.Text = "FilePath:";
                button1.Text = "ChangeDir";
            }
            else if (CALSAVO.Pub.WhichLanguage == 3)
            {
                SmessageFileName = "制程名稱不能為空,請先輸入制程名稱!";
                SmessageNotFilename = "制程名稱存在非法字元,請重新輸入!";
                SmessageHeader = "提示";

                Bsure.Text = "保存";
                BQuit.Text = "退出";
                FileName.Text = "檔案名稱";
                LFilePath.Text = "檔案路徑:";
                button1.Text = "修改路徑";

            }
            CALSAVO.Pub.IfMouseDown = false;
            CALSAVO.Pub.strFileName = Application.StartupPath;
            CALSAVO.Pub.strFileName = CALSAVO.Pub.strFileName + "\\Pros\\a.txt";
            try
            {
                // The parts are joined without zero padding: month 3, day 5, hour 9 and minute 7
                // add "3597" after the year.
                ProNameBox.Text = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString()
                    + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString();
            }
            catch { }
            // The folder box is filled after the name, and IfReplace is set to 1 only once both
            // are done.
            FilePathInit();
            CALSAVO.Pub.IfReplace = 1;
        }

        private void FilePathInit()//初始化界面上文件路径文本框内容
        {
            try
            {
                // Only the first line is read, in the system default encoding; a missing file is
                // swallowed by the catch and leaves the box as it was.
                System.IO.StreamReader SR = new System.IO.StreamReader(Application.StartupPath + "\\Data\\LastDownLoadFile.las", System.Text.Encoding.Default);
                TFilePath.Text = SR.ReadLine();
                // A saved folder that no longer exists falls back to the Pros folder under the
                // startup path.
                if (!System.IO.Directory.Exists(TFilePath.Text.ToString()))
                {
                    TFilePath.Text = Application.StartupPath + "\\Pros";
                }
                SR.Close();
            }
            catch { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            // The browser opens at the current folder; cancelling it keeps the old path.
            folderDialog.SelectedPath = TFilePath.Text;
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                TFilePath.Text = folderDialog.SelectedPath;
            }
        }

        private void BQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Bsure_Click(object sender, EventArgs e)
        {
            // TopMost on the curve window is cleared before any check, so it stays cleared even
            // when a check fails.
            CALSAVO.Pub.MCurveInterface.TopMost = false;

            string Filepath = TFilePath.Text.Trim();
            // The trimmed box text is tested, and that same trimmed text is later used as the
            // destination of the copies.
            if (!System.IO.Directory.Exists(Filepath))
            {
                if (CALSAVO.Pub.WhichLanguage == 1)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = "文件路径不存在！";
                    CALSAVO.Pub.MsgboxSure = "确定";
                }
                else if (CALSAVO.Pub.WhichLanguage == 2)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = "The file path does not exit!";
                    CALSAVO.Pub.MsgboxSure = "Sure";
                }
                else if (CALSAVO.Pub.WhichLanguage == 3)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = "檔路徑不存在!";
                    CALSAVO.Pub.MsgboxSure = "確定";
                }

                CALSAVO.MsgForm frm1 = new CALSAVO.MsgForm();
                frm1.ShowDialog();

                return;
            }

            // Spaces are not in this list, so they are allowed. An empty name passes this test and
            // is caught by the next one.
            if (ProNameBox.Text.IndexOfAny(new char[] { '?', '/', '\\', '<', '>', ';', '*', '~', '!', '"', '|', ':', '\t' }) >= 0)
            {
                if (CALSAVO.Pub.WhichLanguage == 1)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = SmessageNotFilename;
                    CALSAVO.Pub.MsgboxSure = "确定";

                }
                else if (CALSAVO.Pub.WhichLanguage == 2)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = SmessageNotFilename;
                    CALSAVO.Pub.MsgboxSure = "Sure";

                }
                else if (CALSAVO.Pub.WhichLanguage == 3)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = SmessageNotFilename;
                    CALSAVO.Pub.MsgboxSure = "確定";
                }

                CALSAVO.MsgForm frm1 = new CALSAVO.MsgForm();
                frm1.ShowDialog();

                return;
            }
            // This test compares the text as typed, so a name of only spaces passes it.
            if (ProNameBox.Text == "")
            {
                if (CALSAVO.Pub.WhichLanguage == 1)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = SmessageFileName;
                    CALSAVO.Pub.MsgboxSure = "确定";
                }
                else if (CALSAVO.Pub.WhichLanguage == 2)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = SmessageFileName;
                    CALSAVO.Pub.MsgboxSure = "Sure";
                }
                else if (CALSAVO.Pub.WhichLanguage == 3)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = SmessageFileName;
                    CALSAVO.Pub.MsgboxSure = "確定";
                }

                CALSAVO.MsgForm frm1 = new CALSAVO.MsgForm();
                frm1.ShowDialog();

                return;
            }
            // The source folder defaults to Pros and is replaced by the third line of LastFile.las
            // when that line names an existing folder.
            string Sfilepath = Application.StartupPath + "\\Pros";
            try
            {
                System.IO.StreamReader SR = new System.IO.StreamReader(Application.StartupPath + "\\Data\\LastFile.las", System.Text.Encoding.UTF8);
                // The first two lines are read only to be skipped. With fewer than three lines
                // ReadLine returns null, Directory.Exists(null) is false, and the default folder
                // is used.
                Sfilepath = SR.ReadLine();
                Sfilepath = SR.ReadLine();
                Sfilepath = SR.ReadLine();
                if (!System.IO.Directory.Exists(Sfilepath))
                {
                    Sfilepath = Application.StartupPath + "\\Pros";
                }
                SR.Close();
            }
            catch { }

            try
            {
                // Both the .tesd file and its .tesd.pa companion are copied, overwriting files of
                // the same name. A failed copy shows the path message and the dialog stays open.
                System.IO.File.Copy(Sfilepath + "\\" + CALSAVO.Pub.CurveName + ".tesd", Filepath + "\\" + ProNameBox.Text + ".tesd", true);
                // The two copies are not undone as a pair: if this second copy fails after the
                // first succeeded, the new .tesd file stays in the destination folder.
                System.IO.File.Copy(Sfilepath + "\\" + CALSAVO.Pub.CurveName + ".tesd.pa", Filepath + "\\" + ProNameBox.Text + ".tesd.pa", true);
            }
            catch
            {
                if (CALSAVO.Pub.WhichLanguage == 1)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = "文件路径不存在！";
                    CALSAVO.Pub.MsgboxSure = "确定";
                }
                else if (CALSAVO.Pub.WhichLanguage == 2)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = "The file path does not exit!";
                    CALSAVO.Pub.MsgboxSure = "Sure";
                }
                else if (CALSAVO.Pub.WhichLanguage == 3)
                {
                    CALSAVO.Pub.MsgboxTitle = SmessageHeader;
                    CALSAVO.Pub.MsgboxContent = "檔路徑不存在!";
                    CALSAVO.Pub.MsgboxSure = "確定";
                }

                CALSAVO.MsgForm frm1 = new CALSAVO.MsgForm();
                frm1.ShowDialog();

                return;
            }

            // The form closes only after both copies succeed; every failed check returns earlier
            // and leaves the dialog open for another try.
            this.Close();
        }
    }
}
