namespace CALSAVO
{
    partial class FCurveInterface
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MHistoryCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.MSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MSecondCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.MModelCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.MImportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.MCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.MSetChannels = new System.Windows.Forms.ToolStripMenuItem();
            this.MForecast = new System.Windows.Forms.ToolStripMenuItem();
            this.MParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.MStovePara = new System.Windows.Forms.ToolStripMenuItem();
            this.MCraftPara = new System.Windows.Forms.ToolStripMenuItem();
            this.MDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.MDownloadCurves = new System.Windows.Forms.ToolStripMenuItem();
            this.MTestDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.MDownloadModel = new System.Windows.Forms.ToolStripMenuItem();
            this.MReports = new System.Windows.Forms.ToolStripMenuItem();
            this.MSelectReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MSelectModel = new System.Windows.Forms.ToolStripMenuItem();
            this.MHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.TChartCaption = new System.Windows.Forms.Label();
            this.CurveView = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.CurveGridView = new System.Windows.Forms.DataGridView();
            this.TestResultView = new System.Windows.Forms.DataGridView();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.Stop = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurveView)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurveGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestResultView)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MFile,
            this.MCurve,
            this.MDownload,
            this.MParameters,
            this.MReports,
            this.MHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            // 
            // MFile
            // 
            this.MFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MHistoryCurve,
            this.MSaveAs,
            this.MSecondCurve,
            this.MModelCurve,
            this.MImportExcel});
            this.MFile.Name = "MFile";
            this.MFile.Text = "文件";
            this.MHistoryCurve.Name = "MHistoryCurve";
            this.MHistoryCurve.Text = "历史曲线";
            this.MHistoryCurve.Click += new System.EventHandler(this.MHistoryCurve_Click);
            this.MSaveAs.Name = "MSaveAs";
            this.MSaveAs.Text = "曲线另存为";
            this.MSaveAs.Click += new System.EventHandler(this.MSaveAs_Click);
            this.MSecondCurve.Name = "MSecondCurve";
            this.MSecondCurve.Text = "曲线窗体";
            this.MSecondCurve.Click += new System.EventHandler(this.MSecondCurve_Click);
            this.MModelCurve.Name = "MModelCurve";
            this.MModelCurve.Text = "模拟板曲线";
            this.MModelCurve.Click += new System.EventHandler(this.MModelCurve_Click);
            this.MImportExcel.Name = "MImportExcel";
            this.MImportExcel.Text = "导入Excel";
            this.MImportExcel.Click += new System.EventHandler(this.MImportExcel_Click);
            // 
            // MCurve
            // 
            this.MCurve.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSetChannels,
            this.MForecast});
            this.MCurve.Name = "MCurve";
            this.MCurve.Text = "曲线";
            // 
            // MSetChannels
            // 
            this.MSetChannels.Name = "MSetChannels";
            this.MSetChannels.Text = "探头名称";
            this.MSetChannels.Click += new System.EventHandler(this.MSetChannels_Click);
            // 
            // MForecast
            // 
            this.MForecast.Name = "MForecast";
            this.MForecast.Text = "预测曲线";
            this.MForecast.Click += new System.EventHandler(this.MForecast_Click);
            // 
            // MDownload
            // 
            this.MDownload.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MDownloadCurves,
            this.MTestDownload,
            this.MDownloadModel});
            this.MDownload.Name = "MDownload";
            this.MDownload.Text = "下载";
            // 
            // MDownloadCurves
            // 
            this.MDownloadCurves.Name = "MDownloadCurves";
            this.MDownloadCurves.Text = "曲线下载";
            this.MDownloadCurves.Click += new System.EventHandler(this.MDownloadCurves_Click);
            // 
            // MDownloadModel
            // 
            this.MDownloadModel.Name = "MDownloadModel";
            this.MDownloadModel.Text = "测温模型下载";
            this.MDownloadModel.Click += new System.EventHandler(this.MDownloadModel_Click);
            // 
            // MParameters
            // 
            this.MParameters.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MStovePara,
            this.MCraftPara});
            this.MParameters.Name = "MParameters";
            this.MParameters.Text = "参数";
            // 
            // MStovePara
            // 
            this.MStovePara.Name = "MStovePara";
            this.MStovePara.Text = "炉子参数";
            this.MStovePara.Click += new System.EventHandler(this.MStovePara_Click);
            // 
            // MCraftPara
            // 
            this.MCraftPara.Name = "MCraftPara";
            this.MCraftPara.Text = "工艺参数";
            this.MCraftPara.Click += new System.EventHandler(this.MCraftPara_Click);
            // MTestDownload
            // 
            this.MTestDownload.Name = "MTestDownload";
            this.MTestDownload.Text = "测试下载";
            this.MTestDownload.Click += new System.EventHandler(this.MTestDownload_Click);
            // MReports
            // 
            this.MReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MSelectReport,
            this.MSelectModel});
            this.MReports.Name = "MReports";
            this.MReports.Text = "报表";
            // 
            // MSelectReport
            // 
            this.MSelectReport.Name = "MSelectReport";
            this.MSelectReport.Text = "输出";
            this.MSelectReport.Click += new System.EventHandler(this.MSelectReport_Click);
            // 
            // MSelectModel
            // 
            this.MSelectModel.Name = "MSelectModel";
            this.MSelectModel.Text = "选择输出项";
            this.MSelectModel.Click += new System.EventHandler(this.MSelectModel_Click);
            // 
            // MHelp
            // 
            this.MHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MAbout});
            this.MHelp.Name = "MHelp";
            this.MHelp.Text = "帮助";
            // 
            // MAbout
            // 
            this.MAbout.Name = "MAbout";
            this.MAbout.Text = "关于";
            this.MAbout.Click += new System.EventHandler(this.MAbout_Click);
            // 
            // TChartCaption
            // 
            this.TChartCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.TChartCaption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.TChartCaption.Name = "TChartCaption";
            this.TChartCaption.Size = new System.Drawing.Size(1000, 26);
            this.TChartCaption.Text = "温度曲线图—";
            this.TChartCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CurveView
            // 
            this.CurveView.BackColor = System.Drawing.Color.White;
            this.CurveView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CurveView.Name = "CurveView";
            this.CurveView.Controls.Add(this.Stop);
            this.CurveView.Paint += new System.Windows.Forms.PaintEventHandler(this.CurveView_Paint);
            this.CurveView.Resize += new System.EventHandler(this.CurveView_Resize);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(1000, 200);
            this.splitContainer1.SplitterDistance = 380;
            this.splitContainer1.Panel1.Controls.Add(this.CurveGridView);
            this.splitContainer1.Panel2.Controls.Add(this.TestResultView);
            // 
            // CurveGridView
            // 
            this.CurveGridView.AllowUserToAddRows = false;
            this.CurveGridView.AllowUserToDeleteRows = false;
            this.CurveGridView.BackgroundColor = System.Drawing.Color.White;
            this.CurveGridView.ColumnCount = 4;
            this.CurveGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CurveGridView.Name = "CurveGridView";
            this.CurveGridView.ReadOnly = true;
            this.CurveGridView.RowHeadersVisible = false;
            // 
            // TestResultView
            // 
            this.TestResultView.AllowUserToDeleteRows = false;
            this.TestResultView.BackgroundColor = System.Drawing.Color.White;
            this.TestResultView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TestResultView.Name = "TestResultView";
            this.TestResultView.ReadOnly = true;
            this.TestResultView.RowHeadersVisible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1000, 16);
            this.progressBar1.Visible = false;
            // 
            // timer1, timer2: real-time recording (timer1 asks the recorder, timer2 takes its reply)
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Interval = 100;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // Stop
            // 
            this.Stop.Location = new System.Drawing.Point(65, 20);
            this.Stop.Name = "Stop";
            this.Stop.Size = new System.Drawing.Size(75, 25);
            this.Stop.Text = "停止";
            this.Stop.Visible = false;
            this.Stop.Click += new System.EventHandler(this.Stop_Click);
            // 
            // FCurveInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.CurveView);
            this.Controls.Add(this.TChartCaption);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FCurveInterface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CALSAVO";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FCurveInterface_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurveView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CurveGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TestResultView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MFile;
        public System.Windows.Forms.ToolStripMenuItem MHistoryCurve;
        public System.Windows.Forms.ToolStripMenuItem MSaveAs;
        public System.Windows.Forms.ToolStripMenuItem MSecondCurve;
        public System.Windows.Forms.ToolStripMenuItem MModelCurve;
        public System.Windows.Forms.ToolStripMenuItem MImportExcel;
        private System.Windows.Forms.ToolStripMenuItem MCurve;
        private System.Windows.Forms.ToolStripMenuItem MSetChannels;
        private System.Windows.Forms.ToolStripMenuItem MForecast;
        private System.Windows.Forms.ToolStripMenuItem MParameters;
        private System.Windows.Forms.ToolStripMenuItem MStovePara;
        private System.Windows.Forms.ToolStripMenuItem MCraftPara;
        private System.Windows.Forms.ToolStripMenuItem MDownload;
        private System.Windows.Forms.ToolStripMenuItem MDownloadCurves;
        private System.Windows.Forms.ToolStripMenuItem MTestDownload;
        private System.Windows.Forms.ToolStripMenuItem MDownloadModel;
        private System.Windows.Forms.ToolStripMenuItem MReports;
        private System.Windows.Forms.ToolStripMenuItem MSelectReport;
        private System.Windows.Forms.ToolStripMenuItem MSelectModel;
        private System.Windows.Forms.ToolStripMenuItem MHelp;
        private System.Windows.Forms.ToolStripMenuItem MAbout;
        public System.Windows.Forms.Label TChartCaption;
        public System.Windows.Forms.PictureBox CurveView;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.DataGridView CurveGridView;
        public System.Windows.Forms.DataGridView TestResultView;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
        public System.Windows.Forms.Button Stop;
    }
}
