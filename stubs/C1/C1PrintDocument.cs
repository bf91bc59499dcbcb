// Stand-in for the ComponentOne print document (C1.C1PrintDocument), a renderer that is not
// served by any registry. It keeps only what FReport calls: each page holds the tables, texts,
// lines and images placed on it at their positions (inches), and draws them on a Graphics for
// the preview (C1PrintPreview) and for printing through System.Drawing.Printing.
namespace C1.C1PrintDocument
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;

    public enum AlignHorzEnum { Left, Center, Right }
    public enum AlignVertEnum { Top, Center, Bottom }
    public enum ImageAlignHorzEnum { Left, Center, Right }
    public enum TextPositionEnum { Normal }
    public enum UnitTypeEnum { Document }

    public class Unit
    {
        public bool DefaultType { get; set; }
        public UnitTypeEnum Type { get; set; }
        public string UnitValue { get; set; }
    }

    public class C1PrintDocument : PrintDocument
    {
        /// <summary>The pages, each a list of the objects placed on it.</summary>
        public readonly List<List<RenderObject>> Pages = new List<List<RenderObject>>();
        /// <summary>Raised by EndDoc, so the preview shows the finished document.</summary>
        public event EventHandler DocumentEnded;
        private string pageSettings;
        private bool landscape;
        private float left, top;
        private int printed;

        public C1PrintDocument()
        {
            ColumnSpacingUnit = new Unit();
        }

        /// <summary>
        /// "color:..;landscape:..;margins:l,r,t,b;papersize:..": the orientation and the margins
        /// (hundredths of an inch) are used; the rest is kept as it is.
        /// </summary>
        public string C1DPageSettings
        {
            get { return pageSettings; }
            set
            {
                pageSettings = value;
                foreach (string part in value.Split(';'))
                {
                    string[] pair = part.Split(':');
                    if (pair[0] == "landscape")
                    {
                        landscape = pair[1] == "True";
                    }
                    else if (pair[0] == "margins")
                    {
                        string[] m = pair[1].Split(',');
                        left = Convert.ToSingle(m[0]) / 100;
                        top = Convert.ToSingle(m[2]) / 100;
                    }
                }
            }
        }

        public int ColumnCount { get; set; }
        public string ColumnSpacingStr { get; set; }
        public Unit ColumnSpacingUnit { get; set; }
        public UnitTypeEnum DefaultUnit { get; set; }
        public UnitTypeEnum DefaultUnitOfFrames { get; set; }
        public bool DefaultUnitOfFramesSynchronized { get; set; }

        /// <summary>Paper size in inches (A4, turned when landscape).</summary>
        public SizeF PaperSize
        {
            get { return landscape ? new SizeF(11.69f, 8.27f) : new SizeF(8.27f, 11.69f); }
        }

        public void StartDoc()
        {
            Pages.Clear();
            NewPage();
        }

        public void NewPage()
        {
            Pages.Add(new List<RenderObject>());
        }

        public void EndDoc()
        {
            if (DocumentEnded != null)
            {
                DocumentEnded(this, EventArgs.Empty);
            }
        }

        public void AdvanceBlockFlow(string length)
        {
        }

        public void RenderDirect(double x, double y, RenderObject item)
        {
            item.X = (float)x;
            item.Y = (float)y;
            Pages[Pages.Count - 1].Add(item);
        }

        /// <summary>Places a copy of the image at its natural size.</summary>
        public void RenderDirectImage(double x, double y, Image image)
        {
            RenderImage item = new RenderImage(this);
            item.Image = image;
            RenderDirect(x, y, item);
        }

        public void RenderDirectLine(double x1, double y1, double x2, double y2)
        {
            RenderDirect(x1, y1, new RenderLine((float)(x2 - x1), (float)(y2 - y1)));
        }

        public void RenderDirectText(double x, double y, string text, double width, Font font, Color color, AlignHorzEnum align)
        {
            RenderText item = new RenderText();
            item.Text = text;
            item.Style.Font = font;
            item.Style.TextAlignHorz = align;
            item.Color = color;
            item.Width = (float)width;
            RenderDirect(x, y, item);
        }

        /// <summary>
        /// Draws one page on a Graphics in pixels whose transform maps inches to pixels; the origin
        /// is moved to the margins.
        /// </summary>
        public void DrawPage(Graphics g, int page)
        {
            g.TranslateTransform(left, top);
            foreach (RenderObject item in Pages[page])
            {
                item.Draw(g, new RectangleF(item.X, item.Y, 0, 0));
            }
            g.TranslateTransform(-left, -top);
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            printed = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            e.PageSettings.Landscape = landscape;
            base.OnQueryPageSettings(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            e.Graphics.ScaleTransform(e.Graphics.DpiX, e.Graphics.DpiY);
            DrawPage(e.Graphics, printed++);
            e.HasMorePages = printed < Pages.Count;
            base.OnPrintPage(e);
        }

        /// <summary>A length such as "1.41cm", "5mm" or "1in" in inches.</summary>
        internal static float Inches(string length, float empty)
        {
            if (string.IsNullOrEmpty(length))
            {
                return empty;
            }
            string unit = length.Substring(length.Length - 2);
            float value = Convert.ToSingle(length.Substring(0, length.Length - 2));
            return unit == "cm" ? value / 2.54f : unit == "mm" ? value / 25.4f : value;
        }
    }

    /// <summary>Something placed on a page or in a table cell; X and Y are its page position.</summary>
    public abstract class RenderObject
    {
        internal float X, Y;

        /// <summary>Draws at the rectangle's corner; a cell gives its whole rectangle.</summary>
        internal abstract void Draw(Graphics g, RectangleF area);
    }

    internal class RenderLine : RenderObject
    {
        private readonly float dx, dy;

        internal RenderLine(float dx, float dy)
        {
            this.dx = dx;
            this.dy = dy;
        }

        internal override void Draw(Graphics g, RectangleF area)
        {
            using (Pen pen = new Pen(Color.Black, 0.01f))
            {
                g.DrawLine(pen, area.X, area.Y, area.X + dx, area.Y + dy);
            }
        }
    }

    public class RenderText : RenderObject
    {
        internal readonly Style Style = new Style();
        internal Color Color = Color.Black;
        internal float Width;

        public string Text { get; set; }

        /// <summary>Text in the cell (wrapped), or from the point on one line in a box Width wide.</summary>
        internal override void Draw(Graphics g, RectangleF area)
        {
            Draw(g, area, Style, null);
        }

        internal void Draw(Graphics g, RectangleF area, Style style, Style table)
        {
            if (string.IsNullOrEmpty(Text))
            {
                return;
            }
            Font font = style.Font ?? (table == null ? null : table.Font) ?? new Font("Tahoma", 8);
            StringFormat format = new StringFormat();
            format.Alignment = (StringAlignment)Style.Pick(style.horz, table == null ? null : table.horz, 0);
            format.LineAlignment = (StringAlignment)Style.Pick(style.vert, table == null ? null : table.vert, 0);
            // libgdiplus sizes and places text wrongly on a scaled Graphics, so text is drawn in pixels.
            PointF[] points = { area.Location, new PointF(area.X + 1, area.Y) };
            using (Matrix matrix = g.Transform)
            {
                matrix.TransformPoints(points);
            }
            float scale = points[1].X - points[0].X;
            GraphicsState state = g.Save();
            g.ResetTransform();
            using (Font pixels = new Font(font.FontFamily, font.SizeInPoints * scale / 72, font.Style, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(Color))
            {
                RectangleF box = new RectangleF(points[0].X, points[0].Y, area.Width * scale, area.Height * scale);
                if (area.Height == 0)
                {
                    box.Size = new SizeF(Width * scale, g.MeasureString(Text, pixels).Height);
                    format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                }
                g.DrawString(Text, pixels, brush, box, format);
            }
            g.Restore(state);
        }
    }

    public class RenderImage : RenderObject
    {
        private Image image;
        internal Bitmap Picture;

        public RenderImage(C1PrintDocument document)
        {
        }

        /// <summary>The caller may dispose the image it sets: a copy is kept for drawing.</summary>
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Picture = null;
                if (value != null)
                {
                    Bitmap copy = new Bitmap(value);
                    copy.SetResolution(value.HorizontalResolution, value.VerticalResolution);
                    Picture = copy;
                }
            }
        }

        public double Width { get; set; }
        public double Height { get; set; }

        internal override void Draw(Graphics g, RectangleF area)
        {
            if (Picture != null)
            {
                // Not smoothed: a thin strip keeps its edges and covers the line under it.
                InterpolationMode mode = g.InterpolationMode;
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.DrawImage(Picture, area.X, area.Y, Picture.Width / Picture.HorizontalResolution, Picture.Height / Picture.VerticalResolution);
                g.InterpolationMode = mode;
            }
        }
    }

    public class ImageAlign
    {
        public ImageAlignHorzEnum AlignHorz { get; set; }
        public bool BestFit { get; set; }
        public bool StretchHorz { get; set; }
        public bool StretchVert { get; set; }
    }

    /// <summary>A table's or a cell's style; what a cell leaves unset comes from its table.</summary>
    public class Style
    {
        internal AlignHorzEnum? horz;
        internal AlignVertEnum? vert;

        public Style()
        {
            ImageAlign = new ImageAlign();
        }

        public Font Font { get; set; }
        public AlignHorzEnum TextAlignHorz { get { return horz ?? AlignHorzEnum.Left; } set { horz = value; } }
        public AlignVertEnum TextAlignVert { get { return vert ?? AlignVertEnum.Top; } set { vert = value; } }
        public TextPositionEnum TextPosition { get; set; }
        public ImageAlign ImageAlign { get; private set; }

        internal static int Pick(Enum cell, Enum table, int empty)
        {
            return cell != null ? Convert.ToInt32(cell) : table != null ? Convert.ToInt32(table) : empty;
        }
    }

    public class TableLine
    {
        public string WidthStr { get; set; }
        public string HeightStr { get; set; }
    }

    public class TableLines : List<TableLine>
    {
        public void AddSome(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(new TableLine());
            }
        }
    }

    public class TableCell
    {
        public TableCell()
        {
            StyleTableCell = new Style();
            RenderText = new RenderText();
        }

        public Style StyleTableCell { get; private set; }
        public RenderText RenderText { get; private set; }
        /// <summary>An image shown in the cell instead of its text.</summary>
        public RenderObject RenderObject { get; set; }
    }

    public class TableBody
    {
        internal readonly Dictionary<int, TableCell> Cells = new Dictionary<int, TableCell>();
        private readonly RenderTable table;

        internal TableBody(RenderTable table)
        {
            this.table = table;
            Rows = new TableLines();
        }

        public TableLines Rows { get; private set; }

        /// <summary>The cell at row, column; outside the rows and columns added it throws.</summary>
        public TableCell Cell(int row, int col)
        {
            if (row < 0 || col < 0 || row >= Rows.Count || col >= table.Columns.Count)
            {
                throw new ArgumentOutOfRangeException("row, col", row + ", " + col);
            }
            TableCell cell;
            if (!Cells.TryGetValue(row * 10000 + col, out cell))
            {
                cell = new TableCell();
                Cells[row * 10000 + col] = cell;
            }
            return cell;
        }
    }

    /// <summary>A grid with thin black borders round every cell.</summary>
    public class RenderTable : RenderObject
    {
        public RenderTable(C1PrintDocument document)
        {
            Columns = new TableLines();
            Body = new TableBody(this);
            StyleTableCell = new Style();
        }

        public TableLines Columns { get; private set; }
        public TableBody Body { get; private set; }
        public Style StyleTableCell { get; private set; }

        internal override void Draw(Graphics g, RectangleF area)
        {
            Pen pen = new Pen(Color.Black, 0.01f);
            float y = area.Y;
            for (int r = 0; r < Body.Rows.Count; r++)
            {
                float height = C1PrintDocument.Inches(Body.Rows[r].HeightStr, 0.25f);
                float x = area.X;
                for (int c = 0; c < Columns.Count; c++)
                {
                    RectangleF box = new RectangleF(x, y, C1PrintDocument.Inches(Columns[c].WidthStr, 1), height);
                    TableCell cell;
                    if (Body.Cells.TryGetValue(r * 10000 + c, out cell))
                    {
                        RenderImage image = cell.RenderObject as RenderImage;
                        if (image != null && image.Picture != null)
                        {
                            DrawImage(g, image.Picture, box);
                        }
                        else
                        {
                            cell.RenderText.Draw(g, box, cell.StyleTableCell, StyleTableCell);
                        }
                    }
                    g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                    x += box.Width;
                }
                y += height;
            }
            pen.Dispose();
        }

        /// <summary>The image at the top of the cell, scaled to fit it (BestFit) and placed by AlignHorz.</summary>
        private void DrawImage(Graphics g, Image picture, RectangleF box)
        {
            ImageAlign align = StyleTableCell.ImageAlign;
            float scale = 1 / picture.HorizontalResolution;
            if (align.BestFit)
            {
                scale = Math.Min(box.Width / picture.Width, box.Height / picture.Height);
            }
            float width = picture.Width * scale;
            float x = align.AlignHorz == ImageAlignHorzEnum.Left ? box.X : align.AlignHorz == ImageAlignHorzEnum.Right ? box.Right - width : box.X + (box.Width - width) / 2;
            g.DrawImage(picture, x, box.Y, width, picture.Height * scale);
        }
    }
}
