namespace garveRix
{
    using Microsoft.Office.Interop.Excel;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Excel = Microsoft.Office.Interop.Excel;
    public class excel_saving
    {
        /// <summary>
        /// Starts Excel through COM. Row 1 holds the header and element i lands in row i+2. time,
        /// top_line and bot_line must be at least as long as PCB_line. Values are written as text.
        /// </summary>
        public void excel_save_procedure(string file, List<int> time, List<int> PCB_line, List<int> top_line, List<int> bot_line)
        {
            Excel.Application app = new Excel.Application();
            Excel.Workbook xlWorkBook = app.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Worksheet worksheet = (Excel.Worksheet) xlWorkBook.Worksheets[1];
            worksheet.Name = "Measure";
            worksheet.Cells[1, 1] = "sec";
            worksheet.Cells[1, 2] = "PCB";
            worksheet.Cells[1, 3] = "TOP";
            worksheet.Cells[1, 4] = "BOT";
            for (int i = 0; i < PCB_line.Count; i++)
            {
                worksheet.Cells[i + 2, 1] = time[i].ToString();
                worksheet.Cells[i + 2, 2] = PCB_line[i].ToString();
                worksheet.Cells[i + 2, 3] = top_line[i].ToString();
                worksheet.Cells[i + 2, 4] = bot_line[i].ToString();
            }
            // Adds another sheet before "Measure". Activate then brings "Measure" back to the
            // front.
            xlWorkBook.Worksheets.Add(worksheet, Type.Missing, Type.Missing, Type.Missing);
            worksheet.Activate();
            xlWorkBook.SaveAs(file, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlShared, Excel.XlSaveConflictResolution.xlUserResolution, true, Type.Missing, Type.Missing, Type.Missing);
            // The saved workbook is closed and Excel ends, so no hidden Excel process stays.
            xlWorkBook.Close(false, Type.Missing, Type.Missing);
            app.Quit();
        }
    }
}
