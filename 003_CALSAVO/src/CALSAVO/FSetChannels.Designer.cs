namespace CALSAVO
{
    partial class FSetChannels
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BQuit = new System.Windows.Forms.Button();
            this.Bsure = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SetFocus = new System.Windows.Forms.TextBox();
            this.ChannelsGridView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Sure = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelsGridView)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // BQuit
            // 
            this.BQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BQuit.Font = new System.Drawing.Font("宋体", 12F);
            this.BQuit.Location = new System.Drawing.Point(454, 450);
            this.BQuit.Name = "BQuit";
            this.BQuit.Size = new System.Drawing.Size(60, 40);
            this.BQuit.TabIndex = 59;
            this.BQuit.Text = "退出";
            this.toolTip1.SetToolTip(this.BQuit, "退出");
            this.BQuit.UseVisualStyleBackColor = true;
            this.BQuit.Click += new System.EventHandler(this.BQuit_Click);
            // 
            // Bsure
            // 
            this.Bsure.BackColor = System.Drawing.Color.Transparent;
            this.Bsure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Bsure.Font = new System.Drawing.Font("宋体", 12F);
            this.Bsure.Location = new System.Drawing.Point(454, 215);
            this.Bsure.Name = "Bsure";
            this.Bsure.Size = new System.Drawing.Size(60, 40);
            this.Bsure.TabIndex = 58;
            this.Bsure.Text = "保存";
            this.toolTip1.SetToolTip(this.Bsure, "保存");
            this.Bsure.UseVisualStyleBackColor = false;
            this.Bsure.Click += new System.EventHandler(this.Bsure_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SetFocus
            // 
            this.SetFocus.Location = new System.Drawing.Point(469, 65);
            this.SetFocus.Name = "SetFocus";
            this.SetFocus.Size = new System.Drawing.Size(46, 21);
            this.SetFocus.TabIndex = 15;
            this.SetFocus.TextChanged += new System.EventHandler(this.SetFocus_TextChanged);
            // 
            // ChannelsGridView
            // 
            this.ChannelsGridView.AllowUserToAddRows = false;
            this.ChannelsGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ChannelsGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ChannelsGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ChannelsGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ChannelsGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ChannelsGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ChannelsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ChannelsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.ChannelsGridView.Location = new System.Drawing.Point(6, 6);
            this.ChannelsGridView.Name = "ChannelsGridView";
            this.ChannelsGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ChannelsGridView.RowHeadersVisible = false;
            this.ChannelsGridView.RowTemplate.Height = 23;
            this.ChannelsGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ChannelsGridView.Size = new System.Drawing.Size(429, 547);
            this.ChannelsGridView.TabIndex = 14;
            this.ChannelsGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelsGridView_CellClick);
            this.ChannelsGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelsGridView_CellContentClick);
            this.ChannelsGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelsGridView_CellContentDoubleClick);
            this.ChannelsGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ChannelsGridView_CellMouseDoubleClick);
            this.ChannelsGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ChannelsGridView_CellMouseDown);
            this.ChannelsGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelsGridView_CellValueChanged);
            this.ChannelsGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ChannelsGridView_MouseDoubleClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column5
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column5.HeaderText = "Column5";
            this.Column5.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Sure
            // 
            this.Sure.Location = new System.Drawing.Point(528, 57);
            this.Sure.Name = "Sure";
            this.Sure.Size = new System.Drawing.Size(60, 28);
            this.Sure.TabIndex = 16;
            this.Sure.Text = "确定";
            this.Sure.UseVisualStyleBackColor = true;
            this.Sure.Visible = false;
            this.Sure.Click += new System.EventHandler(this.Sure_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(-3, -21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(544, 585);
            this.tabControl1.TabIndex = 60;
            // 
            // tabPage1
            // 
            this.tabPage1.AllowDrop = true;
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.ChannelsGridView);
            this.tabPage1.Controls.Add(this.BQuit);
            this.tabPage1.Controls.Add(this.Bsure);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(536, 559);
            this.tabPage1.TabIndex = 0;
            // 
            // FSetChannels
            // 
            this.AcceptButton = this.Sure;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(545, 563);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.Sure);
            this.Controls.Add(this.SetFocus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FSetChannels";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "探头名称";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FSetChannels_FormClosing);
            this.Load += new System.EventHandler(this.FSetChannels_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ChannelsGridView)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox SetFocus;
        private System.Windows.Forms.DataGridView ChannelsGridView;
        private System.Windows.Forms.Button Sure;
        private System.Windows.Forms.Button BQuit;
        private System.Windows.Forms.Button Bsure;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column5;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
    }
}
