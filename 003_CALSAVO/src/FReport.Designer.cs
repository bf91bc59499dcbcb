using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class FReport : Form
{
    private PictureBox pictureBox1;
    private C1.C1PrintDocument.C1PrintDocument PrintDocument1;
    private C1.C1PrintDocument.RenderTable TableLeft;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton33;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton32;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton31;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton30;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton29;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton28;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton27;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton26;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton25;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton24;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton23;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton22;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton21;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton20;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton19;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton18;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton17;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton16;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton15;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton14;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton13;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton12;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton11;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton10;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton9;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton8;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton7;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton6;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton5;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton4;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton3;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton2;
    private C1.Win.C1PrintPreview.PreviewToolBarButton previewToolBarButton1;
    public C1.Win.C1PrintPreview.C1PrintPreview c1PrintPreview1;
    private IContainer components;
    private System.Windows.Forms.SaveFileDialog SaveFileDialog1;
    private PictureBox pictureBox2;
    private PictureBox pictureBox3;
    private PictureBox pictureBox4;
    private ToolTip toolTip1;

    public string StoveName = "名称";
    public string StoveUpLimit = "上温区";
    public string StoveDownLimit = "下温区";
    public string StoveZoneLen = "长度";
    public string Name1 = "探头名称";
    public string Name2 = "名称";
    public string BetweenName = "之间";

    public FReport()
    {
        InitializeComponent();
    }
    /// <summary>
    /// Disposes the specified disposing.
    /// </summary>
    /// <param name="disposing">if set to <c>true</c> [disposing].</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes the component.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FReport));
        this.PrintDocument1 = new C1.C1PrintDocument.C1PrintDocument();
        this.previewToolBarButton33 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton32 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton31 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton30 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton29 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton28 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton27 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton26 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton25 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton24 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton23 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton22 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton21 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton20 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton19 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton18 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton17 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton16 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton15 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton14 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton13 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton12 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton11 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton10 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton9 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton8 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton7 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton6 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton5 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton4 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton3 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton2 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.previewToolBarButton1 = new C1.Win.C1PrintPreview.PreviewToolBarButton();
        this.c1PrintPreview1 = new C1.Win.C1PrintPreview.C1PrintPreview();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.pictureBox2 = new System.Windows.Forms.PictureBox();
        this.pictureBox3 = new System.Windows.Forms.PictureBox();
        this.pictureBox4 = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.c1PrintPreview1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
        this.SuspendLayout();
        // 
        // PrintDocument1
        // 
        this.PrintDocument1.C1DPageSettings = "color:True;landscape:True;margins:47,0,24,0;papersize:827,1169,QQA0AAz/MgAxADAAeAA" +
            "yADkANwAgAOtrc3w=";
        this.PrintDocument1.ColumnCount = 10;
        this.PrintDocument1.ColumnSpacingStr = "1in";
        this.PrintDocument1.ColumnSpacingUnit.DefaultType = false;
        this.PrintDocument1.ColumnSpacingUnit.Type = C1.C1PrintDocument.UnitTypeEnum.Document;
        this.PrintDocument1.ColumnSpacingUnit.UnitValue = "1in";
        this.PrintDocument1.DefaultUnit = C1.C1PrintDocument.UnitTypeEnum.Document;
        this.PrintDocument1.DefaultUnitOfFrames = C1.C1PrintDocument.UnitTypeEnum.Document;
        this.PrintDocument1.DefaultUnitOfFramesSynchronized = false;
        this.PrintDocument1.DocumentName = "";
        // 
        // previewToolBarButton33
        // 
        this.previewToolBarButton33.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.Help;
        this.previewToolBarButton33.ImageIndex = 24;
        this.previewToolBarButton33.Name = "previewToolBarButton33";
        this.previewToolBarButton33.ToolTipText = "Help";
        this.previewToolBarButton33.Visible = false;
        // 
        // previewToolBarButton32
        // 
        this.previewToolBarButton32.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.None;
        this.previewToolBarButton32.Name = "previewToolBarButton32";
        this.previewToolBarButton32.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        this.previewToolBarButton32.Visible = false;
        // 
        // previewToolBarButton31
        // 
        this.previewToolBarButton31.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.MultiplePageLayout;
        this.previewToolBarButton31.ImageIndex = 23;
        this.previewToolBarButton31.Name = "previewToolBarButton31";
        this.previewToolBarButton31.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
        this.previewToolBarButton31.ToolTipText = "Four Pages";
        // 
        // previewToolBarButton30
        // 
        this.previewToolBarButton30.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.TwoPageLayout;
        this.previewToolBarButton30.ImageIndex = 22;
        this.previewToolBarButton30.Name = "previewToolBarButton30";
        this.previewToolBarButton30.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.previewToolBarButton30.ToolTipText = "Two Pages";
        this.previewToolBarButton30.Visible = false;
        // 
        // previewToolBarButton29
        // 
        this.previewToolBarButton29.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.PageWidthPageMode;
        this.previewToolBarButton29.ImageIndex = 21;
        this.previewToolBarButton29.Name = "previewToolBarButton29";
        this.previewToolBarButton29.Pushed = true;
        this.previewToolBarButton29.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.previewToolBarButton29.ToolTipText = "Page Width";
        // 
        // previewToolBarButton28
        // 
        this.previewToolBarButton28.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.FullPageMode;
        this.previewToolBarButton28.ImageIndex = 20;
        this.previewToolBarButton28.Name = "previewToolBarButton28";
        this.previewToolBarButton28.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.previewToolBarButton28.ToolTipText = "Full Page";
        // 
        // previewToolBarButton27
        // 
        this.previewToolBarButton27.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.ActualSizePageMode;
        this.previewToolBarButton27.ImageIndex = 19;
        this.previewToolBarButton27.Name = "previewToolBarButton27";
        this.previewToolBarButton27.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.previewToolBarButton27.ToolTipText = "Actual Size";
        // 
        // previewToolBarButton26
        // 
        this.previewToolBarButton26.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.None;
        this.previewToolBarButton26.Name = "previewToolBarButton26";
        this.previewToolBarButton26.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        this.previewToolBarButton26.Visible = false;
        // 
        // previewToolBarButton25
        // 
        this.previewToolBarButton25.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.ZoomIn;
        this.previewToolBarButton25.ImageIndex = 18;
        this.previewToolBarButton25.Name = "previewToolBarButton25";
        this.previewToolBarButton25.ToolTipText = "Zoom In";
        this.previewToolBarButton25.Visible = false;
        // 
        // previewToolBarButton24
        // 
        this.previewToolBarButton24.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.ZoomOut;
        this.previewToolBarButton24.ImageIndex = 17;
        this.previewToolBarButton24.Name = "previewToolBarButton24";
        this.previewToolBarButton24.ToolTipText = "Zoom Out";
        this.previewToolBarButton24.Visible = false;
        // 
        // previewToolBarButton23
        // 
        this.previewToolBarButton23.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.None;
        this.previewToolBarButton23.Name = "previewToolBarButton23";
        this.previewToolBarButton23.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        this.previewToolBarButton23.Visible = false;
        // 
        // previewToolBarButton22
        // 
        this.previewToolBarButton22.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.NextView;
        this.previewToolBarButton22.Enabled = false;
        this.previewToolBarButton22.ImageIndex = 16;
        this.previewToolBarButton22.Name = "previewToolBarButton22";
        this.previewToolBarButton22.ToolTipText = "Next View";
        this.previewToolBarButton22.Visible = false;
        // 
        // previewToolBarButton21
        // 
        this.previewToolBarButton21.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.PreviousView;
        this.previewToolBarButton21.Enabled = false;
        this.previewToolBarButton21.ImageIndex = 15;
        this.previewToolBarButton21.Name = "previewToolBarButton21";
        this.previewToolBarButton21.ToolTipText = "Previous View";
        this.previewToolBarButton21.Visible = false;
        // 
        // previewToolBarButton20
        // 
        this.previewToolBarButton20.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.None;
        this.previewToolBarButton20.Name = "previewToolBarButton20";
        this.previewToolBarButton20.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        // 
        // previewToolBarButton19
        // 
        this.previewToolBarButton19.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.LastPage;
        this.previewToolBarButton19.ImageIndex = 14;
        this.previewToolBarButton19.Name = "previewToolBarButton19";
        this.previewToolBarButton19.ToolTipText = "Last Page";
        this.previewToolBarButton19.Visible = false;
        // 
        // previewToolBarButton18
        // 
        this.previewToolBarButton18.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.NextPage;
        this.previewToolBarButton18.ImageIndex = 13;
        this.previewToolBarButton18.Name = "previewToolBarButton18";
        this.previewToolBarButton18.ToolTipText = "Next Page";
        // 
        // previewToolBarButton17
        // 
        this.previewToolBarButton17.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.PreviousPage;
        this.previewToolBarButton17.Enabled = false;
        this.previewToolBarButton17.ImageIndex = 12;
        this.previewToolBarButton17.Name = "previewToolBarButton17";
        this.previewToolBarButton17.ToolTipText = "Previous Page";
        // 
        // previewToolBarButton16
        // 
        this.previewToolBarButton16.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.FirstPage;
        this.previewToolBarButton16.Enabled = false;
        this.previewToolBarButton16.ImageIndex = 11;
        this.previewToolBarButton16.Name = "previewToolBarButton16";
        this.previewToolBarButton16.ToolTipText = "First Page";
        this.previewToolBarButton16.Visible = false;
        // 
        // previewToolBarButton15
        // 
        this.previewToolBarButton15.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.None;
        this.previewToolBarButton15.Name = "previewToolBarButton15";
        this.previewToolBarButton15.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        // 
        // previewToolBarButton14
        // 
        this.previewToolBarButton14.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.Find;
        this.previewToolBarButton14.ImageIndex = 10;
        this.previewToolBarButton14.Name = "previewToolBarButton14";
        this.previewToolBarButton14.ToolTipText = "Find Text";
        this.previewToolBarButton14.Visible = false;
        // 
        // previewToolBarButton13
        // 
        this.previewToolBarButton13.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.TextSelection;
        this.previewToolBarButton13.ImageIndex = 9;
        this.previewToolBarButton13.Name = "previewToolBarButton13";
        this.previewToolBarButton13.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.previewToolBarButton13.ToolTipText = "Select Text";
        this.previewToolBarButton13.Visible = false;
        // 
        // previewToolBarButton12
        // 
        this.previewToolBarButton12.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.ZoomOutTool;
        this.previewToolBarButton12.ImageIndex = 25;
        this.previewToolBarButton12.Name = "previewToolBarButton12";
        this.previewToolBarButton12.ToolTipText = "Zoom Out Tool";
        this.previewToolBarButton12.Visible = false;
        // 
        // previewToolBarButton11
        // 
        this.previewToolBarButton11.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.ZoomInTool;
        this.previewToolBarButton11.ImageIndex = 8;
        this.previewToolBarButton11.Name = "previewToolBarButton11";
        this.previewToolBarButton11.ToolTipText = "Zoom In Tool";
        this.previewToolBarButton11.Visible = false;
        // 
        // previewToolBarButton10
        // 
        this.previewToolBarButton10.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.Pan;
        this.previewToolBarButton10.ImageIndex = 7;
        this.previewToolBarButton10.Name = "previewToolBarButton10";
        this.previewToolBarButton10.Pushed = true;
        this.previewToolBarButton10.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.previewToolBarButton10.ToolTipText = "Hand Tool";
        this.previewToolBarButton10.Visible = false;
        // 
        // previewToolBarButton9
        // 
        this.previewToolBarButton9.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.None;
        this.previewToolBarButton9.Name = "previewToolBarButton9";
        this.previewToolBarButton9.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        // 
        // previewToolBarButton8
        // 
        this.previewToolBarButton8.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.NavigationBar;
        this.previewToolBarButton8.ImageIndex = 6;
        this.previewToolBarButton8.Name = "previewToolBarButton8";
        this.previewToolBarButton8.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.previewToolBarButton8.ToolTipText = "Show Navigation Bar";
        this.previewToolBarButton8.Visible = false;
        // 
        // previewToolBarButton7
        // 
        this.previewToolBarButton7.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.None;
        this.previewToolBarButton7.Name = "previewToolBarButton7";
        this.previewToolBarButton7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        // 
        // previewToolBarButton6
        // 
        this.previewToolBarButton6.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.Stop;
        this.previewToolBarButton6.ImageIndex = 5;
        this.previewToolBarButton6.Name = "previewToolBarButton6";
        this.previewToolBarButton6.ToolTipText = "Stop";
        this.previewToolBarButton6.Visible = false;
        // 
        // previewToolBarButton5
        // 
        this.previewToolBarButton5.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.Reflow;
        this.previewToolBarButton5.ImageIndex = 4;
        this.previewToolBarButton5.Name = "previewToolBarButton5";
        this.previewToolBarButton5.ToolTipText = "Reflow";
        this.previewToolBarButton5.Visible = false;
        // 
        // previewToolBarButton4
        // 
        this.previewToolBarButton4.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.Setup;
        this.previewToolBarButton4.ImageIndex = 3;
        this.previewToolBarButton4.Name = "previewToolBarButton4";
        this.previewToolBarButton4.ToolTipText = "Page Setup";
        this.previewToolBarButton4.Visible = false;
        // 
        // previewToolBarButton3
        // 
        this.previewToolBarButton3.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.Print;
        this.previewToolBarButton3.ImageIndex = 2;
        this.previewToolBarButton3.Name = "previewToolBarButton3";
        this.previewToolBarButton3.ToolTipText = "打印机";
        // 
        // previewToolBarButton2
        // 
        this.previewToolBarButton2.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.Save;
        this.previewToolBarButton2.ImageIndex = 1;
        this.previewToolBarButton2.Name = "previewToolBarButton2";
        this.previewToolBarButton2.ToolTipText = "另存为office格式";
        this.previewToolBarButton2.Visible = false;
        // 
        // previewToolBarButton1
        // 
        this.previewToolBarButton1.Action = C1.Win.C1PrintPreview.ToolBarButtonActionEnum.Open;
        this.previewToolBarButton1.ImageIndex = 0;
        this.previewToolBarButton1.Name = "previewToolBarButton1";
        this.previewToolBarButton1.ToolTipText = "File Open";
        this.previewToolBarButton1.Visible = false;
        // 
        // c1PrintPreview1
        // 
        this.c1PrintPreview1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.c1PrintPreview1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
        this.c1PrintPreview1.C1DPageSettings = "color:True;landscape:True;margins:47,0,24,0;papersize:827,1169,QQA0AAz/MgAxADAAeAA" +
            "yADkANwAgAOtrc3w=";
        this.c1PrintPreview1.Cursor = System.Windows.Forms.Cursors.Default;
        this.c1PrintPreview1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.c1PrintPreview1.Document = this.PrintDocument1;
        this.c1PrintPreview1.ExportOptions.Content = new C1.Win.C1PrintPreview.ExporterOptions[] {
        new C1.Win.C1PrintPreview.ExporterOptions("C1dExportProvider", null, false, true),
        new C1.Win.C1PrintPreview.ExporterOptions("HTMLExportProvider", "C1.C1PrintDocument.Export.HtmlOptionsForm", false, true),
        new C1.Win.C1PrintPreview.ExporterOptions("MetafilesToC1dExportProvider", null, false, true),
        new C1.Win.C1PrintPreview.ExporterOptions("RtfExportProvider", "C1.C1PrintDocument.Export.RtfOptionsForm", false, false)};
        this.c1PrintPreview1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.c1PrintPreview1.Location = new System.Drawing.Point(0, 0);
        this.c1PrintPreview1.Margin = new System.Windows.Forms.Padding(0);
        this.c1PrintPreview1.Name = "c1PrintPreview1";
        // 
        // 
        // 
        this.c1PrintPreview1.NavigationBar.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        this.c1PrintPreview1.NavigationBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.c1PrintPreview1.NavigationBar.OutlineView.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        this.c1PrintPreview1.NavigationBar.OutlineView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.c1PrintPreview1.NavigationBar.OutlineView.Indent = 19;
        this.c1PrintPreview1.NavigationBar.OutlineView.ItemHeight = 16;
        this.c1PrintPreview1.NavigationBar.OutlineView.TabIndex = 0;
        this.c1PrintPreview1.NavigationBar.OutlineView.Visible = false;
        this.c1PrintPreview1.NavigationBar.Padding = new System.Drawing.Point(6, 3);
        this.c1PrintPreview1.NavigationBar.TabIndex = 2;
        this.c1PrintPreview1.NavigationBar.ThumbnailsView.AutoArrange = true;
        this.c1PrintPreview1.NavigationBar.ThumbnailsView.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        this.c1PrintPreview1.NavigationBar.ThumbnailsView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.c1PrintPreview1.NavigationBar.ThumbnailsView.TabIndex = 0;
        this.c1PrintPreview1.NavigationBar.ThumbnailsView.Visible = false;
        this.c1PrintPreview1.NavigationBar.Visible = false;
        this.c1PrintPreview1.NavigationBar.Width = 192;
        this.c1PrintPreview1.PreviewPane.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
        this.c1PrintPreview1.PreviewPane.ZoomMode = C1.Win.C1PrintPreview.ZoomModeEnum.PageWidth;
        this.c1PrintPreview1.Size = new System.Drawing.Size(1104, 778);
        // 
        // 
        // 
        this.c1PrintPreview1.Splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.c1PrintPreview1.Splitter.Cursor = System.Windows.Forms.Cursors.Default;
        this.c1PrintPreview1.Splitter.Width = 3;
        // 
        // 
        // 
        this.c1PrintPreview1.StatusBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.c1PrintPreview1.StatusBar.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        this.c1PrintPreview1.StatusBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.c1PrintPreview1.StatusBar.ForeColor = System.Drawing.Color.Black;
        this.c1PrintPreview1.StatusBar.TabIndex = 4;
        this.c1PrintPreview1.TabIndex = 0;
        this.c1PrintPreview1.ToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.previewToolBarButton4,
            this.previewToolBarButton1,
            this.previewToolBarButton2,
            this.previewToolBarButton3,
            this.previewToolBarButton5,
            this.previewToolBarButton6,
            this.previewToolBarButton7,
            this.previewToolBarButton8,
            this.previewToolBarButton9,
            this.previewToolBarButton10,
            this.previewToolBarButton11,
            this.previewToolBarButton12,
            this.previewToolBarButton13,
            this.previewToolBarButton14,
            this.previewToolBarButton15,
            this.previewToolBarButton16,
            this.previewToolBarButton17,
            this.previewToolBarButton18,
            this.previewToolBarButton19,
            this.previewToolBarButton20,
            this.previewToolBarButton21,
            this.previewToolBarButton22,
            this.previewToolBarButton23,
            this.previewToolBarButton24,
            this.previewToolBarButton25,
            this.previewToolBarButton26,
            this.previewToolBarButton27,
            this.previewToolBarButton28,
            this.previewToolBarButton29,
            this.previewToolBarButton30,
            this.previewToolBarButton31,
            this.previewToolBarButton32,
            this.previewToolBarButton33});
        this.c1PrintPreview1.ToolBar.Cursor = System.Windows.Forms.Cursors.Default;
        this.c1PrintPreview1.ToolBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.c1PrintPreview1.ToolBar.ImageSet = C1.Win.C1PrintPreview.ToolBarImageSetEnum.MicrosoftWord;
        this.c1PrintPreview1.ToolBar.MergeZoomButtons = false;
        this.c1PrintPreview1.Load += new System.EventHandler(this.c1PrintPreview1_Load);
        // 
        // toolTip1
        // 
        this.toolTip1.IsBalloon = true;
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new System.Drawing.Point(450, 124);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(255, 160);
        this.pictureBox1.TabIndex = 1;
        this.pictureBox1.TabStop = false;
        this.pictureBox1.Visible = false;
        // 
        // pictureBox2
        // 
        this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
        this.pictureBox2.Location = new System.Drawing.Point(425, 309);
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.Size = new System.Drawing.Size(255, 160);
        this.pictureBox2.TabIndex = 2;
        this.pictureBox2.TabStop = false;
        this.pictureBox2.Visible = false;
        // 
        // pictureBox3
        // 
        this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
        this.pictureBox3.Location = new System.Drawing.Point(686, 309);
        this.pictureBox3.Name = "pictureBox3";
        this.pictureBox3.Size = new System.Drawing.Size(255, 160);
        this.pictureBox3.TabIndex = 3;
        this.pictureBox3.TabStop = false;
        this.pictureBox3.Visible = false;
        // 
        // pictureBox4
        // 
        this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
        this.pictureBox4.Location = new System.Drawing.Point(99, 249);
        this.pictureBox4.Name = "pictureBox4";
        this.pictureBox4.Size = new System.Drawing.Size(255, 160);
        this.pictureBox4.TabIndex = 4;
        this.pictureBox4.TabStop = false;
        this.pictureBox4.Visible = false;
        // 
        // FReport
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
        this.ClientSize = new System.Drawing.Size(1104, 778);
        this.Controls.Add(this.pictureBox4);
        this.Controls.Add(this.pictureBox3);
        this.Controls.Add(this.pictureBox2);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.c1PrintPreview1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "FReport";
        this.ShowInTaskbar = false;
        this.Text = "报表预览";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.Form1_Load);
        ((System.ComponentModel.ISupportInitialize)(this.c1PrintPreview1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
        this.ResumeLayout(false);
    }
}
