/*
 * Collects a folder and a name for a downloaded temperature curve, validates them, and then writes
 * the channel setup and hands the saving and reloading to Pub.MCurveInterface. The form shares its
 * state through static Pub fields. Loading fills the pick lists from the Parameters folder,
 * proposes a name built from Pub.DownTime and restores the last used folder. Saving checks the
 * input, records the folder, rewrites the channel section into MidMa.mx, calls one of three save
 * routines chosen by Pub.IfRealOrDown and Pub.IfReplace, and points Pub.strFileName at the new
 * file. Quitting restores the previous curve file or falls back to the sample curve.
 */
namespace CALSAVO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// Runs as a topmost tool window. Enter triggers Bsure and Escape triggers BQuit, through the
    /// AcceptButton and CancelButton set in InitializeComponent.
    /// </summary>
    public class FDownTemp : Form
    {
        /// <summary>
        /// Joins the parts of Pub.DownTime without zero padding and then appends
        /// Pub.DownWhichTimes, so month 1 day 12 and month 11 day 2 both put "112" in the middle.
        /// Because this is a field initializer, it runs while the form is constructed, so a
        /// Pub.DownTime that Convert.ToDateTime cannot parse makes the constructor throw.
        /// Bsure_Click clears it to "" before it builds the name, so saved names hold only the text
        /// box value.
        /// </summary>
        public string AddDate = (Convert.ToDateTime(Pub.DownTime).Year.ToString() + Convert.ToDateTime(Pub.DownTime).Month.ToString() + Convert.ToDateTime(Pub.DownTime).Day.ToString() + Convert.ToDateTime(Pub.DownTime).Hour.ToString() + Pub.DownWhichTimes);
        private Button BQuit;
        private Button Bsure;
        private IContainer components;
        private ComboBox CraftCombox;
        private Label CrafeName;
        private Label FileName;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ImageList imageList1;
        private Label LFilePath;
        private Label ModelName;
        private Label ProductName;
        private System.Windows.Forms.ComboBox PModel;
        private System.Windows.Forms.ComboBox PName;
        private TextBox ProNameBox;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        public string SAxisX = "时间(S)";
        public string SAxisY = "温度(℃)";
        public string ScharHead;
        public string Sfile;
        /// <summary>
        /// FDownTemp_Load fills these message texts and captions for each language, and they stay
        /// null for any other Pub.WhichLanguage value. Bsure_Click passes them to MsgForm through
        /// the Pub.Msgbox fields.
        /// </summary>
        public string SmessageFileName;
        public string SmessageHeader;
        public string SmessageNotFilename;
        private ComboBox StoveComboBox;
        private Label StoveName;
        public string TDescreption;
        private TextBox TFilePath;
        private ToolTip toolTip1;
        private TreeView treeView1;
        private System.Windows.Forms.Button button1;

        public FDownTemp()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Lists only the files directly in StartupPath\Parameters and sorts them by extension into
        /// the four pick lists. It then puts back the names last chosen, as held in Pub.
        /// </summary>
        public void AddComBox()
        {
            string path = System.Windows.Forms.Application.StartupPath + "\\Parameters";
            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(path);
            try
            {
                info.GetDirectories();
            }
            catch
            {
            }
            // If the folder is missing or unreadable, GetFiles throws and files stays null. The
            // four lists then keep whatever they held, and their Text is not reset from Pub.
            System.IO.FileInfo[] files = null;
            try
            {
                files = info.GetFiles();
            }
            catch
            {
            }
            if (files != null)
            {
                StoveComboBox.Items.Clear();
                CraftCombox.Items.Clear();
                PName.Items.Clear();
                PModel.Items.Clear();
                foreach (System.IO.FileInfo file in files)
                {
                    // The extension must follow the first character and end the name, and the last
                    // four characters are stripped, so "a.sto" is listed as "a" and "a.sto.bak"
                    // is not listed.
                    if (file.Name.IndexOf(".sto") > 0 & file.Name.EndsWith(".sto"))
                    {
                        StoveComboBox.Items.Add(file.Name.Substring(0, file.Name.Length - 4));
                    }
                    if (file.Name.IndexOf(".cra") > 0 & file.Name.EndsWith(".cra"))
                    {
                        CraftCombox.Items.Add(file.Name.Substring(0, file.Name.Length - 4));
                    }
                    if (file.Name.IndexOf(".pro") > 0 & file.Name.EndsWith(".pro"))
                    {
                        PName.Items.Add(file.Name.Substring(0, file.Name.Length - 4));
                    }
                    if (file.Name.IndexOf(".rep") > 0 & file.Name.EndsWith(".rep"))
                    {
                        PModel.Items.Add(file.Name.Substring(0, file.Name.Length - 4));
                    }
                }
                // These are assigned after the lists are refilled, because the Clear calls above
                // drop the previous selection.
                StoveComboBox.Text = Pub.StoveName;
                CraftCombox.Text = Pub.CraftsName;
                PName.Text = Pub.ProductName;
                PModel.Text = Pub.ReplaceName;
            }
        }

        /// <summary>
        /// Undoes the temporary Pub.strFileName that FDownTemp_Load set, by restoring the file and
        /// curve names saved in the strOld fields. If that file no longer exists, the sample curve
        /// under StartupPath\Pros becomes current and the curve view is reinitialised, so the main
        /// window is switched to the sample rather than left on a missing name.
        /// </summary>
        private void BQuit_Click(object sender, EventArgs e)
        {
            Pub.MCurveInterface.TopMost = false;
            Pub.IfAlignment = false;
            Pub.strFileName = Pub.strOldFileName;
            Pub.CurveName = Pub.strOldprogammeName;
            if (File.Exists(Pub.strFileName))
            {
                Pub.strOldprogammeName = Pub.CurveName;
                Pub.strOldFileName = Pub.strFileName;
            }
            else
            {
                Pub.CurveName = "Sample";
                Pub.strFileName = System.Windows.Forms.Application.StartupPath + "\\Pros\\Sample.tesd";
                Pub.strOldprogammeName = Pub.CurveName;
                Pub.strOldFileName = Pub.strFileName;
                Pub.MCurveInterface.InitLoad();
                Pub.MCurveInterface.LoadInit();
            }
            // The chart caption is set to the restored name and the view is redrawn only when
            // Pub.NMaxX is positive. With zero or a negative value the form just closes.
            if (Pub.NMaxX > 0L)
            {
                Pub.MCurveInterface.TChartCaption.Text = "温度曲线图—" + Pub.strOldprogammeName.Trim();
                Pub.MCurveInterface.ShowSelectLine();
                Pub.MCurveInterface.LoadInit();
            }
            base.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Pub.MCurrentForm = Pub.MCommunication;
            base.Close();
        }

        /// <summary>
        /// Runs four checks in order: the folder exists, the name has no forbidden characters, the
        /// name is not blank, and no .tesd of that name is in the folder. The first check to fail
        /// fills the Pub.Msgbox fields for languages 1 to 3, shows MsgForm modally and leaves this
        /// form open. Only when all four pass are the Pub fields set, the channel file written, the
        /// curve saved and reloaded, and the form closed.
        /// </summary>
        private void Bsure_Click(object sender, EventArgs e)
        {
            Pub.MCurveInterface.TopMost = false;
            // This is read from the model list before any check, so even a rejected save changes
            // Pub.ReplaceName. ReadReplaceModule builds its file name from it.
            Pub.ReplaceName = this.PModel.Text;
            string path = this.TFilePath.Text.Trim();
            if (!Directory.Exists(path))
            {
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = this.SmessageHeader;
                    Pub.MsgboxContent = "文件路径不存在！";
                    Pub.MsgboxSure = "确定";
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = this.SmessageHeader;
                    Pub.MsgboxContent = "The file path does not exit!";
                    Pub.MsgboxSure = "Sure";
                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = this.SmessageHeader;
                    Pub.MsgboxContent = "檔路徑不存在!";
                    Pub.MsgboxSure = "確定";
                }
                new MsgForm().ShowDialog();
            }
            else if (this.ProNameBox.Text.IndexOfAny(new char[] { '?', '/', '\\', '<', '>', ';', '*', '~', '!', '"', '|', ':', '\t' }) >= 0)
            {
                // The character test runs on the untrimmed text. A name of only spaces therefore
                // passes it and is stopped by the blank test that follows, while a tab anywhere in
                // the name is rejected here.
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = this.SmessageHeader;
                    Pub.MsgboxContent = this.SmessageNotFilename;
                    Pub.MsgboxSure = "确定";
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = this.SmessageHeader;
                    Pub.MsgboxContent = this.SmessageNotFilename;
                    Pub.MsgboxSure = "Sure";
                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = this.SmessageHeader;
                    Pub.MsgboxContent = this.SmessageNotFilename;
                    Pub.MsgboxSure = "確定";
                }
                new MsgForm().ShowDialog();
            }
            else if (this.ProNameBox.Text.Trim() == "")
            {
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = this.SmessageHeader;
                    Pub.MsgboxContent = this.SmessageFileName;
                    Pub.MsgboxSure = "确定";
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = this.SmessageHeader;
                    Pub.MsgboxContent = this.SmessageFileName;
                    Pub.MsgboxSure = "Sure";
                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = this.SmessageHeader;
                    Pub.MsgboxContent = this.SmessageFileName;
                    Pub.MsgboxSure = "確定";
                }
                new MsgForm().ShowDialog();
            }
            else
            {
                // Clearing AddDate makes the name exactly the trimmed box text. For folder
                // "C:\Data" and box " run1 ", the checked path is "C:\Data\run1.tesd".
                this.AddDate = "";
                path = path + @"\" + this.ProNameBox.Text.Trim() + ".tesd";
                try
                {
                    if (File.Exists(path))
                    {
                        if (Pub.WhichLanguage == 1)
                        {
                            Pub.MsgboxTitle = this.SmessageHeader;
                            Pub.MsgboxContent = "文件名已经存在,请输入一个新的名字!";
                            Pub.MsgboxSure = "确定";
                        }
                        else if (Pub.WhichLanguage == 2)
                        {
                            Pub.MsgboxTitle = this.SmessageHeader;
                            Pub.MsgboxContent = "The filename already exists. Type another filename!";
                            Pub.MsgboxSure = "Sure";
                        }
                        else if (Pub.WhichLanguage == 3)
                        {
                            Pub.MsgboxTitle = this.SmessageHeader;
                            Pub.MsgboxContent = "檔案名已經存在,請輸入一個新的名字!";
                            Pub.MsgboxSure = "確定";
                        }
                        new MsgForm().ShowDialog();
                        // Returning keeps the form open so a new name can be typed. Up to this
                        // point only ReplaceName and the curve window's TopMost flag have been
                        // changed.
                        return;
                    }
                }
                catch
                {
                    return;
                }
                // These Pub fields are set before SaveDownChannel runs, because it writes MidMa.mx
                // into Pub.DownTempFilePath.
                Pub.IfAlignment = false;
                Pub.DownTempFilePath = this.TFilePath.Text;
                Pub.CurveName = this.ProNameBox.Text.Trim() + this.AddDate;
                // Stores the folder that FilePathInit reads the next time the form loads.
                this.SaveLastDownLoadPath();
                // The saved curve is opened below, so its folder is the last opened one.
                this.SaveFilePath();
                // Pub.IfRealOrDown equal to 1 takes priority over any Pub.IfReplace value.
                // Otherwise, IfReplace 3 takes the replacement path, and both 1 and 2 fall through
                // to the plain save.
                if (Pub.IfRealOrDown == 1)
                {
                    // SaveDownChannel resets Pub.channels to zero and recounts it. After that
                    // call, it holds the selected channel count plus one, not Pub.DownHowChannels.
                    Pub.channels = Pub.DownHowChannels;
                    SaveDownChannel();
                    Pub.MCurveInterface.SaveRealDownPros();
                }
                else if (Pub.IfReplace == 3)
                {
                    // The replacement model is read first, so Pub.NMaxX, Pub.Frequency,
                    // Pub.DownTime and Pub.ReplaceData hold its contents before the channel file
                    // is written and ReplaceDownPros runs. A missing model file throws out of this
                    // handler.
                    Pub.channels = Pub.DownHowChannels;
                    this.ReadReplaceModule();
                    SaveDownChannel();
                    Pub.MCurveInterface.ReplaceDownPros();
                }
                else
                {
                    SaveDownChannel();
                    Pub.MCurveInterface.SaveDownPros();
                }
                Pub.IfFirstLoad = 1;
                Pub.CurveName = this.ProNameBox.Text.Trim() + this.AddDate;
                // IfReplace 2 points at a .mvt file of the same name, and every other value points
                // at .tesd. The strOld fields are then copied from the result, so a later Quit
                // restores this curve.
                if (Pub.IfReplace == 2)
                {
                    Pub.strFileName = Pub.DownTempFilePath + @"\" + Pub.CurveName + ".mvt";
                }
                else
                {
                    Pub.strFileName = Pub.DownTempFilePath + @"\" + Pub.CurveName + ".tesd";
                }
                Pub.strOldprogammeName = Pub.CurveName;
                Pub.strOldFileName = Pub.strFileName;
                // Both calls come after Pub.strFileName names the new file.
                Pub.MCurveInterface.ReadChannelsMaxXMaxY();
                Pub.MCurveInterface.LoadInit();
                base.Close();
            }
        }

        /// <summary>
        /// Opens the folder browser at the current path and changes the path only when the user
        /// confirms with OK.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.SelectedPath = this.TFilePath.Text;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.TFilePath.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Sets every caption for languages 1 to 3 and leaves the designer texts for any other
        /// value, then prepares Pub state and the inputs in a fixed order. The proposed name,
        /// InitTree and FilePathInit each have their own empty catch. An exception in the caption
        /// block, however, skips everything after it, including AddComBox and FilePathInit.
        /// </summary>
        private void FDownTemp_Load(object sender, EventArgs e)
        {
            try
            {
                if (Pub.WhichLanguage == 1)
                {
                    this.SAxisX = "时间(S)";
                    this.SAxisY = "温度(℃)";
                    this.ScharHead = "测试曲线图";
                    this.Sfile = "文件";
                    this.Text = "采集下载";
                    // Nodes[0] is the desktop node, and its children 0 and 1 are the documents and
                    // computer nodes, in the order InitializeComponent adds them.
                    this.treeView1.Nodes[0].Text = "文件管理";
                    this.treeView1.Nodes[0].Nodes[0].Text = "我的文档";
                    this.treeView1.Nodes[0].Nodes[1].Text = "我的电脑";
                    this.SmessageFileName = "制程名称不能为空,请先输入制程名称!";
                    this.SmessageNotFilename = "制程名称存在非法字符,请重新输入!";
                    this.SmessageHeader = "提示";
                    this.Bsure.Text = "保存";
                    this.BQuit.Text = "退出";
                    this.TDescreption = "企业名称:\r\n产品名称:\r\n测温周期:" + Pub.Frequency + "\r\n测温时间:" + Pub.DownTime + "\r\n打印时间:" + DateTime.Now + "\r\n操作员:\r\n审核员:";
                    this.CrafeName.Text = "工艺名称";
                    this.FileName.Text = "文件名称";
                    this.LFilePath.Text = "文件路径:";
                    this.StoveName.Text = "炉子名称";
                    this.ProductName.Text = "产品名称";
                    this.radioButton1.Text = "PCB板测试";
                    this.radioButton2.Text = " 模拟板测试";
                    this.radioButton3.Text = "替代测试";
                    this.ModelName.Text = "模型名称";
                    this.button1.Text = "修改路径";
                }
                else if (Pub.WhichLanguage == 2)
                {
                    this.SAxisX = "Time(S)";
                    this.SAxisY = "Temperature(℃)";
                    this.ScharHead = "CurvePreview";
                    this.Sfile = "File";
                    this.Text = "Download";
                    this.treeView1.Nodes[0].Text = "File Management ";
                    this.treeView1.Nodes[0].Nodes[0].Text = "My Documents ";
                    this.treeView1.Nodes[0].Nodes[1].Text = "My Computer";
                    this.SmessageFileName = "Not have the filename  ,please input the  filename!";
                    this.SmessageNotFilename = "The filename have illegal character,please input the right filename!";
                    this.SmessageHeader = "Tip";
                    this.Bsure.Text = "Save";
                    this.BQuit.Text = "Exit";
                    this.TDescreption = "Enterprise name:\r\nProduct name:\r\nTest cycle:" + Pub.Frequency + "\r\nTest time:" + Pub.DownTime + "\r\nPrint time:" + DateTime.Now + "\r\nOperator:\r\nAssessor:";
                    this.CrafeName.Text = "CraftName";
                    this.FileName.Text = "FileName";
                    this.LFilePath.Text = "FilePath:";
                    this.StoveName.Text = "StoveName";
                    this.ProductName.Text = "ProductName";
                    this.radioButton1.Text = "PCB board test";
                    this.radioButton2.Text = "Model board test";
                    this.radioButton3.Text = "Model-view-test";
                    this.ModelName.Text = "ModelName";
                    this.button1.Text = "ChangeDir";
                }
                else if (Pub.WhichLanguage == 3)
                {
                    this.SAxisX = "時間(S)";
                    this.SAxisY = "溫度(℃)";
                    this.ScharHead = "測試曲線圖";
                    this.Sfile = "文件";
                    this.Text = "採集下載";
                    this.treeView1.Nodes[0].Text = "文件管理";
                    this.treeView1.Nodes[0].Nodes[0].Text = "我的文檔";
                    this.treeView1.Nodes[0].Nodes[1].Text = "我的電腦";
                    this.SmessageFileName = "制程名稱不能為空,請先輸入制程名稱!";
                    this.SmessageNotFilename = "制程名稱存在非法字元,請重新輸入!";
                    this.SmessageHeader = "提示";
                    this.Bsure.Text = "保存";
                    this.BQuit.Text = "退出";
                    this.TDescreption = "企業名稱:\r\n產品名稱:\r\n測溫週期:" + Pub.Frequency + "\r\n測溫時間:" + Pub.DownTime + "\r\n列印時間:" + DateTime.Now + "\r\n操作員:\r\n審核員:";
                    this.CrafeName.Text = "工藝名稱";
                    this.FileName.Text = "檔案名稱";
                    this.LFilePath.Text = "檔案路徑:";
                    this.StoveName.Text = "爐子名稱";
                    this.ProductName.Text = "產品名稱";
                    this.radioButton1.Text = "PCB板測試";
                    this.radioButton2.Text = " 模擬板測試";
                    this.radioButton3.Text = "替代測試";
                    this.ModelName.Text = "模型名稱";
                    this.button1.Text = "修改路徑";
                }
                // Pub.strFileName is repointed to Pros\a.txt while the form is open. BQuit_Click
                // restores it from Pub.strOldFileName, and Bsure_Click replaces it with the saved
                // file.
                Pub.IfMouseDown = false;
                Pub.strFileName = System.Windows.Forms.Application.StartupPath;
                Pub.strFileName = Pub.strFileName + @"\Pros\a.txt";
                this.AddComBox();
                try
                {
                    // Proposes the same unpadded name as AddDate. If Pub.DownTime cannot be
                    // parsed, the box stays empty and the blank check in Bsure_Click blocks saving
                    // until a name is typed.
                    this.ProNameBox.Text = Convert.ToDateTime(Pub.DownTime).Year.ToString() + Convert.ToDateTime(Pub.DownTime).Month.ToString() + Convert.ToDateTime(Pub.DownTime).Day.ToString() + Convert.ToDateTime(Pub.DownTime).Hour.ToString() + Pub.DownWhichTimes;
                }
                catch
                {
                }
                try
                {
                    this.InitTree();
                }
                catch
                {
                }
                try
                {
                    this.FilePathInit();
                }
                catch
                {
                }
                // Resets the mode to 1 to match radioButton1, which the designer checks by
                // default.
                Pub.IfReplace = 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads only the first line of Data\LastDownLoadFile.las, as written by
        /// SaveLastDownLoadPath. An empty file gives null, which the text box turns into "";
        /// Directory.Exists then fails and the Pros folder is used. A missing file throws into the
        /// empty catch and leaves the path empty, which Bsure_Click then rejects.
        /// </summary>
        private void FilePathInit()
        {
            try
            {
                StreamReader reader = new StreamReader(System.Windows.Forms.Application.StartupPath + @"\Data\LastDownLoadFile.las", Encoding.Default);
                this.TFilePath.Text = reader.ReadLine();
                if (!Directory.Exists(this.TFilePath.Text.ToString()))
                {
                    this.TFilePath.Text = System.Windows.Forms.Application.StartupPath + @"\Pros";
                }
                reader.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rewrites the file with line curLine replaced, counting from 1. It reads the file whole
        /// into a builder, adds "\r\n" after every line, and writes the result back. Any exception,
        /// such as a missing file, is swallowed.
        /// </summary>
        public static void EditFile(int curLine, string newLineValue, string path)
        {
            try
            {
                StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read), Encoding.GetEncoding("utf-8"));
                string line = reader.ReadLine();
                StringBuilder builder = new StringBuilder();
                for (int i = 1; line != null; i++)
                {
                    builder.Append(line + "\r\n");
                    // When i reaches curLine - 1, the next line is read and dropped, and the new
                    // value takes its place in the next pass. For curLine 3 and lines a, b, c, d:
                    // pass 1 keeps a, pass 2 keeps b and discards c, pass 3 adds the new value,
                    // and pass 4 keeps d. A file of exactly two lines gets the value appended as
                    // its third line, and a file of one line is unchanged. curLine 1 never
                    // matches, so nothing is replaced.
                    if (i != (curLine - 1))
                    {
                        line = reader.ReadLine();
                    }
                    else
                    {
                        reader.ReadLine();
                        line = newLineValue;
                    }
                }
                reader.Close();
                // Reads as UTF-8 but writes with the StreamWriter default encoding, which is UTF-8
                // without a byte order mark, and replaces the whole file.
                StreamWriter writer = new StreamWriter(path);
                writer.Write(builder.ToString());
                writer.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads Data\channelscolor.txt as red, green and blue lines, one triple for each entry of
        /// Pub.GradeColor starting at index 0. Peek stops the loop at the end of the file. A
        /// trailing incomplete triple reads null lines, which Convert.ToInt32 turns into 0. A
        /// component outside 0 to 255 makes Color.FromArgb throw.
        /// </summary>
        private void GetChannelsColor()
        {
            int red;
            int green;
            int blue;
            string path = System.Windows.Forms.Application.StartupPath;
            path = path + @"\Data\channelscolor.txt";
            StreamReader reader = new StreamReader(path, Encoding.Default);
            for (int i = 0; reader.Peek() > 0; i++)
            {
                red = Convert.ToInt32(reader.ReadLine());
                green = Convert.ToInt32(reader.ReadLine());
                blue = Convert.ToInt32(reader.ReadLine());
                Pub.GradeColor[i] = Color.FromArgb(red, green, blue);
            }
            reader.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tree, the three hidden radio buttons and the four pick lists sit at
        /// x positions beyond the 372-pixel client width, so the visible form shows the name and
        /// path group and the two buttons. The node names ndMyComputer and ndMyDocument are the
        /// keys InitTree searches for. The image keys set here are the same keys the tree code
        /// assigns to new nodes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode("我的文档");
            System.Windows.Forms.TreeNode node2 = new System.Windows.Forms.TreeNode("我的电脑");
            System.Windows.Forms.TreeNode node3 = new System.Windows.Forms.TreeNode("桌面", new System.Windows.Forms.TreeNode[] {
            node,
            node2});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDownTemp));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Bsure = new System.Windows.Forms.Button();
            this.BQuit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.TFilePath = new System.Windows.Forms.TextBox();
            this.LFilePath = new System.Windows.Forms.Label();
            this.FileName = new System.Windows.Forms.Label();
            this.ProNameBox = new System.Windows.Forms.TextBox();
            this.PModel = new System.Windows.Forms.ComboBox();
            this.ModelName = new System.Windows.Forms.Label();
            this.PName = new System.Windows.Forms.ComboBox();
            this.ProductName = new System.Windows.Forms.Label();
            this.StoveComboBox = new System.Windows.Forms.ComboBox();
            this.CraftCombox = new System.Windows.Forms.ComboBox();
            this.StoveName = new System.Windows.Forms.Label();
            this.CrafeName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 1;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(611, 5);
            this.treeView1.Name = "treeView1";
            node.ImageKey = "Shell32 004.ico";
            node.Name = "ndMyDocument";
            node.SelectedImageKey = "Shell32 004.ico";
            node.Text = "我的文档";
            node2.ImageKey = "Shell32 016.ico";
            node2.Name = "ndMyComputer";
            node2.SelectedImageKey = "Shell32 016.ico";
            node2.Text = "我的电脑";
            node3.ImageKey = "Shell32 035.ico";
            node3.Name = "nddesktop";
            node3.SelectedImageKey = "Shell32 035.ico";
            node3.Text = "桌面";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            node3});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(200, 358);
            this.treeView1.TabIndex = 13;
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Shell32 035.ico");
            this.imageList1.Images.SetKeyName(1, "folder.ico");
            this.imageList1.Images.SetKeyName(2, "Shell32 016.ico");
            this.imageList1.Images.SetKeyName(3, "driver.ico");
            this.imageList1.Images.SetKeyName(4, "Shell32 035old.ico");
            this.imageList1.Images.SetKeyName(5, "driverold.ico");
            this.imageList1.Images.SetKeyName(6, "folderold.png");
            this.imageList1.Images.SetKeyName(7, "Shell32 017.ico");
            this.imageList1.Images.SetKeyName(8, "file.ico");
            this.imageList1.Images.SetKeyName(9, "File1.bmp");
            this.imageList1.Images.SetKeyName(10, "File.bmp");
            // 
            // Bsure
            // 
            this.Bsure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Bsure.Font = new System.Drawing.Font("宋体", 12F);
            this.Bsure.Location = new System.Drawing.Point(155, 182);
            this.Bsure.Name = "Bsure";
            this.Bsure.Size = new System.Drawing.Size(62, 41);
            this.Bsure.TabIndex = 11;
            this.Bsure.Text = "下载分析";
            this.Bsure.UseVisualStyleBackColor = true;
            this.Bsure.Click += new System.EventHandler(this.Bsure_Click);
            // 
            // BQuit
            // 
            this.BQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BQuit.Font = new System.Drawing.Font("宋体", 12F);
            this.BQuit.Location = new System.Drawing.Point(274, 182);
            this.BQuit.Name = "BQuit";
            this.BQuit.Size = new System.Drawing.Size(62, 41);
            this.BQuit.TabIndex = 10;
            this.BQuit.Text = "退出";
            this.BQuit.UseVisualStyleBackColor = true;
            this.BQuit.Click += new System.EventHandler(this.BQuit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.TFilePath);
            this.groupBox1.Controls.Add(this.LFilePath);
            this.groupBox1.Controls.Add(this.FileName);
            this.groupBox1.Controls.Add(this.ProNameBox);
            this.groupBox1.Location = new System.Drawing.Point(10, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 151);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Location = new System.Drawing.Point(47, 87);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(44, 32);
            this.button1.TabIndex = 20;
            this.button1.Text = "修改路径";
            this.toolTip1.SetToolTip(this.button1, "修改路径");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // TFilePath
            // 
            this.TFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.TFilePath.Location = new System.Drawing.Point(115, 50);
            this.TFilePath.Multiline = true;
            this.TFilePath.Name = "TFilePath";
            this.TFilePath.ReadOnly = true;
            this.TFilePath.Size = new System.Drawing.Size(223, 78);
            this.TFilePath.TabIndex = 12;
            // 
            // LFilePath
            // 
            this.LFilePath.Location = new System.Drawing.Point(8, 50);
            this.LFilePath.Name = "LFilePath";
            this.LFilePath.Size = new System.Drawing.Size(103, 18);
            this.LFilePath.TabIndex = 13;
            this.LFilePath.Text = "文件路径";
            this.LFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FileName
            // 
            this.FileName.Location = new System.Drawing.Point(6, 26);
            this.FileName.Name = "FileName";
            this.FileName.Size = new System.Drawing.Size(103, 18);
            this.FileName.TabIndex = 5;
            this.FileName.Text = "文件名称";
            this.FileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProNameBox
            // 
            this.ProNameBox.Location = new System.Drawing.Point(115, 23);
            this.ProNameBox.Name = "ProNameBox";
            this.ProNameBox.Size = new System.Drawing.Size(223, 21);
            this.ProNameBox.TabIndex = 4;
            // 
            // PModel
            // 
            this.PModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PModel.Enabled = false;
            this.PModel.FormattingEnabled = true;
            this.PModel.Location = new System.Drawing.Point(922, 169);
            this.PModel.Name = "PModel";
            this.PModel.Size = new System.Drawing.Size(223, 20);
            this.PModel.TabIndex = 19;
            // 
            // ModelName
            // 
            this.ModelName.Location = new System.Drawing.Point(815, 172);
            this.ModelName.Name = "ModelName";
            this.ModelName.Size = new System.Drawing.Size(103, 18);
            this.ModelName.TabIndex = 18;
            this.ModelName.Text = "模型名称";
            this.ModelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PName
            // 
            this.PName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PName.FormattingEnabled = true;
            this.PName.Location = new System.Drawing.Point(922, 143);
            this.PName.Name = "PName";
            this.PName.Size = new System.Drawing.Size(223, 20);
            this.PName.TabIndex = 15;
            this.PName.SelectedIndexChanged += new System.EventHandler(this.PName_SelectedIndexChanged);
            // 
            // ProductName
            // 
            this.ProductName.Location = new System.Drawing.Point(815, 146);
            this.ProductName.Name = "ProductName";
            this.ProductName.Size = new System.Drawing.Size(103, 18);
            this.ProductName.TabIndex = 14;
            this.ProductName.Text = "产品名称";
            this.ProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StoveComboBox
            // 
            this.StoveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StoveComboBox.FormattingEnabled = true;
            this.StoveComboBox.Location = new System.Drawing.Point(922, 117);
            this.StoveComboBox.Name = "StoveComboBox";
            this.StoveComboBox.Size = new System.Drawing.Size(223, 20);
            this.StoveComboBox.TabIndex = 11;
            // 
            // CraftCombox
            // 
            this.CraftCombox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CraftCombox.FormattingEnabled = true;
            this.CraftCombox.Location = new System.Drawing.Point(923, 89);
            this.CraftCombox.Name = "CraftCombox";
            this.CraftCombox.Size = new System.Drawing.Size(222, 20);
            this.CraftCombox.TabIndex = 10;
            // 
            // StoveName
            // 
            this.StoveName.Location = new System.Drawing.Point(815, 120);
            this.StoveName.Name = "StoveName";
            this.StoveName.Size = new System.Drawing.Size(103, 18);
            this.StoveName.TabIndex = 7;
            this.StoveName.Text = "炉子名称";
            this.StoveName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CrafeName
            // 
            this.CrafeName.Location = new System.Drawing.Point(815, 92);
            this.CrafeName.Name = "CrafeName";
            this.CrafeName.Size = new System.Drawing.Size(103, 18);
            this.CrafeName.TabIndex = 8;
            this.CrafeName.Text = "工艺名称";
            this.CrafeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Location = new System.Drawing.Point(817, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(370, 50);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(271, 20);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(71, 16);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "替代测试";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Visible = false;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(146, 20);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(83, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "模拟板测试";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Visible = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(19, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(77, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "PCB板测试";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Visible = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // FDownTemp
            // 
            this.AcceptButton = this.Bsure;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.BQuit;
            this.ClientSize = new System.Drawing.Size(372, 240);
            this.Controls.Add(this.PModel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ModelName);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.PName);
            this.Controls.Add(this.Bsure);
            this.Controls.Add(this.ProductName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BQuit);
            this.Controls.Add(this.CrafeName);
            this.Controls.Add(this.StoveComboBox);
            this.Controls.Add(this.StoveName);
            this.Controls.Add(this.CraftCombox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FDownTemp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "采集下载模块";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FDownTemp_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Finds the computer and documents nodes by Name under the desktop node. It then adds one
        /// node per drive and one per subfolder of the user's documents folder. Each added node
        /// keeps its full path in Tag, which treeView1_AfterExpand and treeView1_AfterSelect read;
        /// the three fixed nodes have no Tag. If a named node is missing, the null reference throws
        /// into the catch in FDownTemp_Load.
        /// </summary>
        private void InitTree()
        {
            TreeNode ndDesk = this.treeView1.Nodes[0];
            ndDesk.Expand();
            TreeNode ndMyComputer = null;
            TreeNode ndMyDocument = null;
            foreach (TreeNode nd in ndDesk.Nodes)
            {
                if (nd.Name == "ndMyComputer")
                {
                    ndMyComputer = nd;
                }
                if (nd.Name == "ndMyDocument")
                {
                    ndMyDocument = nd;
                }
            }
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                TreeNode ndDrv = new TreeNode(drive.Name);
                ndDrv.ImageKey = "driver.ico";
                ndDrv.SelectedImageKey = "driver.ico";
                ndDrv.Tag = drive.RootDirectory.FullName;
                ndMyComputer.Nodes.Add(ndDrv);
            }
            // An unreadable documents folder throws here after the drives are added. The computer
            // branch is then filled and the documents branch stays empty.
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DirectoryInfo personalDir = new DirectoryInfo(folderPath);
            foreach (DirectoryInfo dir in personalDir.GetDirectories())
            {
                TreeNode ndDir = new TreeNode(dir.Name);
                ndDir.ImageKey = "folder.ico";
                ndDir.SelectedImageKey = "folder.ico";
                ndDir.Tag = dir.FullName;
                ndMyDocument.Nodes.Add(ndDir);
            }
        }

        private void PName_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These three click handlers are the only code on this form that sets Pub.IfReplace, apart
        /// from FDownTemp_Load. Only mode 3 enables the model list, whose text Bsure_Click copies
        /// to Pub.ReplaceName.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked)
            {
                this.PModel.Enabled = false;
                Pub.IfReplace = 1;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            if (this.radioButton2.Checked)
            {
                this.PModel.Enabled = false;
                Pub.IfReplace = 2;
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            if (this.radioButton3.Checked)
            {
                this.PModel.Enabled = true;
                Pub.IfReplace = 3;
            }
        }

        /// <summary>
        /// Loads a replacement model from StartupPath\ReplaceModle\&lt;Pub.ReplaceName&gt;.rmo. The
        /// first line is the point count and the second the channel count. The next five lines are
        /// skipped, then come the frequency and the time text. After these come channels × points
        /// values, written channel by channel. For 2 channels of 3 points, the values sit on the
        /// tenth to fifteenth lines, and the first three fill ReplaceData[0, 0..2]. A missing file
        /// makes the StreamReader throw to the caller.
        /// </summary>
        private void ReadReplaceModule()
        {
            Pub.strFileName = System.Windows.Forms.Application.StartupPath + @"\ReplaceModle\" + Pub.ReplaceName + ".rmo";
            if (!File.Exists(Pub.strFileName))
            {
                Pub.strFileName = System.Windows.Forms.Application.StartupPath + @"\ReplaceModle\" + Pub.ReplaceName + ".rmo";
            }
            StreamReader reader = new StreamReader(Pub.strFileName, Encoding.UTF8);
            Pub.NMaxX = Convert.ToInt32(reader.ReadLine());
            Pub.channels2 = Convert.ToInt32(reader.ReadLine());
            reader.ReadLine();
            reader.ReadLine();
            reader.ReadLine();
            reader.ReadLine();
            reader.ReadLine();
            Pub.Frequency = Convert.ToDouble(reader.ReadLine());
            // Pub.DownTime is replaced here after the form proposed its name, so the name already
            // in the text box still reflects the earlier time.
            Pub.DownTime = reader.ReadLine();
            Pub.ReplaceData = new double[Pub.channels2, Pub.NMaxX];
            for (int i = 1; i <= Pub.channels2; i++)
            {
                for (int j = 1; j <= Pub.NMaxX; j++)
                {
                    Pub.ReplaceData[i - 1, j - 1] = Convert.ToDouble(reader.ReadLine());
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Builds a new channel section from Pub.DownChannelsNum and splices it into the text of
        /// the template Pub.strFileNameBefore + ".pa". The result is written to MidMa.mx in
        /// Pub.DownTempFilePath, replacing that file each time. Pub.channels is set to the number
        /// of channels written, including the averaging channel.
        /// </summary>
        internal static void SaveDownChannel()
        {
            string channelBlocks = null;
            Pub.channels = 0;
            int i;
            // Channel i of 1 to 24 is included when DownChannelsNum[i - 1] equals i. Its
            // seven-line block is "1", the name DownAllChannelsName[i], SName[i], the red, green
            // and blue of GradeColor[i - 1], and "1". If slots 0 and 2 hold 1 and 3, channels 1
            // and 3 are written, and Pub.channels becomes 3 once the average is added.
            for (i = 1; i <= 24; i++)
            {
                if (Pub.DownChannelsNum[i - 1] == i)
                {
                    Pub.channels++;
                    channelBlocks = string.Concat(new object[] { channelBlocks, "1\r\n", Pub.DownAllChannelsName[i], "\r\n", Pub.SName[i], "\r\n", Pub.GradeColor[i - 1].R, "\r\n", Pub.GradeColor[i - 1].G, "\r\n", Pub.GradeColor[i - 1].B, "\r\n1\r\n" });
                }
            }
            // i is declared outside the loop and ends at 25, so the average block uses
            // GradeColor[24]. The block starts with "2", is named Avg, and has an empty second
            // name line.
            channelBlocks = channelBlocks + "2\r\nAvg\r\n\r\n" + Pub.GradeColor[i - 1].R + "\r\n" + Pub.GradeColor[i - 1].G + "\r\n" + Pub.GradeColor[i - 1].B + "\r\n1\r\n";
            Pub.channels++;
            string channelSection = "Channels\r\n" + Pub.channels + "\r\n";
            channelSection = channelSection + channelBlocks;
            string output = string.Empty;
            StreamReader reader = new StreamReader(Pub.strFileNameBefore + ".pa");
            string input = reader.ReadToEnd();
            string[] lines = Regex.Split(input, "\r\n");
            int index = 0;
            int lineNumber = 0;
            bool inStove = false;
            // Template lines are dropped until a line reading exactly "Stove", which is kept along
            // with everything after it up to "Channels". A "Channels" line is recognised even
            // before "Stove". If there is no "Channels" line, index stays 0 and the output holds
            // only the copied lines, with no channel section.
            foreach (string line in lines)
            {
                lineNumber++;
                if (line == "Stove")
                {
                    inStove = true;
                }
                if ((line != "Channels") && (inStove != false))
                {
                    output = output + line + "\r\n";
                }
                else if (line == "Channels")
                {
                    // lineNumber is the 1-based position of "Channels", which is the 0-based index of
                    // the line after it, so the search below starts past the old header.
                    index = lineNumber;
                    break;
                }
            }
            if (index > 0)
            {
                output = output + channelSection;
                // The old channel lines are skipped by searching for "Endchannels", starting from
                // the line after "Channels". Copying restarts at that marker, so the new section
                // replaces everything between the two markers.
                for (i = index; i <= lines.Length; i++)
                {
                    if (lines[i] == "Endchannels")
                    {
                        index = i;
                        break;
                    }
                }
                // Regex.Split leaves an empty last element when the template ends in "\r\n", so in
                // that case the output ends with one extra blank line.
                for (i = index; i < lines.Length; i++)
                {
                    output = output + lines[i] + "\r\n";
                }
            }
            reader.Close();
            string path = Pub.DownTempFilePath + @"\MidMa.mx";
            StreamWriter writer = new StreamWriter(path);
            writer.Write(output);
            writer.Close();
        }

        /// <summary>
        /// Appends to name + AddDate + ".tesd" in the chosen folder, so an existing file gains the
        /// block at its end. The block is the point count, Pub.DownHowChannels, stove, craft and
        /// curve name, then the numbers 1 to Pub.NMaxX, one per line. Pub.strFileName is left
        /// pointing at that file.
        /// </summary>
        private void SavePros()
        {
            string path = this.TFilePath.Text + @"\" + this.ProNameBox.Text.Trim() + this.AddDate + ".tesd";
            StreamWriter writer = new StreamWriter(path, true);
            writer.WriteLine(Pub.NMaxX);
            writer.WriteLine(Pub.DownHowChannels);
            writer.WriteLine(this.StoveComboBox.Text.Trim());
            writer.WriteLine(this.CraftCombox.Text.Trim());
            writer.WriteLine(this.ProNameBox.Text.Trim() + this.AddDate);
            for (long i = 1L; i <= Pub.NMaxX; i++)
            {
                writer.WriteLine(i);
            }
            Pub.strFileName = path;
            writer.Close();
        }

        /// <summary>
        /// Through EditFile, the folder becomes the third line of Data\LastFile.las. The file needs
        /// at least two lines for the value to be written.
        /// </summary>
        private void SaveFilePath()
        {
            EditFile(3, this.TFilePath.Text, System.Windows.Forms.Application.StartupPath + @"\Data\LastFile.las");
        }

        /// <summary>
        /// Writes the folder and "\r\n" as UTF-8 with a byte order mark. FilePathInit reads it with
        /// Encoding.Default, and the mark lets that StreamReader detect UTF-8, so non-ASCII folder
        /// names come back intact. A failed delete is ignored because the writer overwrites the
        /// file anyway. A failure to write, such as a missing Data folder, throws to Bsure_Click.
        /// </summary>
        private void SaveLastDownLoadPath()
        {
            try
            {
                File.Delete(System.Windows.Forms.Application.StartupPath + @"\Data\LastDownLoadFile.las");
            }
            catch
            {
            }
            StreamWriter writer = new StreamWriter(System.Windows.Forms.Application.StartupPath + @"\Data\LastDownLoadFile.las", false, Encoding.UTF8);
            writer.Write(this.TFilePath.Text + "\r\n");
            writer.Close();
        }

        /// <summary>
        /// Fills one level ahead. When a node expands, each child with a path in Tag and no nodes
        /// yet receives its own subfolders, so those children show an expand sign before they are
        /// opened. Folders that cannot be listed are left without children.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // The desktop root is skipped because its children are the fixed nodes, which have no
            // Tag.
            if (e.Node.Parent != null)
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    // Nodes that are already filled are skipped, so expanding again adds no
                    // duplicates. A folder with no subfolders stays empty and is listed again each
                    // time its parent is expanded.
                    if (node.Tag != null && node.Nodes.Count == 0)
                    {
                        DirectoryInfo dir = new DirectoryInfo(node.Tag.ToString());
                        DirectoryInfo[] directories = null;
                        try
                        {
                            directories = dir.GetDirectories();
                        }
                        catch (IOException)
                        {
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                        if (directories != null)
                        {
                            foreach (DirectoryInfo subDir in directories)
                            {
                                TreeNode ndDir = new TreeNode(subDir.Name);
                                ndDir.ImageKey = "folder.ico";
                                ndDir.SelectedImageKey = "folder.ico";
                                ndDir.Tag = subDir.FullName;
                                node.Nodes.Add(ndDir);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only selections made with the mouse or keyboard change the caption and the path. For a
        /// node without Tag (the desktop, documents or computer node), its display text is copied
        /// in instead of a folder path, so the folder check in Bsure_Click decides whether saving
        /// can proceed.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if ((e.Action == TreeViewAction.ByKeyboard) || (e.Action == TreeViewAction.ByMouse))
            {
                if (e.Node.Tag == null)
                {
                    this.Text = e.Node.Text;
                    this.TFilePath.Text = e.Node.Text;
                }
                else
                {
                    this.Text = e.Node.Tag.ToString();
                    this.TFilePath.Text = e.Node.Tag.ToString();
                }
            }
            if (e.Node.Tag != null)
            {
                string str = e.Node.Tag.ToString();
                DirectoryInfo info = new DirectoryInfo(str);
                DirectoryInfo[] directories = null;
                try
                {
                    directories = info.GetDirectories();
                }
                catch
                {
                }
                FileInfo[] fileInfo = null;
                try
                {
                    fileInfo = info.GetFiles();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Adds the 0x20000 style bit to the style the base form supplies, each time the window
        /// handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style |= 0x20000;
                return createParams;
            }
        }

        /// <summary>
        /// Wraps one FolderBrowserDialog. DisplayDialog sets its description and shows it modally,
        /// Path returns the folder last chosen, and the parameterless overload uses a fixed prompt.
        /// The finalizer disposes the dialog when the wrapper is collected.
        /// </summary>
        public class FolderDialog : FolderNameEditor
        {
            // FolderBrowserDialog: Mono's FolderNameEditor.FolderBrowser throws NotImplementedException.
            private FolderBrowserDialog fDialog = new FolderBrowserDialog();

            public System.Windows.Forms.DialogResult DisplayDialog(string description)
            {
                this.fDialog.Description = description;
                return this.fDialog.ShowDialog();
            }

            public System.Windows.Forms.DialogResult DisplayDialog()
            {
                return this.DisplayDialog("请选择一个文件夹");
            }

            public string Path
            {
                get
                {
                    return this.fDialog.SelectedPath;
                }
            }

            ~FolderDialog()
            {
                this.fDialog.Dispose();
            }
        }
    }
}
