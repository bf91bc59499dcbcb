/*
 * Lets the user choose which columns of the shared result grid Pub.Mspc.ResultGridView are shown,
 * using a tree grid with one checkable root row and one checkable child row per column. Load
 * builds the rows from the grid's current column headers and visibility. AfterEdit writes each
 * check change straight back to column visibility. Closing the form saves the check states to
 * SPCSelection.las in the startup folder. Child row r always stands for grid column r − 2.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace CALSAVO
{
    public class SPCPrintSelectionForm : System.Windows.Forms.Form
    {
        private IContainer components;


        private Panel panel1;

        public SPCPrintSelectionForm()
        {
            InitializeComponent();
        }

        private void SPCPrintSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveData();        
        }

        private void SaveData()
        {
            string checkStates = null;
            for (int i = 1; i <= 15; i++)
            {
                // Each line holds the numeric check state of rows 1 to 15, the "select all" row
                // first and then the rows of grid columns 0 to 13; AfterEdit treats 1 as checked.
                checkStates = checkStates + Convert.ToInt32(_flex.GetCellCheck(i, 1)) + "\r\n";
            }

            checkStates = checkStates + "end" + "\r\n";
            try
            {
                // The old file is removed first because the writer below opens in append mode, so
                // without this each close would add another block of lines. A failed delete, for
                // example when the file does not exist yet, is ignored.
                System.IO.File.Delete(Application.StartupPath + "\\SPCSelection.las");
            }
            catch (System.Exception ex)
            {
            }

            StreamWriter sw = new StreamWriter(Application.StartupPath + "\\SPCSelection.las", true);
            sw.Write(checkStates);
            sw.Close();
        }

        private void SPCPrintSelectionForm_Load(object sender, EventArgs e)
        {
            int columnCount = Pub.Mspc.ResultGridView.Columns.Count;
            _flex.Cols[0].Width = 30;
            // Column 0 is a narrow 30-pixel column, and column 1 holds the tree text and stretches
            // to fill the width.
            _flex.Cols.Count = 2;
            _flex.ExtendLastCol = true;
            _flex.Tree.Column = 1;

            // Only the header row is kept; InsertNode(1, 0) then adds the level-0 root node at row
            // 1, which starts checked.
            _flex.Rows.Count = 1;
            _flex.Rows.InsertNode(1, 0);
            _flex[1, 1] = "SPC选项";
            _flex.SetCellCheck(1, 1, C1.Win.C1FlexGrid.CheckEnum.Checked);
            // Each level-1 row c mirrors grid column c − 2, so a grid with 14 columns produces
            // rows 2 to 15.
            for (int c = 2; c <= columnCount + 1; c++)
            {
                _flex.Rows.InsertNode(c, 1);
                // Row 2, which is grid column 0, is hidden from the list but is still changed by
                // the root row's select-all.
                if (c <= 2)
                {
                    _flex.Rows[c].Visible = false;
                }

                _flex[c, 1] = Pub.Mspc.ResultGridView.Columns[c - 2].HeaderText.ToString();

                if (Pub.Mspc.ResultGridView.Columns[c - 2].Visible == true)
                {
                    _flex.SetCellCheck(c, 1, C1.Win.C1FlexGrid.CheckEnum.Checked);
                }
                else
                {
                    _flex.SetCellCheck(c, 1, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                }
            }
        }

        private void _flex_Click(object sender, EventArgs e)
        {
        }

        private void _flex_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (e.Row == 1)
            {
                // Copies the root's check state to rows 2 to 15, which are grid columns 0 to 13.
                for (int r = 2; r <= 15; r++)
                { _flex.SetCellCheck(r, 1, this._flex.GetCellCheck(1, 1)); }
                
            }

           
            // Editing a child row changes only its own column; for example, editing row 5 shows or
            // hides grid column 3.
            if (e.Row >= 2)
            {
                if (Convert.ToInt32(_flex.GetCellCheck(e.Row, e.Col)) == 1)
                {
                    Pub.Mspc.ResultGridView.Columns[e.Row - 2].Visible = true;
                }
                else
                {
                    Pub.Mspc.ResultGridView.Columns[e.Row - 2].Visible = false;
                }
            }

            if (e.Row == 1)
            {
                // Editing the root applies its state to grid columns 0 to 13, the same range as
                // the rows updated above.
                for (int c = 0; c < 14; c++)
                {
                    if (Convert.ToInt32(_flex.GetCellCheck(e.Row, e.Col)) == 1)
                    {
                        Pub.Mspc.ResultGridView.Columns[c].Visible = true;
                    }
                    else
                    {
                        Pub.Mspc.ResultGridView.Columns[c].Visible = false;
                    }
                }
            }
            }



        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private ToolTip toolTip1;
        private C1.Win.C1FlexGrid.C1FlexGrid _flex;
        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SPCPrintSelectionForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this._flex = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._flex)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this._flex);
            this.panel1.Location = new System.Drawing.Point(4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(430, 317);
            this.panel1.TabIndex = 5;
            // 
            // _flex
            // 
            this._flex.BackColor = System.Drawing.SystemColors.Control;
            this._flex.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this._flex.ColumnInfo = "10,1,0,0,0,0,Columns:";
            this._flex.Location = new System.Drawing.Point(7, 6);
            this._flex.Name = "_flex";
            this._flex.Rows.Count = 20;
            this._flex.Rows.DefaultSize = 18;
            this._flex.Size = new System.Drawing.Size(411, 273);
            this._flex.StyleInfo = resources.GetString("_flex.StyleInfo");
            this._flex.TabIndex = 4;


            this._flex.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this._flex_AfterEdit);
            this._flex.Click += new System.EventHandler(this._flex_Click);
            
            // 
            // SPCPrintSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(446, 323);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SPCPrintSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SPC选项";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SPCPrintSelectionForm_FormClosing);
            this.Load += new System.EventHandler(this.SPCPrintSelectionForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion


    }
}
