namespace CALSAVO {
    public partial class ReplaceManagement {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Quit = new System.Windows.Forms.Button();
            this.HistoryProcessing = new System.Windows.Forms.GroupBox();
            this.ProcessingGridView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BSearch = new System.Windows.Forms.Button();
            this.BSearchBox = new System.Windows.Forms.TextBox();
            this.BDel = new System.Windows.Forms.Button();
            this.BOpen = new System.Windows.Forms.Button();
            this.HistoryProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProcessingGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // Quit
            // 
            this.Quit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Quit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Quit.Font = new System.Drawing.Font("宋体", 12F);
            this.Quit.Location = new System.Drawing.Point(306, 331);
            this.Quit.Name = "Quit";
            this.Quit.Size = new System.Drawing.Size(62, 41);
            this.Quit.TabIndex = 14;
            this.Quit.Text = "退出";
            this.Quit.UseVisualStyleBackColor = true;
            this.Quit.Click += new System.EventHandler(this.Quit_Click);
            // 
            // HistoryProcessing
            // 
            this.HistoryProcessing.BackColor = System.Drawing.SystemColors.Control;
            this.HistoryProcessing.Controls.Add(this.ProcessingGridView);
            this.HistoryProcessing.Controls.Add(this.BSearch);
            this.HistoryProcessing.Controls.Add(this.BSearchBox);
            this.HistoryProcessing.Location = new System.Drawing.Point(10, 6);
            this.HistoryProcessing.Name = "HistoryProcessing";
            this.HistoryProcessing.Size = new System.Drawing.Size(380, 323);
            this.HistoryProcessing.TabIndex = 11;
            this.HistoryProcessing.TabStop = false;
            this.HistoryProcessing.Text = "历史替代测温";
            // 
            // ProcessingGridView
            // 
            this.ProcessingGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ProcessingGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ProcessingGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ProcessingGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ProcessingGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProcessingGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.ProcessingGridView.Location = new System.Drawing.Point(16, 48);
            this.ProcessingGridView.Name = "ProcessingGridView";
            this.ProcessingGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ProcessingGridView.RowHeadersVisible = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            this.ProcessingGridView.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.ProcessingGridView.RowTemplate.Height = 23;
            this.ProcessingGridView.Size = new System.Drawing.Size(351, 258);
            this.ProcessingGridView.TabIndex = 5;
            this.ProcessingGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProcessingGridView_CellContentClick);
            this.ProcessingGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProcessingGridView_CellDoubleClick);
            this.ProcessingGridView.Click += new System.EventHandler(this.ProcessingGridView_Click);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            // 
            // BSearch
            // 
            this.BSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.BSearch.Location = new System.Drawing.Point(307, 13);
            this.BSearch.Name = "BSearch";
            this.BSearch.Size = new System.Drawing.Size(51, 32);
            this.BSearch.TabIndex = 2;
            this.BSearch.Text = "查找";
            this.BSearch.UseVisualStyleBackColor = true;
            this.BSearch.Click += new System.EventHandler(this.BSearch_Click);
            // 
            // BSearchBox
            // 
            this.BSearchBox.Location = new System.Drawing.Point(16, 20);
            this.BSearchBox.Name = "BSearchBox";
            this.BSearchBox.Size = new System.Drawing.Size(266, 21);
            this.BSearchBox.TabIndex = 0;
            // 
            // BDel
            // 
            this.BDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BDel.Font = new System.Drawing.Font("宋体", 12F);
            this.BDel.Location = new System.Drawing.Point(116, 332);
            this.BDel.Name = "BDel";
            this.BDel.Size = new System.Drawing.Size(62, 41);
            this.BDel.TabIndex = 13;
            this.BDel.Text = "删除";
            this.BDel.UseVisualStyleBackColor = true;
            this.BDel.Click += new System.EventHandler(this.BDel_Click);
            // 
            // BOpen
            // 
            this.BOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BOpen.Font = new System.Drawing.Font("宋体", 12F);
            this.BOpen.Location = new System.Drawing.Point(209, 331);
            this.BOpen.Name = "BOpen";
            this.BOpen.Size = new System.Drawing.Size(62, 41);
            this.BOpen.TabIndex = 12;
            this.BOpen.Text = "打开";
            this.BOpen.UseVisualStyleBackColor = true;
            this.BOpen.Click += new System.EventHandler(this.BOpen_Click);
            // 
            // ReplaceManagement
            // 
            this.AcceptButton = this.BSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.Quit;
            this.ClientSize = new System.Drawing.Size(401, 378);
            this.Controls.Add(this.Quit);
            this.Controls.Add(this.HistoryProcessing);
            this.Controls.Add(this.BDel);
            this.Controls.Add(this.BOpen);
            this.Name = "ReplaceManagement";
            this.Text = "ReplaceManagement";
            this.Load += new System.EventHandler(this.ReplaceManagement_Load);
            this.HistoryProcessing.ResumeLayout(false);
            this.HistoryProcessing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProcessingGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button Quit;
        private System.Windows.Forms.GroupBox HistoryProcessing;
        private System.Windows.Forms.DataGridView ProcessingGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Button BSearch;
        private System.Windows.Forms.TextBox BSearchBox;
        private System.Windows.Forms.Button BDel;
        private System.Windows.Forms.Button BOpen;

    }
}
