/*
 * Lets the user edit per-channel display settings (show flag, detector label, name, color, line
 * width) in a grid and saves them into the Channels section of the .pa file named by
 * Pub.strFileName. On load the headers are localized, then ReadChannels makes one row per
 * Pub.channels from the curve window and Pub.GradeColor and overwrites those rows from the file's
 * seven-line channel blocks. Cell handlers move non-administrators from the detector column to the
 * name column, and the color column opens a color picker whose choice goes into Pub.GradeColor.
 * Saving runs Overset, which rebuilds the section, rewrites the file and asks Pub.MCurveInterface
 * to reload.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace CALSAVO
{
    public partial class FSetChannels : Form
    {
        public FSetChannels()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts true and is cleared by the first click on a data cell in
        /// ChannelsGridView_CellClick.
        /// </summary>
        public bool IfLoad = true;
        public string[] ChannelNames = new string[11];

        private void FSetChannels_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Pub.WhichLanguage 1, 2 or 3 picks one of three label sets; any other value keeps the
        /// designer's text. Columns are 0 show, 1 detector, 2 name, 3 color, 4 line width.
        /// </summary>
        private void FSetChannels_Load(object sender, EventArgs e)
        {
            if (Pub.WhichLanguage == 1)
            {
                this.Text = "探头名称";
                this.Bsure.Text = "保存";
                this.BQuit.Text = "退出";
                this.ChannelsGridView.Columns[0].HeaderText = "可见";
                this.ChannelsGridView.Columns[1].HeaderText = "探头";
                this.ChannelsGridView.Columns[2].HeaderText = "名称";
                this.ChannelsGridView.Columns[3].HeaderText = "颜色";
                this.ChannelsGridView.Columns[4].HeaderText = "线宽";
            }
            else if (Pub.WhichLanguage == 2)
            {
                this.Text = "Name of detector";
                this.Bsure.Text = "Save";
                this.BQuit.Text = "Exit";
                this.ChannelsGridView.Columns[0].HeaderText = "Show";
                this.ChannelsGridView.Columns[1].HeaderText = "Detector";
                this.ChannelsGridView.Columns[2].HeaderText = "Name";
                this.ChannelsGridView.Columns[3].HeaderText = "Color";
                this.ChannelsGridView.Columns[4].HeaderText = "LineWidth";
            }
            else if (Pub.WhichLanguage == 3)
            {
                this.Text = "探頭名稱";
                this.Bsure.Text = "保存";
                this.BQuit.Text = "退出";
                this.ChannelsGridView.Columns[0].HeaderText = "可見";
                this.ChannelsGridView.Columns[1].HeaderText = "探頭";
                this.ChannelsGridView.Columns[2].HeaderText = "名稱";
                this.ChannelsGridView.Columns[3].HeaderText = "顏色";
                this.ChannelsGridView.Columns[4].HeaderText = "線寬";
            }
            
            ReadChannels();
        }

        /// <summary>
        /// In the .pa file the line "Channels" is followed by the channel count and then seven
        /// lines per channel: show flag (1 or 0), detector label, name, red, green, blue and line
        /// width. Rows are first filled with defaults, then overwritten from those blocks.
        /// </summary>
        private void ReadChannels()
        {
            // Pub.GradeColor is indexed from 1, so one-based row r takes GradeColor[r] while grid
            // rows are indexed from 0 as r - 1.
            for (int row = 1; row <= Pub.channels; row++)
            {
                ChannelsGridView.Rows.Add();

                ChannelsGridView.Rows[row - 1].Cells[0].Value = true;

                try
                {
                    // If the curve grid has no such row, the exception is swallowed and the
                    // detector cell stays empty until the file supplies a label.
                    ChannelsGridView.Rows[row - 1].Cells[1].Value = Pub.MCurveInterface.CurveGridView.Rows[row - 1].Cells[0].Value;
                }
                catch
                {
                }

                ChannelsGridView.Rows[row - 1].Cells[3].Style.BackColor = Pub.GradeColor[row];

                ChannelsGridView.Rows[row - 1].Cells[4].Value = "1";
            }

            for (int i = 0; i < 5; i++)
            {
                // Sorting is switched off so grid row n keeps matching channel n + 1 and
                // Pub.GradeColor[n + 1] when Overset reads rows back by index.
                ChannelsGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            StreamReader oStreamReader = new StreamReader(Pub.strFileName + ".pa");

            string pa = oStreamReader.ReadToEnd();
            // Closed before the count is converted, so a file without a readable count does not
            // stay open.
            oStreamReader.Close();
            // CRLF is also the line end Overset writes, so a file saved here splits back into the
            // same lines.
            string[] lines = Regex.Split(pa, "\r\n");

            int lineNumber = 0;
            int conLine = 0;
            foreach (string line in lines)
            {
                lineNumber++;
                if (line == "Channels")
                {
                    // lineNumber is one-based, so lines[conLine] is the line after "Channels",
                    // which holds the channel count.
                    conLine = lineNumber;
                    break;
                }
            }

            int channels = Convert.ToInt32(lines[conLine]);
            int n = 0;
            // One pass per channel block; e.g. with "Channels" as the 5th line (conLine 5) and a
            // count of 2, i takes 6 and 13, and the bound 19 stops it before 20.
            for (int i = conLine + 1; i < conLine + channels * 7; i += 7)
            {
                try
                {
                    if (lines[i] == "1")
                    {
                        ChannelsGridView.Rows[n].Cells[0].Value = true;
                    }
                    else
                    {
                        ChannelsGridView.Rows[n].Cells[0].Value = false;
                    }
                    // An empty label falls back to "#" plus the one-based channel number, e.g.
                    // "#3" for the third block.
                    if (lines[i + 1] == "")
                    {
                        ChannelsGridView.Rows[n].Cells[1].Value = "#" + (n + 1).ToString();
                    }
                    else
                    {
                        ChannelsGridView.Rows[n].Cells[1].Value = lines[i + 1];
                    }
                    ChannelsGridView.Rows[n].Cells[2].Value = lines[i + 2];
                    // The color comes from Pub.GradeColor, not from the red, green and blue lines
                    // at i + 3 to i + 5.
                    ChannelsGridView.Rows[n].Cells[3].Style.BackColor = Pub.GradeColor[n + 1];
                    // Line width is the seventh line of the block; an empty line means 1.
                    if (lines[i + 6] == "")
                    {
                        ChannelsGridView.Rows[n].Cells[4].Value = "1";
                    }
                    else
                    {
                        ChannelsGridView.Rows[n].Cells[4].Value = lines[i + 6];
                    }
                }
                catch
                {
                }

                // n advances even when a block threw, so later blocks still land on their own
                // rows.
                n++;
            }
        }

        /// <summary>
        /// Builds a fresh Channels section from the grid, splices it into the .pa file in place of
        /// the old one, then refreshes the curve window.
        /// </summary>
        private void Overset()
        {
            // Channel i's name goes to slot 2i + 1 and its line width to 2i + 2, e.g. channel 0
            // uses slots 1 and 2; slot 0 stays null.
            Pub.AllChannelsValue = new string[60];

            // One-based like Pub.GradeColor: channel i's flag sits at i + 1, and a checked box
            // converts to 1, an unchecked one to 0.
            Pub.AllChannelsIfShowValue = new int[Pub.channels + 1];

            string strAllChannelsValue = "Channels\r\n" + Pub.channels + "\r\n";
            for (int i = 0; i < Pub.channels; i++)
            {
                Pub.AllChannelsIfShowValue[i + 1] = Convert.ToInt32(ChannelsGridView.Rows[i].Cells[0].Value);

                Pub.AllChannelsValue[2 * i + 1] = Convert.ToString(ChannelsGridView.Rows[i].Cells[2].Value);

                Pub.AllChannelsValue[2 * i + 2] = Convert.ToString(ChannelsGridView.Rows[i].Cells[4].Value);

                // Writes the same seven-line block ReadChannels parses, with the color from
                // Pub.GradeColor[i + 1] split into R, G and B.
                strAllChannelsValue = strAllChannelsValue + Pub.AllChannelsIfShowValue[i + 1] + "\r\n"
                    + Convert.ToString(ChannelsGridView.Rows[i].Cells[1].Value) + "\r\n"
                    + Pub.AllChannelsValue[2 * i + 1] + "\r\n"
                                                + Pub.GradeColor[i + 1].R + "\r\n"
                    + Pub.GradeColor[i + 1].G + "\r\n"
                    + Pub.GradeColor[i + 1].B + "\r\n"
                    + Pub.AllChannelsValue[2 * i + 2] + "\r\n";
            }

            string strTemp = string.Empty;

            StreamReader oStreamReader = new StreamReader(Pub.strFileName + ".pa");

            string pa = oStreamReader.ReadToEnd();
            string[] lines = Regex.Split(pa, "\r\n");

            int lineNumber = 0;
            int conLine = 0;
            // Lines before "Channels" are copied unchanged; conLine becomes the one-based number
            // of the "Channels" line, which is also the zero-based index of the count line after
            // it.
            foreach (string line in lines)
            {
                lineNumber++;
                if (line != "Channels")
                {
                    strTemp = strTemp + line + "\r\n";
                    continue;
                }
                conLine = lineNumber;
                break;
            }
            // With no "Channels" line, conLine stays 0 and strTemp holds every line with a CRLF
            // each, without a channel section.
            if (conLine > 0)
            {
                strTemp = strTemp + strAllChannelsValue;
                int conLineEnd = conLine;
                // Searches from the old count line for "Endchannels"; everything from that marker
                // on is kept after the new section, so the old blocks between are dropped.
                for (int i = conLine; i < lines.Length; i++)
                {
                    if (lines[i] == "Endchannels")
                    {
                        conLineEnd = i;
                        break;
                    }
                    continue;
                }
                // The last piece is what follows the file's last line break, so it gets none.
                for (int i = conLineEnd; i < lines.Length; i++)
                {
                    strTemp = strTemp + lines[i] + (i < lines.Length - 1 ? "\r\n" : "");
                }
            }
            // The reader is closed before the StreamWriter opens the same file, which it cannot do
            // while the reader still holds it.
            oStreamReader.Close();

            StreamWriter oStreamWriter = new StreamWriter(Pub.strFileName + ".pa");
            oStreamWriter.Write(strTemp);
            oStreamWriter.Close();

            // These run only after the writer is closed, so anything they read from the .pa file
            // already has the new section.
            Pub.MCurveInterface.ReadChannelsPara();

            Pub.MCurveInterface.CountMax_Min();

            Pub.MCurveInterface.GetAnalyseTogether();
        }

        /// <summary>
        /// Stores the dialog's color components in Pub as ints; it touches no grid row.
        /// </summary>
        private void SetChannelColor()
        {
            ColorDialog dlg = new ColorDialog();

            dlg.ShowDialog();

            Pub.ChannelColorRed = Convert.ToInt32(dlg.Color.R);
            Pub.ChannelColorGreen = Convert.ToInt32(dlg.Color.G);
            Pub.ChannelColorBlue = Convert.ToInt32(dlg.Color.B);
        }

        private void ChannelsGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// For non-administrators a click on the detector column moves the selection to the name
        /// cell of the same row, keeping them off the detector label.
        /// </summary>
        private void ChannelsGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row gives -1 and has no row to index.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                if (Pub.UserName == "管理员" | Pub.UserName == "Administor" | Pub.UserName == "管理員")
                {
                    return;
                }
                ChannelsGridView.Rows[e.RowIndex].Cells[1].Selected = false;
                ChannelsGridView.Rows[e.RowIndex].Cells[2].Selected = true;

            }
        }

        /// <summary>
        /// Besides the same redirect, a click on the color column (index 3) stores the picked color
        /// in Pub.GradeColor[row + 1] and the cell's back color, e.g. RowIndex 2 writes
        /// GradeColor[3], the slot Overset later saves for that row.
        /// </summary>
        private void ChannelsGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            if (e.ColumnIndex == 1 && !(Pub.UserName == "管理员" | Pub.UserName == "Administor" | Pub.UserName == "管理員"))
            {
                ChannelsGridView.Rows[e.RowIndex].Cells[1].Selected = false;
                ChannelsGridView.Rows[e.RowIndex].Cells[2].Selected = true;
                
            }
            IfLoad = false;

            if (e.ColumnIndex + 1 == 4)
            {
                Pub.IfCancle = true;

                ColorDialog dlg = new ColorDialog();
                // Pub.IfCancle ends true only when the dialog returns OK; on cancel the color is
                // left as it was.
                Pub.IfCancle = dlg.ShowDialog(this) == DialogResult.OK;

                if (Pub.IfCancle)
                {
                    Pub.R = dlg.Color.R.ToString();
                    Pub.G = dlg.Color.G.ToString();
                    Pub.B = dlg.Color.B.ToString();

                    Pub.GradeColor[e.RowIndex + 1] = Color.FromArgb(Convert.ToInt32(Pub.R), Convert.ToInt32(Pub.G), Convert.ToInt32(Pub.B));

                    try
                    {
                        ChannelsGridView.Rows[e.RowIndex].Cells[3].Style.BackColor = Pub.GradeColor[e.RowIndex + 1];
                    }
                    catch
                    {
                    }
                    
                }
                // Selection moves to the name cell so the color cell shows its back color instead
                // of the selection highlight.
                ChannelsGridView.Rows[e.RowIndex].Cells[3].Selected = false;
                ChannelsGridView.Rows[e.RowIndex].Cells[2].Selected = true;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }
        private void SetFocus_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hidden button set as the form's AcceptButton, so Enter saves. Focusing the text box
        /// takes focus out of the grid, which ends any cell edit in progress and commits its value
        /// before Overset reads the cells.
        /// </summary>
        private void Sure_Click(object sender, EventArgs e)
        {
            SetFocus.Focus();

            Overset();
        }

        private void Bsure_Click(object sender, EventArgs e)
        {
            // The form is disabled while saving so no further clicks reach it until Overset
            // returns.
            this.Enabled = false;

            SetFocus.Focus();

            Overset();

            this.Enabled = true;
        }

        private void BQuit_Click(object sender, EventArgs e)
        {
            // When Pub.IfPWI is 1 the curve window is reinitialized before this form closes.
            if (Pub.IfPWI == 1)
            {
                Pub.MCurveInterface.LoadInit();
            }
            this.Close();
        }

        private void BQuit_Click_1(object sender, EventArgs e)
        {
        }

        private void ChannelsGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void ChannelsGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        /// <summary>
        /// Same redirect as the click handlers, but it also makes the name cell current so keyboard
        /// input and editing go there rather than to the detector cell.
        /// </summary>
        private void ChannelsGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The header row gives -1 and has no row to index.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                if (Pub.UserName == "管理员" | Pub.UserName == "Administor" | Pub.UserName == "管理員")
                {
                    return;
                }
                ChannelsGridView.Rows[e.RowIndex].Cells[1].Selected = false;
                ChannelsGridView.Rows[e.RowIndex].Cells[2].Selected = true;
                    ChannelsGridView.CurrentCell = ChannelsGridView.Rows[e.RowIndex].Cells[2];
            }
        }

        /// <summary>
        /// A double click on the detector content gets the same redirect, so it lands on the name
        /// cell of that row.
        /// </summary>
        private void ChannelsGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row gives -1 and has no row to index.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                if (Pub.UserName == "管理员" | Pub.UserName == "Administor" | Pub.UserName == "管理員")
                {
                    return;
                }
                ChannelsGridView.Rows[e.RowIndex].Cells[1].Selected = false;
                ChannelsGridView.Rows[e.RowIndex].Cells[2].Selected = true;
                ChannelsGridView.CurrentCell = ChannelsGridView.Rows[e.RowIndex].Cells[2];
            }
        }
    }
}
