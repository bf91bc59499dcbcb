/*
 * Lists the product files (names ending in ".pro") kept in the Parameters folder under the startup
 * path in a two-column grid of name without extension and creation time, and lets the user search,
 * open or delete them. Clicking a row copies its name into Pub.ProductName, and opening passes
 * that name on by calling Pub.MCraftsParameters.ReadProduct and then closing. The name held when
 * the form loaded is kept in ProductNamebefore and put back on quit or after a delete. Load must
 * run before a delete, because it fills the confirmation text that the delete dialog shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace CALSAVO
{
	public class FProductManagement : Form
	{
		/// <summary>
		/// Confirmation question for a delete, set in Load for the current language; it stays null
		/// when WhichLanguage is not 1, 2 or 3.
		/// </summary>
		public string Smessage1;

		public string Smessage2;

		public string SmessageHeader;

		/// <summary>
		/// Pub.ProductName as it was at load time, so that clicking rows and then leaving or
		/// deleting does not change the current product.
		/// </summary>
		private string ProductNamebefore;

		private IContainer components;

		private Button Quit;

		private GroupBox HistoryProcessing;

		private DataGridView ProcessingGridView;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private Button BSearch;

		private TextBox BSearchBox;

		private Button BDel;

		private Button BOpen;

		private ToolTip toolTip1;

		public FProductManagement()
		{
			InitializeComponent();
		}

		/// <summary>
		/// WhichLanguage 1, 2 and 3 pick a text set; any other value keeps the designer's texts.
		/// The grid is filled only after the previous product name has been saved.
		/// </summary>
		private void FProductManagement_Load(object sender, EventArgs e)
		{
			if (Pub.WhichLanguage == 1)
			{
				Text = "产品管理";
				toolTip1.SetToolTip(BSearch, "查找");
				toolTip1.SetToolTip(BDel, "删除");
				toolTip1.SetToolTip(BOpen, "打开");
				toolTip1.SetToolTip(Quit, "退出");
				ProcessingGridView.Columns[0].HeaderCell.Value = "名称";
				ProcessingGridView.Columns[1].HeaderCell.Value = "创建时间";
				Smessage1 = "真的删除吗?";
				Smessage2 = "删除成功！";
				SmessageHeader = "提示";
				HistoryProcessing.Text = "历史产品";
			}
			else if (Pub.WhichLanguage == 2)
			{
				Text = "Product management";
				toolTip1.SetToolTip(BSearch, "Search");
				toolTip1.SetToolTip(BDel, "Delete");
				toolTip1.SetToolTip(BOpen, "Open");
				toolTip1.SetToolTip(Quit, "Exit");
				ProcessingGridView.Columns[0].HeaderCell.Value = "Appellation";
				ProcessingGridView.Columns[1].HeaderCell.Value = "Created time";
				Smessage1 = "Are you sure want to delete it ?";
				Smessage2 = "Successfully deleted!";
				SmessageHeader = "Tip";
				HistoryProcessing.Text = "History Product";
			}
			else if (Pub.WhichLanguage == 3)
			{
				Text = "產品管理";
				toolTip1.SetToolTip(BSearch, "查找");
				toolTip1.SetToolTip(BDel, "刪除");
				toolTip1.SetToolTip(BOpen, "打開");
				toolTip1.SetToolTip(Quit, "退出");
				ProcessingGridView.Columns[0].HeaderCell.Value = "名稱";
				ProcessingGridView.Columns[1].HeaderCell.Value = "創建時間";
				Smessage1 = "真的刪除嗎?";
				Smessage2 = "刪除成功！";
				SmessageHeader = "提示";
				HistoryProcessing.Text = "歷史產品";
			}
			ProductNamebefore = Pub.ProductName;
			ProductInit();
		}

		/// <summary>
		/// If GetFiles throws, for example because the folder is missing, files stays null and the
		/// grid keeps its old rows instead of being cleared.
		/// </summary>
		private void ProductInit()
		{
			string folderPath = Application.StartupPath + "\\Parameters";
			DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
			try
			{
				directoryInfo.GetDirectories();
			}
			catch
			{
			}
			FileInfo[] files = null;
			try
			{
				files = directoryInfo.GetFiles();
			}
			catch
			{
			}
			if (files != null)
			{
				ProcessingGridView.Rows.Clear();
				int row = 0;
				foreach (FileInfo fileInfo in files)
				{
					// Any name ending in ".pro" after its first character is listed. The last four
					// characters are cut for display, e.g. "BoardA.pro" shows as "BoardA".
					if (fileInfo.Name.IndexOf(".pro") > 0 & fileInfo.Name.EndsWith(".pro"))
					{
						// row is the index of the row just added, counted from the Clear above.
						ProcessingGridView.Rows.Add();
						ProcessingGridView.Rows[row].Cells[0].Value = fileInfo.Name.Substring(0, fileInfo.Name.Length - 4);
						ProcessingGridView.Rows[row].Cells[1].Value = fileInfo.CreationTime;
						row++;
					}
				}
			}
		}

		/// <summary>
		/// The empty catch covers a click when there is no current cell, so Pub.ProductName keeps
		/// its previous value.
		/// </summary>
		private void ProcessingGridView_Click(object sender, EventArgs e)
		{
			try
			{
				Pub.ProductName = Convert.ToString(ProcessingGridView.Rows[ProcessingGridView.CurrentCell.RowIndex].Cells[0].Value);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same lookup as the Click handler, so a click on cell content also selects that product.
		/// </summary>
		private void ProcessingGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				Pub.ProductName = Convert.ToString(ProcessingGridView.Rows[ProcessingGridView.CurrentCell.RowIndex].Cells[0].Value);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens whatever Pub.ProductName holds, which the click handlers have set from the clicked
		/// row.
		/// </summary>
		private void ProcessingGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			Pub.MCraftsParameters.ReadProduct();
			Close();
		}

		/// <summary>
		/// The delete runs only if MsgForm leaves "Yes" in Pub.MsgboxResult; any other result
		/// changes nothing.
		/// </summary>
		private void BDel_Click(object sender, EventArgs e)
		{
			Pub.IfShowCancel = true;
			if (Pub.WhichLanguage == 1)
			{
				Pub.MsgboxTitle = "提示";
				Pub.MsgboxContent = Smessage1;
				Pub.MsgboxCancel = "取消";
				Pub.MsgboxSure = "确定";
			}
			else if (Pub.WhichLanguage == 2)
			{
				Pub.MsgboxTitle = "Tip";
				Pub.MsgboxContent = Smessage1;
				Pub.MsgboxCancel = "Cancel";
				Pub.MsgboxSure = "Sure";
			}
			else if (Pub.WhichLanguage == 3)
			{
				Pub.MsgboxTitle = "提示";
				Pub.MsgboxContent = Smessage1;
				Pub.MsgboxCancel = "取消";
				Pub.MsgboxSure = "確定";
			}
			new MsgForm().ShowDialog();
			if (Pub.MsgboxResult == "Yes")
			{
				BSearchBox.Text.Trim();
				// Two selected cells in one row name the same file; the second File.Delete finds
				// no file, which File.Delete does not treat as an error.
				DataGridViewCell[] selectedCells = new DataGridViewCell[ProcessingGridView.SelectedCells.Count];
				ProcessingGridView.SelectedCells.CopyTo(selectedCells, 0);
				foreach (DataGridViewCell dataGridViewCell in selectedCells)
				{
					try
					{
						// A RowIndex of -1 is a header cell and names no file.
						if (dataGridViewCell.RowIndex >= 0)
						{
							File.Delete(Application.StartupPath + "\\Parameters\\" + ProcessingGridView.Rows[dataGridViewCell.RowIndex].Cells[0].Value + ".pro");
						}
					}
					catch
					{
					}
				}
				// After the reload, the two other Pub objects are asked to refill their combo
				// boxes, so they are refreshed after the files are gone.
				Pub.ProductName = ProductNamebefore;
				ProductInit();
				Pub.MCraftsParameters.AddToCombox();
				Pub.MCurveInterface.AddComBox();
			}
		}

		private void Quit_Click(object sender, EventArgs e)
		{
			Pub.ProductName = ProductNamebefore;
			Close();
		}

		/// <summary>
		/// Unlike ProductInit, the grid is cleared before the folder is read, so a failed read
		/// leaves it empty. An empty search lists every product.
		/// </summary>
		private void BSearch_Click(object sender, EventArgs e)
		{
			string searchText = BSearchBox.Text.Trim();
			int row = 0;
			ProcessingGridView.Rows.Clear();
			string folderPath = Application.StartupPath + "\\Parameters";
			DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
			try
			{
				directoryInfo.GetDirectories();
			}
			catch
			{
			}
			FileInfo[] files = null;
			try
			{
				files = directoryInfo.GetFiles();
			}
			catch
			{
			}
			if (files != null)
			{
				if (searchText != "")
				{
					foreach (FileInfo fileInfo in files)
					{
						// The text is matched case-sensitively against the full file name with its
						// extension, e.g. "Board" finds "BoardA.pro" but not "board.pro", and
						// "pro" finds every product.
						if (fileInfo.Name.ToString().Length >= searchText.Length && fileInfo.Name.ToString().IndexOf(searchText) >= 0 && fileInfo.Name.IndexOf(".pro") > 0 && fileInfo.Name.EndsWith(".pro"))
						{
							ProcessingGridView.Rows.Add();
							ProcessingGridView.Rows[row].Cells[0].Value = fileInfo.Name.Substring(0, fileInfo.Name.Length - 4);
							ProcessingGridView.Rows[row].Cells[1].Value = fileInfo.CreationTime;
							row++;
						}
					}
					return;
				}
				ProcessingGridView.Rows.Clear();
				foreach (FileInfo fileInfo in files)
				{
					if (fileInfo.Name.IndexOf(".pro") > 0 & fileInfo.Name.EndsWith(".pro"))
					{
						ProcessingGridView.Rows.Add();
						ProcessingGridView.Rows[row].Cells[0].Value = fileInfo.Name.Substring(0, fileInfo.Name.Length - 4);
						ProcessingGridView.Rows[row].Cells[1].Value = fileInfo.CreationTime;
						row++;
					}
				}
			}
		}

		/// <summary>
		/// Does the same as a double-click on a row.
		/// </summary>
		private void BOpen_Click(object sender, EventArgs e)
		{
			Pub.MCraftsParameters.ReadProduct();
			Close();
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
		/// AcceptButton makes Enter run the search, and CancelButton makes Esc click Quit, so Esc
		/// also restores the previous product name.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			Quit = new System.Windows.Forms.Button();
			HistoryProcessing = new System.Windows.Forms.GroupBox();
			ProcessingGridView = new System.Windows.Forms.DataGridView();
			Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			BSearch = new System.Windows.Forms.Button();
			BSearchBox = new System.Windows.Forms.TextBox();
			BDel = new System.Windows.Forms.Button();
			BOpen = new System.Windows.Forms.Button();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			HistoryProcessing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)ProcessingGridView).BeginInit();
			SuspendLayout();
			Quit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			Quit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Quit.Font = new System.Drawing.Font("宋体", 12f);
			Quit.Location = new System.Drawing.Point(308, 337);
			Quit.Name = "Quit";
			Quit.Size = new System.Drawing.Size(62, 41);
			Quit.TabIndex = 10;
			Quit.Text = "退出";
			Quit.UseVisualStyleBackColor = true;
			Quit.Click += new System.EventHandler(Quit_Click);
			HistoryProcessing.BackColor = System.Drawing.SystemColors.Control;
			HistoryProcessing.Controls.Add(ProcessingGridView);
			HistoryProcessing.Controls.Add(BSearch);
			HistoryProcessing.Controls.Add(BSearchBox);
			HistoryProcessing.Location = new System.Drawing.Point(12, 12);
			HistoryProcessing.Name = "HistoryProcessing";
			HistoryProcessing.Size = new System.Drawing.Size(380, 323);
			HistoryProcessing.TabIndex = 7;
			HistoryProcessing.TabStop = false;
			HistoryProcessing.Text = "历史产品";
			ProcessingGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			ProcessingGridView.BackgroundColor = System.Drawing.SystemColors.Control;
			ProcessingGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			ProcessingGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			ProcessingGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			ProcessingGridView.Columns.AddRange(Column1, Column2);
			ProcessingGridView.Location = new System.Drawing.Point(16, 48);
			ProcessingGridView.Name = "ProcessingGridView";
			ProcessingGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(165, 200, 243);
			dataGridViewCellStyle.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			ProcessingGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle;
			ProcessingGridView.RowHeadersVisible = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			ProcessingGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
			ProcessingGridView.RowTemplate.Height = 23;
			ProcessingGridView.Size = new System.Drawing.Size(351, 258);
			ProcessingGridView.TabIndex = 5;
			ProcessingGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(ProcessingGridView_CellContentClick);
			ProcessingGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(ProcessingGridView_CellDoubleClick);
			ProcessingGridView.Click += new System.EventHandler(ProcessingGridView_Click);
			Column1.HeaderText = "Column1";
			Column1.Name = "Column1";
			Column2.HeaderText = "Column2";
			Column2.Name = "Column2";
			BSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			BSearch.Font = new System.Drawing.Font("宋体", 12f);
			BSearch.Location = new System.Drawing.Point(307, 13);
			BSearch.Name = "BSearch";
			BSearch.Size = new System.Drawing.Size(51, 32);
			BSearch.TabIndex = 2;
			BSearch.Text = "查找 ";
			BSearch.UseVisualStyleBackColor = true;
			BSearch.Click += new System.EventHandler(BSearch_Click);
			BSearchBox.Location = new System.Drawing.Point(16, 20);
			BSearchBox.Name = "BSearchBox";
			BSearchBox.Size = new System.Drawing.Size(266, 21);
			BSearchBox.TabIndex = 0;
			BDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			BDel.Font = new System.Drawing.Font("宋体", 12f);
			BDel.Location = new System.Drawing.Point(118, 338);
			BDel.Name = "BDel";
			BDel.Size = new System.Drawing.Size(62, 41);
			BDel.TabIndex = 9;
			BDel.Text = "删除";
			BDel.UseVisualStyleBackColor = true;
			BDel.Click += new System.EventHandler(BDel_Click);
			BOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			BOpen.Font = new System.Drawing.Font("宋体", 12f);
			BOpen.Location = new System.Drawing.Point(211, 337);
			BOpen.Name = "BOpen";
			BOpen.Size = new System.Drawing.Size(62, 41);
			BOpen.TabIndex = 8;
			BOpen.Text = "打开";
			BOpen.UseVisualStyleBackColor = true;
			BOpen.Click += new System.EventHandler(BOpen_Click);
			toolTip1.IsBalloon = true;
			base.AcceptButton = BSearch;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			base.CancelButton = Quit;
			ClientSize = new System.Drawing.Size(403, 388);
			ControlBox = false;
			Controls.Add(Quit);
			Controls.Add(HistoryProcessing);
			Controls.Add(BDel);
			Controls.Add(BOpen);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "FProductManagement";
			ShowIcon = false;
			ShowInTaskbar = false;
			Text = "产品管理";
			base.Load += new System.EventHandler(FProductManagement_Load);
			HistoryProcessing.ResumeLayout(false);
			HistoryProcessing.PerformLayout();
			((System.ComponentModel.ISupportInitialize)ProcessingGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
