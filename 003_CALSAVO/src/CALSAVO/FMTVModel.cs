/*
 * A WinForms dialog that browses folders for ".mvt" profile files, lists them in a grid and hands
 * a chosen file to the curve window held in Pub.MCurveInterface, passing all state through static
 * Pub fields. On load it sets its texts by Pub.WhichLanguage, reads the start folder, builds the
 * folder tree, lists the folder's files and fills each row's details from the file header. Tree
 * selection, search and delete each rebuild the grid and then call FileDetail, which expects file
 * names in column 0 and the folder in TFilePath. Clicking a row sets Pub.SecondFileName and loads
 * it as a second curve. Open or a double-click keeps it and closes; quit restores the earlier file
 * and curve name and reloads the main chart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace CALSAVO
{
    public class FMTVModel : Form
    {
        #region 全局变量
        /// <summary>
        /// Localized message and caption texts, set only in FMTVModel_Load. Within this class only
        /// SmessageHeader and Smessage1 are read, by the delete confirmation. For a language value
        /// other than 1, 2 or 3 the message strings stay null.
        /// </summary>
        public string Smessage1;
        public string Smessage2;
        public string SmessageHeader;
        public string ScharHead;
        public string Sfile;
        public string SAxisX = "时间(S)";
        public string SAxisY = "温度(℃)";
        #endregion
        #region Form Declare

        private System.ComponentModel.IContainer components;
        private Button BDel;
        private ToolTip toolTip1;
        private TreeView treeView1;
        private ImageList imageList1;
        private Button Bquit;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column2;
        /// <summary>
        /// Columns by index: 0 file name, 1 and 2 dates, 3 and 4 header lines from the file.
        /// FileDetail, CellClick and BDel_Click all address cells by these indexes.
        /// </summary>
        public DataGridView FileListView;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column5;
        /// <summary>
        /// Holds the current folder path. Listing, detail reading, deleting and row clicks all
        /// build full paths as this text plus a backslash plus the name in column 0.
        /// </summary>
        private Label TFilePath;
        private Button BSearch;
        private TextBox BSearchBox;
        private Button BOpen;
        private GroupBox HistoryCurve;
        #endregion

        #region Construct
        public FMTVModel()
        {
            InitializeComponent();   
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// The old file name must be restored before ReadChannelsMaxXMaxY, which reads
        /// Pub.strFileName. Then the caption is reset and the main chart shows and reloads its
        /// lines before the dialog closes.
        /// </summary>
        private void Bquit_Click(object sender, EventArgs e)
        {
            Pub.IfSelectModelLine = false;
            Pub.IfAlignment = false;
            Pub.strFileName = Pub.strOldFileName;
            Pub.CurveName = Pub.strOldprogammeName;
            ReadChannelsMaxXMaxY();
            Pub.MCurveInterface.TChartCaption.Text = "温度曲线图—" + Pub.strOldprogammeName.Trim();
            Pub.MCurveInterface.ShowSelectLine();
            Pub.MCurveInterface.LoadInit();
            this.Close();
        }
        #endregion

        #region 窗体事件、方法
        /// <summary>
        /// Any other language value keeps the designer's Chinese texts. The calls after the
        /// branches run in a fixed order: FilePathInit sets TFilePath, which InitFileToList lists,
        /// and FileDetail then reads the rows that listing made.
        /// </summary>
        private void FMTVModel_Load(object sender, EventArgs e)
        {
            if (Pub.WhichLanguage == 1)
            {
                Smessage1 = "真的删除吗?";
                Smessage2 = "删除成功！";
                SmessageHeader = "提示";
                SAxisX = "时间(S)";
                SAxisY = "温度(℃)";
                ScharHead = "测试曲线图";
                Sfile = "文件";
                this.FileListView.Columns[0].HeaderCell.Value = "名称";
                this.FileListView.Columns[1].HeaderCell.Value = "创建时间";
                this.FileListView.Columns[2].HeaderCell.Value = "访问时间";
                this.treeView1.Nodes[0].Text = "文件管理";
                this.treeView1.Nodes[0].Nodes[0].Text = "我的文档";
                this.treeView1.Nodes[0].Nodes[1].Text = "我的电脑";
                this.Text = "模拟板曲线";
                toolTip1.SetToolTip(BDel, "删除");
                toolTip1.SetToolTip(BOpen, "打开");
                toolTip1.SetToolTip(Bquit, "退出");
                toolTip1.SetToolTip(BSearch, "查找");
            }
            else if (Pub.WhichLanguage == 2)
            {
                Smessage1 = "Are you sure want to delete it ?";
                Smessage2 = "Successfully deleted!";
                SmessageHeader = "Tip";
                SAxisX = "Time(S)";
                SAxisY = "Temperature(℃)";
                ScharHead = "CurvePreview";
                Sfile = "File";
                this.FileListView.Columns[0].HeaderCell.Value = "Name";
                this.FileListView.Columns[1].HeaderCell.Value = "CreateTime ";
                this.FileListView.Columns[2].HeaderCell.Value = "VisitTime ";
                this.treeView1.Nodes[0].Text = "File Management ";
                this.treeView1.Nodes[0].Nodes[0].Text = "My Documents ";
                this.treeView1.Nodes[0].Nodes[1].Text = "My Computer";
                this.Text = "Model PCB Curve";

                toolTip1.SetToolTip(BDel, "Delete");
                toolTip1.SetToolTip(BOpen, "Open");
                toolTip1.SetToolTip(Bquit, "Exit");
                toolTip1.SetToolTip(BSearch, "Search");
            }
            else if (Pub.WhichLanguage == 3)
            {
                Smessage1 = "真的刪除嗎?";
                Smessage2 = "刪除成功！";
                SmessageHeader = "提示";
                SAxisX = "時間(S)";
                SAxisY = "溫度(℃)";
                ScharHead = "測試曲線圖";
                Sfile = "文件";
                this.FileListView.Columns[0].HeaderCell.Value = "名稱";
                this.FileListView.Columns[1].HeaderCell.Value = "創建時間";
                this.FileListView.Columns[2].HeaderCell.Value = "访问時間";
                this.treeView1.Nodes[0].Text = "文件管理";
                this.treeView1.Nodes[0].Nodes[0].Text = "我的文檔";
                this.treeView1.Nodes[0].Nodes[1].Text = "我的電腦";
                this.Text = "模擬板曲線?";
                toolTip1.SetToolTip(BDel, "刪除");
                toolTip1.SetToolTip(BOpen, "打開");
                toolTip1.SetToolTip(Bquit, "退出");
                toolTip1.SetToolTip(BSearch, "查找");
            }      
            FilePathInit();
            InitTree();     
            InitFileToList();
            FileDetail();
        }
        /// <summary>
        /// Fills only the first level under the two fixed nodes. Deeper folders are added lazily by
        /// treeView1_AfterExpand. The lookup uses the node Names that InitializeComponent assigns,
        /// so renaming them there would leave these variables null and make the Add calls throw.
        /// </summary>
        private void InitTree()
        {
            TreeNode ndDesk = treeView1.Nodes[0];
            ndDesk.Expand();

            TreeNode ndMyComputer = null;
            TreeNode ndMyDocument = null;

            //一＝＝＝＝＝查找桌面下的两个节点
            foreach (TreeNode nd in ndDesk.Nodes)
            {
                if (nd.Name == "ndMyComputer")
                    ndMyComputer = nd; //找到：我的电脑
                else if (nd.Name == "ndMyDocument")
                    ndMyDocument = nd; //找到：我的文档
            }

            //二＝＝＝＝＝将系统中的驱动器加入到 我的电脑下
            DriveInfo[] driveList = DriveInfo.GetDrives();
            // Each drive node stores its root directory path in Tag. The select and expand
            // handlers treat any node with a Tag as a folder to list or fill.
            foreach (DriveInfo d in driveList)
            {
                TreeNode ndDrv = new TreeNode(d.Name);
                ndDrv.ImageKey = "driver.ico";
                ndDrv.SelectedImageKey = "driver.ico";
                ndDrv.Tag = d.RootDirectory.FullName;

                ndMyComputer.Nodes.Add(ndDrv); //加入到 我的电脑下
            }

            //三＝＝＝＝＝将用户文档下的目录项目加入到 我的文档下
            //用户文档夹

            string strpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // GetDirectories here has no try block, so a failure to read the documents folder
            // escapes to the Load handler.
            DirectoryInfo dd = new DirectoryInfo(strpath);
            DirectoryInfo[] ds = dd.GetDirectories();
            foreach (DirectoryInfo d in ds)
            {
                TreeNode ndDir = new TreeNode(d.Name);
                ndDir.ImageKey = "folder.ico";
                ndDir.SelectedImageKey = "folder.ico";
                ndDir.Tag = d.FullName;

                ndMyDocument.Nodes.Add(ndDir);
            }
        }
        /// <summary>
        /// For each row, reads the file's header lines and overwrites the detail cells. Rows whose
        /// file cannot be parsed keep their listing values. The loop stops one short of RowCount,
        /// so the grid's last row is never read. If a listed file is missing, the method returns at
        /// once, so later rows get no details.
        /// </summary>
        private void FileDetail()
        {
            string fileName = null;
            if (FileListView.RowCount > 0)
            {
                for (int i = 0; i < FileListView.RowCount - 1; i++)
                {
                    StreamReader objReader = null;
                    try
                    {
                        fileName = FileListView.Rows[i].Cells[0].Value.ToString();
                        fileName = TFilePath.Text + "\\" + fileName;
                        if (!File.Exists(fileName))
                        {
                            return;
                        }
                        objReader = new StreamReader(fileName, Encoding.UTF8);
                        // The profile file starts with two integer lines. Converting them makes a
                        // file with a non-numeric header throw, and the catch below then leaves
                        // that row with its listing dates and goes on with the next.
                        Convert.ToInt32(objReader.ReadLine());
                        Convert.ToInt32(objReader.ReadLine());
                        FileListView.Rows[i].Cells[4].Value = objReader.ReadLine();
                        FileListView.Rows[i].Cells[3].Value = objReader.ReadLine();
                        objReader.ReadLine();
                        objReader.ReadLine();
                        objReader.ReadLine();
                        objReader.ReadLine();
                        DateTime date = Convert.ToDateTime(objReader.ReadLine());
                        // Replaces the creation date from the file system with the date stored in
                        // the file. Month and day are not zero-padded, so the ninth day of March
                        // shows as year-3-9.
                        FileListView.Rows[i].Cells[1].Value = date.Year + "-" + date.Month + "-" + date.Day;
                    }
                    catch (Exception ex)
                    {
                    }
                    finally
                    {
                        if (objReader != null) objReader.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the grid from the files in TFilePath. If GetFiles fails, the grid is not
        /// cleared and keeps its old rows. Each Rows.Add appends one row, so index k always
        /// addresses the row just added.
        /// </summary>
        private void InitFileToList()
        {
            string path = TFilePath.Text;
            DirectoryInfo dir = new DirectoryInfo(path);

            try
            {
                dir.GetDirectories();
            }
            catch { }

            FileInfo[] fileinfos = null;
            try
            {
                fileinfos = dir.GetFiles();
            }
            catch { }

            if (fileinfos != null)
            {
                //在表格中列出下级文件夹和文件
                FileListView.Rows.Clear();
                int k = 0;
                //将文件显示到listview中
                foreach (FileInfo f in fileinfos)
                {
                    // This matches ".mvt" anywhere in the name after the first character, not only
                    // as the extension; ".mvt.pa" side files are left out. A name that starts with
                    // ".mvt" is not listed.
                    if (f.Name.IndexOf(".mvt") > 0 & f.Name.IndexOf(".mvt.pa") < 0)
                    {
                        FileListView.Rows.Add();
                        FileListView.Rows[k].Cells[0].Value = f.Name;
                        FileListView.Rows[k].Cells[1].Value = f.CreationTime.ToShortDateString();
                        FileListView.Rows[k].Cells[2].Value = f.LastWriteTime.ToShortDateString();                        
                        k++;
                        
                    }
                }
            }
            // Runs even when the listing failed. It points Pub.strFileName at the current curve
            // name's ".mvt" file in this folder.
            try
            {
                Pub.strFileName = path + "\\" + Pub.CurveName + ".mvt";
            }
            catch
            { }
        }
        /// <summary>
        /// Chooses the largest unit the size reaches and divides by it. For example, 1536 bytes is
        /// at least 1024 but below 1024*1024, so it formats as "1.50 KB". Sizes under 1024 show as
        /// whole bytes.
        /// </summary>
        private string GetFileSize(FileInfo file)
        {
            string sFileSize = null;
            long lngSize = file.Length;
            if (lngSize >= 1024 * 1024 * 1024)
            {
                sFileSize = string.Format("{0:########0.00} GB", ((Double)lngSize) / (1024 * 1024 * 1024));
            }
            else if (lngSize >= 1024 * 1024)
            {
                sFileSize = string.Format("{0:####0.00} MB", ((Double)lngSize) / (1024 * 1024));
            }
            else if (lngSize >= 1024)
            {
                sFileSize = string.Format("{0:####0.00} KB", ((Double)lngSize) / 1024);
            }
            else
            {
                sFileSize = string.Format("{0} Bytes", lngSize);
            }
            return sFileSize;
        }
        /// <summary>
        /// Reads the first three lines of Pub.strFileName into the shared maximum X, channel count
        /// and stove name. If reading stops with an exception, the fields already assigned keep
        /// their new values and the rest keep their old ones. This reader uses Encoding.Default,
        /// while FileDetail reads the same kind of file as UTF-8.
        /// </summary>
        private void ReadChannelsMaxXMaxY()
        {   
            StreamReader objReader = null;
            try
            {
                objReader = new StreamReader(Pub.strFileName, Encoding.Default);
                Pub.NMaxX = Convert.ToInt32(objReader.ReadLine());
                Pub.channels = Convert.ToInt32(objReader.ReadLine());
                Pub.StoveName = objReader.ReadLine();
            }
            catch { }
            finally
            {
                if (objReader != null) objReader.Close();
            }
        }
        /// <summary>
        /// Reads LastFile.las from the Data folder under Application.StartupPath.
        /// </summary>
        private void FilePathInit()
        {
            try
            {
                // Only the third line of LastFile.las is kept as the folder. If that folder does
                // not exist, or the file cannot be read, the Pros folder under the startup path is
                // used. EditFile writes the file as UTF-8.
                StreamReader objReader = new StreamReader(Application.StartupPath + "\\Data\\LastFile.las", Encoding.UTF8);
                TFilePath.Text = objReader.ReadLine();
                TFilePath.Text = objReader.ReadLine();
                TFilePath.Text = objReader.ReadLine();
                if (!Directory.Exists(TFilePath.Text.ToString()))
                {
                    TFilePath.Text = Application.StartupPath + "\\Pros";
                }
                objReader.Close();
            }
            catch
            {
                TFilePath.Text = Application.StartupPath + "\\Pros";
            }
        }
        #endregion
        #region Search
        /// <summary>
        /// Search text is matched with String.IndexOf(string), which is case-sensitive, against the
        /// whole file name. An empty box lists every ".mvt" file, the same as InitFileToList. The
        /// search covers only the folder in TFilePath, not its subfolders.
        /// </summary>
        private void BSearch_Click(object sender, EventArgs e)
        {
            string sSearch = BSearchBox.Text.Trim();
            string strFilePath = TFilePath.Text;
            TFilePath.Text = strFilePath;
            DirectoryInfo dir = new DirectoryInfo(strFilePath);

            try
            {
                dir.GetDirectories();
            }
            catch { }

            FileInfo[] fileinfos = null;
            try
            {
                fileinfos = dir.GetFiles();
            }
            catch { }

            if (fileinfos != null)
            {
                //在表格中列出下级文件夹和文件
                int k = 0;
                FileListView.Rows.Clear();
                //将文件显示到listview中

                foreach (FileInfo f in fileinfos)
                {
                    // Because the filters use the non-short-circuit &, all three IndexOf calls are
                    // evaluated for every file. The result is the same as with &&.
                    if (sSearch != "")
                    {
                        if (f.Name.IndexOf(".mvt") > 0 & f.Name.IndexOf(".mvt.pa") < 0 & f.Name.IndexOf(sSearch) >= 0)
                        {   
                            FileListView.Rows.Add();
                            FileListView.Rows[k].Cells[0].Value = f.Name;
                            FileListView.Rows[k].Cells[1].Value = f.CreationTime.ToShortDateString();
                            FileListView.Rows[k].Cells[2].Value = f.LastWriteTime.ToShortDateString();
                            k++;
                        }
                    }
                    else
                    {
                        if (f.Name.IndexOf(".mvt") > 0 & f.Name.IndexOf(".mvt.pa") < 0)
                        {
                            FileListView.Rows.Add();
                            FileListView.Rows[k].Cells[0].Value = f.Name;
                            FileListView.Rows[k].Cells[1].Value = f.CreationTime.ToShortDateString();
                            FileListView.Rows[k].Cells[2].Value = f.LastWriteTime.ToShortDateString();
                            k++;
                        }
                    }
                }
            }
            FileDetail();
        }
        #endregion
        #region Del&Open
        /// <summary>
        /// Only cells in column 0 with a value count, so a row selected by any other cell is not
        /// deleted. The delete runs only when MsgForm leaves Pub.MsgboxResult as "Yes".
        /// </summary>
        private void BDel_Click(object sender, EventArgs e)
        {
            // As in the history-curve window: confirm with MsgForm, then delete each file whose
            // name cell is selected, with its .pa file, and list the folder again.
            Pub.IfShowCancel = true;
            Pub.MsgboxTitle = SmessageHeader;
            Pub.MsgboxContent = Smessage1;
            Pub.MsgboxCancel = Pub.WhichLanguage == 2 ? "Cancel" : "取消";
            Pub.MsgboxSure = Pub.WhichLanguage == 2 ? "Sure" : Pub.WhichLanguage == 3 ? "確定" : "确定";
            new MsgForm().ShowDialog();
            if (Pub.MsgboxResult == "Yes")
            {
                foreach (DataGridViewCell dc in FileListView.SelectedCells)
                {
                    if (dc.RowIndex >= 0 & dc.ColumnIndex == 0 & dc.Value != null)
                    {
                        try
                        {
                            // For a cell "x.mvt" this removes "x.mvt" and then "x.mvt.pa". If the
                            // first delete throws, the second is skipped and the error is
                            // swallowed.
                            File.Delete(TFilePath.Text + "\\" + dc.Value);
                            File.Delete(TFilePath.Text + "\\" + dc.Value + ".pa");
                        }
                        catch
                        {
                        }
                    }
                }
                // The grid is rebuilt from disk rather than by removing rows, so rows whose delete
                // failed stay listed.
                InitFileToList();
                FileDetail();
            }
        }
        /// <summary>
        /// Does not set a file itself. It loads whatever Pub.SecondFileName holds, normally set by
        /// the last row click.
        /// </summary>
        private void BOpen_Click(object sender, EventArgs e)
        {
            Pub.IfSelectModelLine = true;
            Pub.MCurveInterface.LoadSecondCurves();
            this.Close();
        }
        #endregion

        #region FileList
        private void FileListView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Each valid click loads the row's file as a second curve at once, before Open or a
        /// double-click confirms it.
        /// </summary>
        private void FileListView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 & e.RowIndex < FileListView.Rows.Count - 1)
            {
                // The name is cut at the first ".mvt" and the extension is added back. For
                // example, "a.mvt.bak" becomes "a.mvt". RowIndex -1 is the header row and the
                // last row is the empty placeholder; both are ignored.
                Pub.SecondFileName = FileListView.Rows[e.RowIndex].Cells[0].Value.ToString().Substring(0, FileListView.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf(".mvt"));
                Pub.SecondFileName = TFilePath.Text + "\\" + Pub.SecondFileName.Trim() + ".mvt";
                // The path uses TFilePath, so it follows the folder last chosen in the tree.
                Pub.MCurveInterface.LoadSecondCurves();
            }
        }
        /// <summary>
        /// The double-click also fires CellClick first, so the file has already been loaded as the
        /// second curve. This handler marks it as chosen and closes the dialog.
        /// </summary>
        private void FileListView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click (RowIndex -1) chooses no file.
            if (e.RowIndex < 0) { return; }
            Pub.IfSelectModelLine = true;
            Pub.MCurveInterface.LoadSecondCurves();
            this.Close();
        }
        #endregion

        #region TreeView
        /// <summary>
        /// Only mouse and keyboard selections change the caption and the path label. Other
        /// selections still list the folder. Nodes without a Tag, such as the three fixed nodes,
        /// only set the caption and label from their text and list nothing.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
            {
                if (e.Node.Tag == null)
                {
                    this.Text = e.Node.Text;
                    TFilePath.Text = e.Node.Text;
                }
                else
                {
                    this.Text = e.Node.Tag.ToString();
                    TFilePath.Text = e.Node.Tag.ToString();
                }
            }

            if (e.Node.Tag != null)
            {
                string MyPath = e.Node.Tag.ToString();
                DirectoryInfo dir = new DirectoryInfo(MyPath);

                DirectoryInfo[] subDirs = null;
                try
                {
                    subDirs = dir.GetDirectories();
                }
                catch { }

                if (subDirs != null)
                {
                    //在表格中列出下级文件夹和文件
                    int k = 0;
                    FileListView.Rows.Clear();

                    //显示下级文件夹
                    foreach (DirectoryInfo d in subDirs)
                    {
                        // Folders are shown only when ".mvt" appears in their name after the first
                        // character. They use the text in cell 1 in place of a date.
                        if (d.Name.IndexOf(".mvt") > 0)
                        {
                            FileListView.Rows.Add();
                            FileListView.Rows[k].Cells[0].Value = d.Name;
                            FileListView.Rows[k].Cells[1].Value = "文件夹";
                            FileListView.Rows[k].Cells[2].Value = "";
                            k++;
                        }
                    }
                }

                //显示文件
                FileInfo[] fileinfos = null;
                try
                {
                    fileinfos = dir.GetFiles();
                }
                catch { }

                // FileDetail runs only when the file listing succeeded. An unreadable folder
                // leaves the grid as the directory step left it.
                if (fileinfos != null)
                {
                    //在表格中列出下级文件夹和文件
                    int k = 0;
                    FileListView.Rows.Clear();
                    //将文件显示到listview中
                    foreach (FileInfo f in fileinfos)
                    {
                        if (f.Name.IndexOf(".mvt") > 0 & f.Name.IndexOf(".mvt.pa") < 0)
                        {
                            FileListView.Rows.Add();
                            FileListView.Rows[k].Cells[0].Value = f.Name;
                            FileListView.Rows[k].Cells[1].Value = f.CreationTime.ToShortDateString();
                            FileListView.Rows[k].Cells[2].Value = f.LastWriteTime.ToShortDateString();
                            k++;
                        }
                    }
                    FileDetail();
                }
            }
        }
        /// <summary>
        /// Works one level ahead. Expanding a node fills its children's subfolders, so those
        /// children can show their own expand marks. Only IOException and
        /// UnauthorizedAccessException are caught; any other error from GetDirectories escapes the
        /// handler.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null) return;

            //现在的策略是根据路径来判断，所以根本就不用加空格节点
            foreach (TreeNode nd in e.Node.Nodes)
            {
                // A child that already has nodes was filled on an earlier expand.
                if (nd.Tag == null || nd.Nodes.Count > 0) continue;  //对于userhome没有附加路径信息，所以不进行填充

                DirectoryInfo myDir = new DirectoryInfo(nd.Tag.ToString());

                DirectoryInfo[] subDirs = null;
                try
                {
                    subDirs = myDir.GetDirectories();
                }
                catch (System.IO.IOException)
                { }
                catch (System.UnauthorizedAccessException)
                { }

                if (subDirs != null)
                {
                    foreach (DirectoryInfo d in subDirs)
                    {
                        TreeNode ndDir = new TreeNode(d.Name);
                        ndDir.ImageKey = "folder.ico";
                        ndDir.SelectedImageKey = "folder.ico";
                        ndDir.Tag = d.FullName;

                        nd.Nodes.Add(ndDir);
                    }
                }
            }
        }
        #endregion
        #region Dispose
        
        /// <summary>
        /// Disposes the designer container that owns imageList1 and toolTip1, then lets the base
        /// Form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the controls. Tree nodes are named "ndMyDocument" and "ndMyComputer" for
        /// InitTree, and the image keys "folder.ico" and "driver.ico" are the ones the tree code
        /// assigns. The grid columns are added in the order that fixes the cell indexes 0 to 4 used
        /// elsewhere.
        /// </summary>
        private void InitializeComponent()
        {            
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMTVModel));
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("我的文档");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("我的电脑");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("文件管理", new System.Windows.Forms.TreeNode[] {
            treeNode27,
            treeNode28});
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            BDel = new System.Windows.Forms.Button();
            treeView1 = new System.Windows.Forms.TreeView();
            imageList1 = new System.Windows.Forms.ImageList(this.components);
            Bquit = new System.Windows.Forms.Button();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            FileListView = new System.Windows.Forms.DataGridView();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            TFilePath = new System.Windows.Forms.Label();
            BSearch = new System.Windows.Forms.Button();
            BSearchBox = new System.Windows.Forms.TextBox();
            BOpen = new System.Windows.Forms.Button();
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            HistoryCurve = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).BeginInit();
            HistoryCurve.SuspendLayout();
            this.SuspendLayout();
            // 
            // BDel
            // 
            BDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BDel.BackgroundImage")));
            BDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            BDel.Location = new System.Drawing.Point(383, 424);
            BDel.Name = "BDel";
            BDel.Size = new System.Drawing.Size(62, 41);
            BDel.TabIndex = 16;
            this.toolTip1.SetToolTip(BDel, "删除");
            BDel.UseVisualStyleBackColor = true;
            BDel.Click += new System.EventHandler(this.BDel_Click);
            // 
            // treeView1
            // 
            treeView1.BackColor = System.Drawing.SystemColors.Control;
            treeView1.HideSelection = false;
            treeView1.ImageIndex = 1;
            treeView1.ImageList = this.imageList1;
            treeView1.Location = new System.Drawing.Point(6, 20);
            treeView1.Name = "treeView1";
            treeNode27.ImageKey = "Shell32 004.ico";
            treeNode27.Name = "ndMyDocument";
            treeNode27.SelectedImageKey = "Shell32 004.ico";
            treeNode27.Text = "我的文档";
            treeNode28.ImageKey = "Shell32 016.ico";
            treeNode28.Name = "ndMyComputer";
            treeNode28.SelectedImageKey = "Shell32 016.ico";
            treeNode28.Text = "我的电脑";
            treeNode29.ImageKey = "Shell32 035.ico";
            treeNode29.Name = "nddesktop";
            treeNode29.SelectedImageKey = "Shell32 035.ico";
            treeNode29.Text = "文件管理";
            treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode29});
            treeView1.SelectedImageIndex = 6;
            treeView1.Size = new System.Drawing.Size(180, 380);
            treeView1.TabIndex = 14;
            treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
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
            this.imageList1.Images.SetKeyName(6, "Shell32 017.ico");
            this.imageList1.Images.SetKeyName(7, "file.ico");
            this.imageList1.Images.SetKeyName(8, "File.bmp");
            this.imageList1.Images.SetKeyName(9, "folderold.png");
            // 
            // Bquit
            // 
            Bquit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Bquit.BackgroundImage")));
            Bquit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Bquit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Bquit.Location = new System.Drawing.Point(632, 424);
            Bquit.Name = "Bquit";
            Bquit.Size = new System.Drawing.Size(62, 41);
            Bquit.TabIndex = 18;
            this.toolTip1.SetToolTip(Bquit, "退出");
            Bquit.UseVisualStyleBackColor = true;
            Bquit.Click += new System.EventHandler(this.Bquit_Click);
            // 
            // Column1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 115;
            // 
            // Column4
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column4.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column4.HeaderText = "工艺名称";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 155;
            // 
            // Column2
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column2.HeaderText = "大小";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 70;
            // 
            // FileListView
            // 
            this.FileListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileListView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.FileListView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FileListView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.FileListView.ColumnHeadersHeight = 22;
            this.FileListView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FileListView.DefaultCellStyle = dataGridViewCellStyle5;
            this.FileListView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.FileListView.Location = new System.Drawing.Point(197, 50);
            this.FileListView.Name = "FileListView";
            this.FileListView.ReadOnly = true;
            this.FileListView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FileListView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.FileListView.RowHeadersVisible = false;
            this.FileListView.RowHeadersWidth = 25;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            this.FileListView.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.FileListView.RowTemplate.Height = 23;
            this.FileListView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.FileListView.Size = new System.Drawing.Size(547, 350);
            this.FileListView.TabIndex = 16;
            this.FileListView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FileListView_CellClick);
            this.FileListView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FileListView_CellContentClick);
            this.FileListView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FileListView_CellDoubleClick);
            // 
            // Column3
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column3.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column3.HeaderText = "创建时间";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 70;
            // 
            // Column5
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column5.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column5.HeaderText = "炉子";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 120;
            // 
            // TFilePath
            // 
            TFilePath.Location = new System.Drawing.Point(9, 411);
            TFilePath.Name = "TFilePath";
            TFilePath.Size = new System.Drawing.Size(368, 69);
            TFilePath.TabIndex = 17;
            TFilePath.Text = "label1";
            // 
            // BSearch
            // 
            BSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BSearch.BackgroundImage")));
            BSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            BSearch.Location = new System.Drawing.Point(639, 12);
            BSearch.Name = "BSearch";
            BSearch.Size = new System.Drawing.Size(51, 32);
            BSearch.TabIndex = 2;
            this.toolTip1.SetToolTip(BSearch, "查找");
            BSearch.UseVisualStyleBackColor = true;
            BSearch.Click += new System.EventHandler(this.BSearch_Click);
            // 
            // BSearchBox
            // 
            BSearchBox.BackColor = System.Drawing.Color.White;
            BSearchBox.Location = new System.Drawing.Point(197, 19);
            BSearchBox.Name = "BSearchBox";
            BSearchBox.Size = new System.Drawing.Size(425, 21);
            BSearchBox.TabIndex = 0;
            // 
            // BOpen
            // 
            BOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BOpen.BackgroundImage")));
            BOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            BOpen.Location = new System.Drawing.Point(513, 424);
            BOpen.Name = "BOpen";
            BOpen.Size = new System.Drawing.Size(62, 41);
            BOpen.TabIndex = 15;
            this.toolTip1.SetToolTip(BOpen, "打开");
            BOpen.UseVisualStyleBackColor = true;
            BOpen.Click += new System.EventHandler(this.BOpen_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // HistoryCurve
            // 
            HistoryCurve.BackColor = System.Drawing.SystemColors.Control;
            HistoryCurve.Controls.Add(this.FileListView);
            HistoryCurve.Controls.Add(BSearch);
            HistoryCurve.Controls.Add(treeView1);
            HistoryCurve.Controls.Add(BSearchBox);
            HistoryCurve.Location = new System.Drawing.Point(4, 0);
            HistoryCurve.Name = "HistoryCurve";
            HistoryCurve.Size = new System.Drawing.Size(750, 408);
            HistoryCurve.TabIndex = 14;
            HistoryCurve.TabStop = false;
            // 
            // FMTVModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(759, 481);
            this.ControlBox = false;
            this.Controls.Add(BDel);
            this.Controls.Add(Bquit);
            this.Controls.Add(TFilePath);
            this.Controls.Add(BOpen);
            this.Controls.Add(HistoryCurve);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FMTVModel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FMTVModel";
            this.Load += new System.EventHandler(this.FMTVModel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).EndInit();
            HistoryCurve.ResumeLayout(false);
            HistoryCurve.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
