// Stand-in for the C1.Win.C1FlexGrid grid control, which no package registry serves. It holds only
// what the SPC column chooser (SPCPrintSelectionForm) calls: rows and columns by index (row 0 and
// column 0 are the fixed header row and column), tree rows with a level, check cells that the user
// toggles with the mouse (raising AfterEdit), hidden rows, and a last column that fills the width.
// It is built on a WinForms DataGridView; grid row r and column c are the DataGridView's row r and
// column c.
namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum
    {
        None,
        FixedSingle
    }
}

namespace C1.Win.C1FlexGrid
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid.Util.BaseControls;

    public enum CheckEnum
    {
        Unchecked = 0,
        Checked = 1
    }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; private set; }

        public int Col { get; private set; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class C1FlexGrid : UserControl, ISupportInitialize
    {
        private const int Indent = 16;
        private readonly DataGridView grid = new DataGridView();
        private string columnInfo;
        private bool extendLastCol;

        public C1FlexGrid()
        {
            grid.Dock = DockStyle.Fill;
            // Cells here cannot be edited by typing, and only check cells change through clicks,
            // while the real grid allows in-place editing by default.
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.ColumnHeadersVisible = false;
            grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            grid.CellPainting += Grid_CellPainting;
            grid.CellMouseClick += Grid_CellMouseClick;
            grid.Click += (s, e) => OnClick(e);
            BackColorChanged += (s, e) => grid.BackgroundColor = BackColor;
            Controls.Add(grid);
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            Tree = new GridTree();
        }

        /// <summary>Raised after the user changes a cell: here, toggles a check box.</summary>
        public event RowColEventHandler AfterEdit;

        public RowCollection Rows { get; private set; }

        public ColumnCollection Cols { get; private set; }

        public GridTree Tree { get; private set; }

        public new BorderStyleEnum BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyleEnum.None : BorderStyleEnum.FixedSingle; }
            set { base.BorderStyle = value == BorderStyleEnum.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>Column layout; its first field is the column count.</summary>
        public string ColumnInfo
        {
            get { return columnInfo; }
            set
            {
                columnInfo = value;
                // Only the first field, the column count, is read here, and the rest of the layout
                // string is ignored, whereas the real grid also restores the other column settings
                // stored in ColumnInfo.
                Cols.Count = Convert.ToInt32(value.Split(',')[0]);
            }
        }

        /// <summary>Style definitions; kept as given.</summary>
        public string StyleInfo { get; set; }

        public bool ExtendLastCol
        {
            get { return extendLastCol; }
            set
            {
                extendLastCol = value;
                SizeColumns();
            }
        }

        public object this[int row, int col]
        {
            get { return grid[col, row].Value; }
            set { grid[col, row].Value = value; }
        }

        public void SetCellCheck(int row, int col, CheckEnum check)
        {
            grid[col, row].Tag = check;
            grid.InvalidateCell(col, row);
        }

        public CheckEnum GetCellCheck(int row, int col)
        {
            object check = grid[col, row].Tag;
            return check is CheckEnum ? (CheckEnum)check : CheckEnum.Unchecked;
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }

        /// <summary>With ExtendLastCol, the last column fills the width that the others leave.</summary>
        private void SizeColumns()
        {
            for (int c = 0; c < grid.ColumnCount; c++)
            {
                bool fill = extendLastCol && c == grid.ColumnCount - 1;
                grid.Columns[c].AutoSizeMode = fill ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
            }
        }

        /// <summary>Left edge of the text (and of the check box) in a cell: tree rows are indented by level.</summary>
        private int ContentLeft(int row, int col)
        {
            object level = grid.Rows[row].Tag;
            return 2 + (col == Tree.Column && level is int ? (int)level * Indent : 0);
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Row 0 and column 0 are always painted as fixed here, with no way to change that,
            // while the real grid takes its fixed rows and columns from its settings.
            bool isFixed = e.RowIndex == 0 || e.ColumnIndex == 0;
            using (Brush back = new SolidBrush(isFixed ? SystemColors.Control : grid.DefaultCellStyle.BackColor))
            {
                e.Graphics.FillRectangle(back, e.CellBounds);
            }
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
            int x = e.CellBounds.X + ContentLeft(e.RowIndex, e.ColumnIndex);
            object check = grid[e.ColumnIndex, e.RowIndex].Tag;
            if (check is CheckEnum)
            {
                Rectangle box = new Rectangle(x, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(e.Graphics, box, (CheckEnum)check == CheckEnum.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                x += Indent;
            }
            Rectangle text = new Rectangle(x, e.CellBounds.Y, Math.Max(0, e.CellBounds.Right - x), e.CellBounds.Height);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), e.CellStyle.Font, text, e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.Handled = true;
        }

        /// <summary>A click on a check box toggles it and raises AfterEdit.</summary>
        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid[e.ColumnIndex, e.RowIndex].Tag is CheckEnum))
            {
                return;
            }
            int left = ContentLeft(e.RowIndex, e.ColumnIndex);
            if (e.X < left || e.X >= left + Indent)
            {
                return;
            }
            CheckEnum check = GetCellCheck(e.RowIndex, e.ColumnIndex);
            SetCellCheck(e.RowIndex, e.ColumnIndex, check == CheckEnum.Checked ? CheckEnum.Unchecked : CheckEnum.Checked);
            // AfterEdit fires here only for a check-box toggle within the 16-pixel box area, for
            // example a click at X 2 to 17 on a top-level cell; the real grid raises AfterEdit
            // after any committed cell edit.
            if (AfterEdit != null)
            {
                AfterEdit(this, new RowColEventArgs(e.RowIndex, e.ColumnIndex));
            }
        }

        public class GridTree
        {
            /// <summary>The column whose cells are indented by the row's level.</summary>
            public int Column { get; set; }
        }

        public class Row
        {
            private readonly DataGridViewRow row;

            internal Row(DataGridViewRow row)
            {
                this.row = row;
            }

            public bool Visible
            {
                get { return row.Visible; }
                set { row.Visible = value; }
            }
        }

        public class Column
        {
            private readonly DataGridViewColumn column;

            internal Column(DataGridViewColumn column)
            {
                this.column = column;
            }

            public int Width
            {
                get { return column.Width; }
                set { column.Width = value; }
            }
        }

        public class RowCollection
        {
            private readonly C1FlexGrid owner;

            internal RowCollection(C1FlexGrid owner)
            {
                this.owner = owner;
            }

            public Row this[int index]
            {
                get { return new Row(owner.grid.Rows[index]); }
            }

            public int Count
            {
                get { return owner.grid.RowCount; }
                set { owner.grid.RowCount = value; }
            }

            /// <summary>Height of the rows in pixels.</summary>
            public int DefaultSize
            {
                get { return owner.grid.RowTemplate.Height; }
                set
                {
                    owner.grid.RowTemplate.Height = value;
                    foreach (DataGridViewRow row in owner.grid.Rows)
                    {
                        row.Height = value;
                    }
                }
            }

            /// <summary>Inserts a tree row of the given level (0 is the top) at the index.</summary>
            public void InsertNode(int index, int level)
            {
                owner.grid.Rows.Insert(index, 1);
                owner.grid.Rows[index].Tag = level;
            }
        }

        public class ColumnCollection
        {
            private readonly C1FlexGrid owner;

            internal ColumnCollection(C1FlexGrid owner)
            {
                this.owner = owner;
            }

            public Column this[int index]
            {
                get { return new Column(owner.grid.Columns[index]); }
            }

            public int Count
            {
                get { return owner.grid.ColumnCount; }
                set
                {
                    owner.grid.ColumnCount = value;
                    owner.SizeColumns();
                }
            }
        }
    }
}
