/*
 * Lists the ".rep" files in the Parameters folder under the application start directory in a
 * two-column grid (name without extension, creation time), and lets the user filter them, delete
 * selected entries, or open one. Load sets the texts for the language in Pub.WhichLanguage,
 * records the current Pub.ReplaceName, then fills the grid. Clicking the grid writes the clicked
 * row's name into Pub.ReplaceName. Open and double-click then call
 * Pub.MCraftsParameters.ReadReplace and close, while Quit and Delete write the recorded name back.
 * State moves between forms through static Pub fields rather than arguments.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;


namespace CALSAVO
{
    public partial class ReplaceManagement : Form
    {

        /// <summary>
        /// Localized strings filled in by the Load handler; Smessage1 becomes the delete
        /// confirmation text in BDel_Click.
        /// </summary>
        public string Smessage1;
        public string Smessage2;
        public string SmessageHeader;
        /// <summary>
        /// Pub.ReplaceName as it was when the form loaded; Quit and Delete restore it, undoing any
        /// name picked by clicking the grid.
        /// </summary>
        private string Replacenamebefore;
        #region  ,  

        public ReplaceManagement()
        {
            InitializeComponent();
        }
        #endregion
            
        #region ,        
        
        private void ReplaceManagement_Load(object sender, EventArgs e)
        {
        

            // Language codes 1, 2 and 3 each set the title, tooltips, column headers and messages;
            // any other value keeps the designer texts ("Column1", "Column2", title
            // "ReplaceManagement") and leaves the message strings null.
            if (Pub.WhichLanguage == 1)     
            {
                this.Text = "替代测试管理";
                toolTip1.SetToolTip(this.  BSearch, "查找");
                toolTip1.SetToolTip(this.BDel, "删除");
                toolTip1.SetToolTip(this.BOpen, "打开");
                toolTip1.SetToolTip(this.Quit, "退出");
                this.ProcessingGridView.Columns[0].HeaderCell.Value = "名称";
                this.ProcessingGridView.Columns[1].HeaderCell.Value = "创建时间";
              
                this.Smessage1 = "真的删除吗?";
                this.Smessage2 = "删除成功！";
                this.SmessageHeader = "提示";
                this.HistoryProcessing.Text = "历史替代测试";
            }
            else if (Pub.WhichLanguage == 2)      
            {
                this.Text = "Fixture profile management";
                toolTip1.SetToolTip(this.BSearch, "Search");
                toolTip1.SetToolTip(this.BDel, "Delete");
                toolTip1.SetToolTip(this.BOpen, "Open");
                toolTip1.SetToolTip(this.Quit, "Exit");
                this.ProcessingGridView.Columns[0].HeaderCell.Value = "Appellation";
                this.ProcessingGridView.Columns[1].HeaderCell.Value = "Created time";
             
                this.Smessage1 = "Are you sure want to delete it ?";
                this.Smessage2 = "Successfully deleted!";
                this.SmessageHeader = "Tip";
                this.HistoryProcessing.Text = "History mold";
            }
            else if (Pub.WhichLanguage == 3)      
            {
                this.Text = "替代測試管理";
                toolTip1.SetToolTip(this.BSearch, "查找");
                toolTip1.SetToolTip(this.BDel, "刪除");
                toolTip1.SetToolTip(this.BOpen, "打開");
                toolTip1.SetToolTip(this.Quit, "退出");
                this.ProcessingGridView.Columns[0].HeaderCell.Value = "名稱";
                this.ProcessingGridView.Columns[1].HeaderCell.Value = "創建時間";
              
                this.Smessage1 = "真的刪除嗎?";
                this.Smessage2 = "刪除成功！";
                this.SmessageHeader = "提示";
                this.HistoryProcessing.Text = "替代測試產品";
            }

            // Captured before the grid is filled and before any grid click can change
            // Pub.ReplaceName.
            Replacenamebefore = Pub.ReplaceName;
           
            ProductInit(); 
        }
        #endregion

        #region  ,      
        /// <summary>
        /// If the folder is missing or unreadable, GetFiles throws, the exception is swallowed,
        /// mAllFile stays null, and the grid is not cleared, so it keeps whatever rows it had. The
        /// GetDirectories result is discarded.
        /// </summary>
        private void ProductInit() 
        {
            string m_RootPath = Application.StartupPath + "\\Parameters";
            DirectoryInfo m_FolderInfo = new DirectoryInfo(m_RootPath);

            FileInfo[] mAllFile = null;

            try
            { m_FolderInfo.GetDirectories(); }
            catch { }
            try
            { mAllFile = m_FolderInfo.GetFiles(); }
            catch { }

            // k is the index of the row just appended; because Rows is cleared first and Add
            // appends one empty row, k equals that row's index when its cells are written.
            int k;
            if (mAllFile != null)
            {
                k= 0;
                ProcessingGridView.Rows.Clear();
                foreach (FileInfo f in mAllFile)
                {
                    // Only names ending in ".rep" are listed, and position 0 is excluded, so a
                    // file named only ".rep" is skipped. The shown name drops the last four
                    // characters, e.g. "Board1.rep" becomes "Board1".
                    // Delete appends ".rep" again to rebuild the path.
                    if (f.Name.IndexOf(".rep") > 0 & f.Name.EndsWith(".rep"))
                    {
                        ProcessingGridView.Rows.Add();
                        ProcessingGridView.Rows[k].Cells[0].Value = f.Name.Substring(0, f.Name.Length - 4);
                        ProcessingGridView.Rows[k].Cells[1].Value = f.CreationTime;
                        k++;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike ProductInit, the grid is cleared before the folder is read, so an unreadable
        /// folder leaves the grid empty rather than unchanged.
        /// </summary>
        private void BSearch_Click(object sender, EventArgs e)
        {
            string m_SearchText = BSearchBox.Text.Trim();
            int k = 0;
            ProcessingGridView.Rows.Clear();
            string m_RootPath = Application.StartupPath + "\\Parameters";
            DirectoryInfo m_FolderInfo = new DirectoryInfo(m_RootPath);

            FileInfo[] mAllFile = null;
            try
            { m_FolderInfo.GetDirectories(); }
            catch { }
            try
            { mAllFile = m_FolderInfo.GetFiles(); }
            catch { }
            if (mAllFile != null)
            {
                // Trim turns a blank or whitespace-only entry into "", which lists every .rep file
                // exactly as ProductInit does.
                if (m_SearchText != "")
                {
                    foreach (FileInfo f in mAllFile)
                    {
                        // The search text is matched case-sensitively against the full file name
                        // including ".rep"; for example "Bo" matches "Board1.rep", and "rep"
                        // matches every listed file.
                        if (f.Name.ToString().Length >= m_SearchText.Length && f.Name.ToString().IndexOf(m_SearchText) >= 0 & f.Name.IndexOf(".rep") > 0 & f.Name.EndsWith(".rep"))
                        {
                            ProcessingGridView.Rows.Add();
                            ProcessingGridView.Rows[k].Cells[0].Value = f.Name.Substring(0,f.Name.Length-4); 
                            ProcessingGridView.Rows[k].Cells[1].Value = f.CreationTime;
                            k++;
                        }   
                    }
                }
                else  
                {
                    ProcessingGridView.Rows.Clear();
                    foreach (FileInfo f in mAllFile)
                    {
                        if (f.Name.IndexOf(".rep") > 0 & f.Name.EndsWith(".rep"))
                        {
                            ProcessingGridView.Rows.Add();
                            ProcessingGridView.Rows[k].Cells[0].Value = f.Name.Substring(0,f.Name.Length-4); 
                            ProcessingGridView.Rows[k].Cells[1].Value = f.CreationTime;
                            k++;
                        }
                    }
                }
            }
        }

        #region "删除"

        /// <summary>
        /// Pub's message box fields are set per language, MsgForm is shown modally, and deletion
        /// only proceeds when Pub.MsgboxResult is "Yes".
        /// </summary>
        private void BDel_Click(object sender, EventArgs e)
        {
            Pub.IfShowCancel = true;
            if (Pub.WhichLanguage == 1)      
            {
                Pub.MsgboxTitle = "提示";
                Pub.MsgboxContent = this.Smessage1;
                Pub.MsgboxCancel = "取消";
                Pub.MsgboxSure = "确定";
            }
            else if (Pub.WhichLanguage == 2)      
            {
                Pub.MsgboxTitle = "Tip";
                Pub.MsgboxContent = this.Smessage1;
                Pub.MsgboxCancel = "Cancel";
                Pub.MsgboxSure = "Sure";
            }
            else if (Pub.WhichLanguage == 3)      
            {
                Pub.MsgboxTitle = "提示";
                Pub.MsgboxContent = this.Smessage1;
                Pub.MsgboxCancel = "取消";
                Pub.MsgboxSure = "確定";
            }

            new MsgForm().ShowDialog();
            if (Pub.MsgboxResult == "Yes")
            {
                // Deletion runs per selected cell, so a row with both cells selected is processed
                // twice. Each pass removes Parameters\<name>.rep and ReplaceModle\<name>.rmo. An
                // exception is swallowed per cell, so one failure doesn't stop the others, but if
                // the .rep delete throws, the .rmo for that row is not attempted.
                foreach (DataGridViewCell c in ProcessingGridView.SelectedCells)
                {
                    try
                    {
                        if (c.RowIndex >= 0)
                        {

                            File.Delete(Application.StartupPath + "\\Parameters\\" +
                                        ProcessingGridView.Rows[c.RowIndex].Cells[0].Value + ".rep");
                            File.Delete(Application.StartupPath + "\\ReplaceModle\\" +
                                        ProcessingGridView.Rows[c.RowIndex].Cells[0].Value + ".rmo");
                                               
                        }
                    }
                    catch { }
                }
                // After deleting, the saved name is restored, the grid is rebuilt from disk, and
                // the lists kept by Pub.MCraftsParameters and Pub.MCurveInterface are refreshed so
                // they no longer show the removed entries.
                Pub.ReplaceName = Replacenamebefore;
                ProductInit(); 
                Pub.MCraftsParameters.AddToCombox();
                Pub.MCurveInterface.AddComBox();
            }
        }

        #endregion
        #region  
        private void Quit_Click(object sender, EventArgs e)
        {
            // Discards any name chosen by clicking the grid before the form closes.
            Pub.ReplaceName = Replacenamebefore;
            this.Close();
        }
        #endregion
     
        #region "打开"

        /// <summary>
        /// Unlike Quit, Replacenamebefore is not restored here, so Pub.ReplaceName still holds the
        /// last clicked row's name when ReadReplace runs.
        /// </summary>
        private void BOpen_Click(object sender, EventArgs e)
        {
            Pub.MCraftsParameters.ReadReplace();
            Close();
        }
        #endregion

        private void ProcessingGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// With no rows, CurrentCell is null; the resulting exception is swallowed and
        /// Pub.ReplaceName keeps its previous value.
        /// </summary>
        private void ProcessingGridView_Click(object sender, EventArgs e)
        {
            try
            {
                Pub.ReplaceName = Convert .ToString (ProcessingGridView.Rows[ProcessingGridView.CurrentCell.RowIndex].Cells[0].Value);
            }
            catch { }
        }

        /// <summary>
        /// Does not set Pub.ReplaceName itself; the name comes from the grid's Click handler.
        /// </summary>
        private void ProcessingGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Pub.MCraftsParameters.ReadReplace();
            Close();
        }
    }
    
    #endregion
}
