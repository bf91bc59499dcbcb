/*
 * Lets the user browse folders for saved .tesd test files and hands the chosen folder and file
 * names to other forms through the shared Pub state. On load it sets the texts for
 * Pub.WhichLanguage and restores the last folder from LastFile.las into the TFilePath label. It
 * then builds a folder tree of My Documents and the drives and lists the matching files with their
 * dates. A worker thread sends FileDetail to the UI thread, which reads each listed file's header
 * lines into the grid columns; picking a tree folder relists the grid and runs FileDetail
 * directly. TFilePath is the shared state: listing, header reading and the Open button all build
 * paths from its text.
 */
namespace CALSAVO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class OpenFile : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Column 0 holds the file name, 1 the creation date (later replaced from the header), 2
        /// the last-write date (hidden after load), 3 the craft name and 4 the stove name.
        /// </summary>
        public DataGridView FileListView;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private GroupBox HistoryCurve;
        private ImageList imageList1;
        /// <summary>
        /// Worker started in Load; its only job is to marshal FileDetail onto the UI thread.
        /// FileDetail, BOpen and Bquit abort it, and any failure of Abort is swallowed.
        /// </summary>
        private Thread ReadFile;
        /// <summary>
        /// Load replaces these texts for language 1, 2 or 3; for any other value the axis texts
        /// keep these initial values and the remaining S* strings stay null.
        /// </summary>
        public string SAxisX = "时间(S)";
        public string SAxisY = "温度(℃)";
        public string ScharHead;
        public string Sfile;
        public string Smessage1;
        public string Smessage2;
        public string SmessageHeader;
        private ToolTip toolTip1;
        /// <summary>
        /// Current folder. FileDetail, InitFileToList and BOpen_Click all build paths from its
        /// Text, so it must be set before they run.
        /// </summary>
        private Label TFilePath;
        private TreeView treeView1;
        private Button BOpen;
        private Button Bquit;

        public OpenFile()
        {
            this.InitializeComponent();
        }

        private void OpenFile_Load(object sender, EventArgs e)
        {
            // Only the values 1, 2 and 3 are handled; any other value leaves the Chinese designer
            // texts on the grid headers, tree nodes and buttons.
            if (Pub.WhichLanguage == 1)
            {
                this.Smessage1 = "真的删除吗?";
                this.Smessage2 = "删除成功！";
                this.SmessageHeader = "提示";
                this.SAxisX = "时间(S)";
                this.SAxisY = "温度(℃)";
                this.ScharHead = "测试曲线图";
                this.Sfile = "文件";
                this.FileListView.Columns[0].HeaderCell.Value = "名称";
                this.FileListView.Columns[1].HeaderCell.Value = "创建时间";
                this.FileListView.Columns[2].HeaderCell.Value = "访问时间";
                this.FileListView.Columns[3].HeaderCell.Value = "工艺名称";
                this.FileListView.Columns[4].HeaderCell.Value = "炉子名称";
                this.treeView1.Nodes[0].Text = "文件管理";
                this.treeView1.Nodes[0].Nodes[0].Text = "我的文档";
                this.treeView1.Nodes[0].Nodes[1].Text = "我的电脑";
                this.Text = "历史曲线";
                this.toolTip1.SetToolTip(this.BOpen, "打开");
                this.toolTip1.SetToolTip(this.Bquit, "退出");
            }
            else if (Pub.WhichLanguage == 2)
            {
                this.Smessage1 = "Are you sure want to delete it ?";
                this.Smessage2 = "Successfully deleted!";
                this.SmessageHeader = "Tip";
                this.SAxisX = "Time(S)";
                this.SAxisY = "Temperature(℃)";
                this.ScharHead = "CurvePreview";
                this.Sfile = "File";
                this.FileListView.Columns[0].HeaderCell.Value = "Name";
                this.FileListView.Columns[1].HeaderCell.Value = "CreateTime ";
                this.FileListView.Columns[2].HeaderCell.Value = "VisitTime ";
                this.FileListView.Columns[3].HeaderCell.Value = "CraftName";
                this.FileListView.Columns[4].HeaderCell.Value = "StoveName";
                this.treeView1.Nodes[0].Text = "File Management ";
                this.treeView1.Nodes[0].Nodes[0].Text = "My Documents ";
                this.treeView1.Nodes[0].Nodes[1].Text = "My Computer";
                this.Text = "HistoryCurve";
                this.toolTip1.SetToolTip(this.BOpen, "Open");
                this.toolTip1.SetToolTip(this.Bquit, "Exit");
            }
            else if (Pub.WhichLanguage == 3)
            {
                this.Smessage1 = "真的刪除嗎?";
                this.Smessage2 = "刪除成功！";
                this.SmessageHeader = "提示";
                this.SAxisX = "時間(S)";
                this.SAxisY = "溫度(℃)";
                this.ScharHead = "測試曲線圖";
                this.Sfile = "文件";
                this.FileListView.Columns[0].HeaderCell.Value = "名稱";
                this.FileListView.Columns[1].HeaderCell.Value = "創建時間";
                this.FileListView.Columns[2].HeaderCell.Value = "访问時間";
                this.FileListView.Columns[3].HeaderCell.Value = "工藝名稱";
                this.FileListView.Columns[4].HeaderCell.Value = "爐子名稱";
                this.treeView1.Nodes[0].Text = "文件管理";
                this.treeView1.Nodes[0].Nodes[0].Text = "我的文檔";
                this.treeView1.Nodes[0].Nodes[1].Text = "我的電腦";
                this.Text = "歷史曲線";
                this.toolTip1.SetToolTip(this.BOpen, "打開");
                this.toolTip1.SetToolTip(this.Bquit, "退出");
            }
            // The order matters: FilePathInit fills TFilePath, which InitFileToList reads, and
            // InitTree needs the named tree nodes created in InitializeComponent.
            this.FilePathInit();
            this.InitTree();
            this.InitFileToList();
            // Column 2 is hidden, although FileDetail still writes the sixth header line into it.
            this.FileListView.Columns[2].Visible = false;
            this.FileListView.Rows[0].Selected = false;
            // The header pass starts only after the grid has been filled, so it sees the full row
            // list.
            this.ReadFile = new Thread(new ThreadStart(this.FileDetail));
            this.ReadFile.Start();
        }

        /// <summary>
        /// Fills the detail columns from each listed file's header, row by row, always on the UI
        /// thread: the ReadFile thread started in Load hands the pass over and waits, and a picked
        /// folder calls it directly.
        /// The last grid row is skipped because it is the empty new-row placeholder.
        /// </summary>
        public void FileDetail()
        {
            if (this.FileListView.InvokeRequired)
            {
                this.FileListView.Invoke(new MethodInvoker(this.FileDetail));
                return;
            }
            string fileName = null;
            int index = 0;
            // Indexes 0 through RowCount - 2 are visited; with RowCount 4, rows 0, 1 and 2 are
            // read.
            while ((this.FileListView.RowCount > 0) && ((this.FileListView.RowCount - 1) > index))
            {
                try
                {
                    // If the cell is empty, ToString throws and fileName keeps its previous value.
                    // On the first row that value is null, so File.Exists fails and the pass ends.
                    fileName = this.FileListView.Rows[index].Cells[0].Value.ToString();
                    fileName = this.TFilePath.Text + @"\" + fileName;
                }
                catch
                {
                }
                // The first missing file ends the whole pass, so later rows keep their listing
                // dates and get no header fields.
                if (!File.Exists(fileName))
                {
                    return;
                }
                StreamReader reader = new StreamReader(fileName, Encoding.UTF8);
                try
                {
                    Convert.ToInt32(reader.ReadLine());
                    Convert.ToInt32(reader.ReadLine());
                    this.FileListView.Rows[index].Cells[4].Value = reader.ReadLine();
                    this.FileListView.Rows[index].Cells[3].Value = reader.ReadLine();
                    reader.ReadLine();
                    this.FileListView.Rows[index].Cells[2].Value = reader.ReadLine();
                    reader.ReadLine();
                    reader.ReadLine();
                    this.FileListView.Rows[index].Cells[1].Value = reader.ReadLine();
                }
                catch
                {
                }
                reader.Close();
                index++;
                // After the last row, sort glyphs are shown on every header and the worker, which
                // is still waiting inside Invoke, is aborted.
                if (index >= (this.FileListView.RowCount - 1))
                {
                    try
                    {
                        this.FileListView.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        this.FileListView.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        this.FileListView.Columns[2].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        this.FileListView.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        this.FileListView.Columns[4].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        this.ReadFile.Abort();
                    }
                    catch
                    {
                    }
                }
                // The pass runs on the UI thread, so DoEvents lets the form repaint and take input
                // between files.
                Application.DoEvents();
            }
        }

        private void InitTree()
        {
            // The fixed nodes are found by Name, not by position. If ndMyComputer or ndMyDocument
            // is missing, the Add calls below throw on a null node.
            TreeNode nodeRoot = this.treeView1.Nodes[0];
            nodeRoot.Expand();
            TreeNode nodeMyComputer = null;
            TreeNode nodeMyDoc = null;
            foreach (TreeNode node in nodeRoot.Nodes)
            {
                if (node.Name == "ndMyComputer")
                {
                    nodeMyComputer = node;
                }
                if (node.Name == "ndMyDocument")
                {
                    nodeMyDoc = node;
                }
            }
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                // Each drive node's Tag holds its root path. AfterSelect and AfterExpand read
                // folders only from nodes that have a Tag.
                TreeNode nodeDrv = new TreeNode(drive.Name);
                nodeDrv.ImageKey = "driver.ico";
                nodeDrv.SelectedImageKey = "driver.ico";
                nodeDrv.Tag = drive.RootDirectory.FullName;
                nodeMyComputer.Nodes.Add(nodeDrv);
            }
            // Only the first level of My Documents is added here; deeper levels are filled in by
            // treeView1_AfterExpand.
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DirectoryInfo curDir = new DirectoryInfo(folderPath);
            DirectoryInfo[] directories = curDir.GetDirectories();
            foreach (DirectoryInfo dir in directories)
            {
                TreeNode node = new TreeNode(dir.Name);
                node.ImageKey = "folder.ico";
                node.SelectedImageKey = "folder.ico";
                node.Tag = dir.FullName;
                nodeMyDoc.Nodes.Add(node);
            }
        }

        private void InitFileToList()
        {
            string path = this.TFilePath.Text;
            DirectoryInfo info = new DirectoryInfo(path);
            try
            {
                // The folders read here are not used.
                info.GetDirectories();
            }
            catch
            {
            }
            FileInfo[] files = null;
            try
            {
                // If the folder cannot be read, files stays null and the grid keeps its earlier
                // rows.
                files = info.GetFiles();
            }
            catch
            {
            }
            if (files != null)
            {
                this.FileListView.Rows.Clear();
                int row = 0;
                foreach (FileInfo file in files)
                {
                    // Lists names containing ".tesd" after the first character, except those
                    // containing ".tesd.pa" or ".tesd.pra".
                    if (((file.Name.IndexOf(".tesd") > 0) & (file.Name.IndexOf(".tesd.pa") <= 0)) && (file.Name.IndexOf(".tesd.pra") < 0))
                    {
                        this.FileListView.Rows.Add();
                        this.FileListView.Rows[row].Cells[0].Value = file.Name;
                        this.FileListView.Rows[row].Cells[1].Value = file.CreationTime.ToShortDateString();
                        this.FileListView.Rows[row].Cells[2].Value = file.LastWriteTime.ToShortDateString();
                        row++;
                    }
                }
            }
            this.FileListView.AllowUserToResizeRows = false;
            try
            {
                // With a path of C:\Pros and a CurveName of A, strFileName becomes C:\Pros\A.tesd.
                // ReadChannelsMaxXMaxY reads from this path.
                Pub.strFileName = path + @"\" + Pub.CurveName + ".tesd";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each unit is chosen by the largest power of 1024 the length reaches. For example, 1536
        /// bytes gives "1.50 KB" and 1048576 gives "1.00 MB".
        /// </summary>
        private string GetFileSize(FileInfo file)
        {
            long length = file.Length;
            if (length >= 0x40000000L)
            {
                return string.Format("{0:########0.00} GB", ((double) length) / 1073741824.0);
            }
            if (length >= 0x100000L)
            {
                return string.Format("{0:####0.00} MB", ((double) length) / 1048576.0);
            }
            if (length >= 0x400L)
            {
                return string.Format("{0:####0.00} KB", ((double) length) / 1024.0);
            }
            return string.Format("{0} Bytes", length);
        }

        /// <summary>
        /// Reads the first three header lines of Pub.strFileName into Pub.NMaxX, Pub.channels and
        /// Pub.StoveName. On any failure the values read so far are kept and the rest are left
        /// unchanged.
        /// </summary>
        private void ReadChannelsMaxXMaxY()
        {
            try
            {
                StreamReader reader = new StreamReader(Pub.strFileName, Encoding.Default);
                Pub.NMaxX = Convert.ToInt32(reader.ReadLine());
                Pub.channels = Convert.ToInt32(reader.ReadLine());
                Pub.StoveName = reader.ReadLine();
                reader.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// LastFile.las holds the folder on its third line; the first two lines are skipped. If
        /// that folder is gone, or LastFile.las cannot be read, the Pros folder under the program
        /// directory is used.
        /// </summary>
        private void FilePathInit()
        {
            try
            {
                StreamReader reader = new StreamReader(Application.StartupPath + @"\Data\LastFile.las", Encoding.UTF8);
                this.TFilePath.Text = reader.ReadLine();
                this.TFilePath.Text = reader.ReadLine();
                this.TFilePath.Text = reader.ReadLine();
                if (!Directory.Exists(this.TFilePath.Text.ToString()))
                {
                    this.TFilePath.Text = Application.StartupPath + @"\Pros";
                }
                reader.Close();
            }
            catch
            {
                this.TFilePath.Text = Application.StartupPath + @"\Pros";
            }
        }

        private void BOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // The header pass is stopped before the grid selection is read, so it does not
                // change rows while they are collected.
                this.ReadFile.Abort();
            }
            catch
            {
            }
            Pub.SPCFileName = this.TFilePath.Text;
            // The list is cleared first so it holds only the current selection. Only cells in
            // column 0 add a name, so each selected row is added once per selected name cell.
            Pub.Mspc.listBox1.Items.Clear();
            foreach (DataGridViewCell cell in this.FileListView.SelectedCells)
            {
                try
                {
                    if ((cell.RowIndex >= 0) & (cell.ColumnIndex == 0))
                    {
                        Pub.Mspc.listBox1.Items.Add(this.FileListView.Rows[cell.RowIndex].Cells[0].Value);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Subfolders are loaded one level ahead: expanding a node fills its children, so the
        /// children can show expand marks. The root is skipped because its children are the fixed
        /// nodes.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null)
            {
                return;
            }
            foreach (TreeNode node in e.Node.Nodes)
            {
                // A child that already has its subfolders (an earlier expand) is not loaded again.
                if ((node.Tag != null) && (node.Nodes.Count == 0))
                {
                    DirectoryInfo curDir = new DirectoryInfo(node.Tag.ToString());
                    DirectoryInfo[] directories = null;
                    try
                    {
                        // A drive that is not ready or a folder that access is denied to throws
                        // here; that child is left without subfolders.
                        directories = curDir.GetDirectories();
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    if (directories != null)
                    {
                        foreach (DirectoryInfo dir in directories)
                        {
                            TreeNode nodeChild = new TreeNode(dir.Name);
                            nodeChild.ImageKey = "folder.ico";
                            nodeChild.SelectedImageKey = "folder.ico";
                            nodeChild.Tag = dir.FullName;
                            node.Nodes.Add(nodeChild);
                        }
                    }
                }
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The window title and TFilePath follow only user selections. A selection made in code
            // relists the grid without changing TFilePath.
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
                string path = e.Node.Tag.ToString();
                DirectoryInfo info = new DirectoryInfo(path);
                DirectoryInfo[] directories = null;
                try
                {
                    directories = info.GetDirectories();
                }
                catch
                {
                }
                if (directories != null)
                {
                    int index = 0;
                    // Subfolder names containing .tesd are listed as folder rows. If GetFiles
                    // succeeds below, the grid is cleared again, so these rows remain only when
                    // the files cannot be read.
                    this.FileListView.Rows.Clear();
                    foreach (DirectoryInfo dir in directories)
                    {
                        if (dir.Name.IndexOf(".tesd") > 0)
                        {
                            this.FileListView.Rows.Add();
                            this.FileListView.Rows[index].Cells[0].Value = dir.Name;
                            this.FileListView.Rows[index].Cells[1].Value = "文件夹";
                            this.FileListView.Rows[index].Cells[2].Value = "";
                            index++;
                        }
                    }
                }
                FileInfo[] files = null;
                try
                {
                    files = info.GetFiles();
                }
                catch
                {
                }
                if (files != null)
                {
                    int row = 0;
                    this.FileListView.Rows.Clear();
                    foreach (FileInfo file in files)
                    {
                        // Like InitFileToList, this filter drops ".tesd.pa" and ".tesd.pra" names.
                        if (((file.Name.IndexOf(".tesd") > 0) & (file.Name.IndexOf(".tesd.pa") < 0)) && (file.Name.IndexOf(".tesd.pra") < 0))
                        {
                            this.FileListView.Rows.Add();
                            this.FileListView.Rows[row].Cells[0].Value = file.Name;
                            this.FileListView.Rows[row].Cells[1].Value = file.CreationTime.ToShortDateString();
                            this.FileListView.Rows[row].Cells[2].Value = file.LastWriteTime.ToShortDateString();
                            row++;
                        }
                    }
                    // This runs on the UI thread, so FileDetail skips Invoke and reads headers at
                    // once, using the TFilePath set above.
                    this.FileDetail();
                }
            }
        }

        /// <summary>
        /// Stops the header pass. When the form is shown with ShowDialog, the button's DialogResult
        /// of Cancel then closes it.
        /// </summary>
        private void Bquit_Click(object sender, EventArgs e)
        {
            try
            {
                this.ReadFile.Abort();
            }
            catch
            {
            }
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
        /// Builds the controls. The tree nodes get the names ndMyDocument and ndMyComputer that
        /// InitTree looks up, and imageList1 gets the keys folder.ico and driver.ico that the tree
        /// code assigns to nodes. Load and the two buttons are wired to their handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            TreeNode node = new TreeNode("我的文档");
            TreeNode node2 = new TreeNode("我的电脑");
            TreeNode node3 = new TreeNode("文件管理", new TreeNode[] { node, node2 });
            ComponentResourceManager manager = new ComponentResourceManager(typeof(OpenFile));
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            this.HistoryCurve = new GroupBox();
            this.FileListView = new DataGridView();
            this.treeView1 = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.BOpen = new Button();
            this.TFilePath = new Label();
            this.Bquit = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.HistoryCurve.SuspendLayout();
            ((ISupportInitialize) this.FileListView).BeginInit();
            base.SuspendLayout();
            this.HistoryCurve.Controls.Add(this.FileListView);
            this.HistoryCurve.Controls.Add(this.treeView1);
            this.HistoryCurve.Location = new Point(4, 0);
            this.HistoryCurve.Name = "HistoryCurve";
            this.HistoryCurve.Size = new Size(0x344, 0x198);
            this.HistoryCurve.TabIndex = 14;
            this.HistoryCurve.TabStop = false;
            this.FileListView.BackgroundColor = SystemColors.Control;
            this.FileListView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.FileListView.ColumnHeadersDefaultCellStyle = style;
            this.FileListView.ColumnHeadersHeight = 0x16;
            this.FileListView.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5 });
            this.FileListView.Location = new Point(0xc0, 20);
            this.FileListView.Name = "FileListView";
            this.FileListView.ReadOnly = true;
            this.FileListView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = Color.White;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.FileListView.RowHeadersDefaultCellStyle = style2;
            this.FileListView.RowHeadersVisible = false;
            this.FileListView.RowHeadersWidth = 0x19;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Control;
            this.FileListView.RowsDefaultCellStyle = style3;
            this.FileListView.RowTemplate.Height = 0x17;
            this.FileListView.ScrollBars = ScrollBars.Vertical;
            this.FileListView.Size = new Size(0x27c, 0x15e);
            this.FileListView.TabIndex = 0x10;
            this.treeView1.BackColor = SystemColors.Control;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 1;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new Point(6, 20);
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
            node3.Text = "文件管理";
            this.treeView1.Nodes.AddRange(new TreeNode[] { node3 });
            this.treeView1.SelectedImageIndex = 6;
            this.treeView1.Size = new Size(180, 380);
            this.treeView1.TabIndex = 14;
            this.treeView1.AfterExpand += new TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.imageList1.ImageStream = (ImageListStreamer) manager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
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
            this.BOpen.BackgroundImageLayout = ImageLayout.Stretch;
            this.BOpen.Font = new Font("宋体", 12f);
            this.BOpen.Location = new Point(0x23c, 0x1a8);
            this.BOpen.Name = "BOpen";
            this.BOpen.Size = new Size(0x3e, 0x29);
            this.BOpen.TabIndex = 15;
            this.BOpen.Text = "打开";
            this.toolTip1.SetToolTip(this.BOpen, "打开");
            this.BOpen.UseVisualStyleBackColor = true;
            this.BOpen.Click += new EventHandler(this.BOpen_Click);
            this.TFilePath.Location = new Point(8, 0x19b);
            this.TFilePath.Name = "TFilePath";
            this.TFilePath.Size = new Size(0x1b2, 0x3d);
            this.TFilePath.TabIndex = 0x11;
            this.TFilePath.Text = "label1";
            this.Bquit.BackgroundImageLayout = ImageLayout.Stretch;
            this.Bquit.DialogResult = DialogResult.Cancel;
            this.Bquit.Font = new Font("宋体", 12f);
            this.Bquit.Location = new Point(0x2b3, 0x1a8);
            this.Bquit.Name = "Bquit";
            this.Bquit.Size = new Size(0x3e, 0x29);
            this.Bquit.TabIndex = 0x12;
            this.Bquit.Text = "退出";
            this.toolTip1.SetToolTip(this.Bquit, "退出");
            this.Bquit.UseVisualStyleBackColor = true;
            this.Bquit.Click += new EventHandler(this.Bquit_Click);
            this.toolTip1.IsBalloon = true;
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = Color.FromArgb(0xa5, 200, 0xf3);
            style4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Column1.DefaultCellStyle = style4;
            this.Column1.HeaderText = "名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 0xfa;
            style5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style5.BackColor = Color.FromArgb(0xa5, 200, 0xf3);
            style5.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Column2.DefaultCellStyle = style5;
            this.Column2.HeaderText = "大小";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 130;
            style6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style6.BackColor = Color.FromArgb(0xa5, 200, 0xf3);
            style6.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Column3.DefaultCellStyle = style6;
            this.Column3.HeaderText = "创建时间";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 0x62;
            style7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style7.BackColor = Color.FromArgb(0xa5, 200, 0xf3);
            style7.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Column4.DefaultCellStyle = style7;
            this.Column4.HeaderText = "工艺名称";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 140;
            style8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style8.BackColor = Color.FromArgb(0xa5, 200, 0xf3);
            style8.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Column5.DefaultCellStyle = style8;
            this.Column5.HeaderText = "炉子";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 110;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(0x34d, 0x1e1);
            base.ControlBox = false;
            base.Controls.Add(this.HistoryCurve);
            base.Controls.Add(this.BOpen);
            base.Controls.Add(this.TFilePath);
            base.Controls.Add(this.Bquit);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "OpenFile";
            this.Text = "OpenFile";
            base.Load += new EventHandler(this.OpenFile_Load);
            this.HistoryCurve.ResumeLayout(false);
            ((ISupportInitialize) this.FileListView).EndInit();
            base.ResumeLayout(false);
        }
    }
}
