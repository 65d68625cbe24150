using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using ConfigQuantum.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ConfigQuantum.Helpers
{
    /// <summary>
    /// Writes the parts of a screen into one .xlsx sheet, one part after another with an empty row
    /// between them: the interval header, the meter/local time groups, the grid as shown and the
    /// vector diagrams.
    /// </summary>
    class ExcelHelper
    {
        private const string SHEET_NAME = "Data";
        private const string DATE_TIME_FORMAT = "dd.MM.yyyy HH:mm:ss";
        /// <summary>
        /// Height of a default sheet row in pixels (15 pt), used to step past a picture.
        /// </summary>
        private const int ROW_HEIGHT_PIXELS = 20;

        private int _row;

        /// <summary>
        /// An existing file is overwritten; the file is written only after every part has been
        /// laid out.
        /// </summary>
        public void ExportViewToExcel(string excelFile, object[] parts)
        {
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add(SHEET_NAME);
                _row = 1;
                foreach (var part in parts)
                {
                    if (part is IntervalGroupControl interval)
                    {
                        WriteCaptionAndTime(sheet, interval.GetBeginText(), interval.GetBeginDt());
                        WriteCaptionAndTime(sheet, interval.GetEndText(), interval.GetEndDt());
                    }
                    else if (part is TimeGroupControl[] times)
                    {
                        foreach (var time in times)
                            WriteCaptionAndTime(sheet, time.Text, time.DateEdit.DateTime);
                    }
                    else if (part is GridView view)
                    {
                        WriteGrid(sheet, view);
                    }
                    else
                    {
                        foreach (var bitmap in (Bitmap[])part)
                            WritePicture(sheet, bitmap);
                    }
                    _row++;
                }
                sheet.Columns().AdjustToContents();
                workbook.SaveAs(excelFile);
            }
        }

        private void WriteCaptionAndTime(IXLWorksheet sheet, string caption, DateTime dateTime)
        {
            sheet.Cell(_row, 1).Value = caption;
            sheet.Cell(_row, 2).Value = dateTime;
            sheet.Cell(_row, 2).Style.DateFormat.Format = DATE_TIME_FORMAT;
            _row++;
        }

        /// <summary>
        /// Visible columns in their shown order, with their captions as the header; the rows come
        /// from the bound table in the order the grid shows them (the table's default view).
        /// </summary>
        private void WriteGrid(IXLWorksheet sheet, GridView view)
        {
            List<GridColumn> columns = view.Columns.Cast<GridColumn>().Where(x => x.Visible).OrderBy(x => x.VisibleIndex).ToList();
            for (int i = 0; i < columns.Count; i++)
                sheet.Cell(_row, i + 1).Value = columns[i].Caption;
            sheet.Row(_row).Style.Font.Bold = true;
            _row++;

            var table = view.GridControl?.DataSource as DataTable;
            if (table == null)
                return;
            foreach (DataRowView row in table.DefaultView)
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    if (!table.Columns.Contains(columns[i].FieldName))
                        continue;
                    var cell = sheet.Cell(_row, i + 1);
                    object value = row[columns[i].FieldName];
                    cell.Value = XLCellValue.FromObject(value is DBNull ? null : value);
                    if (value is DateTime)
                        cell.Style.DateFormat.Format = DATE_TIME_FORMAT;
                }
                _row++;
            }
        }

        private void WritePicture(IXLWorksheet sheet, Bitmap bitmap)
        {
            var stream = new MemoryStream();
            bitmap.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            sheet.AddPicture(stream).MoveTo(sheet.Cell(_row, 1));
            _row += (bitmap.Height + ROW_HEIGHT_PIXELS - 1) / ROW_HEIGHT_PIXELS + 1;
        }
    }
}
