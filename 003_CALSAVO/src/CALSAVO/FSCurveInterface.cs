/*
 * Lets the user browse folders for curve files whose names contain ".tesd", lists them with
 * details read from each file's header, and picks one as a second curve for the main curve form.
 * On Load, the folder comes from LastFile.las, the drive and document trees are built, and the
 * grid is filled. A worker thread then hands FileDetail to the UI thread to fill the header
 * columns. Tree selection, search and load all write rows the same way and depend on FileDetail,
 * which opens files from the folder shown in the TFilePath label, so that label must hold the
 * folder before rows are listed. A row click stores the chosen path in Pub.SecondFileName and asks
 * the main form for a preview; Open or a double-click loads it, while Exit restores the earlier
 * curve.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;


            

using System.Threading;

namespace CALSAVO
{
	public class FSCurveInterface : System.Windows.Forms.Form
	{
        /// <summary>
        /// Smessage1 through Sfile start null and are only filled when Load matches language 1, 2
        /// or 3; the two axis labels start with the Chinese texts.
        /// </summary>
        public string Smessage1 = null;
        public string Smessage2 = null;
        public string SmessageHeader = null;
        public string ScharHead = null;
        public string Sfile = null;
        public string SAxisX = "时间(S)";
        public string SAxisY = "温度(℃)";

		/// <summary>
		/// Created anew on each Load; its only work is to pass FileDetail to the UI thread.
		/// </summary>
		System.Threading.Thread ReadFile;

		public FSCurveInterface()
		{
			//
			// Windows 窗体设计器支持所必需的

			InitializeComponent();
		}


        /// <summary>
        /// Languages 1, 2 and 3 set every caption; any other value keeps the designer texts and the
        /// field defaults. After that, the order matters: FilePathInit must set TFilePath before
        /// InitFileToList reads it.
        /// </summary>
        private void FSCurveInterface_Load(object sender, EventArgs e)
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
                FileListView.Columns[0].HeaderCell.Value = "文件名称";
                FileListView.Columns[2].HeaderCell.Value = "产品名称";
                FileListView.Columns[1].HeaderCell.Value = "下载时间";
                FileListView.Columns[3].HeaderCell.Value = "工艺名称";
                FileListView.Columns[4].HeaderCell.Value = "炉子名称";
                this.Text = "曲线窗体";
                BSearch.Text = "查找";
                BOpen.Text = "打开";
                Bquit.Text = "退出";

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
                FileListView.Columns[0].HeaderCell.Value = "FileName";
                FileListView.Columns[2].HeaderCell.Value = "ProductName";
                FileListView.Columns[1].HeaderCell.Value = "LoadTime ";
                FileListView.Columns[3].HeaderCell.Value = "CraftName";
                FileListView.Columns[4].HeaderCell.Value = "StoveName";
                this.Text = "Curves";
                BSearch.Text = "Search";
                BOpen.Text = "Open";
                Bquit.Text = "Exit";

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
                FileListView.Columns[0].HeaderCell.Value = "文檔名稱";
                FileListView.Columns[2].HeaderCell.Value = "產品名稱";
                FileListView.Columns[1].HeaderCell.Value = "下載時間";
                FileListView.Columns[3].HeaderCell.Value = "工藝名稱";
                FileListView.Columns[4].HeaderCell.Value = "爐子名稱";
                this.Text = "歷史曲線";
                BSearch.Text = "查找";
                BOpen.Text = "打開";
                Bquit.Text = "退出";
            }

            FilePathInit();
            InitTree();
            InitFileToList();
            // Column 2 receives the sixth header line in FileDetail but stays hidden.
            FileListView.Columns[2].Visible = false;
            // Clears the selection the grid gives its first row, so no file looks chosen before a
            // click.
            FileListView.Rows[0].Selected = false;

            // The header columns are filled after the list is built, by a pass that a separate thread
            // hands to the UI thread (see FileDetail), so Load returns before any file has been read.
            ReadFile = new Thread(new ThreadStart(FileDetail));
            ReadFile.Start();


        }


       //检查当然存储的文档里面 去读所有的文档
       public void FileDetail()
        {
            // Only the UI thread may touch the grid: the worker runs the pass there and waits.
            if (FileListView.InvokeRequired)
            {
                FileListView.Invoke(new MethodInvoker(FileDetail));
                return;
            }
            // If a row's name cell is empty, the catch below leaves this holding the previous
            // row's path. On the first row that is null, File.Exists returns false, and the pass
            // ends.
            string strFileName1 = null;

            int i = 0;

            // Reads rows 0 to RowCount-2 and leaves the last row unread; for example, a RowCount
            // of 4 reads rows 0, 1 and 2.
            while (FileListView.RowCount > 0 & FileListView.RowCount - 1 > i)
            {
                try
                {
                    strFileName1 = FileListView.Rows[i].Cells[0].Value.ToString();
                    strFileName1 = TFilePath.Text + "\\" + strFileName1;
                }
                catch
                {

                }
               
                // A row whose file is missing ends the whole pass, so its row and all later rows
                // keep the values the listing wrote.
                if (!System.IO.File.Exists(strFileName1)) { return; }

                // Header lines are read as UTF-8, while ReadChannelsMaxXMaxY reads the same first
                // three lines with the system default encoding.
                System.IO.StreamReader PrFile = new StreamReader( strFileName1, Encoding.UTF8);

                try
                {
                // The first two lines must parse as integers and are otherwise discarded; a
                // non-numeric line jumps to the catch before any cell of this row is changed.
                Convert.ToInt32(PrFile.ReadLine());
                Convert.ToInt32(PrFile.ReadLine());
                FileListView.Rows[i].Cells[4].Value = PrFile.ReadLine();
                FileListView.Rows[i].Cells[3].Value = PrFile.ReadLine();
                PrFile.ReadLine();
                FileListView.Rows[i].Cells[2].Value = PrFile.ReadLine();
                PrFile.ReadLine();
                PrFile.ReadLine();
                FileListView.Rows[i].Cells[1].Value = PrFile.ReadLine();
                 }
                catch
                {

                }
            PrFile.Close();
            i++;

            // This runs after the last row read. It only changes the header arrows; the rows are
            // not reordered here.
            if (i >= FileListView.RowCount - 1)
            {

                try
                {
                    FileListView.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    FileListView.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    FileListView.Columns[2].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    FileListView.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    FileListView.Columns[4].HeaderCell.SortGlyphDirection = SortOrder.Descending;

                    // Aborts the worker thread that is waiting in Invoke; any exception from this
                    // or from the glyphs is swallowed.
                    ReadFile.Abort();
                }
                catch
                { }
            }

            // This lets the grid repaint between files.
            Application.DoEvents();
            
            }
        }



              
        // 初始化树形视图
        private void InitTree()
        {
            // Relies on the designer tree: one root whose children are named ndMyComputer and
            // ndMyDocument. Each node added here keeps its full path in Tag, which AfterExpand and
            // AfterSelect read.
            TreeNode nodeRoot    = treeView1.Nodes[0];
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

            //处理我的电脑
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                // Drive nodes get no children here; their subfolders are loaded when My Computer
                // is expanded.
                TreeNode nodeDrv = new TreeNode(drive.Name);
                nodeDrv.ImageKey = "driver.ico";
                nodeDrv.SelectedImageKey = "driver.ico";
                nodeDrv.Tag = drive.RootDirectory.FullName;
                nodeMyComputer.Nodes.Add(nodeDrv);
            }

            //处理我的文档
            string strPersonalPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Only the first level of the Personal folder is listed; deeper levels come from
            // AfterExpand.
            DirectoryInfo curDir   = new DirectoryInfo(strPersonalPath);
            DirectoryInfo[] dirSubs = curDir.GetDirectories();
            foreach (DirectoryInfo dir in dirSubs)
            {
                TreeNode node = new TreeNode(dir.Name);
                node.ImageKey = "folder.ico";
                node.SelectedImageKey = "folder.ico";
                node.Tag = dir.FullName;
                nodeMyDoc.Nodes.Add(node);
            }
        }

        //初始化文件和目录到ListView中显示
        private void InitFileToList()
        {
          string filepath=TFilePath.Text ;
            DirectoryInfo filedir = new DirectoryInfo(filepath);

            try
            {
                filedir.GetDirectories();
            }
            catch
            { }

            FileInfo[] FileSubs = null;
            
            try
            {
                // If the folder cannot be read, FileSubs stays null and the grid keeps the rows it
                // already had.
                FileSubs = filedir.GetFiles();
            }
            catch
            { }

           if(FileSubs!=null)
            {
           FileListView.Rows.Clear();

            int i = 0;

            foreach (FileInfo fir in FileSubs)
            {
              // The name must contain ".tesd" after its first character, and ".tesd.pa" and
              // ".tesd.pra" side files are left out. For example, "a.tesd" is listed and
              // "a.tesd.pa" is not.
              if (fir.Name.IndexOf(".tesd") > 0 & fir.Name.IndexOf(".tesd.pa") <= 0 & fir.Name.IndexOf(".tesd.pra") < 0)
              {
           
                // The rows were cleared first, so the row just added sits at index i.
                FileListView.Rows.Add();
                FileListView.Rows[i].Cells[0].Value = fir.Name;
                // Both dates are temporary; FileDetail overwrites columns 1 and 2 from the file
                // header.
                FileListView.Rows[i].Cells[1].Value = fir.CreationTime.ToShortDateString();
                FileListView.Rows[i].Cells[2].Value = fir.LastWriteTime.ToShortDateString();
                i++;
                }
           }
       }

            FileListView.AllowUserToResizeRows = false;

            try
            {
                // Builds the default curve path from the current folder and Pub.CurveName. For
                // example, CurveName "A" in the Pros folder gives "...\\Pros\\A.tesd".
                Pub.strFileName = filepath + "\\" + Pub.CurveName + ".tesd";
            }
            catch { }
        }


        //File Size

        private string GetFileSize(FileInfo file)
        {
            // Picks the largest unit the length reaches and shows two decimals. For example, 1536
            // bytes gives "1.50 KB", and 512 gives "512 Bytes". Each threshold, up to
            // 1024*1024*1024, still fits in an int.
            string fileSize = null;
            long len = file.Length;
               if (len >= 1024 * 1024 * 1024)
            {
                fileSize = string.Format("{0:########0.00} GB", ((double)len) / (1024 * 1024 * 1024));
            }
            else if (len >= 1024 * 1024)
            {
                fileSize = string.Format("{0:####0.00} MB", ((double)len) / (1024 * 1024));
            }
            else if (len >= 1024)
            {
                fileSize = string.Format("{0:####0.00} KB", ((double)len) / (1024));
            }
            else
            {
                fileSize = string.Format("{0} Bytes", len);
            }

            return fileSize;
        }


        //读取曲线文件头中的最大X值、通道数和炉子名称
        private void ReadChannelsMaxXMaxY()
        {
            System.IO.StreamReader Reader = null;
            try
            {

                Reader = new System.IO.StreamReader(Pub.strFileName, System.Text.Encoding.Default);

                Pub.NMaxX = Convert.ToInt32(Reader.ReadLine());
               Pub.channels = Convert.ToInt32(Reader.ReadLine());

                
                //读取炉子名称
                Pub.StoveName = Reader.ReadLine();
            }
            catch
            { }
            finally
            {
                if (Reader != null) Reader.Close();
            }

        }

        //读取上次更改的文件路径信息
        private void FilePathInit()
        { 
          try
            {
                // Only the third line of LastFile.las holds the folder, and the first two reads
                // are overwritten. If that folder no longer exists, or LastFile.las cannot be
                // read, the Pros folder under the program directory is used instead.
                System.IO.StreamReader strLastFile = new System.IO.StreamReader(Application.StartupPath + "\\Data\\LastFile.las", System.Text.Encoding.UTF8);
                TFilePath.Text = strLastFile.ReadLine();
                TFilePath.Text = strLastFile.ReadLine();
                TFilePath.Text = strLastFile.ReadLine();

                if (!Directory.Exists(TFilePath.Text.ToString()))
                {
                    TFilePath.Text = Application.StartupPath + "\\Pros";
                }

                strLastFile.Close();
            }
            catch
             {
                TFilePath.Text = Application.StartupPath + "\\Pros";
            }
         }

     
        private void BDel_Click(object sender, EventArgs e)
        {
        }


        //在当前文件夹中按名称查找曲线文件
        private void BSearch_Click(object sender, EventArgs e)
        {
            // The search text is trimmed; an empty box lists every curve file, like a plain folder
            // listing.
            string SSearchSort = BSearchBox.Text.Trim();
            string filepath = TFilePath.Text;
            // Assigning the label its own value leaves the folder unchanged; the search always
            // runs in the current folder.
            TFilePath.Text = filepath;
            //查找被选中的中的目录作为真正的建立目录
            DirectoryInfo filedir = new DirectoryInfo(filepath);

            try
            {
                filedir.GetDirectories();
            }
            catch
            { }

            FileInfo[] FileSubs = null;

            try
            {
                FileSubs = filedir.GetFiles();
            }
            catch
            { }
  
            if (FileSubs != null)
            {
                int i = 0;
                FileListView.Rows.Clear();
                
                foreach (FileInfo fir in FileSubs)
                {
            
                   if (SSearchSort != "")
                   {
                    // The match is a case-sensitive substring test anywhere in the name. For
                    // example, "A1" finds "xA1.tesd" but not "a1.tesd".
                    if (fir.Name.IndexOf(".tesd") > 0 & fir.Name.IndexOf(SSearchSort) >= 0 & fir.Name.IndexOf(".tesd.pa") < 0 & fir.Name.IndexOf(".tesd.pra") < 0)
                    {
                        FileListView.Rows.Add();
                        FileListView.Rows[i].Cells[0].Value = fir.Name;
                        FileListView.Rows[i].Cells[1].Value = fir.CreationTime.ToShortDateString();
                        FileListView.Rows[i].Cells[2].Value = fir.LastWriteTime.ToShortDateString();
                        i++;
                    }
                   }
                else
                {
                    if (fir.Name.IndexOf(".tesd") > 0 & fir.Name.IndexOf(".tesd.pa") < 0 & fir.Name.IndexOf(".tesd.pra") < 0)
                    {
                        FileListView.Rows.Add();
                        FileListView.Rows[i].Cells[0].Value = fir.Name;
                        FileListView.Rows[i].Cells[1].Value = fir.CreationTime.ToShortDateString();
                        FileListView.Rows[i].Cells[2].Value = fir.LastWriteTime.ToShortDateString();
                        i++;
                    }
                }
                }
            }
     
            // Called directly here, so the header pass runs on the UI thread before the click
            // returns.
            FileDetail();

        }

        private void Bquit_Click(object sender, EventArgs e)
        {

            Pub.IfAlignment = false;
            // Pub.strFileName must be restored first, because ReadChannelsMaxXMaxY reads the
            // header of that file.
            Pub.strFileName = Pub.strOldFileName;
            Pub.CurveName = Pub.strOldprogammeName;
            ReadChannelsMaxXMaxY();
            Pub.MCurveInterface.TChartCaption.Text = "温度曲线图—" + Pub.strOldprogammeName.Trim();

            // The main form is redrawn only after Pub holds the earlier curve's size, channel
            // count and stove name.
            Pub.MCurveInterface.ShowSelectLine();
            Pub.MCurveInterface.LoadInit();
            this.Close();
        }

        private void FileListView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        
        }

        private void FileListView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click also raises CellClick on its first click, so Pub.SecondFileName
            // already points at this row. A header double-click (RowIndex -1) chooses no file.
            if (e.RowIndex < 0) { return; }
            Pub.MCurveInterface.LoadSecondCurves();
            this.Close();
        }

        private void FileListView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                 try
                 {
                     // Keeps the name up to ".tesd", trims it and rebuilds the path. For example,
                     // "B1 .tesd" gives "<folder>\\B1.tesd". A name without ".tesd" makes
                     // Substring throw, and Pub.SecondFileName keeps its old value.
                     Pub.SecondFileName = FileListView.Rows[e.RowIndex].Cells[0].Value.ToString().Substring(0, FileListView.Rows[e.RowIndex].Cells[0].Value.ToString().IndexOf(".tesd"));
                     Pub.SecondFileName = TFilePath.Text + "\\" + Pub.SecondFileName.Trim() + ".tesd";
                     // Only previews the curve; loading happens on Open or a double-click.
                     Pub.MCurveInterface.PreViewSecondCurves();
                 }
                 catch
                 {
   
                 }
            }
        }

        private void BOpen_Click(object sender, EventArgs e)
        {
            // Pub.SecondFileName is static, so it may already hold a path chosen earlier. While it
            // is null, the button does nothing.
            if(Pub.SecondFileName!=null)
            {
               Pub.MCurveInterface.LoadSecondCurves();
               this.Close();


            }
        }


        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {


           // The root node has no parent. Its children are the two fixed nodes, which are filled
           // by InitTree.
           if(e.Node.Parent == null)
           { return ; }

            // Expanding a node loads the subfolders of each child, one level ahead, so those
            // children show an expand mark.
            // A child that already has its subfolders (an earlier expand) is not loaded again.
            foreach (TreeNode node in e.Node.Nodes)
            {
                if (node.Tag != null && node.Nodes.Count == 0)
                {
                    DirectoryInfo curDir = new DirectoryInfo(node.Tag.ToString());
                    DirectoryInfo[] dirSubs = null;
                    try
                    {
                    dirSubs = curDir.GetDirectories();
                    }
                    catch (System.IO.IOException)
                    { }
                    catch (System.UnauthorizedAccessException)
                    { }

                    if (dirSubs!=null)
                    {
                   foreach (DirectoryInfo dir in dirSubs)
                   {
                        TreeNode nodeChld = new TreeNode(dir.Name);
                        nodeChld.ImageKey = "folder.ico";
                        nodeChld.SelectedImageKey = "folder.ico";
                        nodeChld.Tag = dir.FullName;
                        node.Nodes.Add(nodeChld);
                   }
                    }

                }

                
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only user selections change the title and the path label. Nodes without a Tag (the
            // root and the two fixed nodes) show their own text instead of a path.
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

            //文档中如果有文件夹 在第一个目录的Node中显示目录
            if (e.Node.Tag != null)
            {
                string dir = e.Node.Tag.ToString();
                DirectoryInfo curDir = new DirectoryInfo(dir);
                DirectoryInfo[] dirSubs = null;
                try
                {
                    dirSubs = curDir.GetDirectories();
                }
                catch
                { }

                if (dirSubs != null)
                {
                int i = 0;
                FileListView.Rows.Clear();
                foreach (DirectoryInfo dir1 in dirSubs)
                {
                    // Subfolders whose names contain ".tesd" after the first character are listed
                    // with "文件夹" in column 1.
                    if (dir1.Name.IndexOf(".tesd") > 0)
                    {
                        FileListView.Rows.Add();
                        FileListView.Rows[i].Cells[0].Value = dir1.Name;
                        FileListView.Rows[i].Cells[1].Value = "文件夹";
                        FileListView.Rows[i].Cells[2].Value = "";
                        i++;
                    }
                }
                }

                DirectoryInfo filedir = new DirectoryInfo(dir);
                FileInfo[] FileSubs = null;

                try
                {
                    FileSubs = filedir.GetFiles();
                }
                catch
                { }

                if (FileSubs != null)
                {
                    int i = 0;
                    // The grid is cleared again whenever the file listing succeeds, so the folder
                    // rows above remain only when GetFiles fails.
                    FileListView.Rows.Clear();
                    foreach (FileInfo fir in FileSubs)
                    {

                        if (fir.Name.IndexOf(".tesd") > 0 & fir.Name.IndexOf(".tesd.pa") < 0 & fir.Name.IndexOf(".tesd.pra") < 0)
                        {
                            FileListView.Rows.Add();
                            FileListView.Rows[i].Cells[0].Value = fir.Name;
                            FileListView.Rows[i].Cells[1].Value = fir.CreationTime.ToShortDateString();
                            FileListView.Rows[i].Cells[2].Value = fir.LastWriteTime.ToShortDateString();
                            i++;
                        }


                    }

                    // FileDetail builds paths from TFilePath, which only the user actions above
                    // have set to this node's folder.
                    FileDetail();
                }

            }
        }





		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the image list and the tooltip created with it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

       
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary> 
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("我的文档");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("我的电脑");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("文件管理", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSCurveInterface));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BSearch = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BSearchBox = new System.Windows.Forms.TextBox();
            this.Bquit = new System.Windows.Forms.Button();
            this.BOpen = new System.Windows.Forms.Button();
            this.TFilePath = new System.Windows.Forms.Label();
            this.HistoryCurve = new System.Windows.Forms.GroupBox();
            this.FileListView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.HistoryCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).BeginInit();
            this.SuspendLayout();
            // 
            // BSearch
            // 
            this.BSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.BSearch.Location = new System.Drawing.Point(639, 12);
            this.BSearch.Name = "BSearch";
            this.BSearch.Size = new System.Drawing.Size(51, 32);
            this.BSearch.TabIndex = 2;
            this.BSearch.Text = "查找";
            this.toolTip1.SetToolTip(this.BSearch, "查找");
            this.BSearch.UseVisualStyleBackColor = true;
            this.BSearch.Click += new System.EventHandler(this.BSearch_Click);
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.Control;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 1;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(6, 20);
            this.treeView1.Name = "treeView1";
            treeNode1.ImageKey = "Shell32 004.ico";
            treeNode1.Name = "ndMyDocument";
            treeNode1.SelectedImageKey = "Shell32 004.ico";
            treeNode1.Text = "我的文档";
            treeNode2.ImageKey = "Shell32 016.ico";
            treeNode2.Name = "ndMyComputer";
            treeNode2.SelectedImageKey = "Shell32 016.ico";
            treeNode2.Text = "我的电脑";
            treeNode3.ImageKey = "Shell32 035.ico";
            treeNode3.Name = "nddesktop";
            treeNode3.SelectedImageKey = "Shell32 035.ico";
            treeNode3.Text = "文件管理";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.treeView1.SelectedImageIndex = 6;
            this.treeView1.Size = new System.Drawing.Size(174, 380);
            this.treeView1.TabIndex = 14;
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
            this.imageList1.Images.SetKeyName(6, "Shell32 017.ico");
            this.imageList1.Images.SetKeyName(7, "file.ico");
            this.imageList1.Images.SetKeyName(8, "File.bmp");
            this.imageList1.Images.SetKeyName(9, "folderold.png");
            // 
            // BSearchBox
            // 
            this.BSearchBox.BackColor = System.Drawing.Color.White;
            this.BSearchBox.Location = new System.Drawing.Point(197, 19);
            this.BSearchBox.Name = "BSearchBox";
            this.BSearchBox.Size = new System.Drawing.Size(425, 21);
            this.BSearchBox.TabIndex = 0;
            // 
            // Bquit
            // 
            this.Bquit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Bquit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Bquit.Font = new System.Drawing.Font("宋体", 12F);
            this.Bquit.Location = new System.Drawing.Point(625, 429);
            this.Bquit.Name = "Bquit";
            this.Bquit.Size = new System.Drawing.Size(62, 41);
            this.Bquit.TabIndex = 13;
            this.Bquit.Text = "退出";
            this.toolTip1.SetToolTip(this.Bquit, "退出");
            this.Bquit.UseVisualStyleBackColor = true;
            this.Bquit.Click += new System.EventHandler(this.Bquit_Click);
            // 
            // BOpen
            // 
            this.BOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BOpen.Font = new System.Drawing.Font("宋体", 12F);
            this.BOpen.Location = new System.Drawing.Point(507, 429);
            this.BOpen.Name = "BOpen";
            this.BOpen.Size = new System.Drawing.Size(62, 41);
            this.BOpen.TabIndex = 10;
            this.BOpen.Text = "打开";
            this.toolTip1.SetToolTip(this.BOpen, "打开");
            this.BOpen.UseVisualStyleBackColor = true;
            this.BOpen.Click += new System.EventHandler(this.BOpen_Click);
            // 
            // TFilePath
            // 
            this.TFilePath.Location = new System.Drawing.Point(10, 416);
            this.TFilePath.Name = "TFilePath";
            this.TFilePath.Size = new System.Drawing.Size(368, 69);
            this.TFilePath.TabIndex = 12;
            this.TFilePath.Text = "label1";
            // 
            // HistoryCurve
            // 
            this.HistoryCurve.BackColor = System.Drawing.SystemColors.Control;
            this.HistoryCurve.Controls.Add(this.FileListView);
            this.HistoryCurve.Controls.Add(this.BSearch);
            this.HistoryCurve.Controls.Add(this.treeView1);
            this.HistoryCurve.Controls.Add(this.BSearchBox);
            this.HistoryCurve.Location = new System.Drawing.Point(5, 5);
            this.HistoryCurve.Name = "HistoryCurve";
            this.HistoryCurve.Size = new System.Drawing.Size(843, 408);
            this.HistoryCurve.TabIndex = 9;
            this.HistoryCurve.TabStop = false;
            // 
            // FileListView
            // 
            this.FileListView.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.FileListView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.FileListView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FileListView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.FileListView.ColumnHeadersHeight = 22;
            this.FileListView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.FileListView.Location = new System.Drawing.Point(197, 50);
            this.FileListView.Name = "FileListView";
            this.FileListView.ReadOnly = true;
            this.FileListView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FileListView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.FileListView.RowHeadersVisible = false;
            this.FileListView.RowHeadersWidth = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            this.FileListView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.FileListView.RowTemplate.Height = 23;
            this.FileListView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.FileListView.Size = new System.Drawing.Size(544, 350);
            this.FileListView.TabIndex = 16;
            this.FileListView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FileListView_CellClick);
            this.FileListView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FileListView_CellContentClick);
            this.FileListView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.FileListView_CellDoubleClick);
            // 
            // Column1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.HeaderText = "名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 210;
            // 
            // Column2
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column2.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column2.HeaderText = "大小";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 130;
            // 
            // Column3
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column3.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column3.HeaderText = "创建时间";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 98;
            // 
            // Column4
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column4.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column4.HeaderText = "工艺名称";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 98;
            // 
            // Column5
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Column5.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column5.HeaderText = "炉子";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 98;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // FSCurveInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.Bquit;
            this.ClientSize = new System.Drawing.Size(752, 491);
            this.ControlBox = false;
            this.Controls.Add(this.Bquit);
            this.Controls.Add(this.BOpen);
            this.Controls.Add(this.TFilePath);
            this.Controls.Add(this.HistoryCurve);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FSCurveInterface";
            this.Text = "曲线";
            this.Load += new System.EventHandler(this.FSCurveInterface_Load);
            this.HistoryCurve.ResumeLayout(false);
            this.HistoryCurve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileListView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button BSearch;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox BSearchBox;
        private System.Windows.Forms.Button Bquit;
        private System.Windows.Forms.Button BOpen;
        /// <summary>
        /// Its text is the current folder, which FileDetail and CellClick read to build file paths.
        /// </summary>
        private System.Windows.Forms.Label TFilePath;
        private System.Windows.Forms.GroupBox HistoryCurve;
        /// <summary>
        /// Columns 0 to 4 hold name, date, product (hidden), craft and stove; FileDetail and the
        /// listings index them by number.
        /// </summary>
        public System.Windows.Forms.DataGridView FileListView;
        /// <summary>
        /// Column1 to Column5 are grid columns 0 to 4, in that order; Load replaces their header
        /// texts when the language is 1, 2 or 3.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
	}
}
