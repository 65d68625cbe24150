/*
 * Checks the Excel export end to end: a screen or the export helper writes an .xlsx to a temporary
 * path, ClosedXML reads it back, and the tests assert which cell holds which caption or value. The
 * first test saves a whole screen. The second builds a grid view by hand and calls the export
 * helper with an interval control and one picture. Together they pin the sheet layout: the time
 * group rows, one blank row, the grid's header and rows, then another blank row before any
 * pictures.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using ClosedXML.Excel;
using ConfigQuantum.Controls;
using ConfigQuantum.Helpers;
using ConfigQuantum.Views;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// The Export button: a screen writes its parts into an .xlsx that is read back here.
    /// </summary>
    public class ExportTests
    {
        /// <summary>
        /// The expected rows trace the layout: the time group fills rows 1-2, row 3 is blank, the
        /// grid header is row 4, data runs from row 5 to row 8, and row 9 is blank again.
        /// </summary>
        [Fact]
        public void ScreenExportWritesTimeGroupsThenTheGridAsShown()
        {
            // A new GUID for each run keeps parallel or earlier runs from sharing a file.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            try
            {
                using (var view = new ElectricityQualityView_v5())
                {
                    // Init, Localize and RefreshData run in this order before the save, so the
                    // exported captions and times are the ones the screen shows.
                    view.Init(null);
                    view.Localize();
                    view.RefreshData();
                    view.SaveToFile(file);
                }

                using (var workbook = new XLWorkbook(file))
                {
                    var sheet = workbook.Worksheet(1);
                    Assert.Equal("Meter time", sheet.Cell(1, 1).GetString());
                    Assert.Equal("Local time", sheet.Cell(2, 1).GetString());
                    // The local time cell only has to fall within five minutes of the test's
                    // clock, which leaves room for a slow run.
                    Assert.True(Math.Abs((sheet.Cell(2, 2).GetDateTime() - DateTime.Now).TotalMinutes) < 5);
                    Assert.True(sheet.Row(3).IsEmpty());
                    // The grid header starts at row 4, right after the blank row that separates it
                    // from the time group.
                    Assert.Equal(new[] { "Caption", "Positive deviation", "Negative deviation" },
                        new[] { sheet.Cell(4, 1).GetString(), sheet.Cell(4, 2).GetString(), sheet.Cell(4, 3).GetString() });
                    // Row 8 holds the caption of the last data row, and row 9 must be empty after
                    // it.
                    Assert.Equal("Deviation of network frequency from nominal, Hz", sheet.Cell(8, 1).GetString());
                    Assert.True(sheet.Row(9).IsEmpty());
                }
            }
            finally
            {
                // The file is deleted in finally, so a failed assertion still removes it.
                File.Delete(file);
            }
        }

        [Fact]
        public void IntervalGridAndPicturesGoOneAfterAnotherWithVisibleColumnsInTheirOrder()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            // The rows are added out of order (02:00 before 01:00), and the sort on the default
            // view is what puts 01:00 first in the export.
            var table = new DataTable();
            table.Columns.Add("Time");
            table.Columns.Add("Value", typeof(double));
            table.Columns.Add("Obis");
            table.Rows.Add("02:00", 2.5, "1.0.1.8.0.255");
            table.Rows.Add("01:00", 1.5, "1.0.2.8.0.255");
            table.DefaultView.Sort = "Time";
            var grid = new ConfigQuantum.Controls.GridControl();
            var view = new GridView();
            // Value is added first but has VisibleIndex 1, and Obis is hidden, so the export has
            // to follow the visible order and drop hidden columns.
            view.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "Value", Caption = "kWh", Visible = true, VisibleIndex = 1 },
                new GridColumn { FieldName = "Time", Caption = "Hour", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = "Obis", Caption = "OBIS", Visible = false }
            });
            // The view and the grid control are linked both ways before the data source is set.
            grid.MainView = view;
            view.GridControl = grid;
            grid.DataSource = table;
            try
            {
                using (var interval = new IntervalGroupControl())
                {
                    interval.Localize();
                    // One 40x50 bitmap is passed, so exactly one picture is expected in the sheet.
                    Utils.ExportViewToExcel(file, interval, view, new[] { new Bitmap(40, 50) });

                    using (var workbook = new XLWorkbook(file))
                    {
                        var sheet = workbook.Worksheet(1);
                        Assert.Equal("Begin", sheet.Cell(1, 1).GetString());
                        // The Begin and End cells must equal the control's own dates, so the
                        // exported values come from GetBeginDt and GetEndDt.
                        Assert.Equal(interval.GetBeginDt(), sheet.Cell(1, 2).GetDateTime());
                        Assert.Equal("End", sheet.Cell(2, 1).GetString());
                        Assert.Equal(interval.GetEndDt(), sheet.Cell(2, 2).GetDateTime());
                        Assert.Equal("Hour", sheet.Cell(4, 1).GetString());
                        Assert.Equal("kWh", sheet.Cell(4, 2).GetString());
                        // Row 5 holds 01:00 with 1.5, which shows the export follows the sorted
                        // view and not the order in which rows were added.
                        Assert.Equal("01:00", sheet.Cell(5, 1).GetString());
                        Assert.Equal(1.5, sheet.Cell(5, 2).GetDouble());
                        Assert.Equal("02:00", sheet.Cell(6, 1).GetString());
                        // Column 3 stays empty because the hidden Obis column is not exported.
                        Assert.True(sheet.Column(3).IsEmpty());
                        var picture = Assert.Single(sheet.Pictures);
                        // The rows run interval 1-2, blank 3, header 4, data 5-6, blank 7, so the
                        // picture's top-left cell is in row 8.
                        Assert.Equal(8, picture.TopLeftCell.Address.RowNumber);
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
