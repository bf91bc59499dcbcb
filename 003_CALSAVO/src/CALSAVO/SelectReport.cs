/*
 * Turns the curve analysis currently loaded into one of three outputs: a live preview window, a
 * PDF written under Data and opened at once, or a PDF saved to a path the user picks. Each PDF
 * builder first calls Pub.MCurveInterface.ReportAndShow. It then parses Data\Report.ort into a
 * title, the zone set temperatures and a '+'-separated measurement table stored column by column.
 * It lays these out as nested iTextSharp tables on a 1190 × 841 point page, with images and footer
 * text drawn at fixed coordinates. The Load handler counts visible result rows into Pub.HowLine,
 * and the two PDF click handlers use that count to pick a layout, so Load must have run before any
 * click. The logoname field carries the footer text from one click to the next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Management;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using ExcelLibrary;
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace CALSAVO
{
	public class SelectReport : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Preview button; its hover handlers swap between Pic\8.png and Pic\8_b.png, and Load
		/// gives it the "Preview And Print" tooltip in the chosen language.
		/// </summary>
		public System.Windows.Forms.Button BReport;
		/// <summary>
		/// Export button (tooltip "Export PDF"); it asks for a file name and writes the PDF there.
		/// Hover images are Pic\9.png and Pic\9_b.png.
		/// </summary>
		public System.Windows.Forms.Button button1;
		/// <summary>
		/// Print button (tooltip "Print PDF"); it writes the PDF under Data and opens it. Hover
		/// images are Pic\7.png and Pic\7_b.png.
		/// </summary>
		public System.Windows.Forms.Button button2;
		/// <summary>
		/// Balloon tooltip owned by the components container; Load replaces the texts the designer
		/// sets on it when the language is 1, 2 or 3.
		/// </summary>
		private ToolTip toolTip1;
		/// <summary>
		/// Exit button; it closes this form. Hover images are Pic\11.png and Pic\11_b.png.
		/// </summary>
		public Button button3;
        /// <summary>
        /// Footer text printed at the bottom-left of page one by every PDF builder. Both PDF click
        /// handlers overwrite it with the first line of Data\logoname.txt when that file can be
        /// read. When the read fails, the value from the last good read stays, or this default if
        /// no read has worked yet.
        /// </summary>
        private string logoname = "Copyright (C) Example Instruments :( 2012～2018 )";
        /// <summary>
        /// Hidden box that InitializeComponent presets to 980; only ToPDF reads it, converting its
        /// text to a double for Pub.VVVV.
        /// </summary>
        private TextBox textBox1;

		/// <summary>
		/// Builds the controls only; the tooltip texts and Pub.HowLine are set later by the Load
		/// handler.
		/// </summary>
		public SelectReport()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

		}
				


		/// <summary>
		/// Keeps at most one preview form alive through Pub.MReport: ReportAndShow runs first, any
		/// earlier preview is closed, then a new FReport is created and shown.
		/// </summary>
		private void BReport_Click(object sender, System.EventArgs e)
		{
		    Pub.MCurveInterface.ReportAndShow();
		    try
			{
				// Close can throw here, for example while Pub.MReport is still null on the first
				// click. The empty catch lets the new preview open in every case.
				Pub.MReport.Close();
			}

			catch
			{}
		    // A new instance is needed on every click, because a form that has been closed after
		    // Show is disposed and cannot be shown again.
		    Pub.MReport=new FReport();
		    Pub.MReport.Show();
		}

        /// <summary>
        /// Print PDF handler: refreshes logoname, then builds Data\&lt;CurveName&gt;.pdf and opens
        /// it. The visible-row count from Load chooses between the two print builders.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            StreamReader MCustomOrtRead = null;
            try
            {
                string overMessage = string.Empty;
                // Only the first line of the file is kept. Regex.Split looks for CR LF pairs, so a
                // file with bare LF line ends yields its whole text as that one line.
                MCustomOrtRead = new StreamReader(Application.StartupPath + @"\Data\logoname.txt");
                string readYourText = MCustomOrtRead.ReadToEnd();
                string[] cutMyRead = System.Text.RegularExpressions.Regex.Split(readYourText, "\r\n");
                this.logoname = cutMyRead[0];
            }
            catch (Exception exMessageTobj)
            {
            }
            // If the file could not be opened, MCustomOrtRead is still null and Close throws
            // NullReferenceException. This second empty catch absorbs that, so the PDF is still
            // built with the previous logoname.
            try
            {
                MCustomOrtRead.Close();
            }
            catch
            { }
            // The threshold applies to Pub.HowLine, not to any count in Report.ort: 18 or more
            // visible rows take ToPDFAbove16OnLine, and 17 or fewer take ToPDF16OnLine.
            if (Pub.HowLine > 17)
            {
                this.ToPDFAbove16OnLine();
                return;
            }
            this.ToPDF16OnLine();
        }

        /// <summary>
        /// Builds the print PDF for more than 17 visible rows and opens it. The flow matches
        /// ToPDF16OnLine, but the chart image is shorter and higher (920 × 310 at y 490 instead of
        /// 950 × 380 at 420). The blank frame cell under it is 322 points tall instead of 385, and
        /// every table row shares one height of 386.8 / (1 + row count). White.png sits at y 360,
        /// and the tester, assessor and IPQC labels are preset from Pub.WhichLanguage before the
        /// TestTeam shuffle.
        /// </summary>
        private void ToPDFAbove16OnLine()
        {
            // Flag 0 gates the zone table, flag 1 the print-time and signer text and the spacer
            // height, and flag 2 the user image and the right-hand spacer cell. All three are set
            // to 1 here, before ReportAndShow runs.
            Pub.SelecPDFModel[0] = 1;
            Pub.SelecPDFModel[1] = 1;
            Pub.SelecPDFModel[2] = 1;
            Pub.MCurveInterface.ReportAndShow();
            // FileMode.Create below overwrites an earlier report of the same curve name. A curve
            // name containing characters Windows forbids in file names makes the FileStream
            // constructor throw before anything is written.
            string SavePath = Application.StartupPath + @"\Data\" + Pub.CurveName + ".pdf";
            Document document;
            ColumnText ct;
            // 執行樣式
            string textProcessDataJN = "名称";
            string upJN = "上温区";
            string lowJN = "下温区";
            string itemJN = "曲  线  分  析  报  告";


            // Fields filled from Report.ort. Each keeps its default when the file is absent;
            // TableTopCount starts at 7 rows per measurement column.
            string ReportTitle = null;
            string userLogoPath = null;
            string probeNamesText = null;
            string probeValuesText = null;
            string UpTemp = null;
            string DownTemp = null;
            int zoneCount = 0;
            int ReportLanguage = 1;
            int TableListCount = 0;
            int TableTopCount = 7;
            int i;
            //读取锁定设置
            string reportDataFile = Application.StartupPath + @"\Data\Report.ort";
            System.IO.StreamReader s = null;
            string sLine = null;
            // Parsing follows the line layout described in ToPDF16OnLine. Every field is read
            // positionally, so an extra or missing line in the file shifts every value after it.
            if (File.Exists(reportDataFile))
            {
                s = new System.IO.StreamReader(reportDataFile, System.Text.Encoding.UTF8);
                sLine = s.ReadLine();
                // Title lines are joined with CR LF until a line that reads exactly OK. With no
                // such line the loop stops at end of file, and every later ReadLine returns null.
                while (sLine != null && sLine != "OK")
                {
                    ReportTitle = ReportTitle + sLine + "\r\n";
                    sLine = s.ReadLine();
                }
                userLogoPath = s.ReadLine();
                ReportLanguage = Convert.ToInt32(s.ReadLine());
                Convert.ToInt32(s.ReadLine());
                Convert.ToDouble(s.ReadLine());
                Convert.ToDouble(s.ReadLine());
                zoneCount = Convert.ToInt32(s.ReadLine());
                UpTemp = s.ReadLine();
                DownTemp = s.ReadLine();
                TableListCount = Convert.ToInt32(s.ReadLine());
                TableTopCount = Convert.ToInt32(s.ReadLine());
                probeNamesText = s.ReadLine();
                probeValuesText = s.ReadLine();
            }
            s.Close();
            // The zone table always has at least 3 zone columns: below 3 zones each temperature
            // line first gets one space per missing zone, so Split(' ') yields 3 fields.
            if (zoneCount < 3)
            {
                for (int i0 = zoneCount; i0 < 3; i0++)
                {
                    DownTemp = DownTemp + " ";
                    UpTemp = UpTemp + " ";
                }
                zoneCount = 3;
            }
            string[] UpTemps = new string[zoneCount];
            string[] DownTemps = new string[zoneCount];
            string[] RateTemps = new string[TableListCount];
            string[] DataTemps = new string[TableTopCount];
            // Precondition: after padding, each temperature line must split into at least
            // zoneCount fields, because the zone rows index them directly outside any catch.
            // Doubled spaces create empty fields and shift later zones: "230  240" splits to
            // {"230", "", "240"}.
            string[] tempUpTemps = UpTemp.Split(' ');
            string[] tempDownTemps = DownTemp.Split(' ');
            // Both lines split on '+' and keep empty entries. The values line is expected to hold
            // TableListCount + 1 columns of TableTopCount cells each, stored column after column,
            // with column 0 holding the row names.
            string[] tempRateTemps = probeNamesText.Split('+');
            string[] tempDataTemps = probeValuesText.Split('+');

            // ReportLanguage comes from Report.ort and sets the header labels, the title and the
            // page-number text. The print-time and signer labels further down follow
            // Pub.WhichLanguage, so the two can disagree. Any value other than 1 or 2 gets the
            // third set.
            if (ReportLanguage == 1)
            {
                textProcessDataJN = "名称";
                upJN = "上温区℃";
                lowJN = "下温区℃";
                itemJN = "曲  线  分  析  报  告";
            }
            else if (ReportLanguage == 2)
            {
                textProcessDataJN = "Name";
                upJN = "Up℃";
                lowJN = "Down℃";
                itemJN = "Curve analysis report";
            }
            else
            {
                textProcessDataJN = "名稱";
                upJN = "上溫區℃";
                lowJN = "下溫區℃";
                itemJN = "曲  線  分  析  報  告";
            }



            string imgPath = Application.StartupPath + @"\Data\Report.Png";
            // Margins are left 29, right 29, top 40 and bottom 25. Because SetPageSize runs before
            // Open, the first page becomes 1190 × 841 points, about A3 in landscape, and every
            // fixed coordinate below assumes that size.
            document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 29, 29, 40, 25);
            iTextSharp.text.Rectangle layout = new iTextSharp.text.Rectangle(1190, 841);

            document.SetPageSize(layout); //設定pdf頁面大小
            float textBase = document.PageSize.Width / 2; //以PDF寬度做為置中基準線
            float textBase2 = document.PageSize.Height / 2; //以PDF高度做為置中基準線
            // The writer takes the FileStream; document.Close at the end writes the trailer and
            // closes the stream.
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(SavePath, FileMode.Create));
            //設定開啟文件
            document.Open();
            // Direct content draws at absolute page coordinates, independent of where the tables
            // fall in the flow. The ColumnText built on it writes the title, footer and page
            // labels onto the same layer.
            PdfContentByte cb = writer.DirectContent;
            ct = new ColumnText(cb);
            iTextSharp.text.BaseColor color = new iTextSharp.text.BaseColor(int.Parse("6c423c", System.Globalization.NumberStyles.AllowHexSpecifier));
            // The ",1" suffix selects face index 1 inside the simsun.ttc collection. Identity-H
            // encoding lets this font carry the CJK labels and title.
            BaseFont bf = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

            iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(imgPath);
            gif.Alignment = iTextSharp.text.Image.TEXTWRAP;
            // The six numbers are a transformation matrix: width, two skew terms, height, then the
            // x and y of the lower-left corner. Report.Png is therefore scaled to 920 × 310 at
            // (30, 490), spanning y 490 to 800, inside the 322-point frame cell added below (801 −
            // 322 = 479).
            cb.AddImage(gif, 920, 0, 0, 310, 30, 490);
            string imgPa = Application.StartupPath + @"\Data\LGOG.png";
            iTextSharp.text.Image gi = iTextSharp.text.Image.GetInstance(imgPa);
            gi.Alignment = iTextSharp.text.Image.TEXTWRAP;
            // LGOG.png is drawn 150 × 42 at (980, 745), in the top of the narrow title cell at the
            // right. The six line breaks placed before ReportTitle keep the title text below it.
            cb.AddImage(gi,150, 0, 0, 42, 980, 745);
            BaseFont afont = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
            iTextSharp.text.Font headFont = new iTextSharp.text.Font(afont, 10, iTextSharp.text.Font.NORMAL);
            if (TableTopCount <= 7)
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 11, iTextSharp.text.Font.NORMAL);
            }
            else
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 10, iTextSharp.text.Font.NORMAL);
            }
            //--------------------------------------------------------------
            PdfPTable table = new PdfPTable(zoneCount + 1);
            // Zone table: a label column plus one column per zone, and three rows holding zone
            // names, up set temperatures and down set temperatures.
            table.WidthPercentage = 100;

            int[] widths = new int[zoneCount + 1];
            // Every weight ends up 5, so each zone column is as wide as the label column.
            widths[0] = 5;

            float horizontalHeight = 18;
            // Outer edges are zeroed: top and left here, right on the zone cells, bottom on the
            // last row. This leaves the frame around the group to the default-bordered cell that
            // tuBabelBigTableMiddle wraps around it.
            PdfPCell cell = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = horizontalHeight ,BorderWidthTop=0f,BorderWidthLeft=0f};
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            // UseAscender and UseDescender make iText measure the real glyph extents, so
            // ALIGN_MIDDLE centres the text visually in the 18-point rows.
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                // Names come from Pub.AllStoveName starting at index 1. A zone past the end of
                // that array gets a blank cell instead of an exception.
                cell = new PdfPCell(new Phrase(zone < Pub.AllStoveName.Length ? Pub.AllStoveName[zone] : "", headFont)) { MinimumHeight = horizontalHeight, BorderWidthTop = 0f, BorderWidthRight = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase(upJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthLeft = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                // Zone 1 reads field 0. With padding, a 2-zone oven's "230 240" becomes "230 240
                // ", so zone 3 shows the empty third field.
                cell = new PdfPCell(new Phrase(tempUpTemps[zone-1].ToString(), headFont)) { MinimumHeight = horizontalHeight, BorderWidthRight=0f, BorderWidthTop = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase(lowJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthLeft = 0f, BorderWidthBottom = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                // This last zone loop also fills widths[1..zoneCount]. SetWidths throws if the
                // array length differs from the column count, and here the two match.
                cell = new PdfPCell(new Phrase(tempDownTemps[zone - 1].ToString(), headFont)) { MinimumHeight = horizontalHeight, BorderWidthBottom = 0f, BorderWidthRight= 0f, BorderWidthTop = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
                widths[zone] = 5;
            }
            table.SetWidths(widths);
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_CENTER;
            table.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            double horizontalHeight1 = 45;
            // Header and data rows all get 386.8 / (1 + TableTopCount) points, so the measurement
            // table's minimum height stays 386.8 whatever the row count: 7 rows give 48.35 each,
            // 20 rows about 18.42.
            horizontalHeight = (float)386.8/(1+TableTopCount);
            horizontalHeight1 = horizontalHeight;
            //---------------------------------------
            int WidthTable = 2;
            // With more than 17 measurements, page one holds the name column plus 16 of them. With
            // 17 or fewer, all fit: 12 measurements give 13 columns, and 17 give 18.
            if (TableListCount > 17)
            {
                WidthTable = 17;
            }
            else
            {
                WidthTable = TableListCount + 1;
            }
            int[] widths1 = new int[WidthTable];
            PdfPTable table1 = new PdfPTable(WidthTable);
            table1.WidthPercentage = 100;
            int WidthTable1 = 0;
            // Under these rules WidthTable1 always equals WidthTable: 17 when there are more than
            // 17 measurements, TableListCount + 1 otherwise. It bounds the columns that are
            // filled.
            if (TableListCount > WidthTable - 1)
            {
                WidthTable1 = WidthTable;
            }
            else
            {
                WidthTable1 = TableListCount + 1;
            }
            // The header row height horizontalHeight1 equals the data row height in this builder;
            // in the two 16 builders it can be a separate 45.
            PdfPCell cell1 = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = (float)horizontalHeight1, BorderWidthLeft = 0f };
            // With the zone table stacked above (flag 0 set), the header row keeps its top border
            // as the divider between the two tables. Without the zone table, that edge is left to
            // the enclosing frame.
            if (Pub.SelecPDFModel[0] == 0)
            {
                cell1.BorderWidthTop = 0f;
            }
            cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table1.AddCell(cell1);
            widths1[0] = 2;
            for (int col = 1; col < WidthTable1; col++)
            {
                // Names are trimmed, so spaces around a '+' in the file do not print. The file
                // must supply at least WidthTable1 − 1 names, or this loop throws outside any
                // catch.
                cell1 = new PdfPCell(new Phrase(tempRateTemps[col - 1].Trim(), headFont)) { MinimumHeight = (float)horizontalHeight1 };
                cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                if (col == 0)
                {
                    cell1.BorderWidthLeft = 0f;
                }
                else
                {
                    cell1.BorderWidthRight = 0f;
                }
                if (Pub.SelecPDFModel[0] == 0)
                { 
                    cell1.BorderWidthTop = 0f;    
                }
                if (col == WidthTable1 - 1)
                {
                    cell1.BorderWidthRight = 0f;
                }
                table1.AddCell(cell1);
                widths1[col] = 5;
            }
            // PdfPTable fills left to right and wraps, so cells go in row by row while the data is
            // stored column by column. The index arithmetic bridges the two: with 7 rows, row 2 of
            // measurement 3 is 3 × 7 + 1 = 22.
            for (int row = 1; row <= TableTopCount; row++)
            {
                for (int col = 0; col < WidthTable1; col++)
                {
                    // An index past the end of the values is simply left out. PdfPTable then wraps
                    // the cells that follow one place earlier, so a short values line shifts the
                    // rest of the grid.
                    try
                    {
                        // Column-major lookup: the cell at (col, row) is index col × TableTopCount + row
                        // − 1. Column 0 supplies the row names, so no separate label list is
                        // needed.
                        cell1 = new PdfPCell(new Phrase(tempDataTemps[col * TableTopCount + row - 1], headFont)) { MinimumHeight = horizontalHeight };
                        cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        if (col == 0)
                        {
                            cell1.BorderWidthLeft = 0f;
                        }
                        else
                        {
                            cell1.BorderWidthRight = 0f;
                        }
                        if (row == TableTopCount)
                        {
                            cell1.BorderWidthBottom = 0f;
                        }
                        table1.AddCell(cell1);
                    }
                    catch
                    { }
                }
            }
            // Weights are 2 for the name column and 5 per measurement, so with 16 measurements the
            // name column gets 2/82 of the width.
            table1.SetWidths(widths1);
            //-----------------------------------------------------------------//
            PdfPTable tuBabelBigTable = new PdfPTable(1);
            // A one-column stack: the zone table when flag 0 is set, then the measurement table.
            // The whole stack becomes the left cell of tuBabelBigTableMiddle.
            tuBabelBigTable.WidthPercentage = 100;
            // The zone table's share grows with the zone count as described in ToPDF16OnLine. The
            // blank right-hand cell draws a 1-point left border that closes the zone table's open
            // right edge.
            if (Pub.SelecPDFModel[0] == 1)
            {
                PdfPTable leftTable = new PdfPTable(2);
                leftTable.WidthPercentage = 100;
                int[] leftWidths = new int[2];
                leftWidths[0] = zoneCount;
                leftWidths[1] = Math.Max(15 - zoneCount, 0);
                leftTable.SetWidths(leftWidths);
                cell1 = new PdfPCell(table);
                cell1.BorderWidth = 0f;
                leftTable.AddCell(cell1);

                cell1 = new PdfPCell(new Phrase("", headFont));
                cell1.BorderWidth = 0f;           
                cell1.BorderWidthLeft = 1f;
                leftTable.AddCell(cell1);
                cell1 = new PdfPCell(leftTable);
                cell1.BorderWidth = 0f;
                tuBabelBigTable.AddCell(cell1);
            }
            cell1 = new PdfPCell(table1);
            cell1.BorderWidth = 0f;
            tuBabelBigTable.AddCell(cell1);
            // Top band with weights 4.56 : 1 over the 1132-point text width (1190 minus two
            // 29-point margins). That gives about 928 points for the bordered blank cell framing
            // Report.Png and about 204 for the title cell.
            PdfPTable rightMiddleTable = new PdfPTable(2);
            float[] rightMiddleWidths = new float[2];
            rightMiddleWidths[0] = 4.56f;
            rightMiddleWidths[1] = 1f;
            rightMiddleTable.SetWidths(rightMiddleWidths);
            rightMiddleTable.WidthPercentage = 100;
            cell1 = new PdfPCell(new Phrase("")); ;
            // 322 points reach from the top margin at y 801 down to 479, just below the chart
            // image's lower edge at 490.
            cell1.MinimumHeight = 322f;
            rightMiddleTable.AddCell(cell1);

            // headFont is rebuilt at 12 points. Every later use, including the page-two table,
            // gets 12-point text, while page one's tables keep the 10-point font they were built
            // with.
            headFont = new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL);

            // Six line breaks come before the title, so it starts below the LGOG.png image drawn
            // in the top of this cell. The bottom border is dropped because the next table's frame
            // continues directly beneath it.
            cell1 = new PdfPCell(new Phrase("\r\n\r\n\r\n\r\n\r\n\r\n" + ReportTitle, headFont));
            cell1.BorderWidthBottom = 0;
            cell1.MinimumHeight = 322f;
            rightMiddleTable.AddCell(cell1);

            // 4.92 : 1.08 is very close to the 4.56 : 1 ratio above, so this band's left column
            // lines up under the chart frame and its right column under the title cell.
            float[] middleBigWidths = new float[2];
            middleBigWidths[0] = 4.92f;
            middleBigWidths[1] = 1.08f;
            PdfPTable tuBabelBigTableMiddle = new PdfPTable(middleBigWidths);
            tuBabelBigTableMiddle.WidthPercentage = 100;
            tuBabelBigTableMiddle.AddCell(tuBabelBigTable);



            // Right column of the lower band, which starts at about x 957. Only a spacer goes in
            // it; the White.png, user and pie images drawn later at x 959 and 968 fill that area.
            PdfPTable tuBabelMidTable = new PdfPTable(1);
            tuBabelMidTable.WidthPercentage = 100;

            // The spacer is 148 points tall with flag 1 set and 386 with it clear. With flag 2
            // clear, tuBabelMidTable holds no rows at all.
            if (Pub.SelecPDFModel[2] == 1)
            {
                cell1 = new PdfPCell(new Phrase(""));
                if (Pub.SelecPDFModel[1] == 1)
                {
                    cell1.MinimumHeight = 148;
                }
                else
                {
                    cell1.MinimumHeight = 386;
                }
                cell1.BorderWidth = 0f;
                tuBabelMidTable.AddCell(cell1);
            }

            document.Add(rightMiddleTable);
            // The non-short-circuit | tests both flags. If either is set, the lower band gets
            // tuBabelMidTable as its right cell; if both are clear, the else branch re-stacks the
            // zone and measurement tables at full width.
            if (Pub.SelecPDFModel[1] == 1 | Pub.SelecPDFModel[2] == 1)
            {
                tuBabelBigTableMiddle.AddCell(tuBabelMidTable);
                document.Add(tuBabelBigTableMiddle);
            }
            else
            {
                // Full-width fallback with the same nesting as tuBabelBigTable. The wrapper cell
                // keeps 1-point left and right borders and the measurement cell keeps its default
                // border, because no band frames them here.
                PdfPTable tuBabelBigTable1 = new PdfPTable(1);
                tuBabelBigTable1.WidthPercentage = 100;
                if (Pub.SelecPDFModel[0] == 1)
                {
                    PdfPTable leftTable = new PdfPTable(2);
                    leftTable.WidthPercentage = 100;
                    int[] leftWidths = new int[2];
                    leftWidths[0] = zoneCount;
                    leftWidths[1] = Math.Max(15 - zoneCount, 0);
                    leftTable.SetWidths(leftWidths);
                    cell1 = new PdfPCell(table);
                    cell1.BorderWidth = 0f;
                    leftTable.AddCell(cell1);

                    cell1 = new PdfPCell(new Phrase("", headFont));
                    cell1.BorderWidth = 0f;
                    cell1.BorderWidthLeft = 1f;
                    leftTable.AddCell(cell1);
                    cell1 = new PdfPCell(leftTable);
                    cell1.BorderWidth = 0f;
                    cell1.BorderWidthLeft = 1f;
                    cell1.BorderWidthRight = 1f;
                    tuBabelBigTable1.AddCell(cell1);
                }
                cell1 = new PdfPCell(table1);
                tuBabelBigTable1.AddCell(cell1);
                document.Add(tuBabelBigTable1);
            }
            //---------temp--------------------------
            ct.AddText(new iTextSharp.text.Paragraph(itemJN, new iTextSharp.text.Font(afont, 18, iTextSharp.text.Font.BOLD)));
            // A negative leading puts the first baseline about that far above the column's top
            // edge: 735 + 38 places the bold 18-point title near y 773, centred across x 5 to
            // 1000.
            ct.SetSimpleColumn(5, 10, 1000, 735, -38, Element.ALIGN_CENTER);
            ct.Go();
            // The PWI line uses the same baseline but a column from 5 to 1600, so its centre lands
            // near x 802, right of the title's centre near 502. The "0" format rounds MaxPWI to a
            // whole number.
            if (Pub.IfPWI == 1)
            {
                ct.AddText(new iTextSharp.text.Paragraph("PWI:" + Pub.MaxPWI.ToString("0") + "%", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.BOLD)));
                ct.SetSimpleColumn(5, 10, 1600, 735, -38, Element.ALIGN_CENTER);
                ct.Go();
            }
            // White.png is 200 × 135 at (959, 360), spanning y 360 to 495. Each optional image
            // sits in its own try, so a missing file drops only that image.
            try
            {
                string imgPaw = Application.StartupPath + @"\Data\White.png";
                iTextSharp.text.Image giw = iTextSharp.text.Image.GetInstance(imgPaw);
                giw.Alignment = iTextSharp.text.Image.TEXTWRAP;
                cb.AddImage(giw, 200, 0, 0, 135, 959, 360);
            }
            catch
            {
            }
            // ReportPri records whether the user image named in Report.ort was drawn, which
            // decides where the pie image goes.
            bool ReportPri = false;
            if (Pub.SelecPDFModel[2] == 1)
            {

                try
                {
                    // userLogoPath is the line right after the OK marker in Report.ort. A path
                    // GetInstance cannot load ends in the catch, with no image drawn and ReportPri
                    // left false.
                    iTextSharp.text.Image giq = iTextSharp.text.Image.GetInstance(userLogoPath);
                    giq.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    cb.AddImage(giq, 182, 0, 0, 135, 968, 180);
                    ReportPri = true;
                }
                catch
                { }
            }
            if (Pub.PieShowAndPrint==1)
            {
                int PieTemp = 180;
                // When the user image occupies y 180 to 315, the pie moves up to y 330 (330 to
                // 465); otherwise the pie takes the 180 slot. Later images paint over earlier
                // ones, so the pie covers part of White.png where they overlap.
                if (Pub.SelecPDFModel[2] == 1&ReportPri)
                {
                    PieTemp = 330;
                }
                try
                {
                    string imgPi2 = Application.StartupPath + @"\Data\ReportPie.Png";
                    iTextSharp.text.Image gi2 = iTextSharp.text.Image.GetInstance(imgPi2);
                    gi2.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    cb.AddImage(gi2, 182, 0, 0, 135, 968, PieTemp);  
                }
                catch
                {
                }
            }
            // Three signer lines, printed top to bottom at baselines near 145, 110 and 75. The
            // shuffle below moves filled entries toward the lower lines.
            string Report_Front = null;
            string Report_Test = null;
            string Report_IPQC = null;

            string ReprintDate = null;
            // BackT is the current local time in the default format, unless Pub.UpDateT2 holds
            // text, which then replaces it. The labels follow Pub.WhichLanguage.
            if (Pub.SelecPDFModel[1] == 1)
            {
                string BackT = System.DateTime.Now.ToString();
                if (Pub.UpDateT2 != "" & Pub.UpDateT2 != null)
                {
                    BackT = Pub.UpDateT2;
                }
                if (Pub.WhichLanguage == 1)
                {
                    Report_Front = "测试员:" + Pub.Testor;
                    Report_Test = "审核员:";
                    Report_IPQC = "IPQC:";
                    ReprintDate = "打印时间:" + BackT;
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Report_Front = "Testor:" + Pub.Testor;
                    Report_Test = "Assessor:";
                    Report_IPQC = "IPQC:";
                    ReprintDate = "PrintTime:" + BackT;
                }
                else
                {
                    Report_Front = "測試員:" + Pub.Testor;
                    Report_Test = "審核員:" ;
                    Report_IPQC = "IPQC:";
                    ReprintDate = "打印時間:" + BackT;
                }
            }
            // A non-empty TestTeam replaces the tester label outright.
            if (Pub.TestTeam != null & Pub.TestTeam != "")
            {
                Report_Front = Pub.TestTeam;
            }
            // Worked cases: TestTeam alone set to A gives the lines "", "", A. TestTeam A with
            // TestTeam1 B gives "", B, A. All three set to A, B and C gives A, B, C from top to
            // bottom. An empty TestTeam1 moves Report_Front down into Report_Test.
            if (Pub.TestTeam1 == null | Pub.TestTeam1 == "")
            {
                Report_Test = Report_Front;
                Report_Front = "";
            }
            else
            {
                Report_Test = Pub.TestTeam1;
            }
            // An empty TestTeam2 moves an upper line into the IPQC slot: Report_Front if it has
            // text, otherwise Report_Test.
            if (Pub.TestTeam2 == null | Pub.TestTeam2 == "")
            {
                if (Report_Front == "" | Report_Front == null)
                {
                    Report_IPQC = Report_Test;
                    Report_Test = "";
                }
                else
                {
                    Report_IPQC = Report_Front;
                    Report_Front = "";
                }

            }
            else
            {
                Report_IPQC = Pub.TestTeam2;
            }
            // logoname goes bottom-left, baseline about 10 points above the page edge, inside the
            // 25-point bottom margin, since direct content ignores margins.
            ct.AddText(new iTextSharp.text.Paragraph(logoname, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(30, 0, 1000, 0, -10, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_Front, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            // The signer lines share the column from x 960 to 1200 and differ only in leading:
            // −145, −110 and −75 put their baselines near 145, 110 and 75.
            ct.SetSimpleColumn(960, 0, 1200, 0, -145, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_Test, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -110, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_IPQC, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -75, Element.ALIGN_LEFT);
            ct.Go();
            // The print-time text follows Pub.WhichLanguage, but its position follows
            // ReportLanguage: baseline 30, 55 or 35 depending on the branch. The page label sits
            // near y 10 in every branch.
            if (ReportLanguage == 1)
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -30, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("第一页", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                // llx 1150 and urx 1100 are given high then low. SetSimpleColumn takes the smaller
                // and larger of each pair as the edges, so the label's column runs from x 1100 to
                // 1150.
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            else if (ReportLanguage == 2)
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -55, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("Page 1", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            else
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -35, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("第一頁", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            //----------------------------------



            if (TableListCount > 17)
            {
                // Page two starts at measurement 17. Width is capped at 30, so page two carries at
                // most 29 measurements and the report at most 45; with 50 measurements, numbers 46
                // to 50 appear on neither page.
                document.NewPage();
                int Width = 2;
                if (TableListCount > 44)
                {
                    Width = 30;
                }
                else
                {
                    // Example: 20 measurements give 20 − 16 + 1 = 5 columns, the name column plus
                    // measurements 17 to 20.
                    Width = TableListCount - 16 + 1;
                }
                PdfPTable table2 = new PdfPTable(Width);
                table2.WidthPercentage = 100;
                int[] widths2 = new int[Width];
                // Page-two cells use the row height computed for page one and the 12-point
                // headFont set earlier. No SetWidths call follows for this table, so its columns
                // share the width equally.
                PdfPCell cell2 = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = horizontalHeight };
                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table2.AddCell(cell2);
                int WidthTable3 = 0;
                if (TableListCount > 44)
                {
                    WidthTable3 = 30;
                }
                else
                {
                    WidthTable3 = TableListCount - 16 + 1;
                }
                widths2[0] = 2;
                for (int col = 1; col < WidthTable3; col++)
                {
                    // Index 16 is the 17th name, the first one not shown on page one.
                    cell2 = new PdfPCell(new Phrase(tempRateTemps[16 + col - 1].Trim(), headFont)) { MinimumHeight = horizontalHeight };
                    cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                    cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    table2.AddCell(cell2);
                    widths2[col] = 5;
                }
                // ii walks the first TableTopCount values, which are column 0 of the stored data,
                // so each page-two row starts with the same row name as on page one.
                int ii = 0;
                for (int row = 1; row <= TableTopCount; row++)
                {
                    for (int col = 1; col < WidthTable3; col++)
                    {
                        try
                        {
                            if (col == 1)
                            {
                                cell2 = new PdfPCell(new Phrase(tempDataTemps[ii], headFont)) { MinimumHeight = horizontalHeight };
                                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                table2.AddCell(cell2);
                                ii++;
                            }
                            // Row r of measurement 16 + col is at (16 + col) × TableTopCount + r −
                            // 1, the same column-major rule as page one. Indices past the end are
                            // left out by the catch.
                            cell2 = new PdfPCell(new Phrase(tempDataTemps[16 * TableTopCount + col * TableTopCount + row - 1], headFont)) { MinimumHeight = horizontalHeight };
                            cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                            cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                            table2.AddCell(cell2);
                        }
                        catch
                        { }
                    }
                }
                // On the new page the table starts at the top margin. None of page one's fixed
                // images are drawn again.
                document.Add(table2);
                //---------temp--------------------------
                cb.Stroke();
                cb.BeginText();
                cb.SetFontAndSize(bf, 12);
                cb.SetTextMatrix(30, 422);
                cb.SetTextMatrix(1100, 12);
                // The page-two label goes to the same spot as page one's, near x 1100 and baseline
                // 10. ColumnText now writes to the new page.
                if (ReportLanguage == 1)
                {
                    ct.AddText(new iTextSharp.text.Paragraph("第二页", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                else if (ReportLanguage == 2)
                {
                    ct.AddText(new iTextSharp.text.Paragraph("Page 2", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                else
                {
                    ct.AddText(new iTextSharp.text.Paragraph("第二頁", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                cb.EndText();
            }
            // Close completes the file, which must be done before the shell is asked to open it.
            document.Close();
            try
            {
                // Opens the PDF with the program Windows associates with .pdf. A launch failure is
                // ignored, and the file stays in Data.
                System.Diagnostics.Process.Start(SavePath);
            }
            catch
            { }
        }

        /// <summary>
        /// Print-path builder for 17 or fewer visible rows: writes Data\&lt;CurveName&gt;.pdf and
        /// opens it. The chart image is 950 × 380 at y 420 inside a 385-point frame cell, and row
        /// heights keep the measurement table within 332.8 points under the zone table or 386.8
        /// without it. White.png sits at y 300, and only the print-time text is prepared before the
        /// signer shuffle.
        /// </summary>
        private void ToPDF16OnLine()
        {
            // Same flag setup as ToPDFAbove16OnLine. ReportAndShow runs before Report.ort or any
            // image under Data is read.
            Pub.SelecPDFModel[0] = 1;
            Pub.SelecPDFModel[1] = 1;
            Pub.SelecPDFModel[2] = 1;
            Pub.MCurveInterface.ReportAndShow();
            string SavePath = Application.StartupPath + @"\Data\" + Pub.CurveName + ".pdf";
            Document document;
            ColumnText ct;
            // 執行樣式
            string textProcessDataJN = "名称";
            string upJN = "上温区";
            string lowJN = "下温区";
            string itemJN = "曲  线  分  析  报  告";


            string ReportTitle = null;
            string userLogoPath = null;
            string probeNamesText = null;
            string probeValuesText = null;
            string UpTemp = null;
            string DownTemp = null;
            int zoneCount = 0;
            int ReportLanguage = 1;
            int TableListCount = 0;
            int TableTopCount = 7;
            int i;
            //读取锁定设置
            string reportDataFile = Application.StartupPath + @"\Data\Report.ort";
            System.IO.StreamReader s = null;
            string sLine = null;
            if (File.Exists(reportDataFile))
            {
                // Report.ort layout, one value per line: title lines up to a line reading exactly
                // OK; then the image path kept as userLogoPath; the report language; three values
                // that are parsed and dropped; the zone count; the up and down set temperatures,
                // space-separated; the measurement count; the row count; the '+'-separated
                // measurement names; and the '+'-separated cells.
                s = new System.IO.StreamReader(reportDataFile, System.Text.Encoding.UTF8);
                sLine = s.ReadLine();
                // Each title line keeps a trailing CR LF, so it prints on its own line in the
                // title cell.
                while (sLine != null && sLine != "OK")
                {
                    ReportTitle = ReportTitle + sLine + "\r\n";
                    sLine = s.ReadLine();
                }
                userLogoPath = s.ReadLine();
                // Selects one of three label sets below; 2 gives the English one.
                ReportLanguage = Convert.ToInt32(s.ReadLine());
                Convert.ToInt32(s.ReadLine());
                Convert.ToDouble(s.ReadLine());
                Convert.ToDouble(s.ReadLine());
                // zoneCount sets the zone table's column count and, as a weight out of 15, its
                // share of the left column's width.
                zoneCount = Convert.ToInt32(s.ReadLine());
                UpTemp = s.ReadLine();
                DownTemp = s.ReadLine();
                // TableListCount counts measurement columns and TableTopCount the rows in each.
                // Both drive the index arithmetic on probeValuesText, so they must match the way
                // that line was written.
                TableListCount = Convert.ToInt32(s.ReadLine());
                TableTopCount = Convert.ToInt32(s.ReadLine());
                probeNamesText = s.ReadLine();
                probeValuesText = s.ReadLine();
            }
            s.Close();
            // A zone count under 3 is raised to 3. Each temperature line first gets one space per
            // missing zone, so Split(' ') still yields 3 fields: zoneCount 1 with "230" becomes
            // "230  ", which splits to {"230", "", ""}.
            if (zoneCount < 3)
            {
                for (int i0 = zoneCount; i0 < 3; i0++)
                {
                    DownTemp = DownTemp + " ";
                    UpTemp = UpTemp + " ";
                }
                zoneCount = 3;
            }
            string[] UpTemps = new string[zoneCount];
            string[] DownTemps = new string[zoneCount];
            string[] RateTemps = new string[TableListCount];
            string[] DataTemps = new string[TableTopCount];
            // Split on single spaces, keeping empty entries: "230  240" gives {"230", "", "240"},
            // which puts 240 under zone 3.
            string[] tempUpTemps = UpTemp.Split(' ');
            string[] tempDownTemps = DownTemp.Split(' ');
            // A trailing '+' yields an empty last name or value rather than being dropped.
            string[] tempRateTemps = probeNamesText.Split('+');
            string[] tempDataTemps = probeValuesText.Split('+');

            // The header labels carry a degree sign here; ToPDF uses bare labels, with UpLimit and
            // LowLimit in English.
            if (ReportLanguage == 1)
            {
                textProcessDataJN = "名称";
                upJN = "上温区℃";
                lowJN = "下温区℃";
                itemJN = "曲  线  分  析  报  告";
            }
            else if (ReportLanguage == 2)
            {
                textProcessDataJN = "Name";
                upJN = "Up℃";
                lowJN = "Down℃";
                itemJN = "Curve analysis report";
            }
            else
            {
                textProcessDataJN = "名稱";
                upJN = "上溫區℃";
                lowJN = "下溫區℃";
                itemJN = "曲  線  分  析  報  告";
            }



            string imgPath = Application.StartupPath + @"\Data\Report.Png";
            // Same page setup as the other builders: 1190 × 841 points with margins 29, 29, 40 and
            // 25.
            document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 29, 29, 40, 25);
            iTextSharp.text.Rectangle layout = new iTextSharp.text.Rectangle(1190, 841);

            document.SetPageSize(layout); //設定pdf頁面大小
            float textBase = document.PageSize.Width / 2; //以PDF寬度做為置中基準線
            float textBase2 = document.PageSize.Height / 2; //以PDF高度做為置中基準線
            // FileMode.Create truncates an existing file. If a viewer holds that file locked, the
            // FileStream constructor throws IOException and no report is written.
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(SavePath, FileMode.Create));
            //設定開啟文件
            document.Open();
            PdfContentByte cb = writer.DirectContent;
            ct = new ColumnText(cb);
            iTextSharp.text.BaseColor color = new iTextSharp.text.BaseColor(int.Parse("6c423c", System.Globalization.NumberStyles.AllowHexSpecifier));
            BaseFont bf = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

            iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(imgPath);
            gif.Alignment = iTextSharp.text.Image.TEXTWRAP;
            // Report.Png is drawn 950 × 380 with its lower-left corner at (30, 420), spanning y
            // 420 to 800. The 385-point frame cell below runs from 801 to 416 and encloses it.
            cb.AddImage(gif, 950, 0, 0, 380, 30, 420);
            string imgPa = Application.StartupPath + @"\Data\LGOG.png";
            iTextSharp.text.Image gi = iTextSharp.text.Image.GetInstance(imgPa);
            gi.Alignment = iTextSharp.text.Image.TEXTWRAP;
            // LGOG.png goes at the same spot as in every builder that draws it: 150 × 42 at (980,
            // 745).
            cb.AddImage(gi, 150, 0, 0, 42, 980, 745);
            BaseFont afont = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
            // 10-point font for the zone and measurement tables; it is replaced by a 12-point font
            // once those tables are built.
            iTextSharp.text.Font headFont = new iTextSharp.text.Font(afont, 10, iTextSharp.text.Font.NORMAL);
            if (TableTopCount <= 7)
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 11, iTextSharp.text.Font.NORMAL);
            }
            else
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 10, iTextSharp.text.Font.NORMAL);
            }
            //--------------------------------------------------------------
            PdfPTable table = new PdfPTable(zoneCount + 1);
            // Zone table: zoneCount + 1 equal columns and three rows (zone names, up set
            // temperatures, down set temperatures), each row headed by a label cell.
            table.WidthPercentage = 100;

            // Filled in the last row loop below, where every zone column gets weight 5. SetWidths
            // needs one entry per column, and that loop supplies entries 1 to zoneCount.
            int[] widths = new int[zoneCount + 1];
            widths[0] = 5;

            float horizontalHeight = 18;
            // Top-left label cell with its top and left borders removed; the enclosing cell of
            // tuBabelBigTableMiddle draws the frame on those sides.
            PdfPCell cell = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthTop = 0f, BorderWidthLeft = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            // Zone names are read from Pub.AllStoveName index 1 up to zoneCount; the columns that
            // pad an oven of fewer than 3 zones stay blank. Index 0 is not shown.
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                cell = new PdfPCell(new Phrase(zone < Pub.AllStoveName.Length ? Pub.AllStoveName[zone] : "", headFont)) { MinimumHeight = horizontalHeight, BorderWidthTop = 0f, BorderWidthRight = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase(upJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthLeft = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                // Up set temperatures, zone 1 from field 0. tempUpTemps must hold at least
                // zoneCount entries, or this throws outside any catch.
                cell = new PdfPCell(new Phrase(tempUpTemps[zone - 1].ToString(), headFont)) { MinimumHeight = horizontalHeight, BorderWidthRight = 0f, BorderWidthTop = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase(lowJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthLeft = 0f, BorderWidthBottom = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                // The down row drops its bottom border and meets the measurement table's header
                // below.
                cell = new PdfPCell(new Phrase(tempDownTemps[zone - 1].ToString(), headFont)) { MinimumHeight = horizontalHeight, BorderWidthBottom = 0f, BorderWidthRight = 0f, BorderWidthTop = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
                widths[zone] = 5;
            }
            // All weights are 5, so columns are equal: with 8 zones, the label and each zone get
            // 1/9 of the zone table's width.
            table.SetWidths(widths);
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_CENTER;
            table.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            // 45 is both the cap on row height and the default header row height.
            double horizontalHeight1 = 45;
            // The row height fits the measurement table into a fixed budget. With the zone table,
            // a 45-point header plus TableTopCount rows of 287.8 / TableTopCount makes 332.8, and
            // adding the zone table's 54 gives 386.8. Example: 7 rows give 41.11 each.
            if (Pub.SelecPDFModel[0] == 1)
            {
                horizontalHeight = (float)287.8 / TableTopCount;
                // If rows would be taller than 45 (6 rows or fewer), header and rows share 332.8
                // equally instead. For example, 5 rows give 332.8 / 6 = 55.47 each, so the header
                // is never shorter than a data row.
                if (horizontalHeight > horizontalHeight1)
                {
                    horizontalHeight = (float)332.8 / (1 + TableTopCount);
                    horizontalHeight1 = horizontalHeight;
                }
            }
            else
            {
                // Without the zone table the budget is 386.8 (341.8 + 45). Example: 7 rows give
                // 48.83, which exceeds 45, so every row including the header becomes 386.8 / 8 =
                // 48.35; from 8 rows on, the 45-point header is kept.
                horizontalHeight = (float)341.8 / TableTopCount;
                if (horizontalHeight > horizontalHeight1)
                {
                    horizontalHeight = (float)386.8 / (1 + TableTopCount);
                    horizontalHeight1 = horizontalHeight;
                }
            }
            //---------------------------------------
            int WidthTable = 2;
            // Same column split as the other builders: up to 17 measurements fit on page one, and
            // beyond that 16 go here with the rest on page two.
            if (TableListCount > 17)
            {
                WidthTable = 17;
            }
            else
            {
                WidthTable = TableListCount + 1;
            }
            int[] widths1 = new int[WidthTable];
            PdfPTable table1 = new PdfPTable(WidthTable);
            table1.WidthPercentage = 100;
            int WidthTable1 = 0;
            if (TableListCount > WidthTable - 1)
            {
                WidthTable1 = WidthTable;
            }
            else
            {
                WidthTable1 = TableListCount + 1;
            }
            // The header row is 45 points when data rows are shorter, or the shared equal height
            // otherwise.
            PdfPCell cell1 = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = (float)horizontalHeight1, BorderWidthLeft = 0f };
            if (Pub.SelecPDFModel[0] == 0)
            {
                cell1.BorderWidthTop = 0f;
            }
            cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table1.AddCell(cell1);
            widths1[0] = 2;
            // Column 0's header is the localised name label; the measurement names from
            // probeNamesText fill the remaining headers.
            for (int col = 1; col < WidthTable1; col++)
            {
                cell1 = new PdfPCell(new Phrase(tempRateTemps[col - 1].Trim(), headFont)) { MinimumHeight = (float)horizontalHeight1 };
                cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                if (col == 0)
                {
                    cell1.BorderWidthLeft = 0f;
                }
                else
                {
                    cell1.BorderWidthRight = 0f;
                }
                if (Pub.SelecPDFModel[0] == 0)
                {
                    cell1.BorderWidthTop = 0f;
                }
                if (col == WidthTable1 - 1)
                {
                    cell1.BorderWidthRight = 0f;
                }
                table1.AddCell(cell1);
                widths1[col] = 5;
            }
            // The first cell of each row is its name from the first TableTopCount entries. With 7
            // rows, row 3 reads index 2 for its name and 1 × 7 + 2 = 9 for measurement 1.
            for (int row = 1; row <= TableTopCount; row++)
            {
                for (int col = 0; col < WidthTable1; col++)
                {
                    try
                    {
                        cell1 = new PdfPCell(new Phrase(tempDataTemps[col * TableTopCount + row - 1], headFont)) { MinimumHeight = horizontalHeight };
                        cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        if (col == 0)
                        {
                            cell1.BorderWidthLeft = 0f;
                        }
                        else
                        {
                            cell1.BorderWidthRight = 0f;
                        }
                        // The last data row drops its bottom border; the enclosing cell's frame
                        // closes the table.
                        if (row == TableTopCount)
                        {
                            cell1.BorderWidthBottom = 0f;
                        }
                        table1.AddCell(cell1);
                    }
                    catch
                    { }
                }
            }
            // Widths are relative and applied when the table is laid out, so setting them after
            // the cells are added still takes effect.
            table1.SetWidths(widths1);
            //-----------------------------------------------------------------//
            PdfPTable tuBabelBigTable = new PdfPTable(1);
            tuBabelBigTable.WidthPercentage = 100;
            // The zone table takes zoneCount parts out of 15 and a blank cell takes the rest, so
            // it widens with the zone count: 8 zones give 8 : 7. From 15 zones the blank cell's
            // share is 0 and the zone table takes the whole width.
            if (Pub.SelecPDFModel[0] == 1)
            {
                PdfPTable leftTable = new PdfPTable(2);
                leftTable.WidthPercentage = 100;
                int[] leftWidths = new int[2];
                leftWidths[0] = zoneCount;
                leftWidths[1] = Math.Max(15 - zoneCount, 0);
                leftTable.SetWidths(leftWidths);
                cell1 = new PdfPCell(table);
                cell1.BorderWidth = 0f;
                leftTable.AddCell(cell1);

                cell1 = new PdfPCell(new Phrase("", headFont));
                cell1.BorderWidth = 0f;
                cell1.BorderWidthLeft = 1f;
                leftTable.AddCell(cell1);
                cell1 = new PdfPCell(leftTable);
                cell1.BorderWidth = 0f;
                tuBabelBigTable.AddCell(cell1);
            }
            cell1 = new PdfPCell(table1);
            cell1.BorderWidth = 0f;
            tuBabelBigTable.AddCell(cell1);
            // Top band: a bordered blank cell that frames Report.Png, and the title cell with its
            // text pushed down six lines.
            PdfPTable rightMiddleTable = new PdfPTable(2);
            float[] rightMiddleWidths = new float[2];
            rightMiddleWidths[0] = 4.56f;
            rightMiddleWidths[1] = 1f;
            rightMiddleTable.SetWidths(rightMiddleWidths);
            rightMiddleTable.WidthPercentage = 100;
            cell1 = new PdfPCell(new Phrase(""));
            // 385 points from the top margin at 801 reach 416, just under the chart image's lower
            // edge at 420.
            cell1.MinimumHeight = 385f;
            rightMiddleTable.AddCell(cell1);

            // From here on headFont is 12 points; the page-two table is built with it.
            headFont = new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL);

            // ReportTitle keeps the CR LFs added while reading, so each title line from Report.ort
            // prints separately. A null title leaves only the six breaks.
            cell1 = new PdfPCell(new Phrase("\r\n\r\n\r\n\r\n\r\n\r\n" + ReportTitle, headFont));
            cell1.BorderWidthBottom = 0;
            cell1.MinimumHeight = 385f;
            rightMiddleTable.AddCell(cell1);

            float[] middleBigWidths = new float[2];
            middleBigWidths[0] = 4.92f;
            middleBigWidths[1] = 1.08f;
            // Lower band with the stacked tables on the left. Its row is completed only when
            // tuBabelMidTable is added in the branch below.
            PdfPTable tuBabelBigTableMiddle = new PdfPTable(middleBigWidths);
            tuBabelBigTableMiddle.WidthPercentage = 100;
            tuBabelBigTableMiddle.AddCell(tuBabelBigTable);



            PdfPTable tuBabelMidTable = new PdfPTable(1);
            tuBabelMidTable.WidthPercentage = 100;

            // Spacer cell, 148 points tall with flag 1 set and 386 with it clear. The images drawn
            // later at x 959 and 968 occupy this column.
            if (Pub.SelecPDFModel[2] == 1)
            {
                cell1 = new PdfPCell(new Phrase(""));
                if (Pub.SelecPDFModel[1] == 1)
                {
                    cell1.MinimumHeight = 148;
                }
                else
                {
                    cell1.MinimumHeight = 386;
                }
                cell1.BorderWidth = 0f;
                tuBabelMidTable.AddCell(cell1);
            }

            // The top band goes in first, so whichever lower layout follows sits directly beneath
            // it in the flow.
            document.Add(rightMiddleTable);
            // Either flag selects the two-column lower band; the else branch builds the full-width
            // stack used when both flags are clear.
            if (Pub.SelecPDFModel[1] == 1 | Pub.SelecPDFModel[2] == 1)
            {
                tuBabelBigTableMiddle.AddCell(tuBabelMidTable);
                document.Add(tuBabelBigTableMiddle);
            }
            else
            {
                PdfPTable tuBabelBigTable1 = new PdfPTable(1);
                tuBabelBigTable1.WidthPercentage = 100;
                // Same zone-table nesting as tuBabelBigTable, with the wrapper's left and right
                // borders kept because no band frames it here.
                if (Pub.SelecPDFModel[0] == 1)
                {
                    PdfPTable leftTable = new PdfPTable(2);
                    leftTable.WidthPercentage = 100;
                    int[] leftWidths = new int[2];
                    leftWidths[0] = zoneCount;
                    leftWidths[1] = Math.Max(15 - zoneCount, 0);
                    leftTable.SetWidths(leftWidths);
                    cell1 = new PdfPCell(table);
                    cell1.BorderWidth = 0f;
                    leftTable.AddCell(cell1);

                    cell1 = new PdfPCell(new Phrase("", headFont));
                    cell1.BorderWidth = 0f;
                    cell1.BorderWidthLeft = 1f;
                    leftTable.AddCell(cell1);
                    cell1 = new PdfPCell(leftTable);
                    cell1.BorderWidth = 0f;
                    cell1.BorderWidthLeft = 1f;
                    cell1.BorderWidthRight = 1f;
                    tuBabelBigTable1.AddCell(cell1);
                }
                cell1 = new PdfPCell(table1);
                tuBabelBigTable1.AddCell(cell1);
                document.Add(tuBabelBigTable1);
            }
            //---------temp--------------------------
            ct.AddText(new iTextSharp.text.Paragraph(itemJN, new iTextSharp.text.Font(afont, 18, iTextSharp.text.Font.BOLD)));
            // Bold 18-point title, centred across x 5 to 1000 rather than the whole page, so it
            // sits over the chart frame and not over the title cell.
            ct.SetSimpleColumn(5, 10, 1000, 735, -38, Element.ALIGN_CENTER);
            ct.Go();
            if (Pub.IfPWI == 1)
            {
                // ToString("0") rounds to a whole percent: a MaxPWI of 87.6 prints as PWI:88%.
                ct.AddText(new iTextSharp.text.Paragraph("PWI:" + Pub.MaxPWI.ToString("0") + "%", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.BOLD)));
                ct.SetSimpleColumn(5, 10, 1600, 735, -38, Element.ALIGN_CENTER);
                ct.Go();
            }
            try
            {
                string imgPaw = Application.StartupPath + @"\Data\White.png";
                iTextSharp.text.Image giw = iTextSharp.text.Image.GetInstance(imgPaw);
                giw.Alignment = iTextSharp.text.Image.TEXTWRAP;
                // White.png is 200 × 135 at (959, 300), spanning y 300 to 435, 60 points lower
                // than in the Above16 builders.
                cb.AddImage(giw, 200, 0, 0, 135, 959, 300);
            }
            catch
            {
            }
            bool ReportPri = false;
            if (Pub.SelecPDFModel[2] == 1)
            {

                try
                {
                    // The user image takes the lowest slot at x 968, spanning y 180 to 315.
                    iTextSharp.text.Image giq = iTextSharp.text.Image.GetInstance(userLogoPath);
                    giq.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    cb.AddImage(giq, 182, 0, 0, 135, 968, 180);
                    ReportPri = true;
                }
                catch
                { }
            }
            if (Pub.PieShowAndPrint == 1)
            {
                int PieTemp = 180;
                // The pie goes to y 330 when the user image was drawn; otherwise it takes y 180,
                // where the user image would have been.
                if (Pub.SelecPDFModel[2] == 1 & ReportPri)
                {
                    PieTemp = 330;
                }
                try
                {
                    string imgPi2 = Application.StartupPath + @"\Data\ReportPie.Png";
                    iTextSharp.text.Image gi2 = iTextSharp.text.Image.GetInstance(imgPi2);
                    gi2.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    cb.AddImage(gi2, 182, 0, 0, 135, 968, PieTemp);
                }
                catch
                {
                }
            }
            string Report_Front = null;
            string Report_Test = null;
            string Report_IPQC = null;

            string ReprintDate = null;
            // This builder prepares only the print-time text here. When TestTeam is empty,
            // Report_Front is still null when the shuffle below starts.
            if (Pub.SelecPDFModel[1] == 1)
            {
                string BackT = System.DateTime.Now.ToString();
                if (Pub.UpDateT2 != "" & Pub.UpDateT2 != null)
                {
                    BackT = Pub.UpDateT2;
                }
                if (Pub.WhichLanguage == 1)
                {
                    ReprintDate = "打印时间:" + BackT;
                }
                else if (Pub.WhichLanguage == 2)
                {
                    ReprintDate = "PrintTime:" + BackT;
                }
                else
                {
                    ReprintDate = "打印時間:" + BackT;
                }
            }
            // The shuffle behaves as traced in ToPDFAbove16OnLine; the only input here is the
            // three TestTeam values.
            if (Pub.TestTeam != null & Pub.TestTeam != "")
            {
                Report_Front = Pub.TestTeam;
            }
            if (Pub.TestTeam1 == null | Pub.TestTeam1 == "")
            {
                Report_Test = Report_Front;
                Report_Front = "";
            }
            else
            {
                Report_Test = Pub.TestTeam1;
            }
            if (Pub.TestTeam2 == null | Pub.TestTeam2 == "")
            {
                if (Report_Front == "" | Report_Front == null)
                {
                    Report_IPQC = Report_Test;
                    Report_Test = "";
                }
                else
                {
                    Report_IPQC = Report_Front;
                    Report_Front = "";
                }

            }
            else
            {
                Report_IPQC = Pub.TestTeam2;
            }
            // The footer text, signer lines, print time and page label all go onto page one before
            // any NewPage call, since ColumnText writes to the current page's direct content.
            ct.AddText(new iTextSharp.text.Paragraph(logoname, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(30, 0, 1000, 0, -10, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_Front, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -145, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_Test, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -110, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_IPQC, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -75, Element.ALIGN_LEFT);
            ct.Go();
            // Languages 1 and 3 put the print time near baseline 30 or 35; language 2 puts it at
            // 55.
            if (ReportLanguage == 1)
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -30, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("第一页", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            else if (ReportLanguage == 2)
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -55, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("Page 1", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            else
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -35, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("第一頁", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            //----------------------------------



            if (TableListCount > 17)
            {
                // NewPage starts page two at the same 1190 × 841 size, since the page size set
                // before Open still applies.
                document.NewPage();
                int Width = 2;
                if (TableListCount > 44)
                {
                    Width = 30;
                }
                else
                {
                    // A TableListCount from 18 to 44 gives 3 to 29 columns: the name column plus
                    // every measurement after the 16th.
                    Width = TableListCount - 16 + 1;
                }
                PdfPTable table2 = new PdfPTable(Width);
                table2.WidthPercentage = 100;
                int[] widths2 = new int[Width];
                PdfPCell cell2 = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = horizontalHeight };
                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table2.AddCell(cell2);
                int WidthTable3 = 0;
                if (TableListCount > 44)
                {
                    WidthTable3 = 30;
                }
                else
                {
                    WidthTable3 = TableListCount - 16 + 1;
                }
                widths2[0] = 2;
                for (int col = 1; col < WidthTable3; col++)
                {
                    cell2 = new PdfPCell(new Phrase(tempRateTemps[16 + col - 1].Trim(), headFont)) { MinimumHeight = horizontalHeight };
                    cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                    cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    table2.AddCell(cell2);
                    widths2[col] = 5;
                }
                int ii = 0;
                // Each row receives Width cells: the row name, added when col is 1, then one value
                // per measurement column.
                for (int row = 1; row <= TableTopCount; row++)
                {
                    for (int col = 1; col < WidthTable3; col++)
                    {
                        try
                        {
                            if (col == 1)
                            {
                                cell2 = new PdfPCell(new Phrase(tempDataTemps[ii], headFont)) { MinimumHeight = horizontalHeight };
                                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                table2.AddCell(cell2);
                                ii++;
                            }
                            // The index skips the 16 measurement columns shown on page 1 plus the
                            // name column. With 7 rows, the first cell of item 16 is 16 × 7 + 1 ×
                            // 7 + 0 = 119, which is column 17 of probeValuesText.
                            cell2 = new PdfPCell(new Phrase(tempDataTemps[16 * TableTopCount + col * TableTopCount + row - 1], headFont)) { MinimumHeight = horizontalHeight };
                            cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                            cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                            table2.AddCell(cell2);
                        }
                        catch
                        { }
                    }
                }
                document.Add(table2);
                //---------temp--------------------------
                cb.Stroke();
                cb.BeginText();
                cb.SetFontAndSize(bf, 12);
                cb.SetTextMatrix(30, 422);
                cb.SetTextMatrix(1100, 12);
                // The page-two label reuses page one's position; ColumnText now writes to page
                // two's direct content.
                if (ReportLanguage == 1)
                {
                    ct.AddText(new iTextSharp.text.Paragraph("第二页", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                else if (ReportLanguage == 2)
                {
                    ct.AddText(new iTextSharp.text.Paragraph("Page 2", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                else
                {
                    ct.AddText(new iTextSharp.text.Paragraph("第二頁", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                cb.EndText();
            }
            // Close flushes both pages and releases the file before the shell opens it.
            document.Close();
            try
            {
                // Launch failures are ignored; the PDF remains at Data\<CurveName>.pdf.
                System.Diagnostics.Process.Start(SavePath);
            }
            catch
            { }
        }

        /// <summary>
        /// Export PDF handler: the same logoname refresh as the print button, then the save-dialog
        /// builders, picked by the same threshold of 17 visible rows.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            StreamReader MCustomOrtRead = null;
            try
            {
                string overMessage = string.Empty;
                MCustomOrtRead = new StreamReader(Application.StartupPath + @"\Data\logoname.txt");
                string readYourText = MCustomOrtRead.ReadToEnd();
                string[] cutMyRead = System.Text.RegularExpressions.Regex.Split(readYourText, "\r\n");
                // The value stays in the field for later clicks, including clicks on the print
                // button.
                this.logoname = cutMyRead[0];
            }
            catch (Exception exMessageTobj)
            {
            }
            try
            {
                MCustomOrtRead.Close();
            }
            catch
            { }
            // Pub.HowLine is counted only in Load, so rows shown or hidden after this form opened
            // do not change which builder runs.
            if (Pub.HowLine > 17)
            {
                this.ToPDFAbove16();
                return;
            }
            this.ToPDF16();
       }

        /// <summary>
        /// Export counterpart of ToPDFAbove16OnLine. It asks for a file name first, writes the same
        /// layout there, and does not open the result.
        /// </summary>
        private void ToPDFAbove16()
        {
            Pub.SelecPDFModel[0] = 1;
            Pub.SelecPDFModel[1] = 1;
            Pub.SelecPDFModel[2] = 1;
            // ReportAndShow runs before the dialog, so it has already run when the user cancels.
            Pub.MCurveInterface.ReportAndShow();
            string SavePath = null;
            // Only .pdf is offered, and the suggested name is the curve name. RestoreDirectory
            // restores the process's current directory after the dialog closes.
            SaveFileDialog saveD = new SaveFileDialog();
            saveD.Filter = "pdf 文件(*.pdf)|*.pdf";
            saveD.FilterIndex = 0;
            saveD.RestoreDirectory = true;
            saveD.Title = "导出报表文件到...";
            saveD.FileName = Pub.CurveName;
            if (saveD.ShowDialog() == DialogResult.OK)
            {
                SavePath = saveD.FileName;
            }
            else
            {
                // Cancel leaves before Report.ort is read or any file is created.
                return;
            }
            Document document;
            ColumnText ct;
            // 執行樣式
            string textProcessDataJN = "名称";
            string upJN = "上温区";
            string lowJN = "下温区";
            string itemJN = "曲  线  分  析  报  告";


            string ReportTitle = null;
            string userLogoPath = null;
            string probeNamesText = null;
            string probeValuesText = null;
            string UpTemp = null;
            string DownTemp = null;
            int zoneCount = 0;
            int ReportLanguage = 1;
            int TableListCount = 0;
            int TableTopCount = 7;
            int i;
            //读取锁定设置
            string reportDataFile = Application.StartupPath + @"\Data\Report.ort";
            System.IO.StreamReader s = null;
            string sLine = null;
            // Same positional parsing of Report.ort as the print builders; the image path,
            // language and counts must appear in this order.
            if (File.Exists(reportDataFile))
            {
                s = new System.IO.StreamReader(reportDataFile, System.Text.Encoding.UTF8);
                sLine = s.ReadLine();
                while (sLine != null && sLine != "OK")
                {
                    ReportTitle = ReportTitle + sLine + "\r\n";
                    sLine = s.ReadLine();
                }
                userLogoPath = s.ReadLine();
                ReportLanguage = Convert.ToInt32(s.ReadLine());
                Convert.ToInt32(s.ReadLine());
                Convert.ToDouble(s.ReadLine());
                Convert.ToDouble(s.ReadLine());
                zoneCount = Convert.ToInt32(s.ReadLine());
                UpTemp = s.ReadLine();
                DownTemp = s.ReadLine();
                TableListCount = Convert.ToInt32(s.ReadLine());
                TableTopCount = Convert.ToInt32(s.ReadLine());
                probeNamesText = s.ReadLine();
                probeValuesText = s.ReadLine();
            }
            s.Close();
            // Zone padding up to 3 columns, as in the print builders.
            if (zoneCount < 3)
            {
                for (int i0 = zoneCount; i0 < 3; i0++)
                {
                    DownTemp = DownTemp + " ";
                    UpTemp = UpTemp + " ";
                }
                zoneCount = 3;
            }
            string[] UpTemps = new string[zoneCount];
            string[] DownTemps = new string[zoneCount];
            string[] RateTemps = new string[TableListCount];
            string[] DataTemps = new string[TableTopCount];
            string[] tempUpTemps = UpTemp.Split(' ');
            string[] tempDownTemps = DownTemp.Split(' ');
            string[] tempRateTemps = probeNamesText.Split('+');
            // For full tables, tempDataTemps must hold TableTopCount cells for each of
            // TableListCount + 1 columns. Shorter data leaves gaps that the catches below skip.
            string[] tempDataTemps = probeValuesText.Split('+');
            
            if (ReportLanguage == 1)
            {
                textProcessDataJN = "名称";
                upJN = "上温区℃";
                lowJN = "下温区℃";
                itemJN = "曲  线  分  析  报  告";
            }
            else if (ReportLanguage == 2)
            {
                textProcessDataJN = "Name";
                upJN = "Up℃";
                lowJN = "Down℃";
                itemJN = "Curve analysis report";
            }
            else
            {
                textProcessDataJN = "名稱";
                upJN = "上溫區℃";
                lowJN = "下溫區℃";
                itemJN = "曲  線  分  析  報  告";
            }



            string imgPath = Application.StartupPath + @"\Data\Report.Png";
            // From here on the positions and sizes are the same as in ToPDFAbove16OnLine, so a
            // layout change there needs the same change here.
            document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 29, 29, 40, 25);
            iTextSharp.text.Rectangle layout = new iTextSharp.text.Rectangle(1190, 841);

            document.SetPageSize(layout); //設定pdf頁面大小
            float textBase = document.PageSize.Width / 2; //以PDF寬度做為置中基準線
            float textBase2 = document.PageSize.Height / 2; //以PDF高度做為置中基準線
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(SavePath, FileMode.Create));
            //設定開啟文件
            document.Open();
            PdfContentByte cb = writer.DirectContent;
            ct = new ColumnText(cb);
            iTextSharp.text.BaseColor color = new iTextSharp.text.BaseColor(int.Parse("6c423c", System.Globalization.NumberStyles.AllowHexSpecifier));
            BaseFont bf = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

            iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(imgPath);
            gif.Alignment = iTextSharp.text.Image.TEXTWRAP;
            // Chart image 920 × 310 at (30, 490); the 322-point frame cell below encloses it.
            cb.AddImage(gif, 920, 0, 0, 310, 30, 490);
            string imgPa = Application.StartupPath + @"\Data\LGOG.png";
            iTextSharp.text.Image gi = iTextSharp.text.Image.GetInstance(imgPa);
            gi.Alignment = iTextSharp.text.Image.TEXTWRAP;
            cb.AddImage(gi,150, 0, 0, 42, 980, 745);
            BaseFont afont = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
            iTextSharp.text.Font headFont = new iTextSharp.text.Font(afont, 10, iTextSharp.text.Font.NORMAL);
            if (TableTopCount <= 7)
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 11, iTextSharp.text.Font.NORMAL);
            }
            else
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 10, iTextSharp.text.Font.NORMAL);
            }
            //--------------------------------------------------------------
            PdfPTable table = new PdfPTable(zoneCount + 1);
            table.WidthPercentage = 100;

            int[] widths = new int[zoneCount + 1];
            widths[0] = 5;

            float horizontalHeight = 18;
            PdfPCell cell = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = horizontalHeight ,BorderWidthTop=0f,BorderWidthLeft=0f};
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                cell = new PdfPCell(new Phrase(zone < Pub.AllStoveName.Length ? Pub.AllStoveName[zone] : "", headFont)) { MinimumHeight = horizontalHeight, BorderWidthTop = 0f, BorderWidthRight = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase(upJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthLeft = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                cell = new PdfPCell(new Phrase(tempUpTemps[zone-1].ToString(), headFont)) { MinimumHeight = horizontalHeight, BorderWidthRight=0f, BorderWidthTop = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase(lowJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthLeft = 0f, BorderWidthBottom = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                cell = new PdfPCell(new Phrase(tempDownTemps[zone - 1].ToString(), headFont)) { MinimumHeight = horizontalHeight, BorderWidthBottom = 0f, BorderWidthRight= 0f, BorderWidthTop = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
                widths[zone] = 5;
            }
            table.SetWidths(widths);
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_CENTER;
            table.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            double horizontalHeight1 = 45;
            // Header and rows share 386.8 points equally: 25 rows give 386.8 / 26 ≈ 14.88 each.
            horizontalHeight = (float)386.8/(1+TableTopCount);
            horizontalHeight1 = horizontalHeight;
            //---------------------------------------
            int WidthTable = 2;
            if (TableListCount > 17)
            {
                WidthTable = 17;
            }
            else
            {
                WidthTable = TableListCount + 1;
            }
            int[] widths1 = new int[WidthTable];
            PdfPTable table1 = new PdfPTable(WidthTable);
            table1.WidthPercentage = 100;
            int WidthTable1 = 0;
            if (TableListCount > WidthTable - 1)
            {
                WidthTable1 = WidthTable;
            }
            else
            {
                WidthTable1 = TableListCount + 1;
            }
            PdfPCell cell1 = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = (float)horizontalHeight1, BorderWidthLeft = 0f };
            if (Pub.SelecPDFModel[0] == 0)
            {
                cell1.BorderWidthTop = 0f;
            }
            cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table1.AddCell(cell1);
            widths1[0] = 2;
            for (int col = 1; col < WidthTable1; col++)
            {
                cell1 = new PdfPCell(new Phrase(tempRateTemps[col - 1].Trim(), headFont)) { MinimumHeight = (float)horizontalHeight1 };
                cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                if (col == 0)
                {
                    cell1.BorderWidthLeft = 0f;
                }
                else
                {
                    cell1.BorderWidthRight = 0f;
                }
                if (Pub.SelecPDFModel[0] == 0)
                { 
                    cell1.BorderWidthTop = 0f;    
                }
                if (col == WidthTable1 - 1)
                {
                    cell1.BorderWidthRight = 0f;
                }
                table1.AddCell(cell1);
                widths1[col] = 5;
            }
            for (int row = 1; row <= TableTopCount; row++)
            {
                for (int col = 0; col < WidthTable1; col++)
                {
                    try
                    {
                        // Same column-major indexing as the header row uses. When probeValuesText holds
                        // fewer than WidthTable1 × TableTopCount cells, the missing ones are
                        // skipped by the catch.
                        cell1 = new PdfPCell(new Phrase(tempDataTemps[col * TableTopCount + row - 1], headFont)) { MinimumHeight = horizontalHeight };
                        cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        if (col == 0)
                        {
                            cell1.BorderWidthLeft = 0f;
                        }
                        else
                        {
                            cell1.BorderWidthRight = 0f;
                        }
                        if (row == TableTopCount)
                        {
                            cell1.BorderWidthBottom = 0f;
                        }
                        table1.AddCell(cell1);
                    }
                    catch
                    { }
                }
            }
            table1.SetWidths(widths1);
            //-----------------------------------------------------------------//
            PdfPTable tuBabelBigTable = new PdfPTable(1);
            tuBabelBigTable.WidthPercentage = 100;
            // The zone table takes zoneCount parts of 15: with 3 zones, 3/15, or 20 % of the left
            // column.
            if (Pub.SelecPDFModel[0] == 1)
            {
                PdfPTable leftTable = new PdfPTable(2);
                leftTable.WidthPercentage = 100;
                int[] leftWidths = new int[2];
                leftWidths[0] = zoneCount;
                leftWidths[1] = Math.Max(15 - zoneCount, 0);
                leftTable.SetWidths(leftWidths);
                cell1 = new PdfPCell(table);
                cell1.BorderWidth = 0f;
                leftTable.AddCell(cell1);

                cell1 = new PdfPCell(new Phrase("", headFont));
                cell1.BorderWidth = 0f;           
                cell1.BorderWidthLeft = 1f;
                leftTable.AddCell(cell1);
                cell1 = new PdfPCell(leftTable);
                cell1.BorderWidth = 0f;
                tuBabelBigTable.AddCell(cell1);
            }
            cell1 = new PdfPCell(table1);
            cell1.BorderWidth = 0f;
            tuBabelBigTable.AddCell(cell1);
            PdfPTable rightMiddleTable = new PdfPTable(2);
            float[] rightMiddleWidths = new float[2];
            rightMiddleWidths[0] = 4.56f;
            rightMiddleWidths[1] = 1f;
            rightMiddleTable.SetWidths(rightMiddleWidths);
            rightMiddleTable.WidthPercentage = 100;
            // Blank bordered cell framing the chart image, 322 points tall in this layout.
            cell1 = new PdfPCell(new Phrase("")); ;
            cell1.MinimumHeight = 322f;
            rightMiddleTable.AddCell(cell1);

            headFont = new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL);

            cell1 = new PdfPCell(new Phrase("\r\n\r\n\r\n\r\n\r\n\r\n" + ReportTitle, headFont));
            cell1.BorderWidthBottom = 0;
            cell1.MinimumHeight = 322f;
            rightMiddleTable.AddCell(cell1);

            float[] middleBigWidths = new float[2];
            middleBigWidths[0] = 4.92f;
            middleBigWidths[1] = 1.08f;
            PdfPTable tuBabelBigTableMiddle = new PdfPTable(middleBigWidths);
            tuBabelBigTableMiddle.WidthPercentage = 100;
            tuBabelBigTableMiddle.AddCell(tuBabelBigTable);



            PdfPTable tuBabelMidTable = new PdfPTable(1);
            tuBabelMidTable.WidthPercentage = 100;

            if (Pub.SelecPDFModel[2] == 1)
            {
                cell1 = new PdfPCell(new Phrase(""));
                if (Pub.SelecPDFModel[1] == 1)
                {
                    cell1.MinimumHeight = 148;
                }
                else
                {
                    cell1.MinimumHeight = 386;
                }
                cell1.BorderWidth = 0f;
                tuBabelMidTable.AddCell(cell1);
            }

            document.Add(rightMiddleTable);
            // Either flag 1 or flag 2 selects the two-column band; both clear leads to the
            // full-width stack.
            if (Pub.SelecPDFModel[1] == 1 | Pub.SelecPDFModel[2] == 1)
            {
                tuBabelBigTableMiddle.AddCell(tuBabelMidTable);
                document.Add(tuBabelBigTableMiddle);
            }
            else
            {
                PdfPTable tuBabelBigTable1 = new PdfPTable(1);
                tuBabelBigTable1.WidthPercentage = 100;
                if (Pub.SelecPDFModel[0] == 1)
                {
                    PdfPTable leftTable = new PdfPTable(2);
                    leftTable.WidthPercentage = 100;
                    int[] leftWidths = new int[2];
                    leftWidths[0] = zoneCount;
                    leftWidths[1] = Math.Max(15 - zoneCount, 0);
                    leftTable.SetWidths(leftWidths);
                    cell1 = new PdfPCell(table);
                    cell1.BorderWidth = 0f;
                    leftTable.AddCell(cell1);

                    cell1 = new PdfPCell(new Phrase("", headFont));
                    cell1.BorderWidth = 0f;
                    cell1.BorderWidthLeft = 1f;
                    leftTable.AddCell(cell1);
                    cell1 = new PdfPCell(leftTable);
                    cell1.BorderWidth = 0f;
                    cell1.BorderWidthLeft = 1f;
                    cell1.BorderWidthRight = 1f;
                    tuBabelBigTable1.AddCell(cell1);
                }
                cell1 = new PdfPCell(table1);
                tuBabelBigTable1.AddCell(cell1);
                document.Add(tuBabelBigTable1);
            }
            //---------temp--------------------------
            ct.AddText(new iTextSharp.text.Paragraph(itemJN, new iTextSharp.text.Font(afont, 18, iTextSharp.text.Font.BOLD)));
            ct.SetSimpleColumn(5, 10, 1000, 735, -38, Element.ALIGN_CENTER);
            ct.Go();
            if (Pub.IfPWI == 1)
            {
                // The PWI text is centred on a column wider than the page, which places it to the
                // right of the title.
                ct.AddText(new iTextSharp.text.Paragraph("PWI:" + Pub.MaxPWI.ToString("0") + "%", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.BOLD)));
                ct.SetSimpleColumn(5, 10, 1600, 735, -38, Element.ALIGN_CENTER);
                ct.Go();
            }
            try
            {
                string imgPaw = Application.StartupPath + @"\Data\White.png";
                iTextSharp.text.Image giw = iTextSharp.text.Image.GetInstance(imgPaw);
                giw.Alignment = iTextSharp.text.Image.TEXTWRAP;
                // White.png spans y 360 to 495 in this layout.
                cb.AddImage(giw, 200, 0, 0, 135, 959, 360);
            }
            catch
            {
            }
            bool ReportPri = false;
            if (Pub.SelecPDFModel[2] == 1)
            {

                try
                {
                    iTextSharp.text.Image giq = iTextSharp.text.Image.GetInstance(userLogoPath);
                    giq.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    // The user image goes first at y 180; success sets ReportPri and moves the pie
                    // up to 330.
                    cb.AddImage(giq, 182, 0, 0, 135, 968, 180);
                    ReportPri = true;
                }
                catch
                { }
            }
            if (Pub.PieShowAndPrint==1)
            {
                int PieTemp = 180;
                if (Pub.SelecPDFModel[2] == 1&ReportPri)
                {
                    PieTemp = 330;
                }
                try
                {
                    string imgPi2 = Application.StartupPath + @"\Data\ReportPie.Png";
                    iTextSharp.text.Image gi2 = iTextSharp.text.Image.GetInstance(imgPi2);
                    gi2.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    cb.AddImage(gi2, 182, 0, 0, 135, 968, PieTemp);  
                }
                catch
                {
                }
            }
            string Report_Front = null;
            string Report_Test = null;
            string Report_IPQC = null;

            string ReprintDate = null;
            // Preset labels; the tester label carries Pub.Testor. The shuffle below can move it
            // down a line or replace it with TestTeam.
            if (Pub.SelecPDFModel[1] == 1)
            {
                string BackT = System.DateTime.Now.ToString();
                if (Pub.UpDateT2 != "" & Pub.UpDateT2 != null)
                {
                    BackT = Pub.UpDateT2;
                }
                if (Pub.WhichLanguage == 1)
                {
                    Report_Front = "测试员:" + Pub.Testor;
                    Report_Test = "审核员:";
                    Report_IPQC = "IPQC:";
                    ReprintDate = "打印时间:" + BackT;
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Report_Front = "Testor:" + Pub.Testor;
                    Report_Test = "Assessor:";
                    Report_IPQC = "IPQC:";
                    ReprintDate = "PrintTime:" + BackT;
                }
                else
                {
                    Report_Front = "測試員:" + Pub.Testor;
                    Report_Test = "審核員:" ;
                    Report_IPQC = "IPQC:";
                    ReprintDate = "打印時間:" + BackT;
                }
            }
            if (Pub.TestTeam != null & Pub.TestTeam != "")
            {
                Report_Front = Pub.TestTeam;
            }
            if (Pub.TestTeam1 == null | Pub.TestTeam1 == "")
            {
                Report_Test = Report_Front;
                Report_Front = "";
            }
            else
            {
                Report_Test = Pub.TestTeam1;
            }
            if (Pub.TestTeam2 == null | Pub.TestTeam2 == "")
            {
                if (Report_Front == "" | Report_Front == null)
                {
                    Report_IPQC = Report_Test;
                    Report_Test = "";
                }
                else
                {
                    Report_IPQC = Report_Front;
                    Report_Front = "";
                }

            }
            else
            {
                Report_IPQC = Pub.TestTeam2;
            }

            // Footer positions match the print builders exactly.
            ct.AddText(new iTextSharp.text.Paragraph(logoname, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(30, 0, 1000, 0, -10, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_Front, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -145, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_Test, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -110, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_IPQC, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -75, Element.ALIGN_LEFT);
            ct.Go();
            if (ReportLanguage == 1)
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -30, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("第一页", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            else if (ReportLanguage == 2)
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -55, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("Page 1", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            else
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -35, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("第一頁", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            //----------------------------------



            if (TableListCount > 17)
            {
                // A second page is added only when there are more than 17 measurements.
                document.NewPage();
                int Width = 2;
                if (TableListCount > 44)
                {
                    Width = 30;
                }
                else
                {
                    Width = TableListCount - 16 + 1;
                }
                PdfPTable table2 = new PdfPTable(Width);
                table2.WidthPercentage = 100;
                int[] widths2 = new int[Width];
                PdfPCell cell2 = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = horizontalHeight };
                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table2.AddCell(cell2);
                int WidthTable3 = 0;
                if (TableListCount > 44)
                {
                    WidthTable3 = 30;
                }
                else
                {
                    WidthTable3 = TableListCount - 16 + 1;
                }
                widths2[0] = 2;
                for (int col = 1; col < WidthTable3; col++)
                {
                    cell2 = new PdfPCell(new Phrase(tempRateTemps[16 + col - 1].Trim(), headFont)) { MinimumHeight = horizontalHeight };
                    cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                    cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    table2.AddCell(cell2);
                    widths2[col] = 5;
                }
                int ii = 0;
                for (int row = 1; row <= TableTopCount; row++)
                {
                    for (int col = 1; col < WidthTable3; col++)
                    {
                        try
                        {
                            if (col == 1)
                            {
                                cell2 = new PdfPCell(new Phrase(tempDataTemps[ii], headFont)) { MinimumHeight = horizontalHeight };
                                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                table2.AddCell(cell2);
                                ii++;
                            }
                            cell2 = new PdfPCell(new Phrase(tempDataTemps[16 * TableTopCount + col * TableTopCount + row - 1], headFont)) { MinimumHeight = horizontalHeight };
                            cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                            cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                            table2.AddCell(cell2);
                        }
                        catch
                        { }
                    }
                }
                document.Add(table2);
                //---------temp--------------------------
                cb.Stroke();
                cb.BeginText();
                cb.SetFontAndSize(bf, 12);
                cb.SetTextMatrix(30, 422);
                cb.SetTextMatrix(1100, 12);
                if (ReportLanguage == 1)
                {
                    ct.AddText(new iTextSharp.text.Paragraph("第二页", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                else if (ReportLanguage == 2)
                {
                    ct.AddText(new iTextSharp.text.Paragraph("Page 2", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                else
                {
                    ct.AddText(new iTextSharp.text.Paragraph("第二頁", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                cb.EndText();
            }
            // Unlike the print builder, nothing opens the file after Close; it stays at the chosen
            // path.
            document.Close();
        }

        /// <summary>
        /// Export counterpart of ToPDF16OnLine: the same layout, written to a path from a save
        /// dialog and not opened afterward.
        /// </summary>
        private void ToPDF16()
        {
            Pub.SelecPDFModel[0] = 1;
            Pub.SelecPDFModel[1] = 1;
            Pub.SelecPDFModel[2] = 1;
            Pub.MCurveInterface.ReportAndShow();
            string SavePath = null;
            SaveFileDialog saveD = new SaveFileDialog();
            saveD.Filter = "pdf 文件(*.pdf)|*.pdf";
            saveD.FilterIndex = 0;
            saveD.RestoreDirectory = true;
            saveD.Title = "导出报表文件到...";
            saveD.FileName = Pub.CurveName;
            // Cancelling returns before Report.ort is read or any file is created; ReportAndShow
            // has already run by then.
            if (saveD.ShowDialog() == DialogResult.OK)
            {
                SavePath = saveD.FileName;
            }
            else
            {
                return;
            }
            Document document;
            ColumnText ct;
            // 執行樣式
            string textProcessDataJN = "名称";
            string upJN = "上温区";
            string lowJN = "下温区";
            string itemJN = "曲  线  分  析  报  告";


            string ReportTitle = null;
            string userLogoPath = null;
            string probeNamesText = null;
            string probeValuesText = null;
            string UpTemp = null;
            string DownTemp = null;
            int zoneCount = 0;
            int ReportLanguage = 1;
            int TableListCount = 0;
            int TableTopCount = 7;
            int i;
            //读取锁定设置
            string reportDataFile = Application.StartupPath + @"\Data\Report.ort";
            System.IO.StreamReader s = null;
            string sLine = null;
            // Parsing matches the other builders: title lines up to OK, then one value per line in
            // a fixed order.
            if (File.Exists(reportDataFile))
            {
                s = new System.IO.StreamReader(reportDataFile, System.Text.Encoding.UTF8);
                sLine = s.ReadLine();
                while (sLine != null && sLine != "OK")
                {
                    ReportTitle = ReportTitle + sLine + "\r\n";
                    sLine = s.ReadLine();
                }
                userLogoPath = s.ReadLine();
                ReportLanguage = Convert.ToInt32(s.ReadLine());
                Convert.ToInt32(s.ReadLine());
                Convert.ToDouble(s.ReadLine());
                Convert.ToDouble(s.ReadLine());
                zoneCount = Convert.ToInt32(s.ReadLine());
                UpTemp = s.ReadLine();
                DownTemp = s.ReadLine();
                TableListCount = Convert.ToInt32(s.ReadLine());
                TableTopCount = Convert.ToInt32(s.ReadLine());
                probeNamesText = s.ReadLine();
                probeValuesText = s.ReadLine();
            }
            s.Close();
            // Fewer than 3 zones are padded to 3, each temperature line gaining one space per
            // missing zone.
            if (zoneCount < 3)
            {
                for (int i0 = zoneCount; i0 < 3; i0++)
                {
                    DownTemp = DownTemp + " ";
                    UpTemp = UpTemp + " ";
                }
                zoneCount = 3;
            }
            string[] UpTemps = new string[zoneCount];
            string[] DownTemps = new string[zoneCount];
            string[] RateTemps = new string[TableListCount];
            string[] DataTemps = new string[TableTopCount];
            string[] tempUpTemps = UpTemp.Split(' ');
            string[] tempDownTemps = DownTemp.Split(' ');
            string[] tempRateTemps = probeNamesText.Split('+');
            string[] tempDataTemps = probeValuesText.Split('+');

            if (ReportLanguage == 1)
            {
                textProcessDataJN = "名称";
                upJN = "上温区℃";
                lowJN = "下温区℃";
                itemJN = "曲  线  分  析  报  告";
            }
            else if (ReportLanguage == 2)
            {
                textProcessDataJN = "Name";
                upJN = "Up℃";
                lowJN = "Down℃";
                itemJN = "Curve analysis report";
            }
            else
            {
                textProcessDataJN = "名稱";
                upJN = "上溫區℃";
                lowJN = "下溫區℃";
                itemJN = "曲  線  分  析  報  告";
            }



            string imgPath = Application.StartupPath + @"\Data\Report.Png";
            document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 29, 29, 40, 25);
            iTextSharp.text.Rectangle layout = new iTextSharp.text.Rectangle(1190, 841);

            document.SetPageSize(layout); //設定pdf頁面大小
            float textBase = document.PageSize.Width / 2; //以PDF寬度做為置中基準線
            float textBase2 = document.PageSize.Height / 2; //以PDF高度做為置中基準線
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(SavePath, FileMode.Create));
            //設定開啟文件
            document.Open();
            PdfContentByte cb = writer.DirectContent;
            ct = new ColumnText(cb);
            iTextSharp.text.BaseColor color = new iTextSharp.text.BaseColor(int.Parse("6c423c", System.Globalization.NumberStyles.AllowHexSpecifier));
            BaseFont bf = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

            iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(imgPath);
            gif.Alignment = iTextSharp.text.Image.TEXTWRAP;
            // Same 950 × 380 chart placement at (30, 420) as ToPDF16OnLine, inside the 385-point
            // frame cell.
            cb.AddImage(gif, 950, 0, 0, 380, 30, 420);
            string imgPa = Application.StartupPath + @"\Data\LGOG.png";
            iTextSharp.text.Image gi = iTextSharp.text.Image.GetInstance(imgPa);
            gi.Alignment = iTextSharp.text.Image.TEXTWRAP;
            cb.AddImage(gi, 150, 0, 0, 42, 980, 745);
            BaseFont afont = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
            iTextSharp.text.Font headFont = new iTextSharp.text.Font(afont, 10, iTextSharp.text.Font.NORMAL);
            if (TableTopCount <= 7)
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 11, iTextSharp.text.Font.NORMAL);
            }
            else if (TableTopCount <= 15)
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 10, iTextSharp.text.Font.NORMAL);
            }
            else
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 8, iTextSharp.text.Font.NORMAL);
            }
            //--------------------------------------------------------------
            PdfPTable table = new PdfPTable(zoneCount + 1);
            table.WidthPercentage = 100;

            int[] widths = new int[zoneCount + 1];
            widths[0] = 5;

            float horizontalHeight = 18;
            PdfPCell cell = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthTop = 0f, BorderWidthLeft = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                cell = new PdfPCell(new Phrase(zone < Pub.AllStoveName.Length ? Pub.AllStoveName[zone] : "", headFont)) { MinimumHeight = horizontalHeight, BorderWidthTop = 0f, BorderWidthRight = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase(upJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthLeft = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                cell = new PdfPCell(new Phrase(tempUpTemps[zone - 1].ToString(), headFont)) { MinimumHeight = horizontalHeight, BorderWidthRight = 0f, BorderWidthTop = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase(lowJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthLeft = 0f, BorderWidthBottom = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                cell = new PdfPCell(new Phrase(tempDownTemps[zone - 1].ToString(), headFont)) { MinimumHeight = horizontalHeight, BorderWidthBottom = 0f, BorderWidthRight = 0f, BorderWidthTop = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
                widths[zone] = 5;
            }
            table.SetWidths(widths);
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_CENTER;
            table.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            double horizontalHeight1 = 45;
            // Row-height budget as in ToPDF16OnLine: 332.8 points with the zone table and 386.8
            // without. Example: 10 rows under the zone table give 28.78 each below a 45-point
            // header.
            if (Pub.SelecPDFModel[0] == 1)
            {
                horizontalHeight = (float)287.8 / TableTopCount;
                if (horizontalHeight > horizontalHeight1)
                {
                    horizontalHeight = (float)332.8 / (1 + TableTopCount);
                    horizontalHeight1 = horizontalHeight;
                }
            }
            else
            {
                horizontalHeight = (float)341.8 / TableTopCount;
                if (horizontalHeight > horizontalHeight1)
                {
                    horizontalHeight = (float)386.8 / (1 + TableTopCount);
                    horizontalHeight1 = horizontalHeight;
                }
            }
            //---------------------------------------
            int WidthTable = 2;
            // 17 or fewer measurements fit on one page; beyond that, 16 go here and the rest to
            // page two.
            if (TableListCount > 17)
            {
                WidthTable = 17;
            }
            else
            {
                WidthTable = TableListCount + 1;
            }
            int[] widths1 = new int[WidthTable];
            PdfPTable table1 = new PdfPTable(WidthTable);
            table1.WidthPercentage = 100;
            int WidthTable1 = 0;
            if (TableListCount > WidthTable - 1)
            {
                WidthTable1 = WidthTable;
            }
            else
            {
                WidthTable1 = TableListCount + 1;
            }
            PdfPCell cell1 = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = (float)horizontalHeight1, BorderWidthLeft = 0f };
            if (Pub.SelecPDFModel[0] == 0)
            {
                cell1.BorderWidthTop = 0f;
            }
            cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table1.AddCell(cell1);
            widths1[0] = 2;
            for (int col = 1; col < WidthTable1; col++)
            {
                cell1 = new PdfPCell(new Phrase(tempRateTemps[col - 1].Trim(), headFont)) { MinimumHeight = (float)horizontalHeight1 };
                cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                if (col == 0)
                {
                    cell1.BorderWidthLeft = 0f;
                }
                else
                {
                    cell1.BorderWidthRight = 0f;
                }
                if (Pub.SelecPDFModel[0] == 0)
                {
                    cell1.BorderWidthTop = 0f;
                }
                if (col == WidthTable1 - 1)
                {
                    cell1.BorderWidthRight = 0f;
                }
                table1.AddCell(cell1);
                widths1[col] = 5;
            }
            // Column-major lookup: with 10 rows, row 4 of measurement 2 is 2 × 10 + 3 = 23.
            for (int row = 1; row <= TableTopCount; row++)
            {
                for (int col = 0; col < WidthTable1; col++)
                {
                    try
                    {
                        cell1 = new PdfPCell(new Phrase(tempDataTemps[col * TableTopCount + row - 1], headFont)) { MinimumHeight = horizontalHeight };
                        cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        if (col == 0)
                        {
                            cell1.BorderWidthLeft = 0f;
                        }
                        else
                        {
                            cell1.BorderWidthRight = 0f;
                        }
                        if (row == TableTopCount)
                        {
                            cell1.BorderWidthBottom = 0f;
                        }
                        table1.AddCell(cell1);
                    }
                    catch
                    { }
                }
            }
            table1.SetWidths(widths1);
            //-----------------------------------------------------------------//
            PdfPTable tuBabelBigTable = new PdfPTable(1);
            tuBabelBigTable.WidthPercentage = 100;
            // The zone table is nested with its zoneCount : 15 − zoneCount width split.
            if (Pub.SelecPDFModel[0] == 1)
            {
                PdfPTable leftTable = new PdfPTable(2);
                leftTable.WidthPercentage = 100;
                int[] leftWidths = new int[2];
                leftWidths[0] = zoneCount;
                leftWidths[1] = Math.Max(15 - zoneCount, 0);
                leftTable.SetWidths(leftWidths);
                cell1 = new PdfPCell(table);
                cell1.BorderWidth = 0f;
                leftTable.AddCell(cell1);

                cell1 = new PdfPCell(new Phrase("", headFont));
                cell1.BorderWidth = 0f;
                cell1.BorderWidthLeft = 1f;
                leftTable.AddCell(cell1);
                cell1 = new PdfPCell(leftTable);
                cell1.BorderWidth = 0f;
                tuBabelBigTable.AddCell(cell1);
            }
            cell1 = new PdfPCell(table1);
            cell1.BorderWidth = 0f;
            tuBabelBigTable.AddCell(cell1);
            PdfPTable rightMiddleTable = new PdfPTable(2);
            float[] rightMiddleWidths = new float[2];
            rightMiddleWidths[0] = 4.56f;
            rightMiddleWidths[1] = 1f;
            rightMiddleTable.SetWidths(rightMiddleWidths);
            rightMiddleTable.WidthPercentage = 100;
            cell1 = new PdfPCell(new Phrase(""));
            // 385-point frame cell around the chart image.
            cell1.MinimumHeight = 385f;
            rightMiddleTable.AddCell(cell1);

            headFont = new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL);

            cell1 = new PdfPCell(new Phrase("\r\n\r\n\r\n\r\n\r\n\r\n" + ReportTitle, headFont));
            cell1.BorderWidthBottom = 0;
            cell1.MinimumHeight = 385f;
            rightMiddleTable.AddCell(cell1);

            float[] middleBigWidths = new float[2];
            middleBigWidths[0] = 4.92f;
            middleBigWidths[1] = 1.08f;
            PdfPTable tuBabelBigTableMiddle = new PdfPTable(middleBigWidths);
            tuBabelBigTableMiddle.WidthPercentage = 100;
            tuBabelBigTableMiddle.AddCell(tuBabelBigTable);



            PdfPTable tuBabelMidTable = new PdfPTable(1);
            tuBabelMidTable.WidthPercentage = 100;

            if (Pub.SelecPDFModel[2] == 1)
            {
                cell1 = new PdfPCell(new Phrase(""));
                if (Pub.SelecPDFModel[1] == 1)
                {
                    cell1.MinimumHeight = 148;
                }
                else
                {
                    cell1.MinimumHeight = 386;
                }
                cell1.BorderWidth = 0f;
                tuBabelMidTable.AddCell(cell1);
            }

            document.Add(rightMiddleTable);
            // Either flag selects the two-column band.
            if (Pub.SelecPDFModel[1] == 1 | Pub.SelecPDFModel[2] == 1)
            {
                tuBabelBigTableMiddle.AddCell(tuBabelMidTable);
                document.Add(tuBabelBigTableMiddle);
            }
            else
            {
                PdfPTable tuBabelBigTable1 = new PdfPTable(1);
                tuBabelBigTable1.WidthPercentage = 100;
                if (Pub.SelecPDFModel[0] == 1)
                {
                    PdfPTable leftTable = new PdfPTable(2);
                    leftTable.WidthPercentage = 100;
                    int[] leftWidths = new int[2];
                    leftWidths[0] = zoneCount;
                    leftWidths[1] = Math.Max(15 - zoneCount, 0);
                    leftTable.SetWidths(leftWidths);
                    cell1 = new PdfPCell(table);
                    cell1.BorderWidth = 0f;
                    leftTable.AddCell(cell1);

                    cell1 = new PdfPCell(new Phrase("", headFont));
                    cell1.BorderWidth = 0f;
                    cell1.BorderWidthLeft = 1f;
                    leftTable.AddCell(cell1);
                    cell1 = new PdfPCell(leftTable);
                    cell1.BorderWidth = 0f;
                    cell1.BorderWidthLeft = 1f;
                    cell1.BorderWidthRight = 1f;
                    tuBabelBigTable1.AddCell(cell1);
                }
                cell1 = new PdfPCell(table1);
                tuBabelBigTable1.AddCell(cell1);
                document.Add(tuBabelBigTable1);
            }
            //---------temp--------------------------
            ct.AddText(new iTextSharp.text.Paragraph(itemJN, new iTextSharp.text.Font(afont, 18, iTextSharp.text.Font.BOLD)));
            ct.SetSimpleColumn(5, 10, 1000, 735, -38, Element.ALIGN_CENTER);
            ct.Go();
            if (Pub.IfPWI == 1)
            {
                ct.AddText(new iTextSharp.text.Paragraph("PWI:" + Pub.MaxPWI.ToString("0") + "%", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.BOLD)));
                ct.SetSimpleColumn(5, 10, 1600, 735, -38, Element.ALIGN_CENTER);
                ct.Go();
            }
            try
            {
                string imgPaw = Application.StartupPath + @"\Data\White.png";
                iTextSharp.text.Image giw = iTextSharp.text.Image.GetInstance(imgPaw);
                giw.Alignment = iTextSharp.text.Image.TEXTWRAP;
                // White.png spans y 300 to 435 here.
                cb.AddImage(giw, 200, 0, 0, 135, 959, 300);
            }
            catch
            {
            }
            bool ReportPri = false;
            if (Pub.SelecPDFModel[2] == 1)
            {

                try
                {
                    iTextSharp.text.Image giq = iTextSharp.text.Image.GetInstance(userLogoPath);
                    giq.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    cb.AddImage(giq, 182, 0, 0, 135, 968, 180);
                    ReportPri = true;
                }
                catch
                { }
            }
            if (Pub.PieShowAndPrint == 1)
            {
                int PieTemp = 180;
                if (Pub.SelecPDFModel[2] == 1 & ReportPri)
                {
                    PieTemp = 330;
                }
                try
                {
                    string imgPi2 = Application.StartupPath + @"\Data\ReportPie.Png";
                    iTextSharp.text.Image gi2 = iTextSharp.text.Image.GetInstance(imgPi2);
                    gi2.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    cb.AddImage(gi2, 182, 0, 0, 135, 968, PieTemp);
                }
                catch
                {
                }
            }
            string Report_Front = null;
            string Report_Test = null;
            string Report_IPQC = null;

            string ReprintDate = null;
            // Only the print-time text is prepared; the signer lines come entirely from TestTeam,
            // TestTeam1 and TestTeam2 through the shuffle.
            if (Pub.SelecPDFModel[1] == 1)
            {
                string BackT = System.DateTime.Now.ToString();
                if (Pub.UpDateT2 != "" & Pub.UpDateT2 != null)
                {
                    BackT = Pub.UpDateT2;
                }
                if (Pub.WhichLanguage == 1)
                {
                    ReprintDate = "打印时间:" + BackT;
                }
                else if (Pub.WhichLanguage == 2)
                {
                    ReprintDate = "PrintTime:" + BackT;
                }
                else
                {
                    ReprintDate = "打印時間:" + BackT;
                }
            }
            if (Pub.TestTeam != null & Pub.TestTeam != "")
            {
                Report_Front = Pub.TestTeam;
            }
            if (Pub.TestTeam1 == null | Pub.TestTeam1 == "")
            {
                Report_Test = Report_Front;
                Report_Front = "";
            }
            else
            {
                Report_Test = Pub.TestTeam1;
            }
            if (Pub.TestTeam2 == null | Pub.TestTeam2 == "")
            {
                if (Report_Front == "" | Report_Front == null)
                {
                    Report_IPQC = Report_Test;
                    Report_Test = "";
                }
                else
                {
                    Report_IPQC = Report_Front;
                    Report_Front = "";
                }

            }
            else
            {
                Report_IPQC = Pub.TestTeam2;
            }

            // Footer text and signer lines use the same positions as ToPDF16OnLine.
            ct.AddText(new iTextSharp.text.Paragraph(logoname, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(30, 0, 1000, 0, -10, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_Front, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -145, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_Test, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -110, Element.ALIGN_LEFT);
            ct.Go();
            ct.AddText(new iTextSharp.text.Paragraph(Report_IPQC, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
            ct.SetSimpleColumn(960, 0, 1200, 0, -75, Element.ALIGN_LEFT);
            ct.Go();
            if (ReportLanguage == 1)
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -30, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("第一页", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            else if (ReportLanguage == 2)
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -55, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("Page 1", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            else
            {
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -35, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("第一頁", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            //----------------------------------



            if (TableListCount > 17)
            {
                // Page two follows the same rules: measurements from the 17th, at most 29 of them.
                document.NewPage();
                int Width = 2;
                if (TableListCount > 44)
                {
                    Width = 30;
                }
                else
                {
                    Width = TableListCount - 16 + 1;
                }
                PdfPTable table2 = new PdfPTable(Width);
                table2.WidthPercentage = 100;
                int[] widths2 = new int[Width];
                PdfPCell cell2 = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = horizontalHeight };
                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table2.AddCell(cell2);
                int WidthTable3 = 0;
                if (TableListCount > 44)
                {
                    WidthTable3 = 30;
                }
                else
                {
                    WidthTable3 = TableListCount - 16 + 1;
                }
                widths2[0] = 2;
                for (int col = 1; col < WidthTable3; col++)
                {
                    cell2 = new PdfPCell(new Phrase(tempRateTemps[16 + col - 1].Trim(), headFont)) { MinimumHeight = horizontalHeight };
                    cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                    cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    table2.AddCell(cell2);
                    widths2[col] = 5;
                }
                int ii = 0;
                for (int row = 1; row <= TableTopCount; row++)
                {
                    for (int col = 1; col < WidthTable3; col++)
                    {
                        try
                        {
                            if (col == 1)
                            {
                                cell2 = new PdfPCell(new Phrase(tempDataTemps[ii], headFont)) { MinimumHeight = horizontalHeight };
                                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                table2.AddCell(cell2);
                                ii++;
                            }
                            cell2 = new PdfPCell(new Phrase(tempDataTemps[16 * TableTopCount + col * TableTopCount + row - 1], headFont)) { MinimumHeight = horizontalHeight };
                            cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                            cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                            table2.AddCell(cell2);
                        }
                        catch
                        { }
                    }
                }
                document.Add(table2);
                //---------temp--------------------------
                cb.Stroke();
                cb.BeginText();
                cb.SetFontAndSize(bf, 12);
                cb.SetTextMatrix(30, 422);
                cb.SetTextMatrix(1100, 12);
                if (ReportLanguage == 1)
                {
                    ct.AddText(new iTextSharp.text.Paragraph("第二页", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                else if (ReportLanguage == 2)
                {
                    ct.AddText(new iTextSharp.text.Paragraph("Page 2", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                else
                {
                    ct.AddText(new iTextSharp.text.Paragraph("第二頁", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                cb.EndText();
            }
            // The PDF is left at the chosen path; nothing opens it.
            document.Close();
        }

        /// <summary>
        /// Export builder with its own footer layout. It first stores the hidden text box's number
        /// in Pub.VVVV and reads the down temperature line of Report.ort before the up line. Its
        /// labels carry no degree sign, and it draws no LGOG.png image and no PWI line. It places
        /// the signer lines by ReportLanguage without consulting the TestTeam values.
        /// </summary>
        private void ToPDF()
        {
            Pub.VVVV = Convert.ToDouble(textBox1.Text);
            Pub.SelecPDFModel[0] = 1;
            Pub.SelecPDFModel[1] = 1;
            Pub.SelecPDFModel[2] = 1;
            Pub.MCurveInterface.ReportAndShow();
            string SavePath = null;
            SaveFileDialog saveD = new SaveFileDialog();
            saveD.Filter = "pdf 文件(*.pdf)|*.pdf";
            saveD.FilterIndex = 0;
            saveD.RestoreDirectory = true;
            saveD.Title = "导出报表文件到...";
            saveD.FileName = Pub.CurveName;
            // Cancel returns before Report.ort is read or any file is created.
            if (saveD.ShowDialog() == DialogResult.OK)
            {
                SavePath = saveD.FileName;
            }
            else
            {
                return;
            }
            Document document;
            ColumnText ct;
            string textProcessDataJN = "名称";
            string upJN = "上温区";
            string lowJN = "下温区";
            string itemJN = "曲  线  分  析  报  告";

            string ReportTitle = null;
            string userLogoPath = null;
            string probeNamesText = null;
            string probeValuesText = null;
            string UpTemp = null;
            string DownTemp = null;
            int zoneCount = 0;
            int ReportLanguage = 1;
            int TableListCount = 0;
            int TableTopCount = 7;
            //读取锁定设置
            string reportDataFile = Application.StartupPath + @"\Data\Report.ort";
            System.IO.StreamReader s = null;
            string sLine = null;
            if (File.Exists(reportDataFile))
            {
                s = new System.IO.StreamReader(reportDataFile, System.Text.Encoding.UTF8);
                sLine = s.ReadLine();
                while (sLine != null && sLine != "OK")
                {
                    ReportTitle = ReportTitle + sLine + "\r\n";
                    sLine = s.ReadLine();
                }
                userLogoPath = s.ReadLine();
                ReportLanguage = Convert.ToInt32(s.ReadLine());
                Convert.ToInt32(s.ReadLine());
                Convert.ToDouble(s.ReadLine());
                Convert.ToDouble(s.ReadLine());
                zoneCount = Convert.ToInt32(s.ReadLine());
                // Here the line after the zone count is taken as DownTemp and the next line as
                // UpTemp, the reverse of the order the other builders use for these two lines.
                DownTemp = s.ReadLine();
                UpTemp = s.ReadLine();
                TableListCount = Convert.ToInt32(s.ReadLine());
                TableTopCount = Convert.ToInt32(s.ReadLine());
                probeNamesText = s.ReadLine();
                probeValuesText = s.ReadLine();
            }
            s.Close();
            if (zoneCount < 3)
            {
                for (int i0 = zoneCount; i0 < 3; i0++)
                {
                    DownTemp = DownTemp + " ";
                    UpTemp = UpTemp + " ";
                }
                zoneCount = 3;
            }
            string[] UpTemps = new string[zoneCount];
            string[] DownTemps = new string[zoneCount];
            string[] RateTemps = new string[TableListCount];
            string[] DataTemps = new string[TableTopCount];
            // tempDownTemps feeds the down row and tempUpTemps the up row, so the first of the two
            // file lines prints in the down row.
            string[] tempDownTemps = DownTemp.Split(' ');
            string[] tempUpTemps = UpTemp.Split(' ');
            string[] tempRateTemps = probeNamesText.Split('+');
            string[] tempDataTemps = probeValuesText.Split('+');

            // The labels here carry no degree sign; language 2 prints UpLimit and LowLimit.
            if (ReportLanguage == 1)
            {
                textProcessDataJN = "名称";
                upJN = "上温区";
                lowJN = "下温区";
                itemJN = "曲  线  分  析  报  告";
            }
            else if (ReportLanguage == 2)
            {
                textProcessDataJN = "Name";
                upJN = "UpLimit";
                lowJN = "LowLimit";
                itemJN = "Curve analysis report";
            }
            else
            {
                textProcessDataJN = "名稱";
                upJN = "上溫區";
                lowJN = "下溫區";
                itemJN = "曲  線  分  析  報  告";
            }

            string imgPath = Application.StartupPath + @"\Data\Report.Png";
            document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 29, 29, 40, 25);
            iTextSharp.text.Rectangle layout = new iTextSharp.text.Rectangle(1190, 841);
            document.SetPageSize(layout); //設定pdf頁面大小
            float textBase = document.PageSize.Width / 2; //以PDF寬度做為置中基準線
            float textBase2 = document.PageSize.Height / 2; //以PDF高度做為置中基準線
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(SavePath, FileMode.Create));
            document.Open();
            PdfContentByte cb = writer.DirectContent;
            ct = new ColumnText(cb);
            iTextSharp.text.BaseColor color = new iTextSharp.text.BaseColor(int.Parse("6c423c", System.Globalization.NumberStyles.AllowHexSpecifier));
            BaseFont bf = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

            iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(imgPath);
            gif.Alignment = iTextSharp.text.Image.TEXTWRAP;
            // Chart image placed as in ToPDF16OnLine. This builder draws no LGOG.png, and its
            // title cell has no leading blank lines.
            cb.AddImage(gif, 950, 0, 0, 380, 30, 420);
            BaseFont afont = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
            iTextSharp.text.Font headFont = new iTextSharp.text.Font(afont, 10, iTextSharp.text.Font.NORMAL);
            if (TableTopCount <= 7)
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 11, iTextSharp.text.Font.NORMAL);
            }
            else
            {
                iTextSharp.text.Font recordFont = new iTextSharp.text.Font(afont, 10, iTextSharp.text.Font.NORMAL);
            }
            //--------------------------------------------------------------
            PdfPTable table = new PdfPTable(zoneCount + 1);
            table.WidthPercentage = 100;

            int[] widths = new int[zoneCount + 1];
            widths[0] = 5;

            float horizontalHeight = 18;
            PdfPCell cell = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthTop = 0f, BorderWidthLeft = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                cell = new PdfPCell(new Phrase(zone < Pub.AllStoveName.Length ? Pub.AllStoveName[zone] : "", headFont)) { MinimumHeight = horizontalHeight, BorderWidthTop = 0f, BorderWidthRight = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase(upJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthLeft = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                cell = new PdfPCell(new Phrase(tempUpTemps[zone - 1].ToString(), headFont)) { MinimumHeight = horizontalHeight, BorderWidthRight = 0f, BorderWidthTop = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase(lowJN, headFont)) { MinimumHeight = horizontalHeight, BorderWidthLeft = 0f, BorderWidthBottom = 0f };
            cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.UseAscender = true;
            cell.UseDescender = true;
            table.AddCell(cell);
            for (int zone = 1; zone < zoneCount + 1; zone++)
            {
                cell = new PdfPCell(new Phrase(tempDownTemps[zone - 1].ToString(), headFont)) { MinimumHeight = horizontalHeight, BorderWidthBottom = 0f, BorderWidthRight = 0f, BorderWidthTop = 0f };
                cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.UseAscender = true;
                cell.UseDescender = true;
                table.AddCell(cell);
                widths[zone] = 5;
            }
            table.SetWidths(widths);
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_CENTER;
            table.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            double horizontalHeight1 = 45;
            // Same row-height budget as the other 16 builders: 332.8 points with the zone table,
            // 386.8 without.
            if (Pub.SelecPDFModel[0] == 1)
            {
                horizontalHeight = (float)287.8 / TableTopCount;
                if (horizontalHeight > horizontalHeight1)
                {
                    horizontalHeight = (float)332.8 / (1 + TableTopCount);
                    horizontalHeight1 = horizontalHeight;
                }
            }
            else
            {
                horizontalHeight = (float)341.8 / TableTopCount;
                if (horizontalHeight > horizontalHeight1)
                {
                    horizontalHeight = (float)386.8 / (1 + TableTopCount);
                    horizontalHeight1 = horizontalHeight;
                }
            }
            //---------------------------------------
            int WidthTable = 2;
            if (TableListCount > 17)
            {
                WidthTable = 17;
            }
            else
            {
                WidthTable = TableListCount + 1;
            }
            int[] widths1 = new int[WidthTable];
            PdfPTable table1 = new PdfPTable(WidthTable);
            table1.WidthPercentage = 100;
            int WidthTable1 = 0;
            if (TableListCount > WidthTable - 1)
            {
                WidthTable1 = WidthTable;
            }
            else
            {
                WidthTable1 = TableListCount + 1;
            }
            PdfPCell cell1 = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = (float)horizontalHeight1, BorderWidthLeft = 0f };
            if (Pub.SelecPDFModel[0] == 0)
            {
                cell1.BorderWidthTop = 0f;
            }
            cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table1.AddCell(cell1);
            widths1[0] = 2;
            for (int col = 1; col < WidthTable1; col++)
            {
                cell1 = new PdfPCell(new Phrase(tempRateTemps[col - 1].Trim(), headFont)) { MinimumHeight = (float)horizontalHeight1 };
                cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                if (col == 0)
                {
                    cell1.BorderWidthLeft = 0f;
                }
                else
                {
                    cell1.BorderWidthRight = 0f;
                }
                if (Pub.SelecPDFModel[0] == 0)
                {
                    cell1.BorderWidthTop = 0f;
                }
                if (col == WidthTable1 - 1)
                {
                    cell1.BorderWidthRight = 0f;
                }
                table1.AddCell(cell1);
                widths1[col] = 5;
            }
            for (int row = 1; row <= TableTopCount; row++)
            {
                for (int col = 0; col < WidthTable1; col++)
                {
                    try
                    {
                        cell1 = new PdfPCell(new Phrase(tempDataTemps[col * TableTopCount + row - 1], headFont)) { MinimumHeight = horizontalHeight };
                        cell1.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                        cell1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        if (col == 0)
                        {
                            cell1.BorderWidthLeft = 0f;
                        }
                        else
                        {
                            cell1.BorderWidthRight = 0f;
                        }
                        if (row == TableTopCount)
                        {
                            cell1.BorderWidthBottom = 0f;
                        }
                        table1.AddCell(cell1);
                    }
                    catch
                    { }
                }
            }
            table1.SetWidths(widths1);
            //-----------------------------------------------------------------//
            PdfPTable tuBabelBigTable = new PdfPTable(1);
            tuBabelBigTable.WidthPercentage = 100;
            if (Pub.SelecPDFModel[0] == 1)
            {
                PdfPTable leftTable = new PdfPTable(2);
                leftTable.WidthPercentage = 100;
                int[] leftWidths = new int[2];
                leftWidths[0] = zoneCount;
                leftWidths[1] = Math.Max(15 - zoneCount, 0);
                leftTable.SetWidths(leftWidths);
                cell1 = new PdfPCell(table);
                cell1.BorderWidth = 0f;
                leftTable.AddCell(cell1);

                cell1 = new PdfPCell(new Phrase("", headFont));
                cell1.BorderWidth = 0f;
                cell1.BorderWidthLeft = 1f;
                leftTable.AddCell(cell1);
                cell1 = new PdfPCell(leftTable);
                cell1.BorderWidth = 0f;
                tuBabelBigTable.AddCell(cell1);
            }
            cell1 = new PdfPCell(table1);
            cell1.BorderWidth = 0f;
            tuBabelBigTable.AddCell(cell1);
            PdfPTable rightMiddleTable = new PdfPTable(2);
            float[] rightMiddleWidths = new float[2];
            rightMiddleWidths[0] = 4.56f;
            rightMiddleWidths[1] = 1f;
            rightMiddleTable.SetWidths(rightMiddleWidths);
            rightMiddleTable.WidthPercentage = 100;
            cell1 = new PdfPCell(new Phrase(""));
            cell1.MinimumHeight = 385f;
            rightMiddleTable.AddCell(cell1);

            headFont = new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL);

            // The title starts at the top of its cell, since this builder draws nothing above it.
            cell1 = new PdfPCell(new Phrase(ReportTitle, headFont));
            cell1.BorderWidthBottom = 0;
            cell1.MinimumHeight = 385f;
            rightMiddleTable.AddCell(cell1);

            float[] middleBigWidths = new float[2];
            middleBigWidths[0] = 4.92f;
            middleBigWidths[1] = 1.08f;
            PdfPTable tuBabelBigTableMiddle = new PdfPTable(middleBigWidths);
            tuBabelBigTableMiddle.WidthPercentage = 100;
            tuBabelBigTableMiddle.AddCell(tuBabelBigTable);

            PdfPTable tuBabelMidTable = new PdfPTable(1);
            tuBabelMidTable.WidthPercentage = 100;

            if (Pub.SelecPDFModel[2] == 1)
            {
                cell1 = new PdfPCell(new Phrase(""));
                if (Pub.SelecPDFModel[1] == 1)
                {
                    cell1.MinimumHeight = 148;
                }
                else
                {
                    cell1.MinimumHeight = 386;
                }
                cell1.BorderWidth = 0f;
                tuBabelMidTable.AddCell(cell1);
            }

            document.Add(rightMiddleTable);
            if (Pub.SelecPDFModel[1] == 1 | Pub.SelecPDFModel[2] == 1)
            {
                tuBabelBigTableMiddle.AddCell(tuBabelMidTable);
                document.Add(tuBabelBigTableMiddle);
            }
            else
            {
                PdfPTable tuBabelBigTable1 = new PdfPTable(1);
                tuBabelBigTable1.WidthPercentage = 100;
                if (Pub.SelecPDFModel[0] == 1)
                {
                    PdfPTable leftTable = new PdfPTable(2);
                    leftTable.WidthPercentage = 100;
                    int[] leftWidths = new int[2];
                    leftWidths[0] = zoneCount;
                    leftWidths[1] = Math.Max(15 - zoneCount, 0);
                    leftTable.SetWidths(leftWidths);
                    cell1 = new PdfPCell(table);
                    cell1.BorderWidth = 0f;
                    leftTable.AddCell(cell1);

                    cell1 = new PdfPCell(new Phrase("", headFont));
                    cell1.BorderWidth = 0f;
                    cell1.BorderWidthLeft = 1f;
                    leftTable.AddCell(cell1);
                    cell1 = new PdfPCell(leftTable);
                    cell1.BorderWidth = 0f;
                    cell1.BorderWidthLeft = 1f;
                    cell1.BorderWidthRight = 1f;
                    tuBabelBigTable1.AddCell(cell1);
                }
                cell1 = new PdfPCell(table1);
                tuBabelBigTable1.AddCell(cell1);
                document.Add(tuBabelBigTable1);
            }
            // Title baseline near 773, centred over x 5 to 1000; no PWI line follows in this
            // builder.
            ct.AddText(new iTextSharp.text.Paragraph(itemJN, new iTextSharp.text.Font(afont, 18, iTextSharp.text.Font.BOLD)));
            ct.SetSimpleColumn(5, 10, 1000, 735, -38, Element.ALIGN_CENTER);
            ct.Go();
            try
            {
                string imgPaw = Application.StartupPath + @"\Data\White.png";
                iTextSharp.text.Image giw = iTextSharp.text.Image.GetInstance(imgPaw);
                giw.Alignment = iTextSharp.text.Image.TEXTWRAP;
                cb.AddImage(giw, 200, 0, 0, 135, 959, 300);
            }
            catch
            {
            }
            bool ReportPri = false;
            if (Pub.SelecPDFModel[2] == 1)
            {
                try
                {
                    iTextSharp.text.Image giq = iTextSharp.text.Image.GetInstance(userLogoPath);
                    giq.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    cb.AddImage(giq, 182, 0, 0, 135, 968, 180);
                    ReportPri = true;
                }
                catch
                { }
            }
            if (Pub.PieShowAndPrint == 1)
            {
                int PieTemp = 180;
                if (Pub.SelecPDFModel[2] == 1 & ReportPri)
                {
                    PieTemp = 330;
                }
                try
                {
                    string imgPi2 = Application.StartupPath + @"\Data\ReportPie.Png";
                    iTextSharp.text.Image gi2 = iTextSharp.text.Image.GetInstance(imgPi2);
                    gi2.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    cb.AddImage(gi2, 182, 0, 0, 135, 968, PieTemp);
                }
                catch
                {
                }
            }
            string Report_Front = null;
            string Report_Test = null;
            string Report_IPQC = null;
            string ReprintDate = null;
            // The labels preset from Pub.WhichLanguage print as they are, because this builder
            // never reads the TestTeam values.
            if (Pub.SelecPDFModel[1] == 1)
            {
                string BackT = System.DateTime.Now.ToString();
                if (Pub.UpDateT2 != "" & Pub.UpDateT2 != null)
                {
                    BackT = Pub.UpDateT2;
                }
                if (Pub.WhichLanguage == 1)
                {
                    Report_Front = "测试员:" + Pub.Testor;
                    Report_Test = "审核员:";
                    Report_IPQC = "IPQC:";
                    ReprintDate = "打印时间:" + BackT;
                }
                else if (Pub.WhichLanguage == 2)
                {
                    Report_Front = "Testor:" + Pub.Testor;
                    Report_Test = "Assessor:";
                    Report_IPQC = "IPQC:";
                    ReprintDate = "PrintTime:" + BackT;
                }
                else
                {
                    Report_Front = "測試員:" + Pub.Testor;
                    Report_Test = "審核員:";
                    Report_IPQC = "IPQC:";
                    ReprintDate = "打印時間:" + BackT;
                }
            }
            // Footer offsets depend on ReportLanguage. Languages 1 and 2 put the signer baselines
            // near 150, 115 and 85 and the print time at 55; other values use 146, 109 and 72,
            // with the print time at 35.
            if (ReportLanguage == 1)
            {
                ct.AddText(new iTextSharp.text.Paragraph(logoname, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(30, 0, 1000, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(Report_Front, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -150, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(Report_Test, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -115, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(Report_IPQC, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -85, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -55, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("第一页", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            else if (ReportLanguage == 2)
            {
                ct.AddText(new iTextSharp.text.Paragraph(logoname, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(30, 0, 1000, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(Report_Front, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -150, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(Report_Test, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -115, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(Report_IPQC, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -85, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -55, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("Page 1", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            else
            {
                ct.AddText(new iTextSharp.text.Paragraph(logoname, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(30, 0, 1000, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(Report_Front, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -146, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(Report_Test, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -109, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(Report_IPQC, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -72, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph(ReprintDate, new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(960, 0, 1200, 0, -35, Element.ALIGN_LEFT);
                ct.Go();
                ct.AddText(new iTextSharp.text.Paragraph("第一頁", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                ct.Go();
            }
            cb.EndText();
            //----------------------------------

            if (TableListCount > 17)
            {
                // Page two follows the same rules as the other builders, capped at 29 extra
                // measurements.
                document.NewPage();
                int Width = 2;
                if (TableListCount > 44)
                {
                    Width = 30;
                }
                else
                {
                    Width = TableListCount - 16 + 1;
                }
                PdfPTable table2 = new PdfPTable(Width);
                table2.WidthPercentage = 100;
                int[] widths2 = new int[Width];
                PdfPCell cell2 = new PdfPCell(new Phrase(textProcessDataJN, headFont)) { MinimumHeight = horizontalHeight };
                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table2.AddCell(cell2);
                int WidthTable3 = 0;
                if (TableListCount > 44)
                {
                    WidthTable3 = 30;
                }
                else
                {
                    WidthTable3 = TableListCount - 16 + 1;
                }
                widths2[0] = 2;
                for (int col = 1; col < WidthTable3; col++)
                {
                    cell2 = new PdfPCell(new Phrase(tempRateTemps[16 + col - 1].Trim(), headFont)) { MinimumHeight = horizontalHeight };
                    cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                    cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    table2.AddCell(cell2);
                    widths2[col] = 5;
                }
                int ii = 0;
                for (int row = 1; row <= TableTopCount; row++)
                {
                    for (int col = 1; col < WidthTable3; col++)
                    {
                        try
                        {
                            if (col == 1)
                            {
                                cell2 = new PdfPCell(new Phrase(tempDataTemps[ii], headFont)) { MinimumHeight = horizontalHeight };
                                cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                                table2.AddCell(cell2);
                                ii++;
                            }
                            cell2 = new PdfPCell(new Phrase(tempDataTemps[16 * TableTopCount + col * TableTopCount + row - 1], headFont)) { MinimumHeight = horizontalHeight };
                            cell2.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                            cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                            table2.AddCell(cell2);
                        }
                        catch
                        { }
                    }
                }
                document.Add(table2);
                cb.Stroke();
                cb.BeginText();
                cb.SetFontAndSize(bf, 12);
                cb.SetTextMatrix(30, 422);
                cb.SetTextMatrix(1100, 12);
                if (ReportLanguage == 1)
                {
                    ct.AddText(new iTextSharp.text.Paragraph("第二页", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                else if (ReportLanguage == 2)
                {
                    ct.AddText(new iTextSharp.text.Paragraph("Page 2", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                else
                {
                    ct.AddText(new iTextSharp.text.Paragraph("第二頁", new iTextSharp.text.Font(afont, 12, iTextSharp.text.Font.NORMAL)));
                    ct.SetSimpleColumn(1150, 0, 1100, 0, -10, Element.ALIGN_LEFT);
                    ct.Go();
                }
                cb.EndText();
            }
            // Closes the PDF; as in the other export builders, nothing opens it afterward.
            document.Close();
        }

        /// <summary>
        /// Converts a ListView into a legacy iTextSharp Table: one light-gray header cell per
        /// ListView column, then each item's sub-item texts, all in 10-point text from the same
        /// simsun face. Cells fill the table's four columns in the order they are added, wrapping
        /// to a new row after every fourth.
        /// </summary>
        private iTextSharp.text.Table AddTable(ListView lvi)
        {
            BaseFont baseFont = BaseFont.CreateFont(Application.StartupPath + @"\Data\simsun.ttc,1", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
            iTextSharp.text.Font font = new iTextSharp.text.Font(baseFont, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Table table = new iTextSharp.text.Table(4);
            table.BorderWidth = 0f;
            table.BorderColor = new iTextSharp.text.BaseColor(255, 0, 0);
            table.Cellpadding = 1f;
            // TableFitsPage asks iText to move the whole table to the next page rather than split
            // it when it does not fit.
            table.TableFitsPage = true;
            for (int col = 0; col != lvi.Columns.Count; col++)
            {
                iTextSharp.text.Cell headerCell = new iTextSharp.text.Cell(new Phrase(lvi.Columns[col].Text, font));
                headerCell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                table.AddCell(headerCell);
                table.EndHeaders();
            }
            // Both loops compare with != against the counts, so an empty ListView returns a table
            // holding only the header cells.
            for (int row = 0; row != lvi.Items.Count; row++)
            {
                for (int col = 0; col != lvi.Columns.Count; col++)
                {
                    // Each item needs one sub-item per column; an item with fewer makes the
                    // SubItems indexer throw ArgumentOutOfRangeException.
                    table.AddCell(new Phrase(lvi.Items[row].SubItems[col].Text, font));
                }
            }
            return table;
        }

        /// <summary>
        /// Swaps in the highlighted button image from Pic under the startup path and disposes the
        /// one it replaces. If the file cannot be loaded, the current image stays.
        /// </summary>
        private void BReport_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Image old = BReport.Image;
                BReport.Image = System.Drawing.Image.FromFile(Application.StartupPath + @"\Pic\8_b.png");
                // Image.FromFile keeps the file locked and holds GDI+ resources until the image is
                // disposed, so the replaced image is released here.
                if (old != null) old.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Restores Pic\8.png with the same swap-and-dispose steps as the enter handler. If the
        /// file cannot be loaded, the highlighted image remains.
        /// </summary>
        private void BReport_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Image old = BReport.Image;
                BReport.Image = System.Drawing.Image.FromFile(Application.StartupPath + @"\Pic\8.png");
                if (old != null) old.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Shows Pic\9_b.png on hover. A failed load throws before the old image is touched, so the
        /// current image stays and is not disposed.
        /// </summary>
        private void button1_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // old is captured before the assignment, so the button never refers to an image
                // that has already been disposed.
                System.Drawing.Image old = button1.Image;
                button1.Image = System.Drawing.Image.FromFile(Application.StartupPath + @"\Pic\9_b.png");
                if (old != null) old.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Restores Pic\9.png when the pointer leaves.
        /// </summary>
        private void button1_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Image old = button1.Image;
                button1.Image = System.Drawing.Image.FromFile(Application.StartupPath + @"\Pic\9.png");
                if (old != null) old.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Shows Pic\7_b.png on hover, using the same swap-and-dispose steps as the other buttons.
        /// </summary>
        private void button2_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Image old = button2.Image;
                button2.Image = System.Drawing.Image.FromFile(Application.StartupPath + @"\Pic\7_b.png");
                if (old != null) old.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Restores Pic\7.png when the pointer leaves.
        /// </summary>
        private void button2_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Image old = button2.Image;
                button2.Image = System.Drawing.Image.FromFile(Application.StartupPath + @"\Pic\7.png");
                if (old != null) old.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Sets the tooltip texts and caption from Pub.WhichLanguage, then counts the visible rows
        /// of TestResultView into Pub.HowLine for the two PDF click handlers. A language other than
        /// 1, 2 or 3 keeps the texts set in InitializeComponent.
        /// </summary>
        private void SelectReport_Load(object sender, EventArgs e)
        {
            if (Pub.WhichLanguage == 1)
            {
                toolTip1.SetToolTip(BReport, "预览与打印");
                toolTip1.SetToolTip(button1, "导出PDF");
                toolTip1.SetToolTip(button2, "打印PDF");
                toolTip1.SetToolTip(button3, "退出");
                this.Text = "输出";
            }
            else if (Pub.WhichLanguage == 2)
            {
                toolTip1.SetToolTip(BReport, "Preview And Print");
                toolTip1.SetToolTip(button1, "Export PDF");
                toolTip1.SetToolTip(button2, "Print PDF");
                toolTip1.SetToolTip(button3, "Exit");
                this.Text = "Output Report";
            }
            else if (Pub.WhichLanguage == 3)
            {
                toolTip1.SetToolTip(BReport, "預覽與列印");
                toolTip1.SetToolTip(button1, "導出PDF");
                toolTip1.SetToolTip(button2, "列印PDF");
                toolTip1.SetToolTip(button3, "退出");
                this.Text = "輸出";
            }
            // Pub.HowLine is reset first, so opening the form again does not add to an old total.
            Pub.HowLine = 0;
            // Counting starts at row index 1, so row 0 is never counted. Example: a grid of 20
            // rows with 3 hidden gives 16 if row 0 is visible.
            for (int row = 1; row < Pub.MCurveInterface.TestResultView.Rows.Count; row++)
            {
                if (Pub.MCurveInterface.TestResultView.Rows[row].Visible)
                {
                    Pub.HowLine++;
                }
            }
        }

        /// <summary>
        /// Shows Pic\11_b.png on hover for the exit button.
        /// </summary>
        private void button3_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Image old = button3.Image;
                button3.Image = System.Drawing.Image.FromFile(Application.StartupPath + @"\Pic\11_b.png");
                if (old != null) old.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Restores Pic\11.png when the pointer leaves.
        /// </summary>
        private void button3_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Image old = button3.Image;
                button3.Image = System.Drawing.Image.FromFile(Application.StartupPath + @"\Pic\11.png");
                if (old != null) old.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// Exit button handler; it only closes this form and leaves Pub state as it is.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the ToolTip created in InitializeComponent, so disposing the
			// container removes the tooltip along with the form.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Designer-built layout: four flat 99 × 61 image buttons in a 2 × 2 grid anchored
		/// top-right, a balloon tooltip, and a hidden text box preset to 980, all in a fixed 256 ×
		/// 222 tool window centred on screen. Click and hover handlers are wired here; the tooltip
		/// texts set here are replaced in Load for languages 1 to 3.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectReport));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.BReport = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// toolTip1
			// 
			this.toolTip1.IsBalloon = true;
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button2.BackColor = System.Drawing.Color.Transparent;
			this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button2.FlatAppearance.BorderSize = 0;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
			this.button2.Location = new System.Drawing.Point(25, 120);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(99, 61);
			this.button2.TabIndex = 122;
			this.toolTip1.SetToolTip(this.button2, "导出EXCEL");
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button2.MouseEnter += new System.EventHandler(this.button2_MouseEnter);
			this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.BackColor = System.Drawing.Color.Transparent;
			this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.Location = new System.Drawing.Point(130, 39);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(99, 61);
			this.button1.TabIndex = 121;
			this.toolTip1.SetToolTip(this.button1, "导出PDF");
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
			this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
			// 
			// BReport
			// 
			this.BReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BReport.BackColor = System.Drawing.Color.Transparent;
			this.BReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.BReport.FlatAppearance.BorderSize = 0;
			this.BReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BReport.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BReport.Image = ((System.Drawing.Image)(resources.GetObject("BReport.Image")));
			this.BReport.Location = new System.Drawing.Point(25, 39);
			this.BReport.Name = "BReport";
			this.BReport.Size = new System.Drawing.Size(99, 61);
			this.BReport.TabIndex = 120;
			this.toolTip1.SetToolTip(this.BReport, "预览与打印");
			this.BReport.UseVisualStyleBackColor = false;
			this.BReport.Click += new System.EventHandler(this.BReport_Click);
			this.BReport.MouseEnter += new System.EventHandler(this.BReport_MouseEnter);
			this.BReport.MouseLeave += new System.EventHandler(this.BReport_MouseLeave);
			// 
			// button3
			// 
			this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button3.BackColor = System.Drawing.Color.Transparent;
			this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button3.FlatAppearance.BorderSize = 0;
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
			this.button3.Location = new System.Drawing.Point(130, 120);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(99, 61);
			this.button3.TabIndex = 123;
			this.toolTip1.SetToolTip(this.button3, "导出PDF");
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button3.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
			this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(104, 101);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(49, 21);
			this.textBox1.TabIndex = 124;
			this.textBox1.Text = "980";
			this.textBox1.Visible = false;
			// 
			// SelectReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(256, 222);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.BReport);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "输出";
			this.Load += new System.EventHandler(this.SelectReport_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
    }
}    
