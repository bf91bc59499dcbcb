// Stand-in for the ExcelLibrary.SpreadSheet library (reading Excel 97-2003 .xls workbooks), which
// no registry serves. It has only the members GetExcel calls and hands the reading on to NPOI.
namespace ExcelLibrary.SpreadSheet
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;

    public class Workbook
    {
        public List<Worksheet> Worksheets = new List<Worksheet>();

        public static Workbook Load(string file)
        {
            Workbook book = new Workbook();
            using (FileStream stream = File.OpenRead(file))
            {
                IWorkbook workbook = new HSSFWorkbook(stream);
                for (int i = 0; i < workbook.NumberOfSheets; i++)
                {
                    book.Worksheets.Add(new Worksheet(workbook.GetSheetAt(i)));
                }
            }
            return book;
        }
    }

    public class Worksheet
    {
        public CellCollection Cells;

        public Worksheet(ISheet sheet)
        {
            Cells = new CellCollection(sheet);
        }
    }

    public class CellCollection
    {
        private ISheet sheet;

        public CellCollection(ISheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>The cell at a 0-based row and column; an empty cell has a null Value.</summary>
        public Cell this[int row, int column]
        {
            get
            {
                IRow line = sheet.GetRow(row);
                return new Cell(line == null ? null : line.GetCell(column));
            }
        }
    }

    public class Cell
    {
        private ICell cell;

        public Cell(ICell cell)
        {
            this.cell = cell;
        }

        /// <summary>A number (double), text (string) or bool; null for an empty cell.</summary>
        public object Value
        {
            get
            {
                if (cell == null)
                {
                    return null;
                }
                CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                if (type == CellType.Numeric)
                {
                    return cell.NumericCellValue;
                }
                if (type == CellType.String)
                {
                    return cell.StringCellValue;
                }
                if (type == CellType.Boolean)
                {
                    return cell.BooleanCellValue;
                }
                return null;
            }
        }

        /// <summary>A number read as an Excel date; any other value throws.</summary>
        public DateTime DateTimeValue
        {
            get
            {
                object value = Value;
                if (value is double)
                {
                    return DateTime.FromOADate((double)value);
                }
                return (DateTime)value;
            }
        }
    }
}
