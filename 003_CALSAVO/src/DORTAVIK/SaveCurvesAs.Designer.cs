namespace DORTAVIK
{
    partial class SaveCurvesAs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Bsure = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.TFilePath = new System.Windows.Forms.TextBox();
            this.LFilePath = new System.Windows.Forms.Label();
            this.FileName = new System.Windows.Forms.Label();
            this.ProNameBox = new System.Windows.Forms.TextBox();
            this.BQuit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Bsure
            // 
            this.Bsure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Bsure.Font = new System.Drawing.Font("宋体", 12F);
            this.Bsure.Location = new System.Drawing.Point(155, 182);
            this.Bsure.Name = "Bsure";
            this.Bsure.Size = new System.Drawing.Size(62, 41);
            this.Bsure.TabIndex = 14;
            this.Bsure.Text = "下载分析";
            this.Bsure.UseVisualStyleBackColor = true;
            this.Bsure.Click += new System.EventHandler(this.Bsure_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.TFilePath);
            this.groupBox1.Controls.Add(this.LFilePath);
            this.groupBox1.Controls.Add(this.FileName);
            this.groupBox1.Controls.Add(this.ProNameBox);
            this.groupBox1.Location = new System.Drawing.Point(10, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 151);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Location = new System.Drawing.Point(47, 87);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(44, 32);
            this.button1.TabIndex = 20;
            this.button1.Text = "修改路径";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TFilePath
            // 
            this.TFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.TFilePath.Location = new System.Drawing.Point(115, 50);
            this.TFilePath.Multiline = true;
            this.TFilePath.Name = "TFilePath";
            this.TFilePath.ReadOnly = true;
            this.TFilePath.Size = new System.Drawing.Size(223, 78);
            this.TFilePath.TabIndex = 12;
            // 
            // LFilePath
            // 
            this.LFilePath.Location = new System.Drawing.Point(8, 50);
            this.LFilePath.Name = "LFilePath";
            this.LFilePath.Size = new System.Drawing.Size(103, 18);
            this.LFilePath.TabIndex = 13;
            this.LFilePath.Text = "文件路径";
            this.LFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FileName
            // 
            this.FileName.Location = new System.Drawing.Point(6, 26);
            this.FileName.Name = "FileName";
            this.FileName.Size = new System.Drawing.Size(103, 18);
            this.FileName.TabIndex = 5;
            this.FileName.Text = "文件名称";
            this.FileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProNameBox
            // 
            this.ProNameBox.Location = new System.Drawing.Point(115, 23);
            this.ProNameBox.Name = "ProNameBox";
            this.ProNameBox.Size = new System.Drawing.Size(223, 21);
            this.ProNameBox.TabIndex = 4;
            // 
            // BQuit
            // 
            this.BQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BQuit.Font = new System.Drawing.Font("宋体", 12F);
            this.BQuit.Location = new System.Drawing.Point(274, 182);
            this.BQuit.Name = "BQuit";
            this.BQuit.Size = new System.Drawing.Size(62, 41);
            this.BQuit.TabIndex = 13;
            this.BQuit.Text = "退出";
            this.BQuit.UseVisualStyleBackColor = true;
            this.BQuit.Click += new System.EventHandler(this.BQuit_Click);
            // 
            // SaveCurvesAs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 240);
            this.Controls.Add(this.Bsure);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BQuit);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveCurvesAs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SaveCurvesAs";
            this.Load += new System.EventHandler(this.SaveCurvesAs_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button Bsure;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox TFilePath;
        private System.Windows.Forms.Label FileName;
        private System.Windows.Forms.TextBox ProNameBox;
        private System.Windows.Forms.Button BQuit;
        private System.Windows.Forms.Label LFilePath;
        private System.Windows.Forms.Button button1;

    }
}
