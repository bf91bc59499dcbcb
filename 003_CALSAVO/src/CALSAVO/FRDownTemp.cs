/*
 * Collects a name, a PCB number and a remark, and writes them as a text block to a new ".rep" file
 * in the Parameters folder. The name is checked in order for forbidden characters, for being
 * empty, and for an existing ".rep" file of that name, and each failure shows a MsgForm message
 * and leaves the dialog open. On success it sets Pub.IfAlignment and Pub.ReplaceName, writes the
 * file, calls Pub.MCurveInterface.FirstReplaceDownPros and closes. Load has to run first, because
 * the header and the bad-character message are set there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALSAVO
{
	public class FRDownTemp : Form
	{
		public string SmessageHeader;

		public string SmessageFileName;

		/// <summary>
		/// Message for a name that has a forbidden character, shown from Bsure_Click.
		/// </summary>
		public string SmessageNotFilename;

		private IContainer components;

		private Button Bsure;

		private Label FileName;

		private TextBox PName;

		private Button BQuit;

		private ToolTip toolTip1;

		internal TextBox TRemark;

		internal Label label20;

		internal TextBox TPCBNo;

		internal Label LPCBNo;

		internal Label LRemark;

		public FRDownTemp()
		{
			InitializeComponent();
		}

		private void Bsure_Click(object sender, EventArgs e)
		{
			// The character check uses the untrimmed text, while the empty check and the file name
			// use the trimmed text.
			if (PName.Text.IndexOfAny(new char[13]
			{
				'?',
				'/',
				'\\',
				'<',
				'>',
				';',
				'*',
				'~',
				'!',
				'"',
				'|',
				':',
				'\t'
			}) >= 0)
			{
				if (Pub.WhichLanguage == 1)
				{
					Pub.MsgboxTitle = SmessageHeader;
					Pub.MsgboxContent = SmessageNotFilename;
					Pub.MsgboxSure = "确定";
				}
				else if (Pub.WhichLanguage == 2)
				{
					Pub.MsgboxTitle = SmessageHeader;
					Pub.MsgboxContent = SmessageNotFilename;
					Pub.MsgboxSure = "Sure";
				}
				else if (Pub.WhichLanguage == 3)
				{
					Pub.MsgboxTitle = SmessageHeader;
					Pub.MsgboxContent = SmessageNotFilename;
					Pub.MsgboxSure = "確定";
				}
				new MsgForm().ShowDialog();
			}
			else
			{
				if (PName.Text.Trim() == "")
				{
					if (Pub.WhichLanguage == 1)
					{
						Pub.MsgboxTitle = SmessageHeader;
						Pub.MsgboxContent = "产品名称不能为空!";
						Pub.MsgboxSure = "确定";
					}
					else if (Pub.WhichLanguage == 2)
					{
						Pub.MsgboxTitle = SmessageHeader;
						Pub.MsgboxContent = "Not have the product name ,please input the  product name!";
						Pub.MsgboxSure = "Sure";
					}
					else if (Pub.WhichLanguage == 3)
					{
						Pub.MsgboxTitle = SmessageHeader;
						Pub.MsgboxContent = "產品名稱不能為空!";
						Pub.MsgboxSure = "確定";
					}
					new MsgForm().ShowDialog();
					PName.Focus();
				}
				else
				{
					// Any exception during the existence check ends the click without saving or
					// closing.
					try
					{
						if (File.Exists(Application.StartupPath + "\\Parameters\\" + PName.Text.Trim() + ".rep"))
						{
							if (Pub.WhichLanguage == 1)
							{
								Pub.MsgboxTitle = SmessageHeader;
								Pub.MsgboxContent = "文件名已经存在,请输入一个新的名字!";
								Pub.MsgboxSure = "确定";
							}
							else if (Pub.WhichLanguage == 2)
							{
								Pub.MsgboxTitle = SmessageHeader;
								Pub.MsgboxContent = "The filename already exists. Type another filename!";
								Pub.MsgboxSure = "Sure";
							}
							else if (Pub.WhichLanguage == 3)
							{
								Pub.MsgboxTitle = SmessageHeader;
								Pub.MsgboxContent = "檔案名已經存在,請輸入一個新的名字!";
								Pub.MsgboxSure = "確定";
							}
							new MsgForm().ShowDialog();
							return;
						}
					}
					catch
					{
						return;
					}
					// The file is written before FirstReplaceDownPros is called, so the ".rep"
					// file already exists when that call runs.
					Pub.IfAlignment = false;
					Pub.ReplaceName = PName.Text.Trim();
					SaveReplace();
					Pub.MCurveInterface.FirstReplaceDownPros();
					Close();
				}
			}
		}

		/// <summary>
		/// For name "M1", PCB "P7" and remark "R", the block is the lines ReplaceTest, M1, P7, R
		/// and EndReplaceTest, followed by two empty lines, since WriteLine adds its own line end
		/// after the extra "\r\n". The remark box accepts Enter, so one remark can span several
		/// lines.
		/// </summary>
		private void SaveReplace()
		{
			string text = "ReplaceTest\r\n";
			text = text + PName.Text.Trim() + "\r\n" + TPCBNo.Text + "\r\n" + TRemark.Text + "\r\nEndReplaceTest\r\n";
			string path = Application.StartupPath + "\\Parameters\\" + PName.Text.Trim() + ".rep";
			// The second argument opens the file for appending, which creates it when missing;
			// Bsure_Click calls this only after finding no file of that name.
			StreamWriter streamWriter = new StreamWriter(path, true);
			streamWriter.WriteLine(text + "\r\n");
			streamWriter.Close();
		}

		/// <summary>
		/// WhichLanguage 1, 2 and 3 pick a text set; any other value leaves the message fields null
		/// and keeps the designer's labels.
		/// </summary>
		private void FRDownTemp_Load(object sender, EventArgs e)
		{
			if (Pub.WhichLanguage == 1)
			{
				SmessageHeader = "提示";
				Text = "测温模型下载介面";
				SmessageFileName = "制程名称不能为空,请先输入制程名称!";
				SmessageNotFilename = "制程名称存在非法字符,请重新输入!";
				toolTip1.SetToolTip(Bsure, "保存");
				toolTip1.SetToolTip(BQuit, "退出");
				FileName.Text = "模型名称";
				LPCBNo.Text = "PCB板编号";
				LRemark.Text = "备注";
			}
			else if (Pub.WhichLanguage == 2)
			{
				SmessageHeader = "Tip";
				Text = "MVT information ";
				SmessageFileName = "Not have the filename  ,please input the  filename!";
				SmessageNotFilename = "The filename have illegal character,please input the right filename!";
				toolTip1.SetToolTip(Bsure, "Save");
				toolTip1.SetToolTip(BQuit, "Exit");
				FileName.Text = "MVT name";
				LPCBNo.Text = "PCB no";
				LRemark.Text = "Remark";
			}
			else if (Pub.WhichLanguage == 3)
			{
				SmessageHeader = "提示";
				Text = "測溫模型下載介面";
				SmessageFileName = "制程名稱不能為空,請先輸入制程名稱!";
				SmessageNotFilename = "制程名稱存在非法字元,請重新輸入!";
				toolTip1.SetToolTip(Bsure, "保存");
				toolTip1.SetToolTip(BQuit, "退出");
				FileName.Text = "模型名稱";
				LPCBNo.Text = "PCB板編號";
				LRemark.Text = "備註";
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Because BQuit has DialogResult Cancel, clicking it closes the dialog when it is shown
		/// with ShowDialog, without a click handler. TRemark starts with a three-line template that
		/// the user fills in.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Bsure = new System.Windows.Forms.Button();
			FileName = new System.Windows.Forms.Label();
			PName = new System.Windows.Forms.TextBox();
			BQuit = new System.Windows.Forms.Button();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			TRemark = new System.Windows.Forms.TextBox();
			label20 = new System.Windows.Forms.Label();
			TPCBNo = new System.Windows.Forms.TextBox();
			LPCBNo = new System.Windows.Forms.Label();
			LRemark = new System.Windows.Forms.Label();
			SuspendLayout();
			Bsure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			Bsure.Font = new System.Drawing.Font("宋体", 12f);
			Bsure.Location = new System.Drawing.Point(369, 258);
			Bsure.Name = "Bsure";
			Bsure.Size = new System.Drawing.Size(62, 41);
			Bsure.TabIndex = 16;
			Bsure.Text = "保存";
			Bsure.UseVisualStyleBackColor = true;
			Bsure.Click += new System.EventHandler(Bsure_Click);
			FileName.Font = new System.Drawing.Font("宋体", 12f);
			FileName.Location = new System.Drawing.Point(4, 19);
			FileName.Name = "FileName";
			FileName.Size = new System.Drawing.Size(99, 18);
			FileName.TabIndex = 5;
			FileName.Text = "模型名称";
			FileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			PName.Font = new System.Drawing.Font("宋体", 12f);
			PName.Location = new System.Drawing.Point(109, 16);
			PName.Name = "PName";
			PName.Size = new System.Drawing.Size(246, 26);
			PName.TabIndex = 4;
			BQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			BQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			BQuit.Font = new System.Drawing.Font("宋体", 12f);
			BQuit.Location = new System.Drawing.Point(493, 258);
			BQuit.Name = "BQuit";
			BQuit.Size = new System.Drawing.Size(62, 41);
			BQuit.TabIndex = 15;
			BQuit.Text = "退出";
			BQuit.UseVisualStyleBackColor = true;
			toolTip1.IsBalloon = true;
			TRemark.AcceptsReturn = true;
			TRemark.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			TRemark.Location = new System.Drawing.Point(109, 62);
			TRemark.Multiline = true;
			TRemark.Name = "TRemark";
			TRemark.Size = new System.Drawing.Size(494, 176);
			TRemark.TabIndex = 118;
			TRemark.Text = "线号：\r\n时间：\r\n信息：";
			label20.AutoSize = true;
			label20.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			label20.Location = new System.Drawing.Point(-42, 103);
			label20.Name = "label20";
			label20.Size = new System.Drawing.Size(40, 16);
			label20.TabIndex = 117;
			label20.Text = "备注";
			label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
			TPCBNo.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			TPCBNo.Location = new System.Drawing.Point(478, 16);
			TPCBNo.Name = "TPCBNo";
			TPCBNo.Size = new System.Drawing.Size(125, 26);
			TPCBNo.TabIndex = 116;
			LPCBNo.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			LPCBNo.Location = new System.Drawing.Point(365, 19);
			LPCBNo.Name = "LPCBNo";
			LPCBNo.Size = new System.Drawing.Size(121, 16);
			LPCBNo.TabIndex = 115;
			LPCBNo.Text = "PCB板编号";
			LPCBNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			LRemark.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			LRemark.Location = new System.Drawing.Point(7, 62);
			LRemark.Name = "LRemark";
			LRemark.Size = new System.Drawing.Size(96, 16);
			LRemark.TabIndex = 119;
			LRemark.Text = "备注";
			LRemark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			ClientSize = new System.Drawing.Size(626, 317);
			Controls.Add(LRemark);
			Controls.Add(TRemark);
			Controls.Add(label20);
			Controls.Add(TPCBNo);
			Controls.Add(LPCBNo);
			Controls.Add(FileName);
			Controls.Add(Bsure);
			Controls.Add(BQuit);
			Controls.Add(PName);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "FRDownTemp";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "采集下载模块";
			base.Load += new System.EventHandler(FRDownTemp_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
