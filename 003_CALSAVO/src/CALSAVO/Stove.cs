/*
 * Lists the stove parameter files (*.sto in the Parameters folder under the startup path) in a
 * grid, where the user can filter them by name, pick one, open it through Pub.MStoveParameters or
 * delete the selected ones after a confirmation dialog. Clicking a cell writes the row's name into
 * the shared Pub.StoveName, so the value that was current at load is kept in StoveNameBefore and
 * put back on quit and after a delete. Stove_Load sets all texts from Pub.WhichLanguage and must
 * run before BDel_Click, which shows Smessage1.
 */
namespace CALSAVO
{
    using System;
    using System.Windows.Forms;
    using System.IO;

    public partial class Stove : System.Windows.Forms.Form
    {
        /// <summary>
        /// Confirmation text for BDel_Click; it is set only in Stove_Load for languages 1 to 3 and
        /// otherwise stays null.
        /// </summary>
        public string Smessage1;
        public string Smessage2;
        public string SmessageHeader;
        /// <summary>
        /// Pub.StoveName as it was when the form loaded, restored by Quit_Click and BDel_Click
        /// because cell clicks overwrite the shared value.
        /// </summary>
        private string StoveNameBefore;

        public Stove()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the WS_MINIMIZEBOX bit to the window style each time the handle is created, on top
        /// of the designer settings.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_MINIMIZEBOX = 0x00020000;
                CreateParams myCp = base.CreateParams;
                myCp.Style = myCp.Style | WS_MINIMIZEBOX;
                return myCp;
            }
        }

        /// <summary>
        /// Makes the main interface visible and current again, then closes this form and Pub.MBack.
        /// </summary>
        private void Bquit_Click(object sender, System.EventArgs e)
        {
            Pub.MMainInterface.Visible = true;
            Pub.MCurrentForm = Pub.MMainInterface;
            this.Close();
            Pub.MBack.Close();
        }

        private void Stove_Load(object sender, System.EventArgs e)
        {
            // Only the values 1, 2 and 3 are handled; any other value leaves the designer texts
            // and leaves the Smessage fields null.
            if (Pub.WhichLanguage == 1)
            {
                this.Text = "炉子管理";
                toolTip1.SetToolTip(BSearch, "查找");
                toolTip1.SetToolTip(BDel, "删除");
                toolTip1.SetToolTip(BOpen, "打开");
                toolTip1.SetToolTip(Quit, "退出");
                StoveGridView.Columns[0].HeaderCell.Value = "名称";
                StoveGridView.Columns[1].HeaderCell.Value = "创建时间";
                Smessage1 = "真的删除吗?";
                Smessage2 = "删除成功！";
                SmessageHeader = "提示";
                HistoryStove.Text = "历史炉子";
                BSearch.Text = "查找";
                BDel.Text = "删除";
                BOpen.Text = "打开";
                Quit.Text = "退出";
            }
            else if (Pub.WhichLanguage == 2)
            {
                this.Text = "Stove management";
                toolTip1.SetToolTip(BSearch, "Search");
                toolTip1.SetToolTip(BDel, "Delete");
                toolTip1.SetToolTip(BOpen, "Open");
                toolTip1.SetToolTip(Quit, "Exit");
                StoveGridView.Columns[0].HeaderCell.Value = "Appellation";
                StoveGridView.Columns[1].HeaderCell.Value = "Created time";
                Smessage1 = "Are you sure want to delete it ?";
                Smessage2 = "Successfully deleted!";
                SmessageHeader = "Tip";
                HistoryStove.Text = "History stove";
                BSearch.Text = "Find";
                BDel.Text = "Del";
                BOpen.Text = "Open";
                Quit.Text = "Exit";
            }
            else if (Pub.WhichLanguage == 3)
            {
                this.Text = "爐子管理";
                toolTip1.SetToolTip(BSearch, "查找");
                toolTip1.SetToolTip(BDel, "刪除");
                toolTip1.SetToolTip(BOpen, "打開");
                toolTip1.SetToolTip(Quit, "退出");
                StoveGridView.Columns[0].HeaderCell.Value = "名稱";
                StoveGridView.Columns[1].HeaderCell.Value = "創建時間";
                Smessage1 = "真的刪除嗎?";
                Smessage2 = "刪除成功！";
                SmessageHeader = "提示";
                HistoryStove.Text = "歷史爐子";
                BSearch.Text = "查找";
                BDel.Text = "删除";
                BOpen.Text = "打開";
                Quit.Text = "退出";
            }
            // Captured before StoveInit runs, and before any cell click can change Pub.StoveName.
            StoveNameBefore = Pub.StoveName;
            StoveInit();
        }

        /// <summary>
        /// Rebuilds the grid from the Parameters folder; if the folder can't be read, the exception
        /// is swallowed, mFile stays null and the grid keeps its old rows.
        /// </summary>
        private void StoveInit()
        {
            string tepPath = System.Windows.Forms.Application.StartupPath + @"\Parameters";
            System.IO.DirectoryInfo mDirInfo = new System.IO.DirectoryInfo(tepPath);
            try
            {
                mDirInfo.GetDirectories();
            }
            catch
            {
            }

            FileInfo[] mFile = null;
            try
            {
                mFile = mDirInfo.GetFiles();
            }
            catch
            {
            }
            if (mFile != null)
            {
                StoveGridView.Rows.Clear();
                int n = 0;
                foreach (FileInfo mf in mFile)
                {
                    // IndexOf > 0 needs at least one character before ".sto", so a file named just
                    // ".sto" is skipped; the file of the current stove (Pub.StoveName + ".sto") is
                    // also left out.
                    if (mf.Name.IndexOf(".sto") > 0 & mf.Name.EndsWith(".sto") & mf.Name != Pub.StoveName + ".sto")
                    {
                        StoveGridView.Rows.Add();
                        // Drops the four characters of ".sto", e.g. "Furnace1.sto" becomes
                        // "Furnace1".
                        StoveGridView.Rows[n].Cells[0].Value = mf.Name.Substring(0, mf.Name.Length - 4);
                        StoveGridView.Rows[n].Cells[1].Value = mf.CreationTime;
                        n++;
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads the folder and keeps the .sto files whose full name contains the trimmed text
        /// as a case-sensitive substring. Unlike StoveInit, it does not hide the current stove.
        /// Since the form's AcceptButton is BSearch, Enter also runs it.
        /// </summary>
        private void BSearch_Click(object sender, EventArgs e)
        {
            string searchText = BSearchBox.Text.Trim();
            int i = 0;
            StoveGridView.Rows.Clear();
            string tepPath = System.Windows.Forms.Application.StartupPath + @"\Parameters";
            System.IO.DirectoryInfo mDirInfo = new System.IO.DirectoryInfo(tepPath);
            try
            {
                mDirInfo.GetDirectories();
            }
            catch
            {
            }

            FileInfo[] mFile = null;
            try
            {
                mFile = mDirInfo.GetFiles();
            }
            catch
            {
            }

            if (mFile != null)
            {
                // Because the match is against the full file name, a search for "sto" matches
                // every .sto file, and "1" matches "Furnace1.sto".
                if (searchText != "")
                {
                    foreach (FileInfo mf in mFile)
                    {
                        if (mf.Name.ToString().Length >= searchText.Length && mf.Name.ToString().IndexOf(searchText) >= 0 & mf.Name.IndexOf(".sto") > 0 & mf.Name.EndsWith(".sto"))
                        {
                            StoveGridView.Rows.Add();
                            StoveGridView.Rows[i].Cells[0].Value = mf.Name.Substring(0, mf.Name.Length - 4);
                            StoveGridView.Rows[i].Cells[1].Value = mf.CreationTime;
                            i++;
                        }

                    }
                }
                else
                {
                    StoveGridView.Rows.Clear();
                    foreach (FileInfo mf in mFile)
                    {
                        if (mf.Name.IndexOf(".sto") > 0 & mf.Name.EndsWith(".sto"))
                        {
                            StoveGridView.Rows.Add();
                            StoveGridView.Rows[i].Cells[0].Value = mf.Name.Substring(0, mf.Name.Length - 4);
                            StoveGridView.Rows[i].Cells[1].Value = mf.CreationTime;
                            i++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the name from column 0 of the row holding the current cell, so clicking either
        /// column selects the same stove.
        /// </summary>
        private void StoveGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Pub.StoveName = Convert.ToString(StoveGridView.Rows[StoveGridView.CurrentCell.RowIndex].Cells[0].Value);
        }

        private void StoveGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Same as BOpen_Click: ReadStove is called while Pub.StoveName still holds the last
        /// clicked row, and the form closes without restoring StoveNameBefore.
        /// </summary>
        private void StoveGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Pub.MStoveParameters.ReadStove();
            this.Close();
        }

        private void BOpen_Click(object sender, EventArgs e)
        {
            Pub.MStoveParameters.ReadStove();
            this.Close();
        }

        private void BSearchBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Fills the shared Pub message-box fields in the chosen language, shows MsgForm modally
        /// and acts only when Pub.MsgboxResult is "Yes".
        /// </summary>
        private void BDel_Click(object sender, EventArgs e)
        {
            Pub.IfShowCancel = true;
            if (Pub.WhichLanguage == 1)
            {
                Pub.MsgboxTitle = "提示";
                Pub.MsgboxContent = Smessage1;
                Pub.MsgboxCancel = "取消";
                Pub.MsgboxSure = "确定";
            }
            else if (Pub.WhichLanguage == 2)
            {
                Pub.MsgboxTitle = "Tip";
                Pub.MsgboxContent = Smessage1;
                Pub.MsgboxCancel = "Cancel";
                Pub.MsgboxSure = "Sure";
            }
            else if (Pub.WhichLanguage == 3)
            {
                Pub.MsgboxTitle = "提示";
                Pub.MsgboxContent = Smessage1;
                Pub.MsgboxCancel = "取消";
                Pub.MsgboxSure = "確定";
            }
            // ShowDialog blocks until MsgForm closes, so Pub.MsgboxResult is read only after the
            // user has answered.
            new MsgForm().ShowDialog();
            if (Pub.MsgboxResult == "Yes")
            {
                // Runs once per selected cell, so two selected cells in one row try the same path
                // twice; the second Delete, or any failed one, is swallowed by the empty catch.
                foreach (DataGridViewCell mycell in StoveGridView.SelectedCells)
                {
                    try
                    {
                        if (mycell.RowIndex >= 0)
                        {
                            // The path is rebuilt from the name shown in column 0 plus ".sto", the
                            // reverse of the Substring in StoveInit.
                            System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + @"\Parameters\" + StoveGridView.Rows[mycell.RowIndex].Cells[0].Value + ".sto");
                        }
                    }
                    catch
                    {
                    }
                }
                // The name is restored before StoveInit, because StoveInit leaves out the file
                // named by Pub.StoveName and must hide the stove that was current at load, not the
                // last clicked one.
                Pub.StoveName = StoveNameBefore;
                StoveInit();
                // Called after the files are deleted, so the parameters form can refresh its list
                // from the folder's new contents.
                Pub.MStoveParameters.AddToCombox();
            }
        }

        /// <summary>
        /// Since the form's CancelButton is Quit, Esc also runs this; clicking rows and leaving
        /// without opening one leaves Pub.StoveName as it was at load.
        /// </summary>
        private void Quit_Click(object sender, EventArgs e)
        {
            Pub.StoveName = StoveNameBefore;
            Close();
        }
    }
}
