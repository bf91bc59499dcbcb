namespace CALSAVO
{
    partial class DownTempFace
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownTempFace));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Bsure = new System.Windows.Forms.Button();
            this.Bquit = new System.Windows.Forms.Button();
            this.ChannelsGridView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BRealTimeTest = new System.Windows.Forms.Button();
            this.CTestPeriod = new System.Windows.Forms.ComboBox();
            this.LTestPeriod = new System.Windows.Forms.Label();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ChannelsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // Bsure
            // 
            this.Bsure.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Bsure.BackgroundImage")));
            this.Bsure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Bsure.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bsure.Location = new System.Drawing.Point(376, 407);
            this.Bsure.Name = "Bsure";
            this.Bsure.Size = new System.Drawing.Size(80, 50);
            this.Bsure.TabIndex = 1;
            this.toolTip1.SetToolTip(this.Bsure, "下载");
            this.Bsure.UseVisualStyleBackColor = true;
            this.Bsure.Click += new System.EventHandler(this.Bsure_Click);
            // 
            // Bquit
            // 
            this.Bquit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Bquit.BackgroundImage")));
            this.Bquit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Bquit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Bquit.Location = new System.Drawing.Point(483, 407);
            this.Bquit.Name = "Bquit";
            this.Bquit.Size = new System.Drawing.Size(80, 50);
            this.Bquit.TabIndex = 6;
            this.toolTip1.SetToolTip(this.Bquit, "退出");
            this.Bquit.UseVisualStyleBackColor = true;
            this.Bquit.Click += new System.EventHandler(this.Bquit_Click);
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(200)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ChannelsGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ChannelsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ChannelsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column5,
            this.Column2,
            this.Column3,
            this.Column4});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ChannelsGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.ChannelsGridView.Location = new System.Drawing.Point(12, 12);
            this.ChannelsGridView.Name = "ChannelsGridView";
            this.ChannelsGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ChannelsGridView.RowHeadersVisible = false;
            this.ChannelsGridView.RowTemplate.Height = 23;
            this.ChannelsGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ChannelsGridView.Size = new System.Drawing.Size(555, 380);
            this.ChannelsGridView.TabIndex = 15;
            this.ChannelsGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelsGridView_CellClick);
            this.ChannelsGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelsGridView_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.FillWeight = 54.86329F;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column5
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column5.FillWeight = 89.71676F;
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            // 
            // Column2
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column2.FillWeight = 121.8274F;
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column3.FillWeight = 116.4426F;
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column4.FillWeight = 117.15F;
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // BRealTimeTest
            // 
            this.BRealTimeTest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BRealTimeTest.BackgroundImage")));
            this.BRealTimeTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BRealTimeTest.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BRealTimeTest.Location = new System.Drawing.Point(265, 407);
            this.BRealTimeTest.Name = "BRealTimeTest";
            this.BRealTimeTest.Size = new System.Drawing.Size(80, 50);
            this.BRealTimeTest.TabIndex = 16;
            this.toolTip1.SetToolTip(this.BRealTimeTest, "实时采集");
            this.BRealTimeTest.UseVisualStyleBackColor = true;
            this.BRealTimeTest.Click += new System.EventHandler(this.button1_Click);
            // 
            // CTestPeriod
            // 
            this.CTestPeriod.FormattingEnabled = true;
            this.CTestPeriod.Items.AddRange(new object[] {
            "0.5",
            "1",
            "1.5",
            "2",
            "5",
            "10"});
            this.CTestPeriod.Location = new System.Drawing.Point(150, 423);
            this.CTestPeriod.MaxLength = 5;
            this.CTestPeriod.Name = "CTestPeriod";
            this.CTestPeriod.Size = new System.Drawing.Size(66, 20);
            this.CTestPeriod.TabIndex = 22;
            this.CTestPeriod.Text = "1";
            // 
            // LTestPeriod
            // 
            this.LTestPeriod.Location = new System.Drawing.Point(12, 426);
            this.LTestPeriod.Name = "LTestPeriod";
            this.LTestPeriod.Size = new System.Drawing.Size(132, 12);
            this.LTestPeriod.TabIndex = 21;
            this.LTestPeriod.Text = "实时采集周期(秒)";
            this.LTestPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DownTempFace
            // 
            this.AcceptButton = this.Bsure;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.Bquit;
            this.ClientSize = new System.Drawing.Size(581, 471);
            this.Controls.Add(this.CTestPeriod);
            this.Controls.Add(this.LTestPeriod);
            this.Controls.Add(this.BRealTimeTest);
            this.Controls.Add(this.ChannelsGridView);
            this.Controls.Add(this.Bsure);
            this.Controls.Add(this.Bquit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownTempFace";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "测试下载模块";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DownTempFace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ChannelsGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button Bsure;
        private System.Windows.Forms.Button Bquit;
        private System.Windows.Forms.DataGridView ChannelsGridView;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button BRealTimeTest;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.ComboBox CTestPeriod;
        private System.Windows.Forms.Label LTestPeriod;
        private System.IO.Ports.SerialPort serialPort;
    }
}
