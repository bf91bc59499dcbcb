/*
 * Builds a fixed-layout curve analysis report in the print preview when the form loads. Form1_Load
 * sends 17 or fewer lines (Pub.HowLine) to Channels17 and more to ChannelsAbove17. Each of them
 * reads a footer line from Data\logoname.txt and the notes, zones and probe values from
 * Data\Report.ort, and sets captions and tooltips by Pub.WhichLanguage. Between StartDoc and
 * EndDoc it places, at fixed coordinates, an image frame, a right-hand column of logos, notes and
 * team names, a zone table and a probe grid, and adds a second page for the probes past the
 * fifteenth when there are more than 16. Both share PrintDocument1, TableLeft, the caption fields
 * and the hidden picture boxes, which only hold images for a moment, and both clear Pub.UpDateT2
 * and Pub.UpDateT1 after page one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using C1.C1PrintDocument;


public partial class FReport : Form
{
    /// <summary>
    /// Load handler wired in InitializeComponent; the whole document is built here before the form
    /// is shown. Pub.HowLine above 17 selects ChannelsAbove17, which gives the probe grid more
    /// height and a smaller font at 23 or more rows; anything else, including 0 or a negative
    /// value, selects Channels17. Only one of the two runs per load, since both start and end the
    /// same PrintDocument1.
    /// </summary>
    [STAThread]
    private void Form1_Load(object sender, System.EventArgs e)
    {
        if (CALSAVO.Pub.HowLine>17)
        {
            ChannelsAbove17();
            return;
        }
        else
        {
            Channels17();
        }       
    }
    /// <summary>
    /// Builds the report for 17 lines or fewer. Page one holds the images, notes, zone table and up
    /// to 16 probes, and page two is added when there are more probes. Input comes from files under
    /// Data beside the executable and from CALSAVO.Pub values.
    /// </summary>
    private void Channels17()
    {

        string MyLicense = "Copyright (C) DORTAVIK :( 2011～2017 )";
        StreamReader srrLicense=null;
        try{
            srrLicense = new StreamReader(System.Windows.Forms.Application.StartupPath + "\\Data\\logoname.txt");
            string strLicense = srrLicense.ReadToEnd();
            string[] strLicenseArr = Regex.Split(strLicense, "\r\n");
            MyLicense = strLicenseArr[0];
        }
        catch{ }

        // When the first try failed before the reader was created, srrLicense is still null and
        // this Close call throws; the empty catch absorbs that too, so a missing logoname.txt
        // never stops the report.
        try{
            srrLicense.Close();
        }
        catch{ }

        // These defaults stand when Report.ort is absent: reportMode 1 gives the
        // simplified-Chinese title and page label, zoneCount and probeCount 0 give an empty zone
        // table and a probe grid with only its label column, and rowCount 7 gives seven value
        // rows.
        string reportNotes=null, userLogoPath=null, upperTempLine=null, probeValueLine=null, lowerTempLine=null, probeNameLine=null;
        int zoneCount=0, reportMode=1, probeCount=0, rowCount=7 ;

        string FileNameStr = System.Windows.Forms.Application.StartupPath + "\\Data\\Report.ort";
        StreamReader MyFReader = null;
        string line;
        if (File.Exists(FileNameStr))
        {
            // The file is read as UTF-8 line by line, and each ReadLine below consumes exactly one
            // line, in the order the notes comment above lists.
            MyFReader = new StreamReader(FileNameStr, System.Text.Encoding.UTF8);
            line = MyFReader.ReadLine();
            // The notes block runs up to a line that is exactly "OK" (or to the end of the file),
            // and each note line is kept with a CRLF appended. The fixed fields follow in this
            // order: logo path, report mode, one int and two doubles that are parsed and then
            // dropped, zone count, upper zone temperatures, lower zone temperatures, probe count,
            // row count, probe names, probe values. A line added or removed shifts every field
            // after it.
            while (line != null && line != "OK")
            {
                reportNotes += (line + "\r\n");
                line = MyFReader.ReadLine();              
            }

            userLogoPath = MyFReader.ReadLine();
            reportMode = Convert.ToInt32(MyFReader.ReadLine());
            Convert.ToInt32(MyFReader.ReadLine());
            Convert.ToDouble(MyFReader.ReadLine());
            Convert.ToDouble(MyFReader.ReadLine());
            zoneCount = Convert.ToInt32(MyFReader.ReadLine());
            upperTempLine = MyFReader.ReadLine();
            lowerTempLine = MyFReader.ReadLine();
            // probeCount decides whether a second page is built (above 16) and how many probe
            // columns each grid gets. rowCount is both the number of value rows per probe and the
            // stride used to index the flat value list.
            probeCount = Convert.ToInt32(MyFReader.ReadLine());
            rowCount = Convert.ToInt32(MyFReader.ReadLine());
            probeNameLine = MyFReader.ReadLine();
            
            probeValueLine = MyFReader.ReadLine();
            MyFReader.Close();
        }
        
        string[] upperTemps = new string[zoneCount];
        string[] lowerTemps = new string[zoneCount];
        string[] probeNames = new string[probeCount];
        string[] allTemp = new string[rowCount];
        // Without Report.ort the arrays keep the sizes of the defaults above: no zones, no probes
        // and rowCount empty rows.
        if (MyFReader != null)
        {
            // Temperatures are separated by single spaces. Two spaces in a row give an empty entry
            // that shifts every later zone one column to the right, and each line must hold at
            // least zoneCount entries, because the zone table reads them by index with no guard.
            upperTemps = upperTempLine.Split(' ');
            lowerTemps = lowerTempLine.Split(' ');
          //探头名称
            // Probe names and probe values are both separated by '+'.
            probeNames = probeNameLine.Split('+');
          //文字
            allTemp = probeValueLine.Split('+');
        }

        // The ToolBar.Buttons indexes below follow the order of the AddRange call in
        // InitializeComponent, so reordering that list moves each tooltip onto a different button.
        c1PrintPreview1.Document = PrintDocument1;
        // A WhichLanguage outside 1, 2 and 3 leaves the window title, the caption fields and the
        // tooltips as the designer and field initializers set them; the field defaults carry no ℃
        // sign.
        if (CALSAVO.Pub.WhichLanguage == 1)
        {
            this.Text = "报表预览";
            StoveName = "名称";
            StoveUpLimit = "上温区℃";
            StoveDownLimit = "下温区℃";
            StoveZoneLen = "长度";
            Name1 = "探头";
            Name2 = "名称";
            BetweenName = "之间";

            c1PrintPreview1.ToolBar.Buttons[1].ToolTipText = "保存";
            c1PrintPreview1.ToolBar.Buttons[3].ToolTipText = "打印";
            c1PrintPreview1.ToolBar.Buttons[10].ToolTipText = "放大";
            c1PrintPreview1.ToolBar.Buttons[11].ToolTipText = "缩小";
            c1PrintPreview1.ToolBar.Buttons[16].ToolTipText = "上一页";
            c1PrintPreview1.ToolBar.Buttons[17].ToolTipText = "下一页";
            c1PrintPreview1.ToolBar.Buttons[26].ToolTipText = "实际大小";
            c1PrintPreview1.ToolBar.Buttons[27].ToolTipText = "全屏";
            c1PrintPreview1.ToolBar.Buttons[28].ToolTipText = "等宽放大";
            c1PrintPreview1.ToolBar.Buttons[29].ToolTipText = "两页显示";
            c1PrintPreview1.ToolBar.Buttons[30].ToolTipText = "四页显示";
        }
        else if (CALSAVO.Pub.WhichLanguage == 2)
        {
            this.Text = "Preview";
            StoveName = "Name";
            StoveUpLimit = "UP℃";
            StoveDownLimit = "Down℃";
            StoveZoneLen = "Length";
            Name1 = "Detector";
            Name2 = "Name";
            BetweenName = "Between";

            c1PrintPreview1.ToolBar.Buttons[1].ToolTipText = "Save";
            c1PrintPreview1.ToolBar.Buttons[3].ToolTipText ="printer";
            c1PrintPreview1.ToolBar.Buttons[10].ToolTipText = "Zoom in";
            c1PrintPreview1.ToolBar.Buttons[11].ToolTipText = "Zoom out";
            c1PrintPreview1.ToolBar.Buttons[16].ToolTipText = "Previous page";
            c1PrintPreview1.ToolBar.Buttons[17].ToolTipText = "Next page";
            c1PrintPreview1.ToolBar.Buttons[26].ToolTipText = "Full size";
            c1PrintPreview1.ToolBar.Buttons[27].ToolTipText = "Full screen";
            c1PrintPreview1.ToolBar.Buttons[28].ToolTipText = "Width enlarge";
            c1PrintPreview1.ToolBar.Buttons[29].ToolTipText = "Two pages show";
            c1PrintPreview1.ToolBar.Buttons[30].ToolTipText = "Four pages show";

        }
        else if (CALSAVO.Pub.WhichLanguage == 3)
        {
            this.Text = "報表預覽";
            StoveName = "名稱";
            StoveUpLimit = "上溫區℃";
            StoveDownLimit = "下溫區℃";
            StoveZoneLen = "長度";
            Name1 = "探頭";
            Name2 = "名稱";
            BetweenName = "之間";

            c1PrintPreview1.ToolBar.Buttons[1].ToolTipText = "保存";
            c1PrintPreview1.ToolBar.Buttons[3].ToolTipText = "列印";
            c1PrintPreview1.ToolBar.Buttons[10].ToolTipText = "放大";
            c1PrintPreview1.ToolBar.Buttons[11].ToolTipText = "縮小";
            c1PrintPreview1.ToolBar.Buttons[16].ToolTipText = "上一頁";
            c1PrintPreview1.ToolBar.Buttons[17].ToolTipText = "下一頁";
            c1PrintPreview1.ToolBar.Buttons[26].ToolTipText = "實際大小";
            c1PrintPreview1.ToolBar.Buttons[27].ToolTipText = "全屏";
            c1PrintPreview1.ToolBar.Buttons[28].ToolTipText = "等寬放大";
            c1PrintPreview1.ToolBar.Buttons[29].ToolTipText = "兩頁顯示";
            c1PrintPreview1.ToolBar.Buttons[30].ToolTipText = "四頁顯示";

        }
         // Everything from here to EndDoc becomes the document. Most objects are placed by
         // RenderDirect calls with explicit coordinates rather than flowing one after another, so
         // moving an object means changing its numbers, not its place in the code.
         PrintDocument1.StartDoc();
        //*************************以下是表头*******************
         RenderTable TableHead = new RenderTable(PrintDocument1);
         TableHead.Columns.AddSome(1);
         TableHead.Body.Rows.AddSome(1);
         TableHead.Columns[0].WidthStr = "27.05cm";
         TableHead.Body.Rows[0].HeightStr = "18.65cm";
        //以下是左边大表格
         TableLeft = new RenderTable(PrintDocument1);
         TableLeft.Columns.AddSome(2);
         TableLeft.Body.Rows.AddSome(1);
        //列宽
         TableLeft.Columns[0].WidthStr = "21.93cm";
         TableLeft.Columns[1].WidthStr = "5.12cm";
        //行高
         TableLeft.Body.Rows[0].HeightStr = "18.76cm";
         TableLeft.StyleTableCell.TextAlignHorz = AlignHorzEnum.Center;
         TableLeft.StyleTableCell.TextAlignVert = AlignVertEnum.Center;
                
         TableLeft.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", 14, FontStyle.Bold);
         TableLeft.StyleTableCell.ImageAlign.AlignHorz = ImageAlignHorzEnum.Center;
         TableLeft.StyleTableCell.ImageAlign.BestFit = true;
         TableLeft.StyleTableCell.ImageAlign.StretchHorz = true;
         TableLeft.StyleTableCell.ImageAlign.StretchVert = false;

      //logo
         RenderImage MyImgF = new RenderImage(PrintDocument1);

         FileStream fstreamF1 = null;
         // Data\Report.Png is opened outside any try block, so the file is required: if it is
         // missing, FileNotFoundException leaves this method before the document is ended.
         fstreamF1 = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Data\\Report.Png", FileMode.Open);
         Bitmap bitmapF = new Bitmap(fstreamF1);
         pictureBox1.Image = bitmapF;
         MyImgF.Image = pictureBox1.Image;
         TableLeft.Body.Cell(0, 0).RenderObject = MyImgF;
         pictureBox1.Image.Dispose();
         fstreamF1.Dispose();
         bitmapF.Dispose();
         MyImgF.Image.Dispose();

      //用户单位的logo
        bool userLogo = false;
        try 
        {
            // The user logo path is the line after "OK" in Report.ort. Any failure to load it
            // leaves userLogo false, which removes a row from the right-hand table.
            MyImgF = new RenderImage(PrintDocument1);
            bitmapF = new Bitmap(userLogoPath);
            pictureBox1.Image = bitmapF;
            MyImgF.Image = pictureBox1.Image;
            userLogo = true;
        }
        catch 
        {
            fstreamF1.Dispose();
            bitmapF.Dispose();
        }

      //饼图
        FileStream fstreamF = null;
        Bitmap bitmap = null;
        bool pieLogo = false;
        RenderImage MyImgF1 = new RenderImage(PrintDocument1);
        // The pie image is used only when Pub.PieShowAndPrint is 1 and Data\ReportPie.Png opens;
        // pieLogo records that success. On failure, whatever was created is disposed and pieLogo
        // stays false, which removes a row from the right-hand table. pictureBox2 is reused later
        // for the bar image, so it is only a holder here.
        if (CALSAVO.Pub.PieShowAndPrint == 1)
        {
            try
            {
                fstreamF = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Data\\ReportPie.Png", FileMode.Open);
                bitmap = new Bitmap(fstreamF);
                pictureBox2.Image = bitmap;
                MyImgF1.Image = pictureBox2.Image;
                pieLogo = true;
            }
            catch
            {
                if (fstreamF != null) fstreamF.Dispose();
                if (bitmap != null) bitmap.Dispose();
            }
        }


        //以下是右边空白logo和文字表格
        FileStream fstreammy = null;
        Bitmap bitmapmy = null;
        RenderImage MyImgmy = new RenderImage(PrintDocument1);
        // Data\LOGO1.png goes in the top cell of the right-hand table. On failure MyImgmy keeps a
        // null Image, and the null check after the cell is filled then skips the disposal of this
        // image.
        try
        {
            fstreammy = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Data\\LOGO1.png", FileMode.Open);
            bitmapmy = new Bitmap(fstreammy);
            pictureBox4.Image = bitmapmy;
            MyImgmy.Image = pictureBox4.Image;
        }
        catch
        {
            if (fstreammy != null) fstreammy.Dispose();
            if (bitmapmy != null) bitmapmy.Dispose();
        }



      //分五段
        RenderTable TableRight = new RenderTable(PrintDocument1);
        TableRight.Columns.AddSome(1);
        // The value 1 is never used as it stands: each branch below resets lastRow to the index of
        // the bottom row (4, 3 or 2). That row receives the team names and the print time.
        int lastRow = 1;
        //有原始图片，有饼图
        if (userLogo && pieLogo)
        {
            // All three layouts total 18.75cm (1.5+6+3.5+3.5+4.25, 1.5+9.5+3.5+4.25 and
            // 1.5+13+4.25), next to TableLeft's 18.76cm row. The notes row grows by whatever
            // height a missing image frees. lastRow is always the last row, which holds the team names
            // and print time.
            TableRight.Body.Rows.AddSome(5);
            TableRight.Body.Rows[0].HeightStr = "1.5cm";
            TableRight.Body.Rows[1].HeightStr = "6cm";
            TableRight.Body.Rows[2].HeightStr = "3.5cm";
            TableRight.Body.Rows[3].HeightStr = "3.5cm";
            TableRight.Body.Rows[4].HeightStr = "4.25cm";
            lastRow = 4;
        }
        //有原始一个图片
        else if (userLogo | pieLogo)
        {
            TableRight.Body.Rows.AddSome(4);
            TableRight.Body.Rows[0].HeightStr = "1.5cm";
            TableRight.Body.Rows[1].HeightStr = "9.5cm";
            TableRight.Body.Rows[2].HeightStr = "3.5cm";
            TableRight.Body.Rows[3].HeightStr = "4.25cm";
            lastRow = 3;
            
        }
        //没有图片
        else
        {
            TableRight.Body.Rows.AddSome(3);
            TableRight.Body.Rows[0].HeightStr = "1.5cm";
            TableRight.Body.Rows[1].HeightStr = "13cm";
            TableRight.Body.Rows[2].HeightStr = "4.25cm";
            lastRow = 2;
        }
        TableRight.Columns[0].WidthStr = "5.1cm";
        TableRight.StyleTableCell.TextAlignHorz = AlignHorzEnum.Left;
        TableRight.StyleTableCell.TextAlignVert = AlignVertEnum.Top;

        // Row 1 holds the notes block from Report.ort, with a leading CRLF that leaves a blank
        // line above it. reportNotes stays null when the file has no note lines or does not exist,
        // and the concatenation then yields just the CRLF.
        TableRight.Body.Cell(1, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", 8, FontStyle.Regular);
        ((RenderText)TableRight.Body.Cell(1, 0).RenderText).Text = "\r\n" + reportNotes;
        // This repeats the image test used for the row layout, so it always picks the same bottom
        // row as lastRow. Only row 1 and this row get the explicit 8pt Tahoma font.
        if (userLogo && pieLogo)
        { TableRight.Body.Cell(4, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", 8, FontStyle.Regular); }
        else if (userLogo | pieLogo)
        { TableRight.Body.Cell(3, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", 8, FontStyle.Regular); }
        else
        { TableRight.Body.Cell(2, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", 8, FontStyle.Regular); }
  
        // The print time is the current local time in the current culture's default format. A
        // non-empty Pub.UpDateT2 replaces it as is; that value is cleared after page one is drawn,
        // so it applies to one build only.
        string printTime = DateTime.Now.ToString();
        if (CALSAVO.Pub.UpDateT2 != null && CALSAVO.Pub.UpDateT2 != "")
        {
            printTime = CALSAVO.Pub.UpDateT2;
        }
        // Each team step adds exactly three line breaks: after the name when it is set, or in
        // front of the whole text when it is empty. The time therefore always follows eleven
        // breaks plus the names. Example: TestTeam "A", TestTeam1 empty, TestTeam2 "B" gives five
        // breaks, A, three breaks, B, three breaks, then the time.
        string cBZ = "\r\n\r\n";
        if (CALSAVO.Pub.TestTeam == "" || CALSAVO.Pub.TestTeam == null)
            cBZ = cBZ + "\r\n\r\n\r\n";
        else
            cBZ = cBZ + CALSAVO.Pub.TestTeam + "\r\n\r\n\r\n"; ;
        if (CALSAVO.Pub.TestTeam1 == "" || CALSAVO.Pub.TestTeam1 == null)
            cBZ = "\r\n\r\n\r\n" + cBZ;
        else
            cBZ = cBZ + CALSAVO.Pub.TestTeam1 + "\r\n\r\n\r\n";
        if (CALSAVO.Pub.TestTeam2 == "" || CALSAVO.Pub.TestTeam2 == null)
            cBZ = "\r\n\r\n\r\n" + cBZ;
        else
            cBZ = cBZ + CALSAVO.Pub.TestTeam2 + "\r\n\r\n\r\n";
        // The label follows WhichLanguage: 1 gives the simplified form and 2 the English one; any
        // other value, including 3, gives the traditional form.
        if (CALSAVO.Pub.WhichLanguage == 1)
            ((RenderText)TableRight.Body.Cell(lastRow, 0).RenderText).Text = cBZ + "打印时间:" + printTime;
        else if (CALSAVO.Pub.WhichLanguage == 2)
            ((RenderText)TableRight.Body.Cell(lastRow, 0).RenderText).Text = cBZ + "PrintTime:" + printTime;
        else
            ((RenderText)TableRight.Body.Cell(lastRow, 0).RenderText).Text = cBZ + "打印時間:" + printTime;

        TableRight.StyleTableCell.ImageAlign.AlignHorz = ImageAlignHorzEnum.Center;
        // The top cell is bottom-aligned and its text is set to one CRLF; then MyImgmy becomes its
        // render object whether or not LOGO1.png loaded.
        TableRight.Body.Cell(0, 0).StyleTableCell.TextAlignVert = AlignVertEnum.Bottom;
        ((RenderText)TableRight.Body.Cell(0, 0).RenderText).Text="\r\n";
        TableRight.Body.Cell(0, 0).RenderObject = MyImgmy;
        // Without Data\LOGO1.png the top row stays empty.
        if (MyImgmy.Image != null)
        {
            MyImgmy.Image.Dispose();
            pictureBox4.Image.Dispose();
            bitmapmy.Dispose();
            fstreammy.Dispose();
        }
        // Image placement follows the row layout: with both images, the pie goes in row 2 and the
        // user logo in row 3; with only one image, whichever loaded takes row 2. pieLogo can only
        // be true when PieShowAndPrint was 1 at load time.
        if (CALSAVO.Pub.PieShowAndPrint == 1 && pieLogo)
        {
             TableRight.Body.Cell(2, 0).RenderObject = MyImgF1;
             MyImgF1.Image.Dispose();
             pictureBox2.Image.Dispose();
             bitmap.Dispose();
             fstreamF.Dispose();
        }
        if (userLogo)
        {
            if (!pieLogo)
                TableRight.Body.Cell(2, 0).RenderObject = MyImgF;
            else
                TableRight.Body.Cell(3, 0).RenderObject = MyImgF;
            pictureBox1.Image.Dispose();
            fstreamF1.Dispose();
            bitmapF.Dispose();
            MyImgF.Image.Dispose();
        }
        
       
        // Zone table: column 0 holds the row captions and columns 1 to zoneCount hold one zone
        // each. Up to 14 zones take 1.41cm each, so 14 zones total 1.428 + 14 × 1.41 = 21.168cm.
        // From 15 zones on each column narrows to 1.28cm, so 15 zones total 1.428 + 15 × 1.28 =
        // 20.628cm. With zoneCount 0 only the caption column exists.
        RenderTable RenderTable1 = new RenderTable(PrintDocument1);
        RenderTable1.Columns.AddSome(zoneCount + 1);
        RenderTable1.Body.Rows.AddSome(3);
        RenderTable1.Columns[0].WidthStr = "1.428cm";
        if (zoneCount <= 14)
        {
            for (int i = 1; i < zoneCount + 1; i++)
            {
                RenderTable1.Columns[i].WidthStr = "1.41cm";
            }
        }
        else
        {
            for (int k = 1; k < zoneCount + 1; k++)
            {
                RenderTable1.Columns[k].WidthStr = "1.28cm";
            }
        }
        //字体大小
        int ZiTSize = 6;
        //行高
        RenderTable1.Body.Rows[0].HeightStr = "0.515cm";
        RenderTable1.Body.Rows[1].HeightStr = "0.515cm";
        RenderTable1.Body.Rows[2].HeightStr = "0.515cm";
        RenderTable1.StyleTableCell.TextAlignHorz = AlignHorzEnum.Center;
        RenderTable1.StyleTableCell.TextAlignVert = AlignVertEnum.Center;



        // In report mode 2 the zone-table font is 7 whatever rowCount is; in any other mode it is
        // 7 and drops to 6 once rowCount reaches 14. ZiTSize carries into the probe grid, where it
        // stays the size when rowCount is below 7.
        if (reportMode == 2)//4页模式，字太小了，用7号字来代替6
        {
            ZiTSize = 7;        //探头名称
            if (rowCount >=  7)             //最高行探头别超过7
                ZiTSize = 7;            //温区名称
            RenderTable1.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //上温
            RenderTable1.Body.Cell(1, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //下温
            RenderTable1.Body.Cell(2, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //长度            
        }
        else
        {
            ZiTSize = 7;        //探头名称
            if (rowCount >= 7)             //最高行探头别超过7
                ZiTSize = 7;
            if (rowCount >= 14)             //最高行探头别超过15
                ZiTSize = 6;
  
            RenderTable1.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //上温
            RenderTable1.Body.Cell(1, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //下温
            RenderTable1.Body.Cell(2, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //长度
        }
        ((RenderText)RenderTable1.Body.Cell(0, 0).RenderText).Text = StoveName;
        ((RenderText)RenderTable1.Body.Cell(1, 0).RenderText).Text = StoveUpLimit;
        ((RenderText)RenderTable1.Body.Cell(2, 0).RenderText).Text = StoveDownLimit;
        // Zone i takes its name from Pub.AllStoveName[i], starting at index 1, so that array needs
        // at least zoneCount + 1 entries. It takes its temperatures from entry i − 1 of each list:
        // row 1 gets the upper temperatures and row 2 the lower ones.
        for (int i = 1; i < zoneCount + 1; i++)
        {
            RenderTable1.Body.Cell(0, i).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //上温
            RenderTable1.Body.Cell(1, i).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //下温
            RenderTable1.Body.Cell(2, i).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //长度

            ((RenderText)RenderTable1.Body.Cell(0, i).RenderText).Text = CALSAVO.Pub.AllStoveName[i];
            ((RenderText)RenderTable1.Body.Cell(2, i).RenderText).Text = lowerTemps[i - 1];
            ((RenderText)RenderTable1.Body.Cell(1, i).RenderText).Text = upperTemps[i - 1];
        }
        //文字从后台传过来
      //**********探头名称************************
         RenderTable RenderTable2 = new RenderTable(PrintDocument1);
      //使探头表格放到一页的配置
         int HangS = 2;
         // HangS is the column count of the page-one grid: a label column plus one per probe,
         // capped at 16. For example, 8 probes give 9 columns, and 20 probes give 16 columns,
         // which hold the first 15 probes.
         if (probeCount > 16)
         {
             HangS = 16;
         }
         else
         {
             HangS = probeCount + 1;
         }
        //行数需要读配置文件
         RenderTable2.Columns.AddSome(HangS);
         RenderTable2.Body.Rows.AddSome(rowCount + 1);
         // ctianju is the height shared by the value rows. It is paired with the header height so
         // the grid keeps one total: 1.30 + 7.18 = 8.48cm normally, and 1.0 + 7.48 = 8.48cm when
         // rowCount is 14 or more.
         double ctianju = 7.18;
         RenderTable2.Body.Rows[0].HeightStr = "1.30cm";

         // The font follows the row count. Below 7 rows ZiTSize keeps the zone-table size; 7 to 10
         // rows give 8; 11 to 13 rows give 7; 14 or more give 6. For example, rowCount 12 passes
         // the first test (8) and then the second (7).
         if (rowCount >= 7)
         {
             ZiTSize = 8;
         }

         if (rowCount > 10)
         {
             ZiTSize = 7;            //探头名称
         }
         if (rowCount >= 14)             //最高行探头别超过15
         {
             ZiTSize = 6;
             RenderTable2.Body.Rows[0].HeightStr = "1.0cm";
             ctianju = 7.48;
         }

         // Only the 8pt case, 7 to 10 rows, is shrunk again by column count: 11 to 14 columns give
         // 7 and 15 or 16 columns give 6. Example: 8 rows and 13 probes make HangS 14, so the font
         // becomes 7.
         if (ZiTSize == 8)         //有8号字，探头超过10条，7号字，15，6号字
         {
             if (HangS > 10)
             {
                 ZiTSize = 7;
             }

             if (HangS > 14)
             {
                 ZiTSize = 6;
             }
         }

         // Each value row gets an equal share of ctianju. For example, 7 rows give 7.18 / 7 ≈
         // 1.0257cm each.
         for (int i = 1; i <= rowCount; i++)
         {
             RenderTable2.Body.Rows[i].HeightStr = (ctianju / rowCount).ToString() + "cm";            //航高
         }
         RenderTable2.Columns[0].WidthStr = "0.88cm";
         
         for (int i = 1; i < HangS; i++)
         {            
             // The probe columns share 21.05cm equally. For example, 8 probes give HangS 9, and
             // each column is 21.05 / 8 = 2.63125cm, next to the 0.88cm label column.
             RenderTable2.Columns[i].WidthStr = (21.05 / (HangS - 1)).ToString() + "cm";
         }
         RenderTable2.StyleTableCell.TextAlignHorz = AlignHorzEnum.Center;
         RenderTable2.StyleTableCell.TextAlignVert = AlignVertEnum.Center;
         RenderTable2.StyleTableCell.TextPosition = TextPositionEnum.Normal;

         int HangS2 = 0;
         RenderTable2.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);

         ((RenderText)RenderTable2.Body.Cell(0, 0).RenderText).Text = "探头";
         // HangS2 is the number of probes shown on page one: all of them up to 16, otherwise the
         // 15 that fit beside the label column.
         if (probeCount > HangS - 1)
         {
             HangS2 = HangS - 1;
         }
         else
         {
             HangS2 = probeCount;
         }

         // A missing or short name list leaves the remaining header cells blank, because the index
         // error is absorbed here.
         for (int i = 0; i < HangS2; i++)
         {
             try
             {
                 RenderTable2.Body.Cell(0, i + 1).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                 ((RenderText)RenderTable2.Body.Cell(0, i + 1).RenderText).Text = probeNames[i].Trim();
                
             }
             catch { }
         }

         // The value list is column-major: entries 0 to rowCount − 1 are the row labels shown in
         // column 0, and probe k's values follow in the next rowCount entries. With 7 rows, probe
         // 1 uses indexes 7 to 13. This loop has no try, so the list must hold at least (HangS2 +
         // 1) × rowCount entries.
         for (int i = 0; i < HangS2 + 1; i++)
         {
             for (int j = 1; j <= rowCount; j++)
             {
                 RenderTable2.Body.Cell(j, i).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                 ((RenderText)RenderTable2.Body.Cell(j, i).RenderText).Text = allTemp[i * rowCount + j - 1];                
             }
         }

         // The right-hand column is placed at x 8.59, the zone table at y 3.95, and the probe grid
         // below it at 4.56.
         PrintDocument1.RenderDirect(8.59,0.51, TableRight);
         PrintDocument1.RenderDirect(-0.05,3.95, RenderTable1);
         PrintDocument1.RenderDirect(-0.05,4.56, RenderTable2);

         //画横条图
         FileStream fstreamF11 = null;
         Bitmap bitmap11 = null;
         RenderImage MyImgF11 = new RenderImage(PrintDocument1);
         // Data\WhileLine.png is drawn at four fixed heights at x 8.595, just inside the
         // right-hand column. If the file is missing, nothing is drawn and the report continues.
         try
         {
             fstreamF11 = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Data\\WhileLine.png", FileMode.Open);
             bitmap11 = new Bitmap(fstreamF11);
             pictureBox2.Image = bitmap11;
             MyImgF11.Image = pictureBox2.Image;
             MyImgF11.Width = 10; MyImgF11.Height = 12;

             PrintDocument1.RenderDirectImage(8.595, 3.45, MyImgF11.Image);
             PrintDocument1.RenderDirectImage(8.595, 4.82, MyImgF11.Image);
             PrintDocument1.RenderDirectImage(8.595, 6.20, MyImgF11.Image);
             PrintDocument1.RenderDirectImage(8.595, 1.10, MyImgF11.Image);
             fstreamF11.Dispose();
             bitmap11.Dispose();
         }
         catch { }

         //*******画文本靠左版面的边框*******************
         PrintDocument1.RenderDirectLine(-0.05 + 0.0, 0.51, 10.6, 0.51);        //上横线
         // Together with the top line above, these lines frame page one. The horizontals run from
         // −0.05 to 10.6 at 0.51 and 7.90, and the verticals are set 0.005 inside those ends.
         PrintDocument1.RenderDirectLine(-0.05 + 0.005, 0.5, -0.05 + 0.005, 7.9);       //左竖线
         PrintDocument1.RenderDirectLine(10.6 - 0.005, 0.51, 10.6 - 0.005, 7.9);        //右竖线
         PrintDocument1.RenderDirectLine(-0.05 + 0.0, 7.90, 10.6, 7.90);                //下横线

         // TableLeft is placed at the frame's top-left corner, 0.01 above the top line.
         PrintDocument1.RenderDirect(-0.05, 0.50, TableLeft);
         //*******画文本靠右版面的边框*******************
         PrintDocument1.RenderDirectLine(-0.05+0.0, 3.95, 8.58, 3.95);                  //横线

         //**********打印PWI值***************
         if (CALSAVO.Pub.IfPWI == 1)
         {
             // The maximum PWI is printed as a whole-number percentage; for example, 12.6 prints
             // as "PWI:13%".
             PrintDocument1.RenderDirectText(5.5, 0.62, "PWI:" + CALSAVO.Pub.MaxPWI.ToString("0") + "%", 2, new Font("Tahoma", 9, FontStyle.Bold), Color.Black, AlignHorzEnum.Right);
         }

         // reportMode picks the title and the page-one label: 1 simplified Chinese, 2 English, 3
         // traditional Chinese, the last with no page label. Any other value prints only the PWI
         // line and no title or footer.
         if (reportMode == 1)
         {
             //中文
             PrintDocument1.RenderDirectText(3, 0.585, "曲  线  分  析  报  告", 2, new Font("Tahoma", 14, FontStyle.Bold), Color.Black, AlignHorzEnum.Right);
             PrintDocument1.RenderDirectText(-0.05 + 0.0, 7.9, MyLicense, 12, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
             PrintDocument1.RenderDirectText(10, 7.9, "第一页", 1, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
         }
         else if (reportMode == 2)
         {
             //英文
             PrintDocument1.RenderDirectText(2.3, 0.585, "Curve analysis report", 3, new Font("Tahoma", 14, FontStyle.Bold), Color.Black, AlignHorzEnum.Right);
             PrintDocument1.RenderDirectText(-0.05 + 0.0, 7.9, MyLicense, 12, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
             PrintDocument1.RenderDirectText(10, 7.9, "Page 1", 1, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);

         }
         else if (reportMode == 3)
         {
             //中文2
             PrintDocument1.RenderDirectText(3, 0.585, "曲 線 分 析 報 告", 2, new Font("Tahoma", 14, FontStyle.Bold), Color.Black, AlignHorzEnum.Right);
             PrintDocument1.RenderDirectText(-0.05 + 0.0, 7.9, MyLicense, 12, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
         }
         // Clearing these makes the next report built without a new value use the current time
         // again.
         CALSAVO.Pub.UpDateT2 = "";
         CALSAVO.Pub.UpDateT1 = "";
         //超过16个探头
         if (probeCount > 16)
         {
             //新页
             PrintDocument1.NewPage();

             // Page two continues the probes from the 16th onward in an upper grid
             // (RenderTable2Su) and, above 31 probes, a lower grid (RenderTable2Xu). Both repeat
             // the row labels in column 0, and both are placed even when the lower one has no
             // columns.
             RenderTable RenderTable2Su = new RenderTable(PrintDocument1);
             RenderTable RenderTable2Xu = new RenderTable(PrintDocument1);
             //使探头表格放到一页的配置
             if (probeCount > 31)
             {
                 HangS = 16;
             }
             else
             {
                 // For 17 to 31 probes the upper grid gets one column per remaining probe plus the
                 // label column. For example, 20 probes give HangS = 20 − 15 + 1 = 6, showing
                 // probes 16 to 20.
                 HangS = probeCount-15 + 1;
             }

             RenderTable2Su.Columns.AddSome(HangS);
             RenderTable2Su.Body.Rows.AddSome(rowCount + 1);
             //行高
             RenderTable2Su.Body.Rows[0].HeightStr = "1.2cm";
             // ctianju still holds the page-one value, 7.18 or 7.48 depending on rowCount.
             for (int i = 1; i <= rowCount; i++)
             {
                 RenderTable2Su.Body.Rows[i].HeightStr = (ctianju / rowCount).ToString() + "cm";
             }

             //字体大小
             if (rowCount >= 7)             //最高行探头别超过7
             {
                 ZiTSize = 8;
             }
             if (rowCount > 10)             //最高行探头别超过7
             {
                 ZiTSize = 7;            //探头名称
             }
             // The page-two font restarts from the page-one value but has no 14-row step: 7 to 10
             // rows give 8 and 11 or more give 7. The 8pt case then shrinks by column count as on
             // page one.
             if (ZiTSize == 8)         //有8号字，探头超过10条，7号字，15，6号字
             {
                 if (HangS > 10)
                 {
                     ZiTSize = 7;
                 }

                 if (HangS > 14)
                 {
                     ZiTSize = 6;
                 }
             }

             RenderTable2Su.Columns[0].WidthStr = "0.88cm";
             for (int i = 1; i < HangS; i++)
             {              
                 // Page-two probe columns share 25.956cm. For example, 6 columns give 25.956 / 5 =
                 // 5.1912cm each.
                 RenderTable2Su.Columns[i].WidthStr = (25.956 / (HangS - 1)).ToString() + "cm";
             }

             RenderTable2Su.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
             ((RenderText)RenderTable2Su.Body.Cell(0, 0).RenderText).Text = "探头";
             // Above 31 probes, 16 passes are made but only 15 probe columns exist. The pass that
             // falls outside the table is absorbed by the catch, so the upper grid shows probes 16
             // to 30.
             if (probeCount > 31)
             {
                 HangS2 = 16;
             }
             else
             {
                 HangS2 = probeCount - 15;
             }
             for (int i = 0; i < HangS2; i++)
             {
                 try
                 {
                     RenderTable2Su.Body.Cell(0, i + 1).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                     ((RenderText)RenderTable2Su.Body.Cell(0, i + 1).RenderText).Text = probeNames[i + 15].Trim();
                 }
                 catch { }
             }
             // Column 0 repeats the row labels, the first rowCount entries of the value list.
             for (int i = 1; i <= rowCount; i++)
             {
                 try
                 {
                     RenderTable2Su.Body.Cell(i, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                     ((RenderText)RenderTable2Su.Body.Cell(i, 0).RenderText).Text = allTemp[i - 1];
                 }
                 catch { }
             }
             for (int i = 0; i < HangS2; i++)
             {
                 for (int j = 1; j <= rowCount; j++)
                 {
                     try
                     {
                         // Probe 16 + i's values start at block 16 + i of the value list; this
                         // matches the name taken from probeNames[15 + i].
                         RenderTable2Su.Body.Cell(j, i + 1).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                         ((RenderText)RenderTable2Su.Body.Cell(j, i + 1).RenderText).Text = allTemp[16 * rowCount + i * rowCount + j - 1];
                     }
                     catch { }
                 }
             }
             RenderTable2Su.StyleTableCell.TextAlignHorz = AlignHorzEnum.Center;
             RenderTable2Su.StyleTableCell.TextAlignVert = AlignVertEnum.Center;

             // The lower grid holds probes 31 onward and always has 16 columns, with its value
             // rows sharing 5.865cm under a 1.2cm header.
             if (probeCount > 31)
             {
                 HangS = 16;

                 RenderTable2Xu.Columns.AddSome(HangS);
                 RenderTable2Xu.Body.Rows.AddSome(rowCount + 1);
                 //行高
                 RenderTable2Xu.Body.Rows[0].HeightStr = "1.2cm";
                 for (int i = 1; i <= rowCount; i++)
                 {
                     RenderTable2Xu.Body.Rows[i].HeightStr = (5.865 / rowCount).ToString() + "cm";
                 }
                 //列宽
                 RenderTable2Xu.Columns[0].WidthStr = "0.88cm";
                 for (int i = 1; i < HangS; i++)
                 {
                     RenderTable2Xu.Columns[i].WidthStr = (25.956 / (HangS - 1)).ToString() + "cm";
                 }

                 RenderTable2Xu.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                 ((RenderText)RenderTable2Xu.Body.Cell(0, 0).RenderText).Text = "探头";
                 // Up to 45 probes, the lower grid shows one column per probe past the 30th. Above
                 // that, 16 passes are made and the extra pass falls outside the table, so the
                 // lower grid shows probes 31 to 45.
                 if (probeCount > 45)
                 {
                     HangS2 = 16;
                 }
                 else
                 {
                     HangS2 = probeCount - 15-15;
                 }
                 for (int i = 0; i < HangS2; i++)
                 {
                     try
                     {
                         RenderTable2Xu.Body.Cell(0, i + 1).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                         ((RenderText)RenderTable2Xu.Body.Cell(0, i + 1).RenderText).Text = probeNames[i + 15 + 15].Trim();
                     }
                     catch { }
                 }
                 for (int i = 1; i <= rowCount; i++)
                 {
                     try
                     {
                         RenderTable2Xu.Body.Cell(i, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                         ((RenderText)RenderTable2Xu.Body.Cell(i, 0).RenderText).Text = allTemp[i - 1];
                     }
                     catch { }
                 }
                 // Data block 31 + i holds probe 31 + i, matching probeNames[30 + i]. This loop
                 // runs one more pass than the name loop, and passes beyond the last column or the
                 // end of the list are absorbed by the catch.
                 for (int i = 0; i < HangS2 + 1; i++)
                 {
                     for (int j = 1; j <= rowCount; j++)
                     {
                         try
                         {
                             RenderTable2Xu.Body.Cell(j, i + 1).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                             ((RenderText)RenderTable2Xu.Body.Cell(j, i + 1).RenderText).Text = allTemp[31 * rowCount + i * rowCount + j - 1];
                         }
                         catch { }
                     }
                 }
                 RenderTable2Xu.StyleTableCell.TextAlignHorz = AlignHorzEnum.Center;
                 RenderTable2Xu.StyleTableCell.TextAlignVert = AlignVertEnum.Center;
             }
             // The upper grid starts at y 1 and the lower one at 4.30, both at the left edge used
             // on page one.
             PrintDocument1.RenderDirect(-0.05, 1, RenderTable2Su);
             PrintDocument1.RenderDirect(-0.05, 4.30, RenderTable2Xu);
             // The page-two frame has a top line at 0.99, two pairs of verticals set slightly
             // apart, and a bottom line at 7.085.
             PrintDocument1.RenderDirectLine(-0.05 + 0.007, 0.99, 10.53, 0.99);       //上横线

             PrintDocument1.RenderDirectLine(-0.05 + 0.007, 1, -0.05 + 0.007, 7.02);          //左竖线
             PrintDocument1.RenderDirectLine(10.53, 1, 10.53, 7.02);          //右竖线

             PrintDocument1.RenderDirectLine(-0.05 + 0.005, 1, -0.05 + 0.005, 7);             //左竖线
             PrintDocument1.RenderDirectLine(10.53 - 0.004, 1, 10.53 - 0.004, 7);             //右竖线

             PrintDocument1.RenderDirectLine(-0.05 + 0.007, 7.08 + 0.005, 10.53 - 0.004, 7.08 + 0.005);             //下横线


             // On page two the footer gets a width of 4 instead of 12, and the page label follows
             // reportMode as on page one.
             PrintDocument1.RenderDirectText(-0.05 + 0.0, 7.9, MyLicense, 4, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
             if (reportMode == 1)
             {
                 //中文
                 PrintDocument1.RenderDirectText(10, 7.9, "第二页", 1, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
             }
             else if (reportMode == 2)
             {
                 //英文
                 PrintDocument1.RenderDirectText(10, 7.9, "Page 2", 1, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
             }
             else if (reportMode == 3)
             {
                 //中文2
                 PrintDocument1.RenderDirectText(10, 7.9, "第二頁", 1, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
             }
         }
         // The document is advanced by 1cm and then closed; only after EndDoc does the preview
         // show the finished pages.
         PrintDocument1.AdvanceBlockFlow("1cm");

         PrintDocument1.EndDoc();

         // The designer sets the status bar to a wait cursor, and this restores the default once
         // the document is complete.
         c1PrintPreview1.StatusBar.Cursor = Cursors.Default;
         

        return;
    }
    /// <summary>
    /// Builds the same report as Channels17 for more than 17 lines, with these differences: the
    /// notes get no leading blank line, the zone table and its divider move up to 3.05, and the
    /// probe grid moves up to 3.66 with more row height (1.30 + 9.98 = 11.28cm, or 1.0 + 9.75 =
    /// 10.75cm from 14 rows). At 23 or more rows the font drops to 5, the bar image is sized 2
    /// high, and the Print button's tooltip keeps its designer text.
    /// </summary>
    private void ChannelsAbove17()
    {

        string MyLicense = "Copyright (C) DORTAVIK :( 2011～2017 )";
        StreamReader srrLicense = null;
        try
        {
            srrLicense = new StreamReader(System.Windows.Forms.Application.StartupPath + "\\Data\\logoname.txt");
            string strLicense = srrLicense.ReadToEnd();
            string[] strLicenseArr = Regex.Split(strLicense, "\r\n");
            MyLicense = strLicenseArr[0];
        }
        catch { }

        try
        {
            srrLicense.Close();
        }
        catch { }

        string reportNotes = null, userLogoPath = null, upperTempLine = null, probeValueLine = null, lowerTempLine = null, probeNameLine = null;
        int zoneCount = 0, reportMode = 1, probeCount = 0, rowCount = 7;

        string FileNameStr = System.Windows.Forms.Application.StartupPath + "\\Data\\Report.ort";
        StreamReader MyFReader = null;
        string line;
        if (File.Exists(FileNameStr))
        {
            MyFReader = new StreamReader(FileNameStr, System.Text.Encoding.UTF8);
            line = MyFReader.ReadLine();
            while (line != null && line != "OK")
            {
                reportNotes += (line + "\r\n");
                line = MyFReader.ReadLine();
            }

            userLogoPath = MyFReader.ReadLine();
            reportMode = Convert.ToInt32(MyFReader.ReadLine());
            Convert.ToInt32(MyFReader.ReadLine());
            Convert.ToDouble(MyFReader.ReadLine());
            Convert.ToDouble(MyFReader.ReadLine());
            zoneCount = Convert.ToInt32(MyFReader.ReadLine());
            upperTempLine = MyFReader.ReadLine();
            lowerTempLine = MyFReader.ReadLine();
            probeCount = Convert.ToInt32(MyFReader.ReadLine());
            rowCount = Convert.ToInt32(MyFReader.ReadLine());
            probeNameLine = MyFReader.ReadLine();

            probeValueLine = MyFReader.ReadLine();
            MyFReader.Close();
        }

        string[] upperTemps = new string[zoneCount];
        string[] lowerTemps = new string[zoneCount];
        string[] probeNames = new string[probeCount];
        string[] allTemp = new string[rowCount];
        if (MyFReader != null)
        {
            upperTemps = upperTempLine.Split(' ');
            lowerTemps = lowerTempLine.Split(' ');
            //探头名称
            probeNames = probeNameLine.Split('+');
            //文字
            allTemp = probeValueLine.Split('+');
        }

        c1PrintPreview1.Document = PrintDocument1;
        // Index 3 is not set in this method, so the Print button keeps the tooltip assigned in
        // InitializeComponent in every language.
        if (CALSAVO.Pub.WhichLanguage == 1)
        {
            this.Text = "报表预览";
            StoveName = "名称";
            StoveUpLimit = "上温区℃";
            StoveDownLimit = "下温区℃";
            StoveZoneLen = "长度";
            Name1 = "探头";
            Name2 = "名称";
            BetweenName = "之间";

            c1PrintPreview1.ToolBar.Buttons[1].ToolTipText = "保存";
            c1PrintPreview1.ToolBar.Buttons[10].ToolTipText = "放大";
            c1PrintPreview1.ToolBar.Buttons[11].ToolTipText = "缩小";
            c1PrintPreview1.ToolBar.Buttons[16].ToolTipText = "上一页";
            c1PrintPreview1.ToolBar.Buttons[17].ToolTipText = "下一页";
            c1PrintPreview1.ToolBar.Buttons[26].ToolTipText = "实际大小";
            c1PrintPreview1.ToolBar.Buttons[27].ToolTipText = "全屏";
            c1PrintPreview1.ToolBar.Buttons[28].ToolTipText = "等宽放大";
            c1PrintPreview1.ToolBar.Buttons[29].ToolTipText = "两页显示";
            c1PrintPreview1.ToolBar.Buttons[30].ToolTipText = "四页显示";
        }
        else if (CALSAVO.Pub.WhichLanguage == 2)
        {
            this.Text = "Preview";
            StoveName = "Name";
            StoveUpLimit = "UP℃";
            StoveDownLimit = "Down℃";
            StoveZoneLen = "Length";
            Name1 = "Detector";
            Name2 = "Name";
            BetweenName = "Between";

            c1PrintPreview1.ToolBar.Buttons[1].ToolTipText = "Save";
            c1PrintPreview1.ToolBar.Buttons[10].ToolTipText = "Zoom in";
            c1PrintPreview1.ToolBar.Buttons[11].ToolTipText = "Zoom out";
            c1PrintPreview1.ToolBar.Buttons[16].ToolTipText = "Previous page";
            c1PrintPreview1.ToolBar.Buttons[17].ToolTipText = "Next page";
            c1PrintPreview1.ToolBar.Buttons[26].ToolTipText = "Full size";
            c1PrintPreview1.ToolBar.Buttons[27].ToolTipText = "Full screen";
            c1PrintPreview1.ToolBar.Buttons[28].ToolTipText = "Width enlarge";
            c1PrintPreview1.ToolBar.Buttons[29].ToolTipText = "Two pages show";
            c1PrintPreview1.ToolBar.Buttons[30].ToolTipText = "Four pages show";

        }
        else if (CALSAVO.Pub.WhichLanguage == 3)
        {
            this.Text = "報表預覽";
            StoveName = "名稱";
            StoveUpLimit = "上溫區℃";
            StoveDownLimit = "下溫區℃";
            StoveZoneLen = "長度";
            Name1 = "探頭";
            Name2 = "名稱";
            BetweenName = "之間";

            c1PrintPreview1.ToolBar.Buttons[1].ToolTipText = "保存";
            c1PrintPreview1.ToolBar.Buttons[10].ToolTipText = "放大";
            c1PrintPreview1.ToolBar.Buttons[11].ToolTipText = "縮小";
            c1PrintPreview1.ToolBar.Buttons[16].ToolTipText = "上一頁";
            c1PrintPreview1.ToolBar.Buttons[17].ToolTipText = "下一頁";
            c1PrintPreview1.ToolBar.Buttons[26].ToolTipText = "實際大小";
            c1PrintPreview1.ToolBar.Buttons[27].ToolTipText = "全屏";
            c1PrintPreview1.ToolBar.Buttons[28].ToolTipText = "等寬放大";
            c1PrintPreview1.ToolBar.Buttons[29].ToolTipText = "兩頁顯示";
            c1PrintPreview1.ToolBar.Buttons[30].ToolTipText = "四頁顯示";

        }
        PrintDocument1.StartDoc();
        //*************************以下是表头*******************
        RenderTable TableHead = new RenderTable(PrintDocument1);
        TableHead.Columns.AddSome(1);
        TableHead.Body.Rows.AddSome(1);
        TableHead.Columns[0].WidthStr = "27.05cm";
        TableHead.Body.Rows[0].HeightStr = "18.65cm";
        //以下是左边大表格
        TableLeft = new RenderTable(PrintDocument1);
        TableLeft.Columns.AddSome(2);
        TableLeft.Body.Rows.AddSome(1);
        //列宽
        TableLeft.Columns[0].WidthStr = "21.93cm";
        TableLeft.Columns[1].WidthStr = "5.12cm";
        //行高
        TableLeft.Body.Rows[0].HeightStr = "18.76cm";
        TableLeft.StyleTableCell.TextAlignHorz = AlignHorzEnum.Center;
        TableLeft.StyleTableCell.TextAlignVert = AlignVertEnum.Center;

        TableLeft.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", 14, FontStyle.Bold);
        TableLeft.StyleTableCell.ImageAlign.AlignHorz = ImageAlignHorzEnum.Center;
        TableLeft.StyleTableCell.ImageAlign.BestFit = true;
        TableLeft.StyleTableCell.ImageAlign.StretchHorz = true;
        TableLeft.StyleTableCell.ImageAlign.StretchVert = false;

        //logo
        RenderImage MyImgF = new RenderImage(PrintDocument1);

        FileStream fstreamF1 = null;
        fstreamF1 = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Data\\Report.Png", FileMode.Open);
        Bitmap bitmapF = new Bitmap(fstreamF1);
        pictureBox1.Image = bitmapF;
        MyImgF.Image = pictureBox1.Image;
        TableLeft.Body.Cell(0, 0).RenderObject = MyImgF;
        pictureBox1.Image.Dispose();
        fstreamF1.Dispose();
        bitmapF.Dispose();
        MyImgF.Image.Dispose();

        //用户单位的logo
        bool userLogo = false;
        try
        {
            MyImgF = new RenderImage(PrintDocument1);
            bitmapF = new Bitmap(userLogoPath);
            pictureBox1.Image = bitmapF;
            MyImgF.Image = pictureBox1.Image;
            userLogo = true;
        }
        catch
        {
            fstreamF1.Dispose();
            bitmapF.Dispose();
        }

        //饼图
        FileStream fstreamF = null;
        Bitmap bitmap = null;
        bool pieLogo = false;
        RenderImage MyImgF1 = new RenderImage(PrintDocument1);
        if (CALSAVO.Pub.PieShowAndPrint == 1)
        {
            try
            {
                fstreamF = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Data\\ReportPie.Png", FileMode.Open);
                bitmap = new Bitmap(fstreamF);
                pictureBox2.Image = bitmap;
                MyImgF1.Image = pictureBox2.Image;
                pieLogo = true;
            }
            catch
            {
                if (fstreamF != null) fstreamF.Dispose();
                if (bitmap != null) bitmap.Dispose();
            }
        }


        //以下是右边空白logo和文字表格
        FileStream fstreammy = null;
        Bitmap bitmapmy = null;
        RenderImage MyImgmy = new RenderImage(PrintDocument1);
        try
        {
            fstreammy = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Data\\LOGO1.png", FileMode.Open);
            bitmapmy = new Bitmap(fstreammy);
            pictureBox4.Image = bitmapmy;
            MyImgmy.Image = pictureBox4.Image;
        }
        catch
        {
            if (fstreammy != null) fstreammy.Dispose();
            if (bitmapmy != null) bitmapmy.Dispose();
        }



        //分五段
        RenderTable TableRight = new RenderTable(PrintDocument1);
        TableRight.Columns.AddSome(1);
        int lastRow = 1;
        //有原始图片，有饼图
        if (userLogo && pieLogo)
        {
            TableRight.Body.Rows.AddSome(5);
            TableRight.Body.Rows[0].HeightStr = "1.5cm";
            TableRight.Body.Rows[1].HeightStr = "6cm";
            TableRight.Body.Rows[2].HeightStr = "3.5cm";
            TableRight.Body.Rows[3].HeightStr = "3.5cm";
            TableRight.Body.Rows[4].HeightStr = "4.25cm";
            lastRow = 4;
        }
        //有原始一个图片
        else if (userLogo | pieLogo)
        {
            TableRight.Body.Rows.AddSome(4);
            TableRight.Body.Rows[0].HeightStr = "1.5cm";
            TableRight.Body.Rows[1].HeightStr = "9.5cm";
            TableRight.Body.Rows[2].HeightStr = "3.5cm";
            TableRight.Body.Rows[3].HeightStr = "4.25cm";
            lastRow = 3;

        }
        //没有图片
        else
        {
            TableRight.Body.Rows.AddSome(3);
            TableRight.Body.Rows[0].HeightStr = "1.5cm";
            TableRight.Body.Rows[1].HeightStr = "13cm";
            TableRight.Body.Rows[2].HeightStr = "4.25cm";
            lastRow = 2;
        }
        TableRight.Columns[0].WidthStr = "5.1cm";
        TableRight.StyleTableCell.TextAlignHorz = AlignHorzEnum.Left;
        TableRight.StyleTableCell.TextAlignVert = AlignVertEnum.Top;

        // Unlike Channels17, the notes start on the first line of the cell. A null reportNotes
        // leaves the cell empty.
        TableRight.Body.Cell(1, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", 8, FontStyle.Regular);
        ((RenderText)TableRight.Body.Cell(1, 0).RenderText).Text = reportNotes;
        if (userLogo && pieLogo)
        { TableRight.Body.Cell(4, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", 8, FontStyle.Regular); }
        else if (userLogo | pieLogo)
        { TableRight.Body.Cell(3, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", 8, FontStyle.Regular); }
        else
        { TableRight.Body.Cell(2, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", 8, FontStyle.Regular); }

        string printTime = DateTime.Now.ToString();
        if (CALSAVO.Pub.UpDateT2 != null && CALSAVO.Pub.UpDateT2 != "")
        {
            printTime = CALSAVO.Pub.UpDateT2;
        }
        string cBZ = "\r\n\r\n";
        if (CALSAVO.Pub.TestTeam == "" || CALSAVO.Pub.TestTeam == null)
            cBZ = cBZ + "\r\n\r\n\r\n";
        else
            cBZ = cBZ + CALSAVO.Pub.TestTeam + "\r\n\r\n\r\n"; ;
        if (CALSAVO.Pub.TestTeam1 == "" || CALSAVO.Pub.TestTeam1 == null)
            cBZ = "\r\n\r\n\r\n" + cBZ;
        else
            cBZ = cBZ + CALSAVO.Pub.TestTeam1 + "\r\n\r\n\r\n";
        if (CALSAVO.Pub.TestTeam2 == "" || CALSAVO.Pub.TestTeam2 == null)
            cBZ = "\r\n\r\n\r\n" + cBZ;
        else
            cBZ = cBZ + CALSAVO.Pub.TestTeam2 + "\r\n\r\n\r\n";
        if (CALSAVO.Pub.WhichLanguage == 1)
            ((RenderText)TableRight.Body.Cell(lastRow, 0).RenderText).Text = cBZ + "打印时间:" + printTime;
        else if (CALSAVO.Pub.WhichLanguage == 2)
            ((RenderText)TableRight.Body.Cell(lastRow, 0).RenderText).Text = cBZ + "PrintTime:" + printTime;
        else
            ((RenderText)TableRight.Body.Cell(lastRow, 0).RenderText).Text = cBZ + "打印時間:" + printTime;

        TableRight.StyleTableCell.ImageAlign.AlignHorz = ImageAlignHorzEnum.Center;
        TableRight.Body.Cell(0, 0).StyleTableCell.TextAlignVert = AlignVertEnum.Bottom;
        ((RenderText)TableRight.Body.Cell(0, 0).RenderText).Text = "\r\n";
        TableRight.Body.Cell(0, 0).RenderObject = MyImgmy;
        if (MyImgmy.Image != null)
        {
            MyImgmy.Image.Dispose();
            pictureBox4.Image.Dispose();
            bitmapmy.Dispose();
            fstreammy.Dispose();
        }
        if (CALSAVO.Pub.PieShowAndPrint == 1 && pieLogo)
        {
            TableRight.Body.Cell(2, 0).RenderObject = MyImgF1;
            MyImgF1.Image.Dispose();
            pictureBox2.Image.Dispose();
            bitmap.Dispose();
            fstreamF.Dispose();
        }
        if (userLogo)
        {
            if (!pieLogo)
                TableRight.Body.Cell(2, 0).RenderObject = MyImgF;
            else
                TableRight.Body.Cell(3, 0).RenderObject = MyImgF;
            pictureBox1.Image.Dispose();
            fstreamF1.Dispose();
            bitmapF.Dispose();
            MyImgF.Image.Dispose();
        }


        RenderTable RenderTable1 = new RenderTable(PrintDocument1);
        RenderTable1.Columns.AddSome(zoneCount + 1);
        RenderTable1.Body.Rows.AddSome(3);
        RenderTable1.Columns[0].WidthStr = "1.428cm";
        if (zoneCount <= 14)
        {
            for (int i = 1; i < zoneCount + 1; i++)
            {
                RenderTable1.Columns[i].WidthStr = "1.41cm";
            }
        }
        else
        {
            for (int k = 1; k < zoneCount + 1; k++)
            {
                RenderTable1.Columns[k].WidthStr = "1.28cm";
            }
        }
        //字体大小
        int ZiTSize = 6;
        //行高
        RenderTable1.Body.Rows[0].HeightStr = "0.515cm";
        RenderTable1.Body.Rows[1].HeightStr = "0.515cm";
        RenderTable1.Body.Rows[2].HeightStr = "0.515cm";
        RenderTable1.StyleTableCell.TextAlignHorz = AlignHorzEnum.Center;
        RenderTable1.StyleTableCell.TextAlignVert = AlignVertEnum.Center;



        if (reportMode == 2)//4页模式，字太小了，用7号字来代替6
        {
            ZiTSize = 7;        //探头名称
            if (rowCount >= 7)             //最高行探头别超过7
                ZiTSize = 7;            //温区名称
            RenderTable1.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //上温
            RenderTable1.Body.Cell(1, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //下温
            RenderTable1.Body.Cell(2, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //长度            
        }
        else
        {
            ZiTSize = 7;        //探头名称
            if (rowCount >= 7)             //最高行探头别超过7
                ZiTSize = 7;
            if (rowCount >= 14)             //最高行探头别超过15
                ZiTSize = 6;

            RenderTable1.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //上温
            RenderTable1.Body.Cell(1, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //下温
            RenderTable1.Body.Cell(2, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //长度
        }
        ((RenderText)RenderTable1.Body.Cell(0, 0).RenderText).Text = StoveName;
        ((RenderText)RenderTable1.Body.Cell(1, 0).RenderText).Text = StoveUpLimit;
        ((RenderText)RenderTable1.Body.Cell(2, 0).RenderText).Text = StoveDownLimit;
        for (int i = 1; i < zoneCount + 1; i++)
        {
            RenderTable1.Body.Cell(0, i).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //上温
            RenderTable1.Body.Cell(1, i).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //下温
            RenderTable1.Body.Cell(2, i).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular); //长度

            ((RenderText)RenderTable1.Body.Cell(0, i).RenderText).Text = CALSAVO.Pub.AllStoveName[i];
            ((RenderText)RenderTable1.Body.Cell(2, i).RenderText).Text = lowerTemps[i - 1];
            ((RenderText)RenderTable1.Body.Cell(1, i).RenderText).Text = upperTemps[i - 1];
        }
        //文字从后台传过来
        //**********探头名称************************
        RenderTable RenderTable2 = new RenderTable(PrintDocument1);
        //使探头表格放到一页的配置
        int HangS = 2;
        if (probeCount > 16)
        {
            HangS = 16;
        }
        else
        {
            HangS = probeCount + 1;
        }
        //行数需要读配置文件
        RenderTable2.Columns.AddSome(HangS);
        RenderTable2.Body.Rows.AddSome(rowCount + 1);
        // The value rows get more height than in Channels17 because the grid starts higher. For
        // example, 20 rows give 9.98 / 20 = 0.499cm each, under a 1.30cm header.
        double ctianju = 9.98;
        RenderTable2.Body.Rows[0].HeightStr = "1.30cm";

        if (rowCount >= 7)
        {
            ZiTSize = 8;
        }

        if (rowCount > 10)
        {
            ZiTSize = 7;            //探头名称
        }
        if (rowCount >= 14)             //最高行探头别超过15
        {
            ZiTSize = 6;
            RenderTable2.Body.Rows[0].HeightStr = "1.0cm";
            ctianju = 9.75;
        }

        // From 23 rows the font drops to 5. The header and row share repeat the 14-row values, so
        // the grid's total height is unchanged.
        if (rowCount >= 23)
        {
            ZiTSize = 5;
            RenderTable2.Body.Rows[0].HeightStr = "1.0cm";
            ctianju = 9.75;
        }
        
        if (ZiTSize == 8)         //有8号字，探头超过10条，7号字，15，6号字
        {
            if (HangS > 10)
            {
                ZiTSize = 7;
            }

            if (HangS > 14)
            {
                ZiTSize = 6;
            }
        }

        for (int i = 1; i <= rowCount; i++)
        {
            RenderTable2.Body.Rows[i].HeightStr = (ctianju / rowCount).ToString() + "cm";            //航高
        }
        RenderTable2.Columns[0].WidthStr = "0.88cm";

        for (int i = 1; i < HangS; i++)
        {
            RenderTable2.Columns[i].WidthStr = (21.05 / (HangS - 1)).ToString() + "cm";
        }
        RenderTable2.StyleTableCell.TextAlignHorz = AlignHorzEnum.Center;
        RenderTable2.StyleTableCell.TextAlignVert = AlignVertEnum.Center;
        RenderTable2.StyleTableCell.TextPosition = TextPositionEnum.Normal;

        int HangS2 = 0;
        RenderTable2.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);

        ((RenderText)RenderTable2.Body.Cell(0, 0).RenderText).Text = "探头";
        if (probeCount > HangS - 1)
        {
            HangS2 = HangS - 1;
        }
        else
        {
            HangS2 = probeCount;
        }

        for (int i = 0; i < HangS2; i++)
        {
            try
            {
                RenderTable2.Body.Cell(0, i + 1).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                ((RenderText)RenderTable2.Body.Cell(0, i + 1).RenderText).Text = probeNames[i].Trim();

            }
            catch { }
        }

        for (int i = 0; i < HangS2 + 1; i++)
        {
            for (int j = 1; j <= rowCount; j++)
            {
                RenderTable2.Body.Cell(j, i).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                ((RenderText)RenderTable2.Body.Cell(j, i).RenderText).Text = allTemp[i * rowCount + j - 1];
            }
        }

        PrintDocument1.RenderDirect(8.59, 0.51, TableRight);
        // The zone table and probe grid sit 0.9 higher than in Channels17, and the divider line
        // drawn later uses the same 3.05.
        PrintDocument1.RenderDirect(-0.05, 3.05, RenderTable1);
        PrintDocument1.RenderDirect(-0.05, 3.66, RenderTable2);

        //画横条图
        FileStream fstreamF11 = null;
        Bitmap bitmap11 = null;
        RenderImage MyImgF11 = new RenderImage(PrintDocument1);
        try
        {
            fstreamF11 = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Data\\WhileLine.png", FileMode.Open);
            bitmap11 = new Bitmap(fstreamF11);
            pictureBox2.Image = bitmap11;
            MyImgF11.Image = pictureBox2.Image;
            // The bar image object is sized 10 by 2 here, against 12 high in Channels17; the four
            // RenderDirectImage calls take the bitmap itself at the same positions.
            MyImgF11.Width = 10; MyImgF11.Height = 2;

            PrintDocument1.RenderDirectImage(8.595, 3.45, MyImgF11.Image);
            PrintDocument1.RenderDirectImage(8.595, 4.82, MyImgF11.Image);
            PrintDocument1.RenderDirectImage(8.595, 6.20, MyImgF11.Image);
            PrintDocument1.RenderDirectImage(8.595, 1.10, MyImgF11.Image);
            fstreamF11.Dispose();
            bitmap11.Dispose();
        }
        catch { }

        //*******画文本靠左版面的边框*******************
        PrintDocument1.RenderDirectLine(-0.05 + 0.0, 0.51, 10.6, 0.51);        //上横线
        PrintDocument1.RenderDirectLine(-0.05 + 0.005, 0.5, -0.05 + 0.005, 7.9);       //左竖线
        PrintDocument1.RenderDirectLine(10.6 - 0.005, 0.51, 10.6 - 0.005, 7.9);        //右竖线
        PrintDocument1.RenderDirectLine(-0.05 + 0.0, 7.90, 10.6, 7.90);                //下横线

        PrintDocument1.RenderDirect(-0.05, 0.50, TableLeft);
        //*******画文本靠右版面的边框*******************
        PrintDocument1.RenderDirectLine(-0.05 + 0.0, 3.05, 8.58, 3.05);                  //横线

        //**********打印PWI值***************
        if (CALSAVO.Pub.IfPWI == 1)
        {
            // The PWI line and the titles sit slightly higher than in Channels17, at 0.58 and
            // 0.533.
            PrintDocument1.RenderDirectText(5.5, 0.58, "PWI:" + CALSAVO.Pub.MaxPWI.ToString("0") + "%", 2, new Font("Tahoma", 9, FontStyle.Bold), Color.Black, AlignHorzEnum.Right);
        }

        if (reportMode == 1)
        {
            //中文
            PrintDocument1.RenderDirectText(3, 0.533, "曲  线  分  析  报  告", 2, new Font("Tahoma", 14, FontStyle.Bold), Color.Black, AlignHorzEnum.Right);
            PrintDocument1.RenderDirectText(-0.05 + 0.0, 7.9, MyLicense, 12, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
            PrintDocument1.RenderDirectText(10, 7.9, "第一页", 1, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
        }
        else if (reportMode == 2)
        {
            //英文
            PrintDocument1.RenderDirectText(2.3, 0.533, "Curve analysis report", 3, new Font("Tahoma", 14, FontStyle.Bold), Color.Black, AlignHorzEnum.Right);
            PrintDocument1.RenderDirectText(-0.05 + 0.0, 7.9, MyLicense, 12, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
            PrintDocument1.RenderDirectText(10, 7.9, "Page 1", 1, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);

        }
        else if (reportMode == 3)
        {
            //中文2
            PrintDocument1.RenderDirectText(3, 0.533, "曲 線 分 析 報 告", 2, new Font("Tahoma", 14, FontStyle.Bold), Color.Black, AlignHorzEnum.Right);
            PrintDocument1.RenderDirectText(-0.05 + 0.0, 7.9, MyLicense, 12, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
        }
        CALSAVO.Pub.UpDateT2 = "";
        CALSAVO.Pub.UpDateT1 = "";
        //超过16个探头
        if (probeCount > 16)
        {
            //新页
            PrintDocument1.NewPage();

            RenderTable RenderTable2Su = new RenderTable(PrintDocument1);
            RenderTable RenderTable2Xu = new RenderTable(PrintDocument1);
            //使探头表格放到一页的配置
            if (probeCount > 31)
            {
                HangS = 16;
            }
            else
            {
                HangS = probeCount - 15 + 1;
            }

            RenderTable2Su.Columns.AddSome(HangS);
            RenderTable2Su.Body.Rows.AddSome(rowCount + 1);
            //行高
            RenderTable2Su.Body.Rows[0].HeightStr = "1.2cm";
            for (int i = 1; i <= rowCount; i++)
            {
                // With a lower table the rows share 7.18cm as in Channels17, so this table ends
                // at 4.30 where the lower one starts.
                RenderTable2Su.Body.Rows[i].HeightStr = ((probeCount > 31 ? 7.18 : ctianju) / rowCount).ToString() + "cm";
            }

            //字体大小
            if (rowCount >= 7)             //最高行探头别超过7
            {
                ZiTSize = 8;
            }
            // As in Channels17, page two has no 14-row step, so 11 or more rows keep 7 even when
            // page one dropped to 6 or 5.
            if (rowCount > 10)             //最高行探头别超过7
            {
                ZiTSize = 7;            //探头名称
            }
            if (ZiTSize == 8)         //有8号字，探头超过10条，7号字，15，6号字
            {
                if (HangS > 10)
                {
                    ZiTSize = 7;
                }

                if (HangS > 14)
                {
                    ZiTSize = 6;
                }
            }

            RenderTable2Su.Columns[0].WidthStr = "0.88cm";
            for (int i = 1; i < HangS; i++)
            {
                RenderTable2Su.Columns[i].WidthStr = (25.956 / (HangS - 1)).ToString() + "cm";
            }

            RenderTable2Su.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
            ((RenderText)RenderTable2Su.Body.Cell(0, 0).RenderText).Text = "探头";
            if (probeCount > 31)
            {
                HangS2 = 16;
            }
            else
            {
                HangS2 = probeCount - 15;
            }
            for (int i = 0; i < HangS2; i++)
            {
                try
                {
                    RenderTable2Su.Body.Cell(0, i + 1).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                    ((RenderText)RenderTable2Su.Body.Cell(0, i + 1).RenderText).Text = probeNames[i + 15].Trim();
                }
                catch { }
            }
            for (int i = 1; i <= rowCount; i++)
            {
                try
                {
                    RenderTable2Su.Body.Cell(i, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                    ((RenderText)RenderTable2Su.Body.Cell(i, 0).RenderText).Text = allTemp[i - 1];
                }
                catch { }
            }
            for (int i = 0; i < HangS2; i++)
            {
                for (int j = 1; j <= rowCount; j++)
                {
                    try
                    {
                        RenderTable2Su.Body.Cell(j, i + 1).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                        ((RenderText)RenderTable2Su.Body.Cell(j, i + 1).RenderText).Text = allTemp[16 * rowCount + i * rowCount + j - 1];
                    }
                    catch { }
                }
            }
            RenderTable2Su.StyleTableCell.TextAlignHorz = AlignHorzEnum.Center;
            RenderTable2Su.StyleTableCell.TextAlignVert = AlignVertEnum.Center;

            if (probeCount > 31)
            {
                HangS = 16;

                RenderTable2Xu.Columns.AddSome(HangS);
                RenderTable2Xu.Body.Rows.AddSome(rowCount + 1);
                //行高
                RenderTable2Xu.Body.Rows[0].HeightStr = "1.2cm";
                for (int i = 1; i <= rowCount; i++)
                {
                    RenderTable2Xu.Body.Rows[i].HeightStr = (5.865 / rowCount).ToString() + "cm";
                }
                //列宽
                RenderTable2Xu.Columns[0].WidthStr = "0.88cm";
                for (int i = 1; i < HangS; i++)
                {
                    RenderTable2Xu.Columns[i].WidthStr = (25.956 / (HangS - 1)).ToString() + "cm";
                }

                RenderTable2Xu.Body.Cell(0, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                ((RenderText)RenderTable2Xu.Body.Cell(0, 0).RenderText).Text = "探头";
                if (probeCount > 45)
                {
                    HangS2 = 16;
                }
                else
                {
                    HangS2 = probeCount - 15 - 15;
                }
                for (int i = 0; i < HangS2; i++)
                {
                    try
                    {
                        RenderTable2Xu.Body.Cell(0, i + 1).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                        ((RenderText)RenderTable2Xu.Body.Cell(0, i + 1).RenderText).Text = probeNames[i + 15 + 15].Trim();
                    }
                    catch { }
                }
                for (int i = 1; i <= rowCount; i++)
                {
                    try
                    {
                        RenderTable2Xu.Body.Cell(i, 0).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                        ((RenderText)RenderTable2Xu.Body.Cell(i, 0).RenderText).Text = allTemp[i - 1];
                    }
                    catch { }
                }
                for (int i = 0; i < HangS2 + 1; i++)
                {
                    for (int j = 1; j <= rowCount; j++)
                    {
                        try
                        {
                            RenderTable2Xu.Body.Cell(j, i + 1).StyleTableCell.Font = new System.Drawing.Font("Tahoma", ZiTSize, FontStyle.Regular);
                            ((RenderText)RenderTable2Xu.Body.Cell(j, i + 1).RenderText).Text = allTemp[31 * rowCount + i * rowCount + j - 1];
                        }
                        catch { }
                    }
                }
                RenderTable2Xu.StyleTableCell.TextAlignHorz = AlignHorzEnum.Center;
                RenderTable2Xu.StyleTableCell.TextAlignVert = AlignVertEnum.Center;
            }
            // Page two uses the same placement and frame as Channels17; with more than 31 probes
            // the existing comment above explains why the upper grid's rows revert to 7.18.
            PrintDocument1.RenderDirect(-0.05, 1, RenderTable2Su);
            PrintDocument1.RenderDirect(-0.05, 4.30, RenderTable2Xu);
            PrintDocument1.RenderDirectLine(-0.05 + 0.007, 0.99, 10.53, 0.99);       //上横线

            PrintDocument1.RenderDirectLine(-0.05 + 0.007, 1, -0.05 + 0.007, 7.02);          //左竖线
            PrintDocument1.RenderDirectLine(10.53, 1, 10.53, 7.02);          //右竖线

            PrintDocument1.RenderDirectLine(-0.05 + 0.005, 1, -0.05 + 0.005, 7);             //左竖线
            PrintDocument1.RenderDirectLine(10.53 - 0.004, 1, 10.53 - 0.004, 7);             //右竖线

            PrintDocument1.RenderDirectLine(-0.05 + 0.007, 7.08 + 0.005, 10.53 - 0.004, 7.08 + 0.005);             //下横线


            PrintDocument1.RenderDirectText(-0.05 + 0.0, 7.9, MyLicense, 4, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
            if (reportMode == 1)
            {
                //中文
                PrintDocument1.RenderDirectText(10, 7.9, "第二页", 1, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
            }
            else if (reportMode == 2)
            {
                //英文
                PrintDocument1.RenderDirectText(10, 7.9, "Page 2", 1, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
            }
            else if (reportMode == 3)
            {
                //中文2
                PrintDocument1.RenderDirectText(10, 7.9, "第二頁", 1, new Font("Tahoma", 8, FontStyle.Regular), Color.Black, AlignHorzEnum.Left);
            }
        }
        PrintDocument1.AdvanceBlockFlow("1cm");

        PrintDocument1.EndDoc();

        c1PrintPreview1.StatusBar.Cursor = Cursors.Default;


        return;
    }
    /// <summary>
    /// Entry point when this class is the startup object: it runs a message loop with only this
    /// form, so the report builds as soon as the form loads. STAThread sets the single-threaded
    /// apartment that Windows Forms needs on its UI thread.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.Run(new FReport());
    }

    /// <summary>
    /// Empty handler that InitializeComponent subscribes to the preview's Load event. Deleting it
    /// also requires removing that subscription, or the designer file no longer compiles.
    /// </summary>
    private void c1PrintPreview1_Load(object sender, System.EventArgs e)
    {
    }

}
