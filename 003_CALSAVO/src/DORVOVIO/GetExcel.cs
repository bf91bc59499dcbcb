using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALSAVO;
using static CALSAVO.FDownTemp;
namespace DORVOVIO
{
	/// <summary>
	/// GetExcel 的摘要说明。
	/// </summary>
	public class GetExcel : System.Windows.Forms.Form
	{
        /// <summary>
        /// Path picked in the load dialog; Bsure_Click loads the workbook from it.
        /// </summary>
        string FileName;
        /// <summary>
        /// Collects the nine header lines before they are written; it starts null, and
        /// concatenating onto null yields just the appended text.
        /// </summary>
        string ALLS;
        /// <summary>
        /// Holds the whole text of the .pa file read in Bsure_Click.
        /// </summary>
        string ReadTxt;
        string WriteTxt;
        /// <summary>
        /// The three message strings are set only in Load and only for languages 1 to 3; for any
        /// other value they stay null.
        /// </summary>
        public string SmessageHeader;
        public string SmessageFileName;
        public string SmessageNotFilename;
		private System.Windows.Forms.Button Bsure;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox TFilePath;
		private System.Windows.Forms.Label LFilePath;
		private System.Windows.Forms.Label FileNameText;
		private System.Windows.Forms.TextBox ProNameBox;
		private System.Windows.Forms.Button BQuit;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		private System.ComponentModel.IContainer components;

		public GetExcel()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

		}



		private void GetExcel_Load(object sender, System.EventArgs e)
		{
			this.openFileDialog1.RestoreDirectory = false;    
			this.openFileDialog1.Filter="xls(*.xls)|*.xls"; 
			this.openFileDialog1.FileName="";
			// Uses Pub.strFileName as it stands before the assignment further down overwrites it.
			this.openFileDialog1.InitialDirectory=Pub.strFileName;
			this.openFileDialog1.ShowDialog();

			// An empty name means the dialog was cancelled. Close does not end this method; the
			// File.Exists check below returns early instead.
			if(this.openFileDialog1.FileName=="")
			{
				this.Close();
			}
			FileName=this.openFileDialog1.FileName;
            if (File.Exists(FileName))
            {

            }
            else
            {
                // Returning here skips localisation, so the controls keep their designer captions.
                return;
            }
            if (Pub.WhichLanguage == 1)
            {
                Bsure.Text = "保存";
                BQuit.Text = "退出";
                FileNameText.Text = "文件名称";
                LFilePath.Text = "文件路径:";
                button1.Text = "修改路径";
                SmessageFileName = "制程名称不能为空,请先输入制程名称!";
                SmessageNotFilename = "制程名称存在非法字符,请重新输入!";
                SmessageHeader = "提示";
            }
            else if (Pub.WhichLanguage == 2)
            {
                Bsure.Text = "Save";
                BQuit.Text = "Exit";
                FileNameText.Text = "FileName";
                LFilePath.Text = "FilePath:";
                button1.Text = "ChangeDir";
                SmessageFileName = "Not have the filename  ,please input the  filename!";
                SmessageNotFilename = "The filename have illegal character,please input the right filename!";
                SmessageHeader = "Tip";
            }
            else if (Pub.WhichLanguage == 3)
            {
                Bsure.Text = "保存";
                BQuit.Text = "退出";
                FileNameText.Text = "檔案名稱";
                LFilePath.Text = "檔案路徑";
                button1.Text = "修改路徑";
                SmessageFileName = "制程名稱不能為空,請先輸入制程名稱!";
                SmessageNotFilename = "制程名稱存在非法字元,請重新輸入!";
                SmessageHeader = "提示";
            }
            // Replaces the shared Pub.strFileName, which the next Load uses as the dialog's
            // starting point.
            Pub.strFileName = Application.StartupPath;
            Pub.strFileName += @"\Pros\a.txt";
          
			try
			{
				// Parts are not zero-padded, so a minute of 7 gives "7" rather than "07".
				this.ProNameBox.Text=DateTime.Now.Year.ToString()+"-"+DateTime.Now.Month.ToString()+"-"+DateTime.Now.Day.ToString()+"-"+ DateTime.Now.Hour.ToString()+"-"+ DateTime.Now.Minute.ToString()+"-"+ DateTime.Now.Second.ToString();
			}
			catch
			{}

			FilePathInit();
		}

		private void FilePathInit()
		{
           
			
			try
			{
				// Only the third line of LastFile.las is kept; the first two reads are
				// overwritten. If the file has fewer lines, ReadLine gives null, the TextBox shows
				// empty text, and the folder falls back to Pros. If the file is missing, the box
				// stays empty and Save then reports a missing path.
				StreamReader sr = new StreamReader(Application.StartupPath+ "\\Data\\LastFile.las",Encoding.UTF8); 
				this.TFilePath.Text=sr.ReadLine();
				this.TFilePath.Text=sr.ReadLine();
				this.TFilePath.Text=sr.ReadLine();
				if(Directory.Exists(this.TFilePath.Text.ToString())) //文件路径存在
				{

				}
				else
				{
					this.TFilePath.Text=Application.StartupPath+"\\Pros";
				}
				sr.Close();
			}
			catch
			{}
	
			
		}

		private void Bsure_Click(object sender, System.EventArgs e)
		{
			// Validation runs in order: folder, forbidden characters, then empty name. Each
			// failure shows MsgForm and returns with the form still open.
			string strFilePath=this.TFilePath.Text.Trim();
			if(!Directory.Exists(strFilePath))
			{
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = SmessageHeader;
                    Pub.MsgboxContent = "文件路径不存在！";
                    Pub.MsgboxSure = "确定";

                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = SmessageHeader;
                    Pub.MsgboxContent = "The file path does not exit!";
                    Pub.MsgboxSure = "Sure";

                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = SmessageHeader;
                    Pub.MsgboxContent = "檔路徑不存在!";
                    Pub.MsgboxSure = "確定";

                }
                new MsgForm().ShowDialog();
                return;
			}
      
			
			if(this.ProNameBox.Text.IndexOfAny(new char[]{'?', '/', '\\', '<', '>', ';', '*', '~', '!','\"', '|', ':', '\t'})>=0)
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
				return;
			}

			if(this.ProNameBox.Text=="")
			{
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = SmessageHeader;
                    Pub.MsgboxContent = SmessageFileName;
                    Pub.MsgboxSure = "确定";

                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = SmessageHeader;
                    Pub.MsgboxContent = SmessageFileName;
                    Pub.MsgboxSure = "Sure";

                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = SmessageHeader;
                    Pub.MsgboxContent = SmessageFileName;
                    Pub.MsgboxSure = "確定";

                }
                new MsgForm().ShowDialog();
				return;
			}



			// Declared outside the try so the finally block can close it when a later step throws.
			StreamWriter swa = null;
			try
			{
            ExcelLibrary.SpreadSheet.Workbook book1;
            ExcelLibrary.SpreadSheet.Worksheet sheet1;
            // Any exception from here on, such as a missing cell whose Value is null, lands in the
            // catch and shows the wrong-format message.
            book1 = ExcelLibrary.SpreadSheet.Workbook.Load(FileName);
            sheet1 = book1.Worksheets[0];

			// An existing file is deleted first, so opening in append mode still starts from an
			// empty file.
			string outputFile=this.TFilePath.Text+"\\"+this.ProNameBox.Text+".tesd";
			if(File.Exists(outputFile))
			{
				File.Delete(outputFile);
			}
				swa = new StreamWriter(outputFile,true);

			 
			  // Rows 0 to 8 of column 1 become the header, one per line. Cell [0,1] later sets the
			  // inner loop count and cell [1,1] the outer one.
			  ALLS=ALLS+sheet1.Cells[0,1].Value.ToString()+"\r\n";
			  ALLS=ALLS+sheet1.Cells[1,1].Value.ToString()+"\r\n";
			  ALLS=ALLS+sheet1.Cells[2,1].Value.ToString()+"\r\n";
			  ALLS=ALLS+sheet1.Cells[3,1].Value.ToString()+"\r\n";
			  ALLS=ALLS+sheet1.Cells[4,1].Value.ToString()+"\r\n";
			  ALLS=ALLS+sheet1.Cells[5,1].Value.ToString()+"\r\n";
			  ALLS=ALLS+sheet1.Cells[6,1].Value.ToString()+"\r\n";
			  ALLS=ALLS+sheet1.Cells[7,1].Value.ToString()+"\r\n";
              try
              {
                  // If row 8 cannot be read as a date, its raw value is written instead.
                  DateTime time = sheet1.Cells[8, 1].DateTimeValue;
                  ALLS = ALLS + time + "\r\n";
              }
              catch
              {
                  ALLS = ALLS + sheet1.Cells[8, 1].Value.ToString() + "\r\n";
              }
			  

              // Fallback start row, used only when the scan below finds no marker.
              int firstDataRow = 16 + Convert.ToInt32(sheet1.Cells[1, 1].Value);


              // Scans column 0 of rows 16 to 99 for the marker in three languages. Empty cells
              // throw and are skipped, and the last match wins. A marker at row 20 gives
              // firstDataRow 21.
              for (int p = 16; p < 100; p++)
              {
                  try
                  {
                      if (sheet1.Cells[p, 0].Value.ToString() == "時間點" | sheet1.Cells[p, 0].Value.ToString() == "时间点" | sheet1.Cells[p, 0].Value.ToString() == "TimePoint")
                      {
                          firstDataRow = p + 1;
                      }
                  }
                  catch
                  { }
              }

              swa.Write(ALLS);
              // With [0,1]=3, [1,1]=2 and firstDataRow 21, the output is 1, 2, 3, then rows 21–23
              // of column 1, then rows 21–23 of column 2.
              for (int i = 1; i <= Convert.ToInt32(sheet1.Cells[1, 1].Value) + 1; i++)
			  {
                  for (int n = 1; n <= Convert.ToInt32(sheet1.Cells[0, 1].Value); n++)
				  {
                      
					  if(i==1)
					  {
						  swa.Write(n.ToString()+"\r\n");
					  }
					  else
					  {
                          swa.Write(sheet1.Cells[firstDataRow - 1 + n, i - 1].Value.ToString() + "\r\n");
					  }
				  }
			  }
			  
	 
			  // Closed here so the .tesd file is complete before the later steps; the finally
			  // block closing it again does no harm.
			  swa.Close();
			  string outstr=string.Empty;
			  StreamReader sr=new StreamReader(Pub.strFileNameBefore+".pa"); 
			  ReadTxt=sr.ReadToEnd();
			  String[] lines = Regex.Split(ReadTxt, "\r\n");
			  int ii=0;
				bool IfPrint=false;
	 
			  // Copies lines from "Stove" through "Endreportset", both included. "Endreportset" is
			  // added and ends the loop even if no "Stove" came before it. If neither line exists,
			  // outstr stays empty.
			  foreach (String line in lines)
			  {
				  ii++;
				 if(line=="Stove")
				 {
					 IfPrint=true;
				 }

				 if(line!="Endreportset"&&IfPrint!=false)
				 {
					
					 outstr=outstr+line+"\r\n";
				 }
					else if(line=="Endreportset")
				 {
					 outstr=outstr+line+"\r\n";
					 break;
				 }
				
			  }
			  sr.Close();

			  // Written beside the .tesd file using the same folder and name.
			  outputFile=this.TFilePath.Text+"\\"+this.ProNameBox.Text+".tesd.pa";
			  if(File.Exists(outputFile))
			  {
				  File.Delete(outputFile);
			  }
			  StreamWriter swb = new StreamWriter(outputFile);
			  swb.Write(outstr);
			  swb.Close();
				// The shared Pub fields are updated before the curve interface is called, so its
				// methods see the new curve name and file.
				Pub.CurveName=this.ProNameBox.Text;
				Pub.strFileName=this.TFilePath.Text+"\\"+this.ProNameBox.Text+".tesd";
				Pub.NMaxY=0;
				
				Pub.MCurveInterface.TChartCaption.Text = "温度曲线图—" + Pub.CurveName.Trim();
				
				Pub.MCurveInterface.ShowSelectLine();
				Pub.IfAlignment=false;
				Pub.strOldprogammeName=Pub.CurveName;
				Pub.strOldFileName=Pub.strFileName;
				EditFile(3,this.TFilePath.Text,Application.StartupPath+"\\Data\\LastFile.las");
				Pub.MCurveInterface.LoadInit();
			}
			catch
			{
                // A shared handler covers every failure in loading, writing or the curve interface
                // calls.
                if (Pub.WhichLanguage == 1)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "文件格式不对！";
                    Pub.MsgboxCancel = "取消";
                    Pub.MsgboxSure = "确定";

                }
                else if (Pub.WhichLanguage == 2)
                {
                    Pub.MsgboxTitle = "Tip";
                    Pub.MsgboxContent = "Not a correct file!";
                    Pub.MsgboxCancel = "Cancel";
                    Pub.MsgboxSure = "Sure";

                }
                else if (Pub.WhichLanguage == 3)
                {
                    Pub.MsgboxTitle = "提示";
                    Pub.MsgboxContent = "文件格式不对!";
                    Pub.MsgboxCancel = "取消";
                    Pub.MsgboxSure = "確定";

                }
                new MsgForm().ShowDialog();
			}
			finally
			{
				if(swa!=null)
				{
					swa.Close();
				}
			}


			// Runs after both success and the error message; only the validation returns leave the
			// form open.
			this.Close();
		}

		/// <summary>
		/// Replaces line curLine (1-based) of the file at path with newLineValue and rewrites the
		/// whole file with CRLF endings. When line curLine-1 is read, the following line is read
		/// and thrown away, and newLineValue is appended in its place. A two-line file with curLine
		/// 3 gains newLineValue as a third line. A file shorter than curLine-1 lines, or a curLine
		/// of 1, is rewritten unchanged. Any IO error is swallowed and leaves the file as it was.
		/// </summary>
		public static void EditFile(int curLine,string newLineValue,string path)
		{
			
			try
			{
				FileStream aFile   = new FileStream (path, FileMode.Open, FileAccess.Read); 
				StreamReader sr   = new StreamReader(aFile,Encoding.GetEncoding("utf-8"));   
				String strSource=sr.ReadLine();
				StringBuilder strAll=new StringBuilder();
				int i=1;
				while(strSource!=null)
				{
					strAll.Append(strSource+"\r\n");


					if (i!=curLine-1)
						strSource=sr.ReadLine();
					else
					{
						sr.ReadLine();
						strSource=newLineValue;
					}
					i++;
					
				}
				sr.Close();
				aFile.Close();

				// The file is truncated only after it has been fully read, because reading and
				// writing share one path.
				FileStream fs = new FileStream (path,FileMode.Create, FileAccess.Write); 
				StreamWriter fw= new StreamWriter(fs); 
				fw.Write(strAll.ToString()); 
				
				fw.Close(); 
				aFile.Close();
			}
			catch
			{
	
			}




		}

		private void BQuit_Click(object sender, System.EventArgs e)
		{
		
			this.Close();
		}

		/// <summary>
		/// TFilePath is read-only, so this dialog is the only way to change the output folder on
		/// the form.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			FolderDialog folderDialog = new FolderDialog();    
			if(folderDialog.DisplayDialog() == DialogResult.OK)
			{this.TFilePath.Text=folderDialog.Path.ToString();}
		}
 
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Bsure's designer caption differs from the captions Load sets, and it is replaced only
		/// when the language is 1, 2 or 3.
		/// </summary>
		private void InitializeComponent()
		{
			this.Bsure = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.TFilePath = new System.Windows.Forms.TextBox();
			this.LFilePath = new System.Windows.Forms.Label();
			this.FileNameText = new System.Windows.Forms.Label();
			this.ProNameBox = new System.Windows.Forms.TextBox();
			this.BQuit = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Bsure
			// 
			this.Bsure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Bsure.Font = new System.Drawing.Font("宋体", 12F);
			this.Bsure.Location = new System.Drawing.Point(155, 180);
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
			this.groupBox1.Controls.Add(this.FileNameText);
			this.groupBox1.Controls.Add(this.ProNameBox);
			this.groupBox1.Location = new System.Drawing.Point(10, 10);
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
			// FileNameText
			// 
			this.FileNameText.Location = new System.Drawing.Point(6, 26);
			this.FileNameText.Name = "FileNameText";
			this.FileNameText.Size = new System.Drawing.Size(103, 18);
			this.FileNameText.TabIndex = 5;
			this.FileNameText.Text = "文件名称";
			this.FileNameText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.BQuit.Location = new System.Drawing.Point(274, 180);
			this.BQuit.Name = "BQuit";
			this.BQuit.Size = new System.Drawing.Size(62, 41);
			this.BQuit.TabIndex = 13;
			this.BQuit.Text = "退出";
			this.BQuit.UseVisualStyleBackColor = true;
			this.BQuit.Click += new System.EventHandler(this.BQuit_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// GetExcel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(370, 230);
			this.Controls.Add(this.Bsure);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.BQuit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GetExcel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "GetExcel";
			this.Load += new System.EventHandler(this.GetExcel_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}


	}
}
