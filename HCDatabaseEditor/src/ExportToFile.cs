/*
 * Writes the rows of a DataGridView, or of a DataTable, to a file the user picks: as padded name
 * and value text, as comma- or tab-separated lines, or as an Excel workbook built through Office
 * interop. Each method opens its own save dialog, builds a header from the title or control system
 * and the current time, then walks rows and cells in order. The grid text and separated-value
 * exports round doubles to four places, the DataTable text export formats numbers to two, and the
 * Excel export writes values unchanged. The overloads that take an int access level leave out
 * every column whose name contains ModeA or ModeI unless that level is 2. The methods are static
 * and share no state, so any one can be called alone.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using CrossThreadUpdates;
using System.Reflection;
using System.Runtime.InteropServices;




namespace HCDatabaseEditor
{
    public class ExportToFile
    {
        /// <summary>
        /// Builds each grid row as a block of lines, one per cell: the column's header text padded
        /// to 35 characters, a tab and the value, with a line of stars before the block. A header
        /// block comes first and *****END***** last. Text for each row is gathered in totalstring,
        /// encoded as UTF-8 and written to the stream before the next row starts. If the dialog is
        /// cancelled, no file is created.
        /// </summary>
        public static void SaveDGVToText(DataGridView DataGridViewToWrite, string HeaderName, string ControlSystem)
        {
            FileStream FS;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "txt";
            sfd.Filter = "Text Files | *.txt";
            sfd.FileName = HeaderName + "_" + DateTime.Today.ToString("D");
            UTF8Encoding encoding = new UTF8Encoding(true);
            string totalstring = "";


            if (sfd.STAShowDialog() == DialogResult.OK)
            {
                // Both branches call File.Create, which makes a new file or empties an existing
                // one, so an earlier export at the same path is overwritten rather than appended
                // to.
                if (!File.Exists(sfd.FileName))
                {
                    FS = File.Create(sfd.FileName);
                }

                else
                {
                    FS = File.Create(sfd.FileName);
                }

                // The first header line opens with the full path chosen in the dialog, then the
                // control system between stars; the current time and HeaderName follow on their
                // own starred lines.
                totalstring += sfd.FileName + "****" + ControlSystem + "****" + "\r\n" + "****" + System.DateTime.Now.ToString() + "****\r\n" + "****" + HeaderName + "****\r\r\n";

                foreach (DataGridViewRow row in DataGridViewToWrite.Rows)
                {
                    totalstring += "***************************\r\n";


                    // The star line is added before this test, so the grid's blank new row, when
                    // shown, still gives a separator with no field lines under it.
                    if (!row.IsNewRow)
                    {
                        foreach (DataGridViewCell dgvCell in row.Cells)
                        {
                            // A null cell value is written as an empty value.
                            if (dgvCell.Value?.GetType() == typeof(double))
                            {

                                // Doubles go through decimal before rounding to four places:
                                // 2.718281 becomes 2.7183. Math.Round on a decimal rounds halves
                                // to even by default, so 0.12345 becomes 0.1234.
                                decimal Content = Math.Round(Convert.ToDecimal(dgvCell.Value), 4);
                                // PadRight only adds spaces up to 35 characters; a longer header
                                // is written whole, so its value is pushed further right.
                                totalstring += DataGridViewToWrite.Columns[dgvCell.ColumnIndex].HeaderText.PadRight(35, ' ') + "\t" + Content.ToString() + "\r\n";
                            }
                            else
                            {
                                // Any value that is not exactly a double, such as a float or a
                                // decimal, falls here and is written by its own ToString without
                                // rounding.
                                totalstring += DataGridViewToWrite.Columns[dgvCell.ColumnIndex].HeaderText.PadRight(35, ' ') + "\t" + dgvCell.Value?.ToString() + "\r\n";
                            }
                        }
                    }
                    // GetByteCount gives the same length that GetBytes produces, so the whole row
                    // block is written; clearing totalstring afterwards keeps each write to one
                    // row.
                    FS.Write(encoding.GetBytes(totalstring), 0, encoding.GetByteCount(totalstring));
                    totalstring = "";
                }

                // The END marker ends the file with no line break after it.
                FS.Write(encoding.GetBytes("*****END*****"), 0, encoding.GetByteCount("*****END*****"));
                FS.Flush();
                FS.Close();
            }
        }

        /// <summary>
        /// Writes a DataTable in a starred layout like SaveDGVToText but with no separator lines
        /// between rows. Each row is one line per column: the column name padded to 35 characters
        /// followed directly by the value, with no tab. Any exception from the dialog, the writing
        /// or a conversion is caught and shown in a message box, and the method then returns
        /// normally.
        /// </summary>
        public static void SaveDTToTextDataTable(System.Data.DataTable DataTableSource, String Header, String ControlSystem)
        {

            try
            {
                int columnCount = 0;
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.DefaultExt = "txt";
                sfd.Filter = "Text Files | *.txt";
                sfd.FileName = Header + "_" + DateTime.Today.ToString("D");


                if (sfd.STAShowDialog() == DialogResult.OK)
                {
                    StreamWriter SW = new StreamWriter(sfd.FileName);


                    // Unlike SaveDGVToText, the header starts with the control system rather than
                    // the file path and ends with a blank line.
                    SW.Write("****" + ControlSystem + "****" + "\n" + "****" + System.DateTime.Now.ToString() + "****\r\n" + "****" + Header + "****\r\n" + "\n");

   
                    foreach (DataRow row in DataTableSource.Rows)
                    {
                        // columnCount is the index of column within row.ItemArray and is reset for
                        // each row, so the value read matches the column being named.
                        columnCount = 0;

                        foreach (DataColumn column in DataTableSource.Columns)
                        {
                            if (columnCount < DataTableSource.Columns.Count)
                            {

                                // Any value whose text parses as a double is written with two
                                // decimals: 3.14159 becomes 3.14, and a stored string "12" becomes
                                // 12.00. Text that does not parse, and DBNull, whose text is
                                // empty, are written as they stand.
                                if (double.TryParse(row.ItemArray[columnCount].ToString(), out double dEntry))
                                {
                                    SW.Write(column.ColumnName.ToString().PadRight(35, ' ') + Convert.ToDouble(row.ItemArray[columnCount]).ToString("0.00") + "\r\n");
                                }
                                else
                                {
                                    SW.Write(column.ColumnName.ToString().PadRight(35, ' ') + row.ItemArray[columnCount].ToString() + "\r\n");
                                }
  
                                columnCount++;
                            }
                        }
                    }
                    SW.Write("*****END*****");
                    // Closing the writer flushes the buffered text to the file.
                    SW.Close();
                }
            }

            catch (Exception es)
            {
                // Only the exception message is shown, with no title or icon.
                MessageBox.Show(es.Message);
            }

        }
        
        /// <summary>
        /// Starts an Excel instance through COM interop, fills the first sheet of a new workbook,
        /// asks the user for a path and saves the workbook as .xlsx. The finally block quits Excel
        /// whether the save succeeded, was cancelled or threw. Row 1 holds a timestamp, row 2 the
        /// column names, and each grid row i goes to sheet row i + 3.
        /// </summary>
        public static void ExportDGVToExcel(DataGridView dgView)
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            try
            {
                object misValue = System.Reflection.Missing.Value;
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                Workbook workbook = excelApp.Workbooks.Add(Type.Missing);
                Worksheet worksheet = (Worksheet)workbook.ActiveSheet;
                // Sets every column of the sheet to width 18 before any data goes in.
                worksheet.Columns.ColumnWidth = 18;

                if (dgView.Rows.Count > 0)
                {
                    // The "s" format gives a sortable stamp of the form yyyy-MM-ddTHH:mm:ss.
                    worksheet.Cells[1, 1] = DateTime.Now.ToString("s");
                    int columnCount = 1;

                    foreach (DataGridViewColumn col in dgView.Columns)
                    {
                        // Uses each column's Name, not its HeaderText as the CSV and TSV exports
                        // do, so captions set only on HeaderText do not appear in the sheet.
                        worksheet.Cells[2, columnCount] = col.Name;
                        columnCount++;
                    }


                    // Styling covers only columns A to G of row 2, so a grid with more than seven
                    // columns leaves the later headers plain. Excel reads Color as a BGR value, so
                    // 0xFF0000 gives blue text.
                    Microsoft.Office.Interop.Excel.Range headers = worksheet.Range["A2", "G2"];
                    headers.Font.Bold = true;
                    headers.Font.Color = 0xFF0000;

                    int i = 0;
                    for (i = 0; i < dgView.Rows.Count; i++)
                    {
                        DataGridViewRow row = dgView.Rows[i];

                        for (int j = 0; j < row.Cells.Count; j++)
                        {
                            // Sheet cells are 1-based and rows 1 and 2 are already taken, so grid
                            // row 0, cell 0 lands in A3, and grid row 4, cell 2 lands in C7.
                            worksheet.Cells[i + 3, j + 1] = row.Cells[j].Value;

                        }
                    }
                    // After the loop i equals the row count, and the last data row is i + 2.
                    Microsoft.Office.Interop.Excel.Range columns = worksheet.Range["A1", "G" + (i + 2).ToString()];
                    // Wrapping and left alignment span A1 to the last data row across the first
                    // seven columns; with five grid rows that is A1:G7.
                    columns.WrapText = true;
                    columns.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                }
                else
                {
                    // With no rows, the stamp has its colons replaced by hyphens and the T between
                    // date and time replaced by two underscores, so a time of 14:05:09 becomes
                    // 14-05-09.
                    string DateStampNow = DateTime.Now.ToString("s");
                    DateStampNow = DateStampNow.Replace(':', '-');
                    DateStampNow = DateStampNow.Replace("T", "__");
                    worksheet.Cells[1, 1] = DateStampNow;
                    worksheet.Cells[1, 2] = "No error occured";
                }


                // The using block disposes the dialog. This method calls ShowDialog directly,
                // while the other methods go through STAShowDialog.
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Title = "Select Excel File";
                    saveFileDialog.Filter = "Microsoft Office Excel Workbook(*.xlsx)|*.xlsx";
                    saveFileDialog.FileName = dgView.Name + "_" + DateTime.Today.ToString("D");
                    if (DialogResult.OK == saveFileDialog.ShowDialog())
                    {
                        string fileToExport = saveFileDialog.FileName;
                        // xlOpenXMLWorkbook is the workbook format that matches the .xlsx filter.
                        workbook.SaveAs(fileToExport, XlFileFormat.xlOpenXMLWorkbook, System.Reflection.Missing.Value,
                            misValue, false, false, XlSaveAsAccessMode.xlNoChange, XlSaveConflictResolution.xlUserResolution, true,
                            misValue, misValue, misValue
                            );
                        workbook.Saved = true;
                        MessageBox.Show("Exported successfully", "Exported to Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // A cancelled save is marked saved too, so Quit does not prompt.
                        workbook.Saved = true;
                    }
                }

                // Returning from try or catch still runs the finally block, so Excel is quit on
                // each of these paths.
                return;
            }
            catch (Exception ex)
            {
                // Any exception, including one from starting Excel, is shown with its message; if
                // Excel never started, excelApp stays null and finally skips Quit.
                MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                if (excelApp != null)
                {
                    excelApp.Quit();
                }
            }
        }

        /// <summary>
        /// Writes a title line prefixed with Dalvevio, a row of header texts and then one line per
        /// grid row. Each header and cell is followed by a comma, so every line ends with a
        /// trailing comma. Exceptions are caught and shown as a warning.
        /// </summary>
        public static void ExportDGVToCSV(DataGridView dgv, string Title)
        {
            try
            {
                int col;
                SaveFileDialog sfd = new SaveFileDialog();          //Save Dialog  
                sfd.DefaultExt = "CSV";
                sfd.Filter = "CSV Files | *.CSV";
                sfd.FileName = Title + "_" + DateTime.Today.ToString("D");

                if (sfd.STAShowDialog() == DialogResult.OK)
                {
                    StreamWriter SW = new StreamWriter(sfd.FileName);
                    // The title and the creation time are each ended by a bare carriage return
                    // rather than \r\n, while the lines after them use WriteLine.
                    SW.Write("Dalvevio " + Title + " \r  Created on:  " + System.DateTime.Now.ToString() + "\r"); // Date + Title for the CSV file
                    col = dgv.Columns.Count;
                    // col is taken once from the column count and reused for every data row, so
                    // headers and fields line up one to one.
                    for (int i = 0; i < col; i++)
                    {
                        SW.Write(dgv.Columns[i].HeaderText.ToString() + ",");

                    }

                    SW.WriteLine();
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {

                        for (int j = 0; j < col; j++)
                        {
                            if (dgv.Rows[i].Cells[j].Value != null)
                            {

                                if (dgv.Rows[i].Cells[j].Value.GetType() == typeof(double))
                                {

                                    double RecipeValueForCSV = Math.Round(Convert.ToDouble(dgv.Rows[i].Cells[j].Value), 4);               // Can't use .Value direct, need to convert to double, to round to 4dp
                                    SW.Write(RecipeValueForCSV.ToString() + ",");
                                }
                                else
                                {
                                SW.Write(dgv.Rows[i].Cells[j].Value?.ToString() + ",");
                                }
                            }
                            else
                            {
                                // A null cell still writes its comma, so the fields after it stay
                                // in their columns: values 1, null and 3 give 1,,3, as the line.
                                SW.Write(",");
                            }

                        }
                        SW.WriteLine();
                    }
                    SW.Close();
                }
            }
            catch (Exception Es)
            {
                MessageBox.Show(Es.Message, "Unable to convert file, try again", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same layout and rules as the two-argument CSV export, with a tab after each header and
        /// value in place of the comma, so each line ends in a tab.
        /// </summary>
        public static void ExportDGVToTSV(DataGridView dgv, string Title)
        {
            try
            {
                int col;
                SaveFileDialog sfd = new SaveFileDialog();          //Save Dialog  
                sfd.DefaultExt = "TSV";
                sfd.Filter = "TSV Files | *.TSV";
                sfd.FileName = Title + "_" + DateTime.Today.ToString("D");

                if (sfd.STAShowDialog() == DialogResult.OK)
                {
                    StreamWriter SW = new StreamWriter(sfd.FileName);
                    SW.Write("Dalvevio " + Title + " \r  Created on:  " + System.DateTime.Now.ToString() + "\r"); // Date + Title for the TSV file
                    col = dgv.Columns.Count;
                    for (int i = 0; i < col; i++)
                    {
                        SW.Write(dgv.Columns[i].HeaderText.ToString() + "\t");

                    }

                    SW.WriteLine();
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {

                        for (int j = 0; j < col; j++)
                        {
                            if (dgv.Rows[i].Cells[j].Value != null)
                            {

                                if (dgv.Rows[i].Cells[j].Value.GetType() == typeof(double))
                                {

                                    double RecipeValueForTSV = Math.Round(Convert.ToDouble(dgv.Rows[i].Cells[j].Value), 4);               // Can't use .Value direct, need to convert to double, to round to 4dp
                                    SW.Write(RecipeValueForTSV.ToString() + "\t");
                                }
                                else
                                {
                                SW.Write(dgv.Rows[i].Cells[j].Value?.ToString() + "\t");
                                }
                            }
                            else
                            {
                                // A null cell still writes its tab, so later values keep their
                                // column.
                                SW.Write("\t");
                            }

                        }
                        SW.WriteLine();
                    }
                    SW.Close();
                }
            }
            catch (Exception Es)
            {
                MessageBox.Show(Es.Message, "Unable to convert file, try again", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same output as the three-argument SaveDGVToText, except that when AccessLevel is not 2,
        /// every cell whose column name contains ModeA or ModeI is left out entirely, with no name
        /// or value line. The test is a case-sensitive ordinal Contains, so a column named
        /// FlowModeA is hidden at level 1 but one named flowmodea is not.
        /// </summary>
        public static void SaveDGVToText(DataGridView DataGridViewToWrite, string HeaderName, string ControlSystem, int AccessLevel)
        {
            FileStream FS;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "txt";
            sfd.Filter = "Text Files | *.txt";
            sfd.FileName = HeaderName + "_" + DateTime.Today.ToString("D");
            UTF8Encoding encoding = new UTF8Encoding(true);
            string totalstring = "";


            if (sfd.STAShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(sfd.FileName))
                {
                    FS = File.Create(sfd.FileName);
                }

                else
                {
                    FS = File.Create(sfd.FileName);
                }

                totalstring += sfd.FileName + "****" + ControlSystem + "****" + "\r\n" + "****" + System.DateTime.Now.ToString() + "****\r\n" + "****" + HeaderName + "****\r\r\n";

                foreach (DataGridViewRow row in DataGridViewToWrite.Rows)
                {
                    totalstring += "***************************\r\n";

                    if (!row.IsNewRow)
                    {
                        // A cell is skipped only when both conditions hold: its column name
                        // contains ModeA or ModeI, and the level is not 2. At level 2 every cell
                        // is written; at level 0 or 1, a column named ModeA_Gain is skipped and
                        // one named Target is written.
                        foreach (DataGridViewCell dgvCell in row.Cells)
                        {
                            //if we aren't at the top access level, certain columns
                            //that I am allowing access to altering for support reasons
                            //should not be saved.
                            if (!((dgvCell.OwningColumn.Name.Contains("ModeA") || dgvCell.OwningColumn.Name.Contains("ModeI")) && AccessLevel != 2))
                            {
                                // A null value is written as an empty value.
                                if (dgvCell.Value?.GetType() == typeof(double))
                                {
                                    decimal Content = Math.Round(Convert.ToDecimal(dgvCell.Value), 4);
                                    totalstring += DataGridViewToWrite.Columns[dgvCell.ColumnIndex].HeaderText.PadRight(35, ' ') + "\t" + Content.ToString() + "\r\n";
                                }
                                else
                                {
                                    totalstring += DataGridViewToWrite.Columns[dgvCell.ColumnIndex].HeaderText.PadRight(35, ' ') + "\t" + dgvCell.Value?.ToString() + "\r\n";
                                }

                            }
                        }
                    }
                    FS.Write(encoding.GetBytes(totalstring), 0, encoding.GetByteCount(totalstring));
                    totalstring = "";
                }

                FS.Write(encoding.GetBytes("*****END*****"), 0, encoding.GetByteCount("*****END*****"));
                FS.Flush();
                FS.Close();
            }
        }


        /// <summary>
        /// Columns whose names contain "ModeA" or "ModeI" are written only when CSVAccessLevel is
        /// 2, the Dalvevio value of AccessLevel.
        /// </summary>
        public static void ExportDGVToCSV(DataGridView dgv, string Title, int CSVAccessLevel)
        {
            try
            {
                int col;
                SaveFileDialog sfd = new SaveFileDialog();          //Save Dialog  
                sfd.DefaultExt = "CSV";
                sfd.Filter = "CSV Files | *.CSV";
                sfd.FileName = Title + "_" + DateTime.Today.ToString("D");

                if (sfd.STAShowDialog() == DialogResult.OK)
                {
                    StreamWriter SW = new StreamWriter(sfd.FileName);
                    SW.Write("Dalvevio " + Title + " \r  Created on:  " + System.DateTime.Now.ToString() + "\r"); // Date + Title for the CSV file
                    col = dgv.Columns.Count;
                    for (int i = 0; i < col; i++)
                    {
                        //As for .SaveDGVToText, if not the top access level, then
                        //only write header for COlumns we don't want to protect
                        if (!((dgv.Columns[i].Name.Contains("ModeA") || dgv.Columns[i].Name.Contains("ModeI")) && CSVAccessLevel != 2))
                        {
                            SW.Write(dgv.Columns[i].HeaderText.ToString() + ",");
                        }
                    }

                    SW.WriteLine();
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {

                        for (int j = 0; j < col; j++)
                        {
                            // For a protected column at a lower level, neither the value nor its
                            // comma is written, matching the header row: at level 1, five columns
                            // with one protected give four headers and four fields per line.
                            if (dgv.Rows[i].Cells[j].Value != null)
                            {
                                //If not full access, only write
                                //values for non-sensitive columns                                
                                if (!((dgv.Columns[j].Name.Contains("ModeA") || dgv.Columns[j].Name.Contains("ModeI")) && CSVAccessLevel != 2))
                                {
                                    if (dgv.Rows[i].Cells[j].Value.GetType() == typeof(double))
                                    {

                                        double RecipeValueForCSV = Math.Round(Convert.ToDouble(dgv.Rows[i].Cells[j].Value), 4);               // Can't use .Value direct, need to convert to double, to round to 4dp
                                        SW.Write(RecipeValueForCSV.ToString() + ",");
                                    }
                                    else
                                    {
                                    SW.Write(dgv.Rows[i].Cells[j].Value?.ToString() + ",");
                                    }
                                }
                            }
                            else if (!((dgv.Columns[j].Name.Contains("ModeA") || dgv.Columns[j].Name.Contains("ModeI")) && CSVAccessLevel != 2))
                            {
                                SW.Write(",");
                            }

                        }
                        SW.WriteLine();
                    }
                    SW.Close();
                }
            }
            catch (Exception Es)
            {
                MessageBox.Show(Es.Message, "Unable to convert file, try again", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Tab-separated twin of the three-argument ExportDGVToCSV. Headers and fields of columns
        /// whose names contain ModeA or ModeI are dropped unless TSVAccessLevel is 2, and a null
        /// cell writes its tab only for columns that are kept.
        /// </summary>
        public static void ExportDGVToTSV(DataGridView dgv, string Title, int TSVAccessLevel)
        {
            try
            {
                int col;
                SaveFileDialog sfd = new SaveFileDialog();          //Save Dialog  
                sfd.DefaultExt = "TSV";
                sfd.Filter = "TSV Files | *.TSV";
                sfd.FileName = Title + "_" + DateTime.Today.ToString("D");

                if (sfd.STAShowDialog() == DialogResult.OK)
                {
                    StreamWriter SW = new StreamWriter(sfd.FileName);
                    SW.Write("Dalvevio " + Title + " \r  Created on:  " + System.DateTime.Now.ToString() + "\r"); // Date + Title for the TSV file
                    col = dgv.Columns.Count;
                    for (int i = 0; i < col; i++)
                    {
                        //As for .SaveDGVToText, if not the top access level, then
                        //only write header for COlumns we don't want to protect
                        if (!((dgv.Columns[i].Name.Contains("ModeA") || dgv.Columns[i].Name.Contains("ModeI")) && TSVAccessLevel != 2))
                        {
                            SW.Write(dgv.Columns[i].HeaderText.ToString() + "\t");
                        }

                    }

                    SW.WriteLine();
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {

                        for (int j = 0; j < col; j++)
                        {
                            // Header and data use the same column test, so each data line has as
                            // many fields as the header row.
                            if (dgv.Rows[i].Cells[j].Value != null)
                            {
                                //If not full access, only write
                                //values for non-sensitive columns                                
                                if (!((dgv.Columns[j].Name.Contains("ModeA") || dgv.Columns[j].Name.Contains("ModeI")) && TSVAccessLevel != 2))
                                {
                                    if (dgv.Rows[i].Cells[j].Value.GetType() == typeof(double))
                                    {

                                        double RecipeValueForTSV = Math.Round(Convert.ToDouble(dgv.Rows[i].Cells[j].Value), 4);               // Can't use .Value direct, need to convert to double, to round to 4dp
                                        SW.Write(RecipeValueForTSV.ToString() + "\t");
                                    }
                                    else
                                    {
                                    SW.Write(dgv.Rows[i].Cells[j].Value?.ToString() + "\t");
                                    }
                                }
                            }
                            else if (!((dgv.Columns[j].Name.Contains("ModeA") || dgv.Columns[j].Name.Contains("ModeI")) && TSVAccessLevel != 2))
                            {
                                SW.Write("\t");
                            }

                        }
                        SW.WriteLine();
                    }
                    SW.Close();
                }
            }
            catch (Exception Es)
            {
                MessageBox.Show(Es.Message, "Unable to convert file, try again", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }

}
