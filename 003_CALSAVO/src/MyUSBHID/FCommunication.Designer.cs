namespace MyUSBHID
{
    partial class FCommunication
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCommunication));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.ShowReceiveMessage = new System.Windows.Forms.DataGridView();
            this.Bsure = new System.Windows.Forms.Button();
            this.BQuit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.AnalyseResult = new System.Windows.Forms.Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ConnectionToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.TestNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TestTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bytes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Channels = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ShowReceiveMessage)).BeginInit();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(878, 186);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 2;
            // 
            // ShowReceiveMessage
            // 
            this.ShowReceiveMessage.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ShowReceiveMessage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ShowReceiveMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TestNum,
            this.TestTime,
            this.Bytes,
            this.Cycle,
            this.Channels});
            this.ShowReceiveMessage.Location = new System.Drawing.Point(12, 19);
            this.ShowReceiveMessage.Name = "ShowReceiveMessage";
            this.ShowReceiveMessage.ReadOnly = true;
            this.ShowReceiveMessage.RowHeadersVisible = false;
            this.ShowReceiveMessage.RowHeadersWidth = 20;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ShowReceiveMessage.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.ShowReceiveMessage.RowTemplate.Height = 23;
            this.ShowReceiveMessage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ShowReceiveMessage.Size = new System.Drawing.Size(749, 412);
            this.ShowReceiveMessage.TabIndex = 7;
            this.ShowReceiveMessage.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ShowReceiveMessage_CellClick);
            this.ShowReceiveMessage.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ShowReceiveMessage_CellContentClick);
            // 
            // Bsure
            // 
            this.Bsure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Bsure.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bsure.Location = new System.Drawing.Point(384, 441);
            this.Bsure.Name = "Bsure";
            this.Bsure.Size = new System.Drawing.Size(62, 41);
            this.Bsure.TabIndex = 9;
            this.Bsure.Text = "下载";
            this.toolTip1.SetToolTip(this.Bsure, "下载");
            this.Bsure.UseVisualStyleBackColor = true;
            this.Bsure.Click += new System.EventHandler(this.Bsure_Click);
            // 
            // BQuit
            // 
            this.BQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BQuit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BQuit.Location = new System.Drawing.Point(497, 441);
            this.BQuit.Name = "BQuit";
            this.BQuit.Size = new System.Drawing.Size(62, 41);
            this.BQuit.TabIndex = 8;
            this.BQuit.Text = "退出";
            this.toolTip1.SetToolTip(this.BQuit, "退出");
            this.BQuit.UseVisualStyleBackColor = true;
            this.BQuit.Click += new System.EventHandler(this.BQuit_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.AnalyseResult);
            this.panel1.Controls.Add(this.ShowReceiveMessage);
            this.panel1.Controls.Add(this.Bsure);
            this.panel1.Controls.Add(this.BQuit);
            this.panel1.Location = new System.Drawing.Point(-4, -7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 507);
            this.panel1.TabIndex = 10;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // AnalyseResult
            // 
            this.AnalyseResult.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AnalyseResult.BackgroundImage")));
            this.AnalyseResult.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AnalyseResult.Location = new System.Drawing.Point(261, 441);
            this.AnalyseResult.Name = "AnalyseResult";
            this.AnalyseResult.Size = new System.Drawing.Size(87, 50);
            this.AnalyseResult.TabIndex = 10;
            this.toolTip1.SetToolTip(this.AnalyseResult, "下载");
            this.AnalyseResult.UseVisualStyleBackColor = true;
            this.AnalyseResult.Visible = false;
            this.AnalyseResult.Click += new System.EventHandler(this.AnalyseResult_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // timer3
            // 
            this.timer3.Interval = 1;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(415, 596);
            this.progressBar1.Maximum = 180;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(417, 23);
            this.progressBar1.TabIndex = 11;
            this.progressBar1.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConnectionToolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 493);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(772, 22);
            this.statusStrip1.TabIndex = 43;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ConnectionToolStripStatusLabel
            // 
            this.ConnectionToolStripStatusLabel.Name = "ConnectionToolStripStatusLabel";
            this.ConnectionToolStripStatusLabel.Size = new System.Drawing.Size(86, 17);
            this.ConnectionToolStripStatusLabel.Text = "Disconnected";
            // 
            // TestNum
            // 
            this.TestNum.HeaderText = "编号";
            this.TestNum.Name = "TestNum";
            this.TestNum.ReadOnly = true;
            this.TestNum.Width = 50;
            // 
            // TestTime
            // 
            this.TestTime.HeaderText = "测温时间";
            this.TestTime.Name = "TestTime";
            this.TestTime.ReadOnly = true;
            this.TestTime.Width = 130;
            // 
            // Bytes
            // 
            this.Bytes.HeaderText = "字节数";
            this.Bytes.Name = "Bytes";
            this.Bytes.ReadOnly = true;
            // 
            // Cycle
            // 
            this.Cycle.HeaderText = "采样周期";
            this.Cycle.Name = "Cycle";
            this.Cycle.ReadOnly = true;
            this.Cycle.Width = 65;
            // 
            // Channels
            // 
            this.Channels.HeaderText = "数据通道";
            this.Channels.Name = "Channels";
            this.Channels.ReadOnly = true;
            this.Channels.Width = 400;
            // 
            // FCommunication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(772, 515);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FCommunication";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "曲线下载";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ShowReceiveMessage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        string ConnecteString2 = "仪器已连接！";
        string DisConnecteString2 = "仪器未连接！";
        private System.Windows.Forms.DataGridView ShowReceiveMessage;
        private System.Windows.Forms.Button Bsure;
        private System.Windows.Forms.Button BQuit;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button AnalyseResult;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ConnectionToolStripStatusLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn TestNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TestTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bytes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn Channels;

    }
}
