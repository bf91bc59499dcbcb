// Stand-in for the ComponentOne print preview control (C1.Win.C1PrintPreview), not served by
// any registry. It keeps only what FReport and its designer use: a toolbar whose buttons carry
// an action, a pane that paints the pages of a C1PrintDocument, pages through them and zooms as
// the actions say, a status line, and Print through System.Drawing.Printing. The navigation bar,
// splitter and export settings are only kept as set.
namespace C1.Win.C1PrintPreview
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.C1PrintDocument;

    public enum ToolBarButtonActionEnum
    {
        None, Open, Save, Print, Setup, Reflow, Stop, NavigationBar, Pan, ZoomInTool, ZoomOutTool, TextSelection, Find,
        FirstPage, PreviousPage, NextPage, LastPage, PreviousView, NextView, ZoomOut, ZoomIn,
        ActualSizePageMode, FullPageMode, PageWidthPageMode, TwoPageLayout, MultiplePageLayout, Help
    }

    public enum ZoomModeEnum { Custom, ActualSize, FullPage, PageWidth }
    public enum ToolBarImageSetEnum { MicrosoftWord }

    public class PreviewToolBarButton : ToolBarButton
    {
        public ToolBarButtonActionEnum Action { get; set; }
    }

    public class PreviewToolBar : ToolBar
    {
        public ToolBarImageSetEnum ImageSet { get; set; }
        public bool MergeZoomButtons { get; set; }
    }

    public class ExporterOptions
    {
        public ExporterOptions(string provider, string optionsForm, bool a, bool b)
        {
        }
    }

    public class ExportSettings
    {
        public ExporterOptions[] Content { get; set; }
    }

    /// <summary>Settings of the parts not shown here (navigation bar, its views, splitter).</summary>
    public class PaneSettings
    {
        public Cursor Cursor;
        public Font Font;
        public int Indent, ItemHeight, TabIndex, Width;
        public bool AutoArrange, Visible;
        public Point Padding;
        public Color BackColor;
        public PaneSettings OutlineView, ThumbnailsView;
    }

    /// <summary>Paints the pages from Page on, Across of them side by side, at the zoom.</summary>
    public class PreviewPane : Panel
    {
        public ZoomModeEnum ZoomMode = ZoomModeEnum.PageWidth;
        public float Zoom = 1;
        public int Page, Across = 1;
        internal C1PrintDocument Document;

        public PreviewPane()
        {
            AutoScroll = true;
            DoubleBuffered = true;
        }

        /// <summary>Works out the zoom for the mode and the space the pages need.</summary>
        internal void Arrange()
        {
            if (Document == null || !IsHandleCreated)
            {
                return;
            }
            SizeF paper = Document.PaperSize;
            float dpi;
            using (Graphics g = CreateGraphics())
            {
                dpi = g.DpiX;
            }
            float width = (ClientSize.Width - 20 * (Across + 1)) / (paper.Width * Across * dpi);
            float height = (ClientSize.Height - 40) / (paper.Height * dpi);
            if (ZoomMode == ZoomModeEnum.ActualSize)
            {
                Zoom = 1;
            }
            else if (ZoomMode == ZoomModeEnum.PageWidth)
            {
                Zoom = width;
            }
            else if (ZoomMode == ZoomModeEnum.FullPage)
            {
                Zoom = Math.Min(width, height);
            }
            Zoom = Math.Max(Zoom, 0.05f);
            AutoScrollMinSize = new Size((int)((paper.Width * Across * dpi + 20) * Zoom) + 20 * Across, (int)(paper.Height * dpi * Zoom) + 40);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Arrange();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Document == null)
            {
                return;
            }
            Graphics g = e.Graphics;
            SizeF paper = Document.PaperSize;
            float scale = g.DpiX * Zoom;
            for (int i = Page; i < Page + Across && i < Document.Pages.Count; i++)
            {
                g.ResetTransform();
                g.TranslateTransform(AutoScrollPosition.X + 20 + (i - Page) * (paper.Width * scale + 20), AutoScrollPosition.Y + 20);
                g.ScaleTransform(scale, scale);
                g.FillRectangle(Brushes.White, 0, 0, paper.Width, paper.Height);
                g.SetClip(new RectangleF(0, 0, paper.Width, paper.Height));
                Document.DrawPage(g, i);
                g.ResetClip();
            }
        }
    }

    public class C1PrintPreview : UserControl, ISupportInitialize
    {
        private C1PrintDocument document;

        public C1PrintPreview()
        {
            ExportOptions = new ExportSettings();
            NavigationBar = new PaneSettings { OutlineView = new PaneSettings(), ThumbnailsView = new PaneSettings() };
            Splitter = new PaneSettings();
            PreviewPane = new PreviewPane { Dock = DockStyle.Fill };
            ToolBar = new PreviewToolBar { Appearance = ToolBarAppearance.Flat, TextAlign = ToolBarTextAlign.Right, Wrappable = false };
            ToolBar.ButtonClick += ToolBar_ButtonClick;
            StatusBar = new Label { Dock = DockStyle.Bottom, Height = 20, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(PreviewPane);
            Controls.Add(ToolBar);
            Controls.Add(StatusBar);
        }

        public string C1DPageSettings { get; set; }
        public ExportSettings ExportOptions { get; private set; }
        public PaneSettings NavigationBar { get; private set; }
        public PaneSettings Splitter { get; private set; }
        public PreviewPane PreviewPane { get; private set; }
        public PreviewToolBar ToolBar { get; private set; }
        public Label StatusBar { get; private set; }

        public C1PrintDocument Document
        {
            get { return document; }
            set
            {
                if (document != null)
                {
                    document.DocumentEnded -= Document_Ended;
                }
                document = value;
                document.DocumentEnded += Document_Ended;
                PreviewPane.Document = value;
                ShowPage(0);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Document_Ended(object sender, EventArgs e)
        {
            ShowPage(0);
        }

        /// <summary>Shows the page; buttons show their tooltip as text (there are no images here).</summary>
        private void ShowPage(int page)
        {
            int count = document.Pages.Count;
            PreviewPane.Page = Math.Max(0, Math.Min(page, count - 1));
            foreach (PreviewToolBarButton button in ToolBar.Buttons)
            {
                button.Text = button.Style == ToolBarButtonStyle.Separator ? "" : button.ToolTipText;
                switch (button.Action)
                {
                    case ToolBarButtonActionEnum.FirstPage:
                    case ToolBarButtonActionEnum.PreviousPage:
                        button.Enabled = PreviewPane.Page > 0;
                        break;
                    case ToolBarButtonActionEnum.NextPage:
                    case ToolBarButtonActionEnum.LastPage:
                        button.Enabled = PreviewPane.Page < count - 1;
                        break;
                    case ToolBarButtonActionEnum.ActualSizePageMode:
                        button.Pushed = PreviewPane.ZoomMode == ZoomModeEnum.ActualSize;
                        break;
                    case ToolBarButtonActionEnum.FullPageMode:
                        button.Pushed = PreviewPane.ZoomMode == ZoomModeEnum.FullPage;
                        break;
                    case ToolBarButtonActionEnum.PageWidthPageMode:
                        button.Pushed = PreviewPane.ZoomMode == ZoomModeEnum.PageWidth;
                        break;
                }
            }
            PreviewPane.Arrange();
            StatusBar.Text = (PreviewPane.Page + 1) + " / " + count + "    " + (int)(PreviewPane.Zoom * 100) + "%";
        }

        private void ToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            PreviewPane pane = PreviewPane;
            switch (((PreviewToolBarButton)e.Button).Action)
            {
                case ToolBarButtonActionEnum.Print:
                    Print();
                    return;
                case ToolBarButtonActionEnum.FirstPage:
                    ShowPage(0);
                    return;
                case ToolBarButtonActionEnum.PreviousPage:
                    ShowPage(pane.Page - pane.Across);
                    return;
                case ToolBarButtonActionEnum.NextPage:
                    ShowPage(pane.Page + pane.Across);
                    return;
                case ToolBarButtonActionEnum.LastPage:
                    ShowPage(document.Pages.Count - 1);
                    return;
                case ToolBarButtonActionEnum.ZoomIn:
                    pane.ZoomMode = ZoomModeEnum.Custom;
                    pane.Zoom *= 1.25f;
                    break;
                case ToolBarButtonActionEnum.ZoomOut:
                    pane.ZoomMode = ZoomModeEnum.Custom;
                    pane.Zoom /= 1.25f;
                    break;
                case ToolBarButtonActionEnum.ActualSizePageMode:
                    pane.ZoomMode = ZoomModeEnum.ActualSize;
                    pane.Across = 1;
                    break;
                case ToolBarButtonActionEnum.FullPageMode:
                    pane.ZoomMode = ZoomModeEnum.FullPage;
                    pane.Across = 1;
                    break;
                case ToolBarButtonActionEnum.PageWidthPageMode:
                    pane.ZoomMode = ZoomModeEnum.PageWidth;
                    pane.Across = 1;
                    break;
                case ToolBarButtonActionEnum.TwoPageLayout:
                    pane.ZoomMode = ZoomModeEnum.FullPage;
                    pane.Across = 2;
                    break;
                case ToolBarButtonActionEnum.MultiplePageLayout:
                    pane.ZoomMode = ZoomModeEnum.FullPage;
                    pane.Across = 4;
                    break;
                default:
                    return;
            }
            ShowPage(pane.Page);
        }

        /// <summary>Prints the document on the printer chosen in the print dialog.</summary>
        private void Print()
        {
            try
            {
                PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true };
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    document.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
        }
    }
}
