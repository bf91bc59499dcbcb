/*
 * Builds a dialog where the user sets a new speed and edits a predicted value for each zone beside
 * that zone's original value, then passes both to a curve view. On load, the speed boxes are
 * filled from Pub.StoveSpeed and the grid is built from Pub's zone arrays. The predict button
 * writes both speeds and the grid's values into Pub fields and then calls Pub.MCurveInterface, so
 * all data reaches the curve view through that shared static state rather than through arguments.
 * The restore button forwards straight to the same interface, and the exit button closes the form.
 */
namespace CALSAVO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.Management;
    using System.Windows.Forms;

    public class Forecast : Form
    {
        private IContainer components = null;
        private System.Windows.Forms.Button BQuit;
        private Button CancelPredict;
        /// <summary>
        /// Grid with a caption column 0 and one column per zone; its rows hold the zone number
        /// (hidden), the zone name, the original value and the editable predicted value.
        /// </summary>
        private DataGridView ModelDataView;
        private System.Windows.Forms.Button PredictButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NewSpeed;
        private System.Windows.Forms.TextBox OldSpeed;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;

        public Forecast()
        {
            this.InitializeComponent();
        }

        private void BQuit_Click(object sender, EventArgs e)
        {
            // BQuit also has DialogResult set to Cancel, so when the form is shown as a dialog it
            // closes with a Cancel result.
            base.Close();
        }

        private void CancelPredict_Click(object sender, EventArgs e)
        {
            // Forwards the click unchanged; this form does not reset its own grid or speed boxes
            // here.
            Pub.MCurveInterface.CancelPredict_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Forecast_Load(object sender, EventArgs e)
        {
            // If reading Pub.StoveSpeed throws, for example when it is null, both boxes and
            // Pub.StoveSpeed itself fall back to 60 so later conversions of it have a value.
            try
            {
                this.NewSpeed.Text = Pub.StoveSpeed.ToString();
                this.OldSpeed.Text = Pub.StoveSpeed.ToString();
            }
            catch
            {
                this.NewSpeed.Text = "60";
                this.OldSpeed.Text = "60";
                Pub.StoveSpeed = "60";
            }
            this.AddToModelView();
        }

        private void AddToModelView()
        {
            // Clearing first makes the method rebuild the grid from scratch instead of appending
            // to it.
            this.ModelDataView.Columns.Clear();
            this.ModelDataView.Rows.Clear();
            // Column 0 holds row captions and columns 1 to StoveZoneNums hold zones, so Pub's zone
            // arrays are read from index 1; with 8 zones this adds 9 columns of width 50.
            for (int i = 1; i <= (Pub.StoveZoneNums + 1); i++)
            {
                this.ModelDataView.Columns.Add(Convert.ToString(i), Convert.ToString(i));
                this.ModelDataView.Columns[i - 1].Width = 50;
            }
            this.ModelDataView.Rows.Add();
            this.ModelDataView.Rows[0].Height = 0x26;
            // Rows 0 to 2 are read-only, while row 3 stays editable for the predicted values.
            this.ModelDataView.Rows[0].ReadOnly = true;
            this.ModelDataView.Rows.Add();
            this.ModelDataView.Rows[1].Height = 0x26;
            this.ModelDataView.Rows[1].ReadOnly = true;
            this.ModelDataView.Rows.Add();
            this.ModelDataView.Rows[2].Height = 0x26;
            this.ModelDataView.Rows[2].ReadOnly = true;
            this.ModelDataView.Rows.Add();
            this.ModelDataView.Rows[3].Height = 0x26;
            // A fifth, blank row is added after the four used ones and gets no values here.
            this.ModelDataView.Rows.Add();
            for (int j = 1; j <= Pub.StoveZoneNums; j++)
            {
                this.ModelDataView.Rows[0].Cells[j].Value = j;
                this.ModelDataView.Rows[1].Cells[j].Value = Pub.AllStoveName[j];
                this.ModelDataView.Rows[2].Cells[j].Value = Pub.AllStoveUpTemp[j];
                // The predicted row starts as a copy of the original row, so an unedited column
                // predicts no change.
                this.ModelDataView.Rows[3].Cells[j].Value = Pub.AllStoveUpTemp[j];
            }
            // Any language value other than 1, 2 or 3 leaves the designer texts on buttons and
            // labels and leaves the caption cells blank.
            if (Pub.WhichLanguage == 1)
            {
                this.label1.Text = "原速度";
                this.label2.Text = "新速度";
                base.Text = "预测曲线";
                this.ModelDataView.Rows[0].Cells[0].Value = "";
                this.ModelDataView.Rows[1].Cells[0].Value = "分区名称";
                this.ModelDataView.Rows[2].Cells[0].Value = "原始数据";
                this.ModelDataView.Rows[3].Cells[0].Value = "预测数据";
                // Widens the caption column for the longer labels: 50 becomes 75 here, and 115
                // with the 2.3 factor below.
                this.ModelDataView.Columns[0].Width = Convert.ToInt32(this.ModelDataView.Columns[0].Width * 1.5);
                this.PredictButton.Text = "模拟";
                this.CancelPredict.Text = "复原";
                this.BQuit.Text = "退出";
            }
            else if (Pub.WhichLanguage == 2)
            {
                base.Text = "Prognostication";
                this.ModelDataView.Rows[0].Cells[0].Value = "Num";
                this.ModelDataView.Rows[1].Cells[0].Value = "ZonesName";
                this.ModelDataView.Rows[2].Cells[0].Value = "OriginalData";
                this.ModelDataView.Rows[3].Cells[0].Value = "PredictedData";
                this.ModelDataView.Columns[0].Width = Convert.ToInt32(this.ModelDataView.Columns[0].Width * 2.3);
                this.label1.Text = "Old speed";
                this.label2.Text = "New speed";
                this.PredictButton.Text = "Predict";
                this.CancelPredict.Text = "Normal";
                this.BQuit.Text = "Exit";
            }
            else if (Pub.WhichLanguage == 3)
            {
                base.Text = "預測曲線";
                this.ModelDataView.Rows[0].Cells[0].Value = "";
                this.ModelDataView.Rows[1].Cells[0].Value = "分區名稱";
                this.ModelDataView.Rows[2].Cells[0].Value = "原始資料";
                this.ModelDataView.Rows[3].Cells[0].Value = "預測資料";
                this.label1.Text = "原速度";
                this.label2.Text = "新速度";
                this.ModelDataView.Columns[0].Width = Convert.ToInt32(this.ModelDataView.Columns[0].Width * 1.5);
                this.PredictButton.Text = "模擬";
                this.CancelPredict.Text = "複原";
                this.BQuit.Text = "退出";
            }
            this.ModelDataView.Columns[0].ReadOnly = true;
            // The zone-number row is filled but hidden.
            this.ModelDataView.Rows[0].Visible = false;
        }

        /// <summary>
        /// Designer-style layout; pictureBox1 is added last, so it sits behind the grid and the
        /// other controls as a bordered frame.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.CancelPredict = new System.Windows.Forms.Button();
            this.PredictButton = new System.Windows.Forms.Button();
            this.ModelDataView = new System.Windows.Forms.DataGridView();
            this.BQuit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.NewSpeed = new System.Windows.Forms.TextBox();
            this.OldSpeed = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ModelDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.CancelPredict.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelPredict.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.CancelPredict.Location = new System.Drawing.Point(0x148, 0xe4);
            this.CancelPredict.Name = "CancelPredict";
            this.CancelPredict.Size = new System.Drawing.Size(0x44, 0x30);
            this.CancelPredict.TabIndex = 0x3e;
            this.CancelPredict.Text = "复原";
            this.CancelPredict.UseVisualStyleBackColor = true;
            this.CancelPredict.Click += new EventHandler(this.CancelPredict_Click);
            this.PredictButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PredictButton.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.PredictButton.Location = new System.Drawing.Point(0xb9, 0xe4);
            this.PredictButton.Name = "PredictButton";
            this.PredictButton.Size = new System.Drawing.Size(0x44, 0x30);
            this.PredictButton.TabIndex = 0x3f;
            this.PredictButton.Text = "模拟";
            this.PredictButton.UseVisualStyleBackColor = true;
            this.PredictButton.Click += new EventHandler(this.PredictButton_Click);
            this.ModelDataView.AllowUserToAddRows = false;
            this.ModelDataView.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.ModelDataView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ModelDataView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModelDataView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.ModelDataView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ModelDataView.ColumnHeadersVisible = false;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = System.Drawing.SystemColors.Window;
            style.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            style.ForeColor = System.Drawing.SystemColors.ControlText;
            style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.False;
            this.ModelDataView.DefaultCellStyle = style;
            this.ModelDataView.Location = new System.Drawing.Point(0x15, 0x1c);
            this.ModelDataView.Name = "ModelDataView";
            this.ModelDataView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.ModelDataView.RowHeadersVisible = false;
            this.ModelDataView.RowHeadersWidth = 50;
            style2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.ModelDataView.RowsDefaultCellStyle = style2;
            this.ModelDataView.RowTemplate.Height = 0x17;
            this.ModelDataView.Size = new System.Drawing.Size(0x22d, 0x7b);
            this.ModelDataView.TabIndex = 0x3d;
            this.BQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BQuit.Font = new System.Drawing.Font("宋体", 12F);
            this.BQuit.Location = new System.Drawing.Point(0x1d0, 0xe4);
            this.BQuit.Name = "BQuit";
            this.BQuit.Size = new System.Drawing.Size(0x44, 0x30);
            this.BQuit.TabIndex = 0x40;
            this.BQuit.Text = "退出";
            this.BQuit.UseVisualStyleBackColor = true;
            this.BQuit.Click += new EventHandler(this.BQuit_Click);
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label1.Location = new System.Drawing.Point(0x13, 0xac);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x58, 0x17);
            this.label1.TabIndex = 0x41;
            this.label1.Text = "速度：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Click += new EventHandler(this.label1_Click);
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label2.Location = new System.Drawing.Point(0xef, 0xac);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x80, 0x10);
            this.label2.TabIndex = 0x42;
            this.label2.Text = "新速度：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.NewSpeed.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.NewSpeed.Location = new System.Drawing.Point(0x175, 0xa9);
            this.NewSpeed.Name = "NewSpeed";
            this.NewSpeed.Size = new System.Drawing.Size(100, 0x1a);
            this.NewSpeed.TabIndex = 0x43;
            this.NewSpeed.KeyPress += new KeyPressEventHandler(this.NewSpeed_KeyPress);
            this.OldSpeed.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.OldSpeed.Location = new System.Drawing.Point(0x71, 0xa9);
            this.OldSpeed.Name = "OldSpeed";
            this.OldSpeed.ReadOnly = true;
            this.OldSpeed.Size = new System.Drawing.Size(100, 0x1a);
            this.OldSpeed.TabIndex = 0x44;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(8, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0x248, 0xc3);
            this.pictureBox1.TabIndex = 0x45;
            this.pictureBox1.TabStop = false;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label3.Location = new System.Drawing.Point(0x1e9, 0xac);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x41, 0x17);
            this.label3.TabIndex = 70;
            this.label3.Text = "Cm/Min";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            base.ClientSize = new System.Drawing.Size(600, 0x126);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.OldSpeed);
            base.Controls.Add(this.NewSpeed);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.BQuit);
            base.Controls.Add(this.CancelPredict);
            base.Controls.Add(this.PredictButton);
            base.Controls.Add(this.ModelDataView);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Forecast";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预测模块";
            base.Load += new EventHandler(this.Forecast_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ModelDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void NewSpeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects every key except digits, Enter and Backspace, so a decimal point cannot be
            // typed and typed speeds are whole numbers.
            e.Handled = true;
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar == '\r') || (e.KeyChar == '\b')))
            {
                e.Handled = false;
            }
        }

        private void PredictButton_Click(object sender, EventArgs e)
        {
            Pub.IfSelectModelLine = false;
            int index = 0;
            if (this.NewSpeed.Text != "")
            {
                Pub.NewSpeedValue = Convert.ToDouble(this.NewSpeed.Text);
            }
            else
            {
                // An empty box falls back to Pub.StoveSpeed and shows that value again.
                Pub.NewSpeedValue = Convert.ToDouble(Pub.StoveSpeed);
                this.NewSpeed.Text = Pub.StoveSpeed;
            }
            if (this.OldSpeed.Text != "")
            {
                Pub.OldSpeedValue = Convert.ToDouble(this.OldSpeed.Text);
            }
            else
            {
                Pub.OldSpeedValue = Convert.ToDouble(Pub.StoveSpeed);
                this.OldSpeed.Text = Pub.StoveSpeed;
            }
            // ColumnCount equals StoveZoneNums + 1 as built at load, so this visits each zone
            // column once and skips the caption column.
            for (int i = 1; i < this.ModelDataView.ColumnCount; i++)
            {
                // A cleared or non-numeric predicted cell falls back to the original value and
                // shows it again, as an empty speed box does.
                double temp;
                if (!double.TryParse(Convert.ToString(this.ModelDataView.Rows[3].Cells[i].Value), out temp))
                {
                    this.ModelDataView.Rows[3].Cells[i].Value = this.ModelDataView.Rows[2].Cells[i].Value;
                }
                // ForecastData is filled in pairs, the original value then the predicted value for
                // each zone: with 3 zones, indices 0 to 5 hold orig1, pred1, orig2, pred2, orig3,
                // pred3.
                Pub.ForecastData[index] = Convert.ToDouble(this.ModelDataView.Rows[2].Cells[i].Value.ToString());
                index++;
                Pub.ForecastData[index] = Convert.ToDouble(this.ModelDataView.Rows[3].Cells[i].Value.ToString());
                index++;
            }
            // Pub speeds and ForecastData are all set before the curve window is called.
            Pub.MCurveInterface.PredictDataToView();
            // PredictDataToView runs before the interface's own predict handler, which receives
            // this click's sender and arguments.
            Pub.MCurveInterface.PredictButton_Click(sender, e);
        }
    }
}
