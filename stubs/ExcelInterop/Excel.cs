// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program, not served here).
// Only the members ExportToFile.ExportDGVToExcel calls. These are plain classes, not COM
// objects: Application is a class so that `new Application()` works, values written to cells
// are kept, and Workbook.SaveAs writes them as tab-separated text, one sheet row a line.
// Formatting (fonts, widths, alignment, wrapping) is accepted and kept on the range, not saved.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        /// <summary>
        /// The template is ignored: every workbook starts with one empty sheet.
        /// </summary>
        public Workbook Add(object Template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly Worksheet sheet = new Worksheet();

        public object ActiveSheet
        {
            get { return sheet; }
        }

        public bool Saved { get; set; }

        /// <summary>
        /// Writes the active sheet to Filename as text, whatever FileFormat asks for: rows 1 to
        /// the last used row, columns 1 to the last used column, separated by tabs. Empty cells
        /// are empty strings. The other arguments are accepted and ignored.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            File.WriteAllText(Filename.ToString(), sheet.ToText(), Encoding.UTF8);
            Saved = true;
        }
    }

    public class Worksheet
    {
        private readonly Dictionary<long, object> values = new Dictionary<long, object>();
        private int lastRow;
        private int lastColumn;

        public Worksheet()
        {
            Cells = new Range(this, 1, 1);
            Columns = new Range(this, 1, 1);
            Range = new SheetRange(this);
        }

        /// <summary>
        /// The whole sheet; Cells[row, column] (1-based) reads or writes one cell's value.
        /// </summary>
        public Range Cells { get; }

        public Range Columns { get; }

        /// <summary>
        /// Range["A2", "G2"]: C# has no indexed properties outside COM, so this returns an object
        /// whose indexer takes the two corner addresses.
        /// </summary>
        public SheetRange Range { get; }

        internal object GetValue(int row, int column)
        {
            object value;
            values.TryGetValue(Key(row, column), out value);
            return value;
        }

        internal void SetValue(int row, int column, object value)
        {
            values[Key(row, column)] = value;
            lastRow = Math.Max(lastRow, row);
            lastColumn = Math.Max(lastColumn, column);
        }

        internal string ToText()
        {
            StringBuilder text = new StringBuilder();
            for (int row = 1; row <= lastRow; row++)
            {
                for (int column = 1; column <= lastColumn; column++)
                {
                    if (column > 1)
                        text.Append('\t');
                    object value = GetValue(row, column);
                    if (value != null)
                        text.Append(value.ToString());
                }
                text.Append(Environment.NewLine);
            }
            return text.ToString();
        }

        private static long Key(int row, int column)
        {
            return ((long)row << 32) | (uint)column;
        }
    }

    public class SheetRange
    {
        private readonly Worksheet sheet;

        internal SheetRange(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// The rectangle between two A1-style addresses such as "A1" and "G12".
        /// </summary>
        public Range this[object Cell1, object Cell2]
        {
            get
            {
                int row1, column1, row2, column2;
                ParseAddress(Cell1.ToString(), out row1, out column1);
                ParseAddress(Cell2.ToString(), out row2, out column2);
                // Only the top left corner is kept: the callers write no values through it.
                return new Range(sheet, Math.Min(row1, row2), Math.Min(column1, column2));
            }
        }

        private static void ParseAddress(string address, out int row, out int column)
        {
            column = 0;
            int i = 0;
            address = address.Replace("$", "").Trim().ToUpperInvariant();
            while (i < address.Length && address[i] >= 'A' && address[i] <= 'Z')
            {
                column = column * 26 + (address[i] - 'A' + 1);
                i++;
            }
            if (column == 0 || !int.TryParse(address.Substring(i), out row) || row < 1)
                throw new ArgumentException("Not a cell address: " + address);
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int firstRow;
        private readonly int firstColumn;

        internal Range(Worksheet sheet, int firstRow, int firstColumn)
        {
            this.sheet = sheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
        }

        /// <summary>
        /// The value of the cell at RowIndex, ColumnIndex (1-based) counted from the range's top
        /// left cell.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return sheet.GetValue(firstRow + Convert.ToInt32(RowIndex) - 1, firstColumn + Convert.ToInt32(ColumnIndex) - 1); }
            set { sheet.SetValue(firstRow + Convert.ToInt32(RowIndex) - 1, firstColumn + Convert.ToInt32(ColumnIndex) - 1, value); }
        }

        public Font Font { get; } = new Font();

        public object ColumnWidth { get; set; }

        public object WrapText { get; set; }

        public object HorizontalAlignment { get; set; }
    }

    public class Font
    {
        public object Bold { get; set; }

        public object Color { get; set; }
    }

    public enum XlHAlign
    {
        xlHAlignLeft = -4131,
    }

    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
    }

    public enum XlSaveConflictResolution
    {
        xlUserResolution = 1,
    }
}
