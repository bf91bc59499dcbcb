namespace CALSAVO
{
    partial class Stove
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.HistoryStove = new System.Windows.Forms.GroupBox();
            this.StoveGridView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BSearch = new System.Windows.Forms.Button();
            this.BSearchBox = new System.Windows.Forms.TextBox();
            this.BDel = new System.Windows.Forms.Button();
            this.BOpen = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Quit = new System.Windows.Forms.Button();
            this.HistoryStove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StoveGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // HistoryStove
            // 
            this.HistoryStove.BackColor = System.Drawing.SystemColors.Control;
            this.HistoryStove.Controls.Add(this.StoveGridView);
            this.HistoryStove.Controls.Add(this.BSearch);
            this.HistoryStove.Controls.Add(this.BSearchBox);
            this.HistoryStove.Location = new System.Drawing.Point(5, 13);
            this.HistoryStove.Name = "HistoryStove";
            this.HistoryStove.Size = new System.Drawing.Size(406, 323);
            this.HistoryStove.TabIndex = 1;
            this.HistoryStove.TabStop = false;
            this.HistoryStove.Text = "历史炉子";
            // 
            // StoveGridView
            // 
            this.StoveGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.StoveGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.StoveGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.StoveGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.StoveGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.StoveGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.StoveGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.StoveGridView.Location = new System.Drawing.Point(16, 47);
            this.StoveGridView.Name = "StoveGridView";
            this.StoveGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.StoveGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.StoveGridView.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.StoveGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.StoveGridView.RowTemplate.Height = 23;
            this.StoveGridView.Size = new System.Drawing.Size(387, 270);
            this.StoveGridView.TabIndex = 5;
            this.StoveGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.StoveGridView_CellClick);
            this.StoveGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.StoveGridView_CellContentClick);
            this.StoveGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.StoveGridView_CellContentDoubleClick);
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
            this.BSearch.Location = new System.Drawing.Point(328, 15);
            this.BSearch.Name = "BSearch";
            this.BSearch.Size = new System.Drawing.Size(51, 28);
            this.BSearch.TabIndex = 2;
            this.BSearch.Text = "查找";
            this.toolTip1.SetToolTip(this.BSearch, "查找");
            this.BSearch.UseVisualStyleBackColor = true;
            this.BSearch.Click += new System.EventHandler(this.BSearch_Click);
            // 
            // BSearchBox
            // 
            this.BSearchBox.BackColor = System.Drawing.Color.White;
            this.BSearchBox.Location = new System.Drawing.Point(16, 20);
            this.BSearchBox.Name = "BSearchBox";
            this.BSearchBox.Size = new System.Drawing.Size(277, 21);
            this.BSearchBox.TabIndex = 0;
            this.BSearchBox.TextChanged += new System.EventHandler(this.BSearchBox_TextChanged);
            // 
            // BDel
            // 
            this.BDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BDel.Font = new System.Drawing.Font("宋体", 12F);
            this.BDel.Location = new System.Drawing.Point(148, 344);
            this.BDel.Name = "BDel";
            this.BDel.Size = new System.Drawing.Size(62, 41);
            this.BDel.TabIndex = 4;
            this.BDel.Text = "删除";
            this.toolTip1.SetToolTip(this.BDel, "删除");
            this.BDel.UseVisualStyleBackColor = true;
            this.BDel.Click += new System.EventHandler(this.BDel_Click);
            // 
            // BOpen
            // 
            this.BOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BOpen.Font = new System.Drawing.Font("宋体", 12F);
            this.BOpen.Location = new System.Drawing.Point(249, 344);
            this.BOpen.Name = "BOpen";
            this.BOpen.Size = new System.Drawing.Size(62, 41);
            this.BOpen.TabIndex = 3;
            this.BOpen.Text = "打开";
            this.toolTip1.SetToolTip(this.BOpen, "打开");
            this.BOpen.UseVisualStyleBackColor = true;
            this.BOpen.Click += new System.EventHandler(this.BOpen_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.HistoryStove);
            this.panel1.Location = new System.Drawing.Point(12, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(422, 348);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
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
            this.Quit.Location = new System.Drawing.Point(345, 344);
            this.Quit.Name = "Quit";
            this.Quit.Size = new System.Drawing.Size(62, 41);
            this.Quit.TabIndex = 5;
            this.Quit.Text = "退出";
            this.toolTip1.SetToolTip(this.Quit, "退出");
            this.Quit.UseVisualStyleBackColor = true;
            this.Quit.Click += new System.EventHandler(this.Quit_Click);
            // 
            // Stove
            // 
            this.AcceptButton = this.BSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.Quit;
            this.ClientSize = new System.Drawing.Size(450, 397);
            this.ControlBox = false;
            this.Controls.Add(this.BDel);
            this.Controls.Add(this.BOpen);
            this.Controls.Add(this.Quit);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Stove";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "炉子管理模块";
            this.Load += new System.EventHandler(this.Stove_Load);
            this.HistoryStove.ResumeLayout(false);
            this.HistoryStove.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StoveGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox HistoryStove;
        private System.Windows.Forms.TextBox BSearchBox;
        private System.Windows.Forms.DataGridView StoveGridView;
        private System.Windows.Forms.Button BDel;
        private System.Windows.Forms.Button BOpen;
        private System.Windows.Forms.Button BSearch;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button Quit;
    }
}
