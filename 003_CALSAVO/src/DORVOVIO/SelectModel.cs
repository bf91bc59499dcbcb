/*
 * Collects which report sections to print, stores those choices and a typed number in the shared
 * CALSAVO.Pub state, and writes a landscape curve-analysis PDF with iTextSharp. SelectModel_Load
 * translates the captions. button1_Click does the rest in one pass: it sets the flags, calls
 * MCurveInterface.ReportAndShow, asks for a target path, reads Data\Report.ort by position, then
 * builds the page from nested tables plus images and text placed at fixed coordinates. Every
 * layout branch tests the SelecPDFModel flags set earlier in the same click, so that step must
 * stay ahead of the table building. More than 17 probes add a second page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DORVOVIO
{
    /// <summary>
    /// Dialog that chooses the report sections. Its button stores the choices in CALSAVO.Pub and writes
    /// the landscape PDF.
    /// </summary>
    public class SelectModel : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent creates the controls with Chinese default captions, and
        /// SelectModel_Load then swaps them for the set chosen by CALSAVO.Pub.WhichLanguage.
        /// </summary>
        public SelectModel()
        {
            InitializeComponent();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Runs the whole export. The flags and the ReportAndShow call happen before the save
        /// dialog, so cancelling still leaves CALSAVO.Pub changed while no file is written. Once a
        /// path is chosen, values come from Report.ort. Tables are then added to the document in
        /// flow order, images and text are drawn at absolute positions, and the document and the
        /// dialog are closed. An exception at any step skips both closing calls at the end.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Text that is not a number leaves Pub.VVVV as it was; the reports read past that line.
            double value;
            if (double.TryParse(textBox1.Text, out value)) CALSAVO.Pub.VVVV = value;
            // Flags are reset on every click because CALSAVO.Pub keeps them between exports. Index 0 is
            // the zone table, 1 remarks and signatures, 2 the product picture; 1 means selected.
            CALSAVO.Pub.SelecPDFModel[0] = 0;
            CALSAVO.Pub.SelecPDFModel[1] = 0;
            CALSAVO.Pub.SelecPDFModel[2] = 0;
            if (checkBox1.Checked)
            {
                CALSAVO.Pub.SelecPDFModel[0] = 1;
            }
            if (checkBox2.Checked)
            {
                CALSAVO.Pub.SelecPDFModel[1] = 1;
            }
            if (checkBox3.Checked)
            {
                CALSAVO.Pub.SelecPDFModel[2] = 1;
            }
            // Called before the file dialog, so it runs whether or not the user goes on to save.
            CALSAVO.Pub.MCurveInterface.ReportAndShow();
            string path = null;
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "pdf 文件(*.pdf)|*.pdf";
            saveDialog.FilterIndex = 0;
            saveDialog.RestoreDirectory = true;
            saveDialog.Title = "导出报表文件到...";
            // The suggested file name is the current curve name, and the filter lists only .pdf
            // files.
            saveDialog.FileName = CALSAVO.Pub.CurveName;

            // Cancel returns here. No PDF is created, but the flags and VVVV set above stay in
            // CALSAVO.Pub.
            if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                path = saveDialog.FileName;
            }
            else
            {
                return;
            }
            //读取报表数据
            string Reflowname = "名称";
            string upChQu = "上温区";
            string dnChQu = "下温区";
            string reportTitle = "曲  线  分  析  报  告";
            string Productname = null;
            string imgPics = null;
            string dnLimitText = "";
            string upLimitText = "";
            string probeNamesText = "";
            string probeValuesText = "";
            int NumOfStoves = 0;
            int reportLanguage = 1;
            int probeCount = 0;
            // rowCount divides the available height below. A value of 0 raises no error, because
            // double division gives infinity, which exceeds 45 and takes the even split: 332.8 /
            // (1 + 0) = 332.8 with the zone table shown.
            int rowCount = 7;
            double speed = 0d;
            // Resolved under the Data folder next to the executable, like the font and every image
            // file used below.
            string reportFile = Application.StartupPath + "\\Data\\Report.ort";
            System.IO.StreamReader reader = null;
            string line = null;
            // Report.ort is read strictly by position. It holds product name lines up to an "OK"
            // line, then image path, language code, two values that are read and dropped, speed,
            // zone count, upper limits, lower limits, probeCount, rowCount, probe names and probe
            // values. Adding or removing a read shifts every later field.
            if (System.IO.File.Exists(reportFile))
            {
                using (reader = new System.IO.StreamReader(reportFile, System.Text.Encoding.UTF8))
                {
                    line = reader.ReadLine();
                    // Each line before the "OK" marker is appended with a CRLF, so the product
                    // name keeps its line breaks in the side cell. If the first line is "OK",
                    // Productname stays null. If no "OK" line exists, the loop consumes the whole
                    // file and every later field reads null.
                    while (line != null && line != "OK")
                    {
                        Productname = Productname + line + "\r\n";
                        line = reader.ReadLine();
                    }
                    // Path of the product picture. It is opened only when the picture option is
                    // checked, and a failure to load it there is swallowed.
                    imgPics = reader.ReadLine();
                    reportLanguage = Convert.ToInt32(reader.ReadLine());
                    // The two dropped values are still parsed, so they must be numeric or absent.
                    Convert.ToInt32(reader.ReadLine());
                    Convert.ToDouble(reader.ReadLine());
                    speed = Convert.ToDouble(reader.ReadLine());
                    NumOfStoves = Convert.ToInt32(reader.ReadLine());
                    // Upper and lower limits are separated by single spaces, one entry per zone,
                    // in zone order.
                    upLimitText = reader.ReadLine();
                    dnLimitText = reader.ReadLine();
                    probeCount = Convert.ToInt32(reader.ReadLine());
                    rowCount = Convert.ToInt32(reader.ReadLine());
                    probeNamesText = reader.ReadLine();
                    probeValuesText = reader.ReadLine();
                }
            }
            // Two spaces in a row produce an empty entry and shift later zones one column to the
            // right. The zone table reads entries 0 to NumOfStoves − 1 of each array, so each line
            // needs at least NumOfStoves entries or indexing throws.
            string[] dnLimit = dnLimitText.Split(new char[] { ' ' });
            string[] upLimit = upLimitText.Split(new char[] { ' ' });
            // Names and values are '+'-separated. The value list is indexed as blocks of
            // rowCount entries.
            string[] probeNames = probeNamesText.Split(new char[] { '+' });
            string[] probeValues = probeValuesText.Split(new char[] { '+' });
            // Value 1 restates the defaults above and 2 gives English labels. Any other value,
            // including 0 from a missing line, takes the third set.
            if (reportLanguage == 1)
            {
                Reflowname = "名称";
                upChQu = "上温区";
                dnChQu = "下温区";
                reportTitle = "曲  线  分  析  报  告";
            }
            else if (reportLanguage == 2)
            {
                Reflowname = "Name";
                upChQu = "UpLimit";
                dnChQu = "LowLimit";
                reportTitle = "Curve analysis report";
            }
            else
            {
                Reflowname = "名稱";
                upChQu = "上溫區";
                dnChQu = "下溫區";
                reportTitle = "曲  線  分  析  報  告";
            }
            //以下为生成PDF
            iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 29, 29, 40, 25); //A4纸的大小
            // The document was created with A4 size and margins of 29 left and right, 40 top and
            // 25 bottom. This 1190-wide by 841-high rectangle replaces only the size; the margins
            // stay.
            iTextSharp.text.Rectangle pageSize = new iTextSharp.text.Rectangle(1190, 841);
            // Set before Open, so the very first page already uses the landscape size.
            document.SetPageSize(pageSize); //自定义的纸张大小
            float halfPageWidth = document.PageSize.Width / 2; //页面宽度
            float halfPageHeight = document.PageSize.Height / 2; //页面高度
            //创建文档书写器
            iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, new System.IO.FileStream(path, System.IO.FileMode.Create));
            // The writer above opens the chosen path with FileMode.Create, replacing any existing
            // file. That stream stays open until document.Close at the end of the method.
            document.Open(); //打开文件
            // DirectContent draws at absolute page coordinates with the origin at the bottom-left
            // and ignores the table flow. That is why images and footer text are positioned by
            // numbers instead of being added to the document.
            iTextSharp.text.pdf.PdfContentByte directContent = writer.DirectContent;

            // One ColumnText serves the title and every footer line. Each use adds a paragraph,
            // sets the column rectangle and leading, and then Go writes and consumes that text.
            iTextSharp.text.pdf.ColumnText mycol = new iTextSharp.text.pdf.ColumnText(directContent); //分栏

            iTextSharp.text.BaseColor mycolor = new iTextSharp.text.BaseColor(Int32.Parse("6c423c", System.Globalization.NumberStyles.AllowHexSpecifier));

            //创建字体
            iTextSharp.text.pdf.BaseFont baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(Application.StartupPath + "\\Data\\simsun.ttc,1",
                                                                                              "Identity-H", iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED);
            string filename_test = Application.StartupPath + "\\Data\\Report.Png";
            // Report.Png is loaded outside any try block, so a missing file stops the export. The
            // other images further down are guarded instead.
            iTextSharp.text.Image pic_test = iTextSharp.text.Image.GetInstance(filename_test);
            //设置图片的对其方式
            pic_test.Alignment = iTextSharp.text.Image.TEXTWRAP;
            // The matrix scales the image to 950 × 380 points with its lower-left corner at (30,
            // 420), so it covers x 30 to 980 and y 420 to 800.
            directContent.AddImage(pic_test, 950f, 0f, 0f,380f, 30f, 420f);

            // As with baseFont, the ",1" suffix selects the font at index 1 inside the TrueType
            // collection, and Identity-H encoding lets the CJK labels render.
            iTextSharp.text.pdf.BaseFont fornt_Ukai = iTextSharp.text.pdf.BaseFont.CreateFont(Application.StartupPath + "\\Data\\simsun.ttc,1",
                                                                                              "Identity-H", iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED);
            // fontColor32 is the 10-point regular font used by every table cell.
            iTextSharp.text.Font fontColor32 = new iTextSharp.text.Font(fornt_Ukai, 10, 0);
            //文件字体,名称，大小，字体风格
            if (rowCount <= 7) {
                iTextSharp.text.Font fontColor16 = new iTextSharp.text.Font(fornt_Ukai, 11, 0);
            }else{
                iTextSharp.text.Font fontColor16 = new iTextSharp.text.Font(fornt_Ukai, 10, 0);
            }
          
            //列出数据、、、第一个参数表示列数。
            iTextSharp.text.pdf.PdfPTable Table = new iTextSharp.text.pdf.PdfPTable(NumOfStoves + 1);
            // Zone table: one label column plus one column per zone, and three rows for zone
            // names, upper limits and lower limits. With NumOfStoves 0 it holds only the label
            // column.
            Table.WidthPercentage = 100;

            //这句话的作用是让不同列设置不同的宽度
            int[] widths = new int[NumOfStoves + 1];
            // SetWidths needs exactly one entry per column. Entries 1 and up are filled in the
            // lower-limit loop, so every column ends up with the same weight, 5.
            widths[0] = 5;
            // The zone table cells take this 18 before rowheight is reassigned for the probe
            // table. Each cell already holds its own MinimumHeight value, so the later change does
            // not reach them.
            float rowheight = 18;
           
            //控制单元格的宽、高
            iTextSharp.text.pdf.PdfPCell cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(Reflowname, fontColor32));
            cell2.MinimumHeight = rowheight;
            cell2.BorderWidthTop = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
            cell2.BorderWidthLeft = 0;
            cell2.BorderWidthTop = 0;
            //设置Cell的单元格的文字在水平和垂直方向的排列方式
            cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
            cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
            //单元格内的文字自动对齐
            cell2.UseAscender = true;
            cell2.UseDescender = true;
            Table.AddCell(cell2);
            for (int i = 1; i < NumOfStoves + 1;i++ )
            {
                // AllStoveName is read from index 1 to NumOfStoves, so it must hold at least
                // NumOfStoves + 1 entries. Slot 0 is not read here.
                cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(CALSAVO.Pub.AllStoveName[i], fontColor32));
                cell2.MinimumHeight = rowheight;
                cell2.BorderWidthTop = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
                cell2.BorderWidthRight = 0;//right的线宽
                cell2.BorderWidthTop = 0;
                //设置Cell的单元格的文字在水平和垂直方向的排列方式
                cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
                cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
                //单元格内的文字自动对齐
                cell2.UseAscender = true;
                cell2.UseDescender = true;
                Table.AddCell(cell2);
            }
            cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(upChQu, fontColor32));
            cell2.MinimumHeight = rowheight;
            cell2.BorderWidthLeft = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
            cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
            cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
            //单元格内的文字自动对齐
            cell2.UseAscender = true;
            cell2.UseDescender = true;
            Table.AddCell(cell2);
            for (int i = 1; i < NumOfStoves + 1; i++)
            {
                // upLimit[i − 1] fills zone column i. The text is printed as read, without being
                // parsed.
                cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(upLimit[i - 1].ToString(), fontColor32));
                cell2.MinimumHeight = rowheight;
                cell2.BorderWidthRight = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
                cell2.BorderWidthTop = 0;
                //设置Cell的单元格的文字在水平和垂直方向的排列方式
                cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
                cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
                //单元格内的文字自动对齐
                cell2.UseAscender = true;
                cell2.UseDescender = true;
                Table.AddCell(cell2);
            }
            cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dnChQu, fontColor32));
            cell2.MinimumHeight = rowheight;
            cell2.BorderWidthLeft = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
            cell2.BorderWidthBottom = 0;
            //设置Cell的单元格的文字在水平和垂直方向的排列方式
            cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
            cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
            //单元格内的文字自动对齐
            cell2.UseAscender = true;
            cell2.UseDescender = true;
            Table.AddCell(cell2);
            for (int i = 1; i < NumOfStoves + 1; i++)
            {
                // dnLimit[i − 1] fills zone column i, matching the upper-limit row above it.
                cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dnLimit[i-1].ToString(), fontColor32));
                cell2.MinimumHeight = rowheight;
                cell2.BorderWidthBottom = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
                cell2.BorderWidthRight = 0;
                cell2.BorderWidthTop = 0;
                //设置Cell的单元格的文字在水平和垂直方向的排列方式
                cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
                cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
                //单元格内的文字自动对齐
                cell2.UseAscender = true;
                cell2.UseDescender = true;
                Table.AddCell(cell2);
                widths[i] = 5;
            }
            // Must come after the loops, because widths[1..] is only set inside the last one.
            Table.SetWidths(widths); //为表格设置列宽
            Table.DefaultCell.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;

            // 1 is the iText value for centred alignment.
            Table.HorizontalAlignment = 1;
            //设置插入表格的文字对齐方式 
            Table.DefaultCell.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
            // tdheight is the probe table header height. It stays 45 unless the data rows would be
            // taller, in which case the header and the rows share one height.
            float tdheight = (float)45.0;
            if (CALSAVO.Pub.SelecPDFModel[0] == 1)
            {
                // Header plus limit rows always total 386.8 points. With the zone table shown, its
                // three 18-point rows take 54 of them, leaving 332.8. Example: rowCount 7 gives
                // 287.8 / 7 = 41.1 per row, under 45, so the total is 45 + 7 × 41.1 = 332.8. With
                // rowCount 6, 287.8 / 6 = 48 exceeds 45, so header and rows become 332.8 / 7 =
                // 47.5 each, still 332.8.
                rowheight = (float)(287.8 / rowCount);
                if (rowheight > tdheight) {
                    rowheight = (float)(332.8 / (1+rowCount));
                    tdheight = rowheight;
                }
            }
            else
            {
                // Without the zone table the same rule fills the whole 386.8: 341.8 plus the
                // 45-point header, or 386.8 split evenly over rowCount + 1 rows when rows would
                // exceed 45.
                rowheight = (float)(341.8 / rowCount);
                if (rowheight > tdheight) {
                    rowheight = (float)(386.8 / (1 + rowCount));
                    tdheight = rowheight;
                }
            }
      
       //.......................第二个表
            int col_num = 2;
            // The page-one probe table has one label column plus names. Example: probeCount 5
            // gives 6 columns. probeCount 17 gives 18 columns with all 17 names. probeCount 18
            // gives 17 columns with names 0 to 15, and names 16 and 17 move to page two.
            if (probeCount > 17)
            {
                col_num = 17;
            }
            else {
                col_num = probeCount+1;
            }
            int[] widths2 = new int[col_num];

            iTextSharp.text.pdf.PdfPTable ltable = new iTextSharp.text.pdf.PdfPTable(col_num);
            ltable.WidthPercentage = 100;

            // num always ends equal to col_num. With probeCount above 17, col_num is 17 and
            // probeCount exceeds 16. Otherwise col_num − 1 equals probeCount, so the test fails
            // and num becomes probeCount + 1.
            int num = 0;
            if (probeCount > col_num - 1)
            {
                num = col_num;
            }
            else
            {
                num = probeCount + 1;
            }
            //控制单元格的宽、高
            iTextSharp.text.pdf.PdfPCell l_cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(Reflowname, fontColor32));
            // The top-left cell reuses the name label at header height. Its top border is dropped
            // only when the zone table is off.
            l_cell2.MinimumHeight = tdheight;
            l_cell2.BorderWidthLeft = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
            if (CALSAVO.Pub.SelecPDFModel[0] == 0) {
                l_cell2.BorderWidthTop = 0;
            }
            //设置Cell的单元格的文字在水平和垂直方向的排列方式
            l_cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
            l_cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
            ltable.AddCell(l_cell2);
            widths2[0] = 2;
            for (int i = 1; i < num; i++)
            {
                // This header loop has no try block, so probeNames needs at least num − 1 entries.
                l_cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(probeNames[i - 1].Trim(), fontColor32));
                l_cell2.MinimumHeight = tdheight;
                l_cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
                l_cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
                if (i == 0)
                {               
                    l_cell2.BorderWidthLeft = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
                }
                else 
                {
                    l_cell2.BorderWidthRight = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
                }
                if (CALSAVO.Pub.SelecPDFModel[0] == 0)
                {
                    l_cell2.BorderWidthTop = 0;
                }
                // The last name cell also loses its right border.
                if (i == num - 1) {
                    l_cell2.BorderWidthRight = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
                }
               
                ltable.AddCell(l_cell2);
                widths2[i] = 5;
            }
            // Each row holds num cells in order: the row label from block 0, then one value per
            // probe. A skipped cell leaves no gap, because PdfPTable fills cells in sequence, so
            // later values slide one column left.
            for (int j = 1; j <= rowCount; j++)
            {
                for (int i = 0; i < num; i++)
                {
                    try
                    {
                        // probeValues holds one block of rowCount values per column. Block
                        // 0 supplies the row labels and block i the values under probeNames[i -
                        // 1]. Example: rowCount 7, row j 2, column i 3 reads index 3 × 7 + 1 =
                        // 22. An index past the end is swallowed and that cell is not added.
                        l_cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(probeValues[i * rowCount + j - 1], fontColor32));
                        l_cell2.MinimumHeight = rowheight;
                        l_cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
                        l_cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
                        if (i == 0)
                        {
                            l_cell2.BorderWidthLeft = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
                        }
                        else
                        {
                            l_cell2.BorderWidthRight = 0; //TOP的线宽，此处可以为cell上下左右的线条长度
                        }
                        // Only cells in the last data row lose their bottom border.
                        if (j == rowCount){
                            l_cell2.BorderWidthBottom = 0;
                        }
                        ltable.AddCell(l_cell2);
                    }catch{
                    }
                }
            }
            // The label column has weight 2 and each probe weight 5. With 16 names the label takes
            // 2/82 of the width.
            ltable.SetWidths(widths2);
            //.......................第二个表

            iTextSharp.text.pdf.PdfPTable ptable = new iTextSharp.text.pdf.PdfPTable(1);
            // Single-column wrapper that stacks the optional zone table above the probe table. It
            // becomes the left part of ktable below.
            ptable.WidthPercentage = 100;
            if (CALSAVO.Pub.SelecPDFModel[0] == 1)
            {

                iTextSharp.text.pdf.PdfPTable mtable = new iTextSharp.text.pdf.PdfPTable(2);
                mtable.WidthPercentage = 100;
                // The zone table gets NumOfStoves / 15 of the row and a blank bordered cell takes
                // the rest. Example: 8 zones take 8/15. From 15 zones the blank share is 0 and the
                // zone table takes the whole row.
                int[] widths3 = new int[2]{ NumOfStoves, Math.Max(15 - NumOfStoves, 0) };
                mtable.SetWidths(widths3);
                // Wrapping the zone table in a borderless cell leaves visible only the inner
                // table's own borders and the blank cell's 1-point left line.
                iTextSharp.text.pdf.PdfPCell mtbcell = new iTextSharp.text.pdf.PdfPCell(Table);
                mtbcell.BorderWidth = 0;
                mtable.AddCell(mtbcell);

                mtbcell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fontColor32));
                mtbcell.BorderWidth = 0;
                mtbcell.BorderWidthLeft = 1;
                mtable.AddCell(mtbcell);


                // The two-column row is wrapped again in a borderless cell so that ptable keeps a
                // single column.
                mtbcell = new iTextSharp.text.pdf.PdfPCell(mtable);
                mtbcell.BorderWidth = 0;
                ptable.AddCell(mtbcell);

            }
      
            // The probe table always goes into ptable, even when the else branch below builds its
            // own wrapper instead.
            iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(ltable);
            cell.BorderWidth = 0;
            ptable.AddCell(cell);

            // Top band of the page: a blank left cell and the product name on the right, both 385
            // points tall. Content starts below the 40-point top margin at y 801, so the band
            // reaches about y 416. The blank cell frames the area where Report.Png is drawn, y 420
            // to 800. The 4.56 : 1 ratio splits the 1132-point content width into about 928 and
            // 204 points.
            iTextSharp.text.pdf.PdfPTable ctable = new iTextSharp.text.pdf.PdfPTable(2);
            float[] widthsc = new float[2] { 4.56f, 1f };
            ctable.SetWidths(widthsc);
            ctable.WidthPercentage = 100;
            //填充数据,添加内容
            iTextSharp.text.pdf.PdfPCell acell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(""));
            acell.MinimumHeight = 385;
            ctable.AddCell(acell);
            iTextSharp.text.pdf.PdfPCell bcell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(Productname, fontColor32));
            bcell.BorderWidthBottom = 0;
            bcell.MinimumHeight = 385;
            // Productname keeps its CRLF breaks in this cell, and the cell has no bottom border.
            ctable.AddCell(bcell);

            // Band used when remarks or the picture are selected: ptable on the left and qtable on
            // the right. The 4.92 : 1.08 ratio gives about 928 and 204 points, matching the band
            // above.
            float[] widthsxx1 = new float[2] { 4.92f, 1.08f };
            iTextSharp.text.pdf.PdfPTable ktable = new iTextSharp.text.pdf.PdfPTable(widthsxx1);
            ktable.WidthPercentage = 100;

            ktable.AddCell(ptable);

            iTextSharp.text.pdf.PdfPTable qtable = new iTextSharp.text.pdf.PdfPTable(1);
            qtable.WidthPercentage = 100;
            if (CALSAVO.Pub.SelecPDFModel[2] == 1)
            {
                // qcell is a borderless blank spacer that sets the right column's minimum height:
                // 148 points when remarks are also selected, 386 when they are not.
                iTextSharp.text.pdf.PdfPCell qcell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(""));
                if (CALSAVO.Pub.SelecPDFModel[1] == 1)
                {
                    qcell.MinimumHeight = 148;
                }
                else {
                    qcell.MinimumHeight = 386;
                }
                qcell.BorderWidth = 0;
                qtable.AddCell(qcell);
                
            }

            // ctable goes in first so the curve band sits at the top. Exactly one of ktable or
            // lqtable follows beneath it.
            document.Add(ctable);
            // With remarks or the picture on, the data sits in the left part of ktable. With both
            // off, lqtable below gives the tables the full width.
            if (CALSAVO.Pub.SelecPDFModel[1] == 1 | CALSAVO.Pub.SelecPDFModel[2] == 1)
            {
                // qtable holds no cells when only remarks are selected, so the right column is
                // then empty.
                ktable.AddCell(qtable);
                document.Add(ktable);
            }
            else {
                // Full-width variant. The zone table, if selected, is wrapped again with 1-point
                // left and right lines, and the probe table follows in a cell with default
                // borders.
                iTextSharp.text.pdf.PdfPTable lqtable = new iTextSharp.text.pdf.PdfPTable(1);
                lqtable.WidthPercentage = 100;

                if (CALSAVO.Pub.SelecPDFModel[0] == 1)
                {
                    iTextSharp.text.pdf.PdfPTable mtable = new iTextSharp.text.pdf.PdfPTable(2);
                    mtable.WidthPercentage = 100;
                    int[] widths3 = new int[2] { NumOfStoves, Math.Max(15 - NumOfStoves, 0) };
                    mtable.SetWidths(widths3);
                    iTextSharp.text.pdf.PdfPCell mtbcell = new iTextSharp.text.pdf.PdfPCell(Table);
                    mtbcell.BorderWidth = 0;
                    mtable.AddCell(mtbcell);

                    mtbcell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fontColor32));
                    mtbcell.BorderWidth = 0;
                    mtbcell.BorderWidthLeft = 1;
                    mtable.AddCell(mtbcell);


                    mtbcell = new iTextSharp.text.pdf.PdfPCell(mtable);
                    mtbcell.BorderWidth = 0;
                    mtbcell.BorderWidthLeft = 1;
                    mtbcell.BorderWidthRight = 1;
                    lqtable.AddCell(mtbcell);
                }

                cell = new iTextSharp.text.pdf.PdfPCell(ltable);
                lqtable.AddCell(cell);

                document.Add(lqtable);
            }
            
            //设置列的参数
            mycol.AddText(new iTextSharp.text.Paragraph(reportTitle,
                 new iTextSharp.text.Font(fornt_Ukai, 18, 1)));
            //控制列在文档中所在的位置
            mycol.SetSimpleColumn(5, 10, 1100, 735, 202 - 240, iTextSharp.text.Element.ALIGN_CENTER);
            // Writes the title in 18-point bold (style 1), centred between x 5 and 1100. The
            // leading argument 202 − 240 evaluates to −38.
            mycol.Go(); //输出内容

            // White.png is drawn at 200 × 135 points with its corner at (959, 300). Any failure,
            // including a missing file, is swallowed and the page is written without it.
            try
            {
                string filename_test1 = Application.StartupPath + "\\Data\\White.png";
                iTextSharp.text.Image pic_test1 = iTextSharp.text.Image.GetInstance(filename_test1);
                //设置图片的对其方式
                pic_test1.Alignment = iTextSharp.text.Image.TEXTWRAP;
                directContent.AddImage(pic_test1, 200f, 0f, 0f, 135f, 959f, 300f);
            }
            catch { }
            // Records whether the product picture was actually drawn, so that the pie chart moves
            // up only when it was.
            bool isADDPic = false;
            if (CALSAVO.Pub.SelecPDFModel[2] == 1)
            {

                try
                {
                    string filename_picpic =imgPics;
                    iTextSharp.text.Image pic_test2 = iTextSharp.text.Image.GetInstance(filename_picpic);
                    //设置图片的对其方式
                    pic_test2.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    // The picture is 182 × 135 points at (968, 180), covering y 180 to 315.
                    directContent.AddImage(pic_test2, 182f, 0f, 0f, 135f, 968f, 180f);
                    isADDPic = true;
                }
                catch{}
            }
            // When PieShowAndPrint is 1, ReportPie.Png is drawn at the same x and size as the
            // product picture. Example: with the picture drawn, pieY 330 places the pie at y 330
            // to 465, above the picture. Otherwise it takes the picture's slot at y 180.
            if (CALSAVO.Pub.PieShowAndPrint == 1)
            {
                int pieY = 180;
                if (CALSAVO.Pub.SelecPDFModel[2] == 1 & isADDPic)
                {
                    pieY = 330;
                }
                try
                {
                    string filename_pie = Application.StartupPath + "\\Data\\ReportPie.Png";
                    iTextSharp.text.Image pic_test3 = iTextSharp.text.Image.GetInstance(filename_pie);
                    //设置图片的对其方式
                    pic_test3.Alignment = iTextSharp.text.Image.TEXTWRAP;
                    directContent.AddImage(pic_test3, 182f, 0f, 0f, 135f, 968f, pieY);
                }
                catch { }
            }
            // These four stay null when remarks are off, and they are still passed to the footer
            // columns below.
            string prt = null;
            string testorname = null;
            string ssedname = null;
            string ipqcname = null;
            if (CALSAVO.Pub.SelecPDFModel[1] == 1)
            {
                // The print time is the current local time in the current culture's format. It is
                // replaced by UpDateT2 whenever that is neither null nor empty.
                string printTime = System.DateTime.Now.ToString();
                if(!(CALSAVO.Pub.UpDateT2 == "" | CALSAVO.Pub.UpDateT2 == null)){
                    printTime=CALSAVO.Pub.UpDateT2;
                }
                // These labels follow WhichLanguage, while the rest of the page follows reportLanguage
                // from Report.ort, so the two can differ.
                if (CALSAVO.Pub.WhichLanguage == 1)
                {
                    prt = "打印时间:" + printTime;
                    testorname = "测试员:" + CALSAVO.Pub.Testor;
                    ssedname = "审核员:"; //审核员为空
                    ipqcname = "IPQC:";
                }
                else if (CALSAVO.Pub.WhichLanguage == 2)
                {
                    prt = "PrintTime:" + printTime;
                    testorname = "Testor:" + CALSAVO.Pub.Testor;
                    ssedname = "Assessor:"; //审核员为空
                    ipqcname = "IPQC:";
                }
                else
                {
                    prt = "打印時間:" + printTime;
                    testorname = "測試員:" + CALSAVO.Pub.Testor;
                    ssedname = "審核員:"; //审核员为空
                    ipqcname = "IPQC:";
                }
            }
            if (reportLanguage == 1)
            {

                mycol.AddText(new iTextSharp.text.Paragraph("炉子: " + CALSAVO.Pub.StoveName,
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(780, 0, 1200, 0, -393, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph("速度: " + speed + "cm/min",
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(780, 0, 1200, 0, -373, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph("Copyright (C) DORTAVIK :( 2011～2017 )",
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(30, 0, 1000, 0, -10, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(prt,
                            new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -150, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(testorname,
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -120, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(ipqcname,
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -90, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(ssedname,
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -60, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph("第一页",
                               new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(1150, 0, 1100, 0, -10, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容
            }
            else if (reportLanguage == 2)
            {
                mycol.AddText(new iTextSharp.text.Paragraph("Stove: " + CALSAVO.Pub.StoveName,
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(780, 0, 1200, 0, -393, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph("Speed: " + speed + "cm/min",
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(780, 0, 1200, 0, -373, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph("Copyright (C) DORTAVIK :( 2011～2017 )",
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(30, 0, 1000, 0, -10, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(prt,
                            new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -150, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(testorname,
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -120, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(ipqcname,
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -90, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容
                mycol.AddText(new iTextSharp.text.Paragraph(ssedname,
                                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -60, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph("Page 1",
                               new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(1150, 0, 1100, 0, -10, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容



            }
            else
            {


                mycol.AddText(new iTextSharp.text.Paragraph("爐子: " + CALSAVO.Pub.StoveName,
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(780, 0, 1200, 0, -393, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph("速度: " + speed + "cm/min",
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(780, 0, 1200, 0, -373, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph("Copyright (C) DORTAVIK :( 2011～2017 )",
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(30, 0, 1000, 0, -10, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(prt,
                            new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -150, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(testorname,
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -120, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(ipqcname,
                                new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -90, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph(ssedname,
                                        new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(960, 0, 1200, 0, -60, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

                mycol.AddText(new iTextSharp.text.Paragraph("第一頁",
                               new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                //控制列在文档中所在的位置
                mycol.SetSimpleColumn(1150, 0, 1100, 0, -10, iTextSharp.text.Element.ALIGN_LEFT);
                mycol.Go(); //输出内容

            }


            // Beyond the 17 names that fit on page one, more names continue on a second page from
            // probeNames[16], with at most 30 columns. Example: probeCount 20 gives 20 − 16 + 1 = 5
            // columns, the label plus names 16 to 19.
            if (probeCount > 17)
            {
                // Opens page two with the same 1190 × 841 size and margins. The images and
                // absolute texts above stay on page one.
                document.NewPage();
                // Page two is capped at 30 columns. Example: probeCount 44 gives 29 columns, with
                // names 16 to 43. probeCount 45 or more gives 30 columns, with names 16 to 44, and
                // any name past index 44 is not printed.
                if (probeCount > 44)
                {
                    col_num = 30;
                }
                else {
                    col_num = probeCount - 16 + 1;
                }
                int[] widths5 = new int[col_num];
                iTextSharp.text.pdf.PdfPTable ntable = new iTextSharp.text.pdf.PdfPTable(col_num);
                ntable.WidthPercentage = 100;


                //控制单元格的宽、高
                iTextSharp.text.pdf.PdfPCell n_cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(Reflowname, fontColor32));
                // Page-two header cells use the data row height rather than tdheight, and they
                // keep all default borders.
                n_cell2.MinimumHeight = rowheight;
                //设置Cell的单元格的文字在水平和垂直方向的排列方式
                n_cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
                n_cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
                ntable.AddCell(n_cell2);
                // num again equals col_num, so each row below adds one label plus num − 1 values,
                // matching the column count.
                if (probeCount > 44)
                {
                    num = 30;
                }
                else {
                    num = probeCount - 16 + 1;
                }
                widths5[0] = 2;
                for (int i = 1; i < num; i++)
                {
                    n_cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(probeNames[16 + i - 1].Trim(), fontColor32));
                    n_cell2.MinimumHeight = rowheight;
                    n_cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
                    n_cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
                    ntable.AddCell(n_cell2);
                    widths5[i] = 5;
                }
                // labelIndex walks block 0 once per row. It advances only after its label cell is
                // added, so a failed label lookup leaves it unchanged for the next row.
                int labelIndex = 0;
                for (int j = 1; j <= rowCount; j++)
                {
                    for (int i = 1; i < num; i++)
                    {
                        try
                        {
                            if (i == 1)
                            {
                                // Row labels come from block 0 of probeValues, one per row as
                                // labelIndex advances, so page two repeats the labels of page one's first
                                // column.
                                n_cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(probeValues[labelIndex], fontColor32));
                                n_cell2.MinimumHeight = rowheight;
                                n_cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
                                n_cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
                                ntable.AddCell(n_cell2);
                                labelIndex = labelIndex + 1;
                            }


                            // Page two continues the same block layout from block 17. Example:
                            // rowCount 7, i 1, j 1 reads 16 × 7 + 7 + 0 = 119, the first value
                            // of block 17, which sits under probeNames[16].
                            n_cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(probeValues[16 * rowCount + i * rowCount + j - 1], fontColor32));
                            n_cell2.MinimumHeight = rowheight;
                            n_cell2.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_MIDDLE;
                            n_cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
                            ntable.AddCell(n_cell2);
                        }
                        catch
                        {
                        }
                    }
                }
                document.Add(ntable);
                directContent.Stroke();//追加此语句，保证前面的字不脱落。
                directContent.BeginText();
                directContent.SetFontAndSize(baseFont, 12);
                directContent.SetTextMatrix(30, 422);
                directContent.SetTextMatrix(1100, 12);
                // The page-two number goes to the same bottom-right spot as page one's, in the
                // label set chosen by reportLanguage.
                if (reportLanguage == 1)
                {
                    mycol.AddText(new iTextSharp.text.Paragraph("第二页",
                               new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                    //控制列在文档中所在的位置
                    mycol.SetSimpleColumn(1150, 0, 1100, 0, -10, iTextSharp.text.Element.ALIGN_LEFT);
                    mycol.Go(); //输出内容
                }
                else if (reportLanguage == 2)
                {
                    mycol.AddText(new iTextSharp.text.Paragraph("Page 2",
                               new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                    //控制列在文档中所在的位置
                    mycol.SetSimpleColumn(1150, 0, 1100, 0, -10, iTextSharp.text.Element.ALIGN_LEFT);
                    mycol.Go(); //输出内容


                }
                else
                {
                    mycol.AddText(new iTextSharp.text.Paragraph("第二頁",
                               new iTextSharp.text.Font(fornt_Ukai, 12, 0)));
                    //控制列在文档中所在的位置
                    mycol.SetSimpleColumn(1150, 0, 1100, 0, -10, iTextSharp.text.Element.ALIGN_LEFT);
                    mycol.Go(); //输出内容


                }
                directContent.EndText();
            }
            //-------------------------------------------------------------------------
            document.Close();
            // document.Close above writes the end of the PDF and closes the file stream, so it
            // must follow every Add and Go. The dialog then closes itself.
            this.Close();
        }

        /// <summary>
        /// Replaces the designer captions with the set for WhichLanguage: 1 and 2 each have their
        /// own set, and any other value takes the third.
        /// </summary>
        private void SelectModel_Load(object sender, EventArgs e)
        {
            if (CALSAVO.Pub.WhichLanguage == 1)
            {

                this.Text = "选择输出项";
                this.groupBox1.Text = "可选项";
                this.checkBox1.Text = "炉子";
                this.checkBox2.Text = "备注";
                this.checkBox3.Text = "产品图片";
                this.button1.Text = "下一步";
            }
            else if (CALSAVO.Pub.WhichLanguage == 2)
            {
                this.Text = "Select Items to PDF";
                this.groupBox1.Text = "Selected items";
                this.checkBox1.Text = "Stove";
                this.checkBox2.Text = "Remarks";
                this.checkBox3.Text = "ProductPic";
                this.button1.Text = "Next";
            }
            else
            {
                this.Text = "選擇輸出項";
                this.groupBox1.Text = "可選項";
                this.checkBox1.Text = "爐子";
                this.checkBox2.Text = "備註";
                this.checkBox3.Text = "產品圖片";
                this.button1.Text = "下一步";
            }
        }

        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing and not null. base.Dispose then disposes
            // the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(287, 84);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(48, 16);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "备注";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(91, 29);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "炉子";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Location = new System.Drawing.Point(91, 70);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(72, 16);
            this.checkBox3.TabIndex = 3;
            this.checkBox3.Text = "产品图片";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(103, 170);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(62, 40);
            this.button1.TabIndex = 4;
            this.button1.Text = "下一步";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Location = new System.Drawing.Point(12, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 137);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "可选项";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(194, 171);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(49, 21);
            this.textBox1.TabIndex = 6;
            this.textBox1.Text = "980";
            // 
            // SelectModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(261, 222);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SelectModel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择输出项";
            this.Load += new System.EventHandler(this.SelectModel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Remarks option, placed outside the group box. When checked it sets SelecPDFModel[1]; it
        /// starts checked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox2;
        /// <summary>
        /// Zone-table option inside groupBox1. When checked it sets SelecPDFModel[0]; it starts
        /// checked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Product-picture option inside groupBox1. When checked it sets SelecPDFModel[2]; it
        /// starts checked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox3;
        /// <summary>
        /// Its Click event is wired to button1_Click in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Holds checkBox1 and checkBox3 only; checkBox2 sits directly on the form.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Its text goes to CALSAVO.Pub.VVVV on export. The designer default is 980.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;

        #endregion
    }

}
