/*
 * Lists the saved .cra analysis files from the Parameters folder beside the executable and lets
 * the user filter, delete or open them. On load, the captions and message strings are set from
 * Pub.WhichLanguage, then the grid is filled with every matching file. A cell click stores the
 * row's name in Pub.AnalyseName and calls Pub.MCraftsParameters.OpenAnalyseName. The Open button
 * and a double-click call OpenAnalyseName again and close the form, so they open whatever name the
 * last click stored. Deleting asks for confirmation through MsgForm and shared Pub fields, then
 * refreshes both the grid and the other form's list.
 */
namespace CALSAVO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class AnalyseFileManagement : Form
    {
        /// <summary>
        /// Filled in by the load handler; for a language value other than 1, 2 or 3 these stay
        /// null.
        /// </summary>
        public string Smessage1;
        public string Smessage2;
        public string SmessageHeader;
        private IContainer components;
        private Button Quit;
        private GroupBox HistoryProcessing;
        private DataGridView ProcessingGridView;
        private Button BSearch;
        private TextBox BSearchBox;
        private Button BDel;
        private Button BOpen;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private ToolTip toolTip1;

        public AnalyseFileManagement()
        {
            this.InitializeComponent();
        }

        private void AnalyseFileManagement_Load(object sender, EventArgs e)
        {
            // Judging by their strings, 1 is simplified Chinese, 2 is English and 3 is traditional
            // Chinese; any other value keeps the designer texts.
            if (Pub.WhichLanguage == 1)
            {
                base.Text = "文件管理";
                this.toolTip1.SetToolTip(this.BSearch, "查找");
                this.toolTip1.SetToolTip(this.BDel, "删除");
                this.toolTip1.SetToolTip(this.BOpen, "打开");
                this.toolTip1.SetToolTip(this.Quit, "退出");
                this.ProcessingGridView.Columns[0].HeaderCell.Value = "名称";
                this.ProcessingGridView.Columns[1].HeaderCell.Value = "创建时间";
                this.Smessage1 = "真的删除吗?";
                this.Smessage2 = "删除成功！";
                this.SmessageHeader = "提示";
                this.HistoryProcessing.Text = "历史文件";
            }
            else if (Pub.WhichLanguage == 2)
            {
                base.Text = "Analise file management";
                this.toolTip1.SetToolTip(this.BSearch, "Search");
                this.toolTip1.SetToolTip(this.BDel, "Delete");
                this.toolTip1.SetToolTip(this.BOpen, "Open");
                this.toolTip1.SetToolTip(this.Quit, "Exit");
                this.ProcessingGridView.Columns[0].HeaderCell.Value = "Appellation";
                this.ProcessingGridView.Columns[1].HeaderCell.Value = "Created time";
                this.Smessage1 = "Are you sure want to delete it ?";
                this.Smessage2 = "Successfully deleted!";
                this.SmessageHeader = "Tip";
                this.HistoryProcessing.Text = "History file";
            }
            else if (Pub.WhichLanguage == 3)
            {
                base.Text = "文件管理";
                this.toolTip1.SetToolTip(this.BSearch, "查找");
                this.toolTip1.SetToolTip(this.BDel, "刪除");
                this.toolTip1.SetToolTip(this.BOpen, "打開");
                this.toolTip1.SetToolTip(this.Quit, "退出");
                this.ProcessingGridView.Columns[0].HeaderCell.Value = "名稱";
                this.ProcessingGridView.Columns[1].HeaderCell.Value = "創建時間";
                this.Smessage1 = "真的刪除嗎?";
                this.Smessage2 = "刪除成功！";
                this.SmessageHeader = "提示";
                this.HistoryProcessing.Text = "歷史文件";
            }
            // The grid is filled only after the column headers have their captions.
            this.AnalyseInit("");
        }

        /// <summary>
        /// Lists the .cra files of the Parameters folder whose name holds the text (all of them for
        /// ""), without the extension, with their creation time.
        /// </summary>
        private void AnalyseInit(string text)
        {
            this.ProcessingGridView.Rows.Clear();
            // If the folder is missing or unreadable, the exception is swallowed and the grid
            // stays empty, because it was cleared above.
            try
            {
                foreach (FileInfo info in new DirectoryInfo(Application.StartupPath + "\\Parameters").GetFiles())
                {
                    // With an empty filter, IndexOf returns 0, so every name passes the first
                    // test. IndexOf(".cra") > 0 rejects a file named just ".cra", and EndsWith
                    // rejects names like "a.cra.bak".
                    if (info.Name.IndexOf(text) >= 0 && info.Name.IndexOf(".cra") > 0 && info.Name.EndsWith(".cra"))
                    {
                        // Removes the four-character extension, so "run1.cra" is shown as "run1".
                        this.ProcessingGridView.Rows.Add(info.Name.Substring(0, info.Name.Length - 4), info.CreationTime);
                    }
                }
            }
            catch
            {
            }
        }

        private void BSearch_Click(object sender, EventArgs e)
        {
            // Trimming keeps stray spaces from hiding every file.
            this.AnalyseInit(this.BSearchBox.Text.Trim());
        }

        private void BDel_Click(object sender, EventArgs e)
        {
            // The dialog is set up through shared Pub fields, and its answer is read from
            // Pub.MsgboxResult once the modal ShowDialog returns.
            Pub.IfShowCancel = true;
            Pub.MsgboxTitle = this.SmessageHeader;
            Pub.MsgboxContent = this.Smessage1;
            Pub.MsgboxCancel = FCurveInterface.LanguageText("取消", "Cancel", "取消");
            Pub.MsgboxSure = FCurveInterface.LanguageText("确定", "Sure", "確定");
            new MsgForm().ShowDialog();
            if (Pub.MsgboxResult == "Yes")
            {
                // Several selected cells in one row delete the same file more than once;
                // File.Delete does not throw for a file that is already gone.
                foreach (DataGridViewCell cell in this.ProcessingGridView.SelectedCells)
                {
                    try
                    {
                        if (cell.RowIndex >= 0)
                        {
                            // The path is rebuilt from the displayed name in the first column plus
                            // the extension stripped in AnalyseInit.
                            File.Delete(Application.StartupPath + "\\Parameters\\" + this.ProcessingGridView.Rows[cell.RowIndex].Cells[0].Value + ".cra");
                        }
                    }
                    catch
                    {
                    }
                }
                // The grid is refilled without a filter, even though the search box keeps its
                // text.
                this.AnalyseInit("");
                Pub.MCraftsParameters.AddToCombox();
            }
        }

        private void BOpen_Click(object sender, EventArgs e)
        {
            // Uses the name stored by the last cell click; if no cell was clicked, this is
            // whatever Pub.AnalyseName already held.
            Pub.MCraftsParameters.OpenAnalyseName();
            base.Close();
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
        /// The Quit button has DialogResult set to Cancel, and AcceptButton makes Enter run a
        /// search. With the ControlBox off, the buttons are the only way to close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AnalyseFileManagement));
            this.Quit = new Button();
            this.HistoryProcessing = new GroupBox();
            this.ProcessingGridView = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.BSearch = new Button();
            this.BSearchBox = new TextBox();
            this.BDel = new Button();
            this.BOpen = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.HistoryProcessing.SuspendLayout();
            ((ISupportInitialize) this.ProcessingGridView).BeginInit();
            base.SuspendLayout();
            this.Quit.BackgroundImage = (Image) manager.GetObject("Quit.BackgroundImage");
            this.Quit.BackgroundImageLayout = ImageLayout.Stretch;
            this.Quit.DialogResult = DialogResult.Cancel;
            this.Quit.Location = new Point(0x133, 0x150);
            this.Quit.Name = "Quit";
            this.Quit.Size = new Size(0x3e, 0x29);
            this.Quit.TabIndex = 14;
            this.Quit.UseVisualStyleBackColor = true;
            this.Quit.Click += new EventHandler(this.Quit_Click);
            this.HistoryProcessing.BackColor = Color.FromArgb(0xa5, 200, 0xf3);
            this.HistoryProcessing.Controls.Add(this.ProcessingGridView);
            this.HistoryProcessing.Controls.Add(this.BSearch);
            this.HistoryProcessing.Controls.Add(this.BSearchBox);
            this.HistoryProcessing.Location = new Point(11, 11);
            this.HistoryProcessing.Name = "HistoryProcessing";
            this.HistoryProcessing.Size = new Size(380, 0x143);
            this.HistoryProcessing.TabIndex = 11;
            this.HistoryProcessing.TabStop = false;
            this.HistoryProcessing.Text = "历史文件";
            this.ProcessingGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ProcessingGridView.BackgroundColor = Color.FromArgb(0xa5, 200, 0xf3);
            this.ProcessingGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.ProcessingGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.ProcessingGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProcessingGridView.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2 });
            this.ProcessingGridView.Location = new Point(0x10, 0x30);
            this.ProcessingGridView.Name = "ProcessingGridView";
            this.ProcessingGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.ProcessingGridView.RowHeadersVisible = false;
            this.ProcessingGridView.RowTemplate.Height = 0x17;
            this.ProcessingGridView.Size = new Size(0x15f, 0x102);
            this.ProcessingGridView.TabIndex = 5;
            this.ProcessingGridView.CellClick += new DataGridViewCellEventHandler(this.ProcessingGridView_Click);
            this.ProcessingGridView.CellContentClick += new DataGridViewCellEventHandler(this.ProcessingGridView_CellContentClick);
            this.ProcessingGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.ProcessingGridView_CellDoubleClick);
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.BSearch.BackgroundImage = (Image) manager.GetObject("BSearch.BackgroundImage");
            this.BSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.BSearch.Location = new Point(0x133, 13);
            this.BSearch.Name = "BSearch";
            this.BSearch.Size = new Size(0x33, 0x20);
            this.BSearch.TabIndex = 2;
            this.BSearch.UseVisualStyleBackColor = true;
            this.BSearch.Click += new EventHandler(this.BSearch_Click);
            this.BSearchBox.Location = new Point(0x10, 20);
            this.BSearchBox.Name = "BSearchBox";
            this.BSearchBox.Size = new Size(0x10a, 0x15);
            this.BSearchBox.TabIndex = 0;
            this.BDel.BackgroundImage = (Image) manager.GetObject("BDel.BackgroundImage");
            this.BDel.BackgroundImageLayout = ImageLayout.Stretch;
            this.BDel.Location = new Point(0x75, 0x151);
            this.BDel.Name = "BDel";
            this.BDel.Size = new Size(0x3e, 0x29);
            this.BDel.TabIndex = 13;
            this.BDel.UseVisualStyleBackColor = true;
            this.BDel.Click += new EventHandler(this.BDel_Click);
            this.BOpen.BackgroundImage = (Image) manager.GetObject("BOpen.BackgroundImage");
            this.BOpen.BackgroundImageLayout = ImageLayout.Zoom;
            this.BOpen.Location = new Point(210, 0x150);
            this.BOpen.Name = "BOpen";
            this.BOpen.Size = new Size(0x3e, 0x29);
            this.BOpen.TabIndex = 12;
            this.BOpen.UseVisualStyleBackColor = true;
            this.BOpen.Click += new EventHandler(this.BOpen_Click);
            this.toolTip1.IsBalloon = true;
            base.AcceptButton = this.BSearch;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.FromArgb(0xa5, 200, 0xf3);
            base.ClientSize = new Size(0x193, 0x184);
            base.ControlBox = false;
            base.Controls.Add(this.Quit);
            base.Controls.Add(this.HistoryProcessing);
            base.Controls.Add(this.BDel);
            base.Controls.Add(this.BOpen);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.Name = "AnalyseFileManagement";
            this.Text = "文件管理";
            base.Load += new EventHandler(this.AnalyseFileManagement_Load);
            this.HistoryProcessing.ResumeLayout(false);
            this.HistoryProcessing.PerformLayout();
            ((ISupportInitialize) this.ProcessingGridView).EndInit();
            base.ResumeLayout(false);
        }

        private void ProcessingGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// A double-click raises CellClick first, so Pub.AnalyseName is already set before this
        /// opens it again and closes the form.
        /// </summary>
        private void ProcessingGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Pub.MCraftsParameters.OpenAnalyseName();
            base.Close();
        }

        private void ProcessingGridView_Click(object sender, EventArgs e)
        {
            try
            {
                // When there is no current cell, the null access throws, and the catch ignores the
                // click.
                Pub.AnalyseName = Convert.ToString(this.ProcessingGridView.Rows[this.ProcessingGridView.CurrentCell.RowIndex].Cells[0].Value);
                Pub.MCraftsParameters.OpenAnalyseName();
            }
            catch
            {
            }
        }

        private void Quit_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
