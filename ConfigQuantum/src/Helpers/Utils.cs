/*
 * Holds static helpers for the configuration tool: picking and loading embedded resources,
 * building the per-day tariff table, asking the user for XML file paths, and writing and reading
 * tariff schedules and special days as XML. Each export and import pair shares element names and
 * text formats: times as HH:mm:ss, dates as dd.MM.yyyy, and empty DataTable cells written as
 * elements with no text that read back as null. Import methods fill schema copies of the caller's
 * tables and assign the ref and out parameters only after every element has parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Gurux.DLMS;
using ConfigQuantum.Localizations;

namespace ConfigQuantum.Helpers
{
    static class Utils
    {
        /// <summary>
        /// Both folder paths come from the working directory at the time the class is first used,
        /// so a later change of directory does not move them.
        /// </summary>
        internal static readonly string ReportsPath = String.Concat(Directory.GetCurrentDirectory(), "\\Reports");
        internal static readonly string XmlsPath = String.Concat(Directory.GetCurrentDirectory(), "\\Xml");
        /// <summary>
        /// An image name is appended to this prefix to form the full manifest resource name.
        /// </summary>
        private const string RES_PATH_IMAGES = "ConfigQuantum.Resources.Images.";
        private const string RES_PATH_NAV_BAR = "ConfigQuantum.Resources.NavBar.xml";
        private const string RES_PATH_NAV_BAR_V5 = "ConfigQuantum.Resources.NavBar_v5.xml";

        /// <summary>
        /// Returns null when no resource has that name; the caller owns the returned stream and
        /// must dispose it.
        /// </summary>
        public static Stream GetNavBarStream(Connection.ObbezoDlmsDevice device)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            return assembly.GetManifestResourceStream(GetResPathNavBar(device));
        }

        private static string GetResPathNavBar(Connection.ObbezoDlmsDevice device)
        {
            // A null device gets the default navigation bar, the same as any device that is not
            // V5.
            if (device != null && device.IsV5)
            {
                return RES_PATH_NAV_BAR_V5;
            }
            return RES_PATH_NAV_BAR;
        }

        internal static Image GetImageFromResource(string name)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            using (Stream stream = assembly.GetManifestResourceStream(RES_PATH_IMAGES + name))
            {
                // Gives null instead of throwing when no image resource matches the name.
                if (stream != null) return Image.FromStream(stream);
                else return null;
            }
        }

        /// <summary>
        /// Extension on the target file path; the parts are passed unchanged to a new ExcelHelper.
        /// </summary>
        internal static void ExportViewToExcel(this string excelFile, params object[] parts)
        {
            new ExcelHelper().ExportViewToExcel(excelFile, parts);
        }

        /// <summary>
        /// Builds the table for one day's switch points: column1 holds the time and column2 the
        /// tariff number. Sorting DefaultView by time orders bound views, not the underlying Rows
        /// collection.
        /// </summary>
        internal static DataTable CreateTableDailyTariff(string column1, string column2)
        {
            DataTable table = new DataTable();
            table.Columns.Add(column1, typeof(DateTime));
            table.Columns.Add(column2, typeof(int));
            table.DefaultView.Sort = column1;
            return table;
        }

        internal static string GetFileNameForExportToXml()
        {
            // The Xml folder is created first so the dialog can open in it.
            DirectoryInfo directory = new DirectoryInfo(XmlsPath);
            if (!directory.Exists)
            {
                directory.Create();
            }
            using (SaveFileDialog saveFileDialog = new SaveFileDialog { Filter = "xml " + Localization.GetLocalizedString("Common_Files") + " (*.xml)|*.xml" })
            {
                saveFileDialog.InitialDirectory = XmlsPath;

                // Returns null when the user cancels, so callers must check before writing.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return saveFileDialog.FileName;
                }
            }
            return null;
        }

        internal static string GetFileNameForImportFromXml()
        {
            // Same folder setup as the export dialog, so both dialogs start in the Xml folder.
            DirectoryInfo directory = new DirectoryInfo(XmlsPath);
            if (!directory.Exists)
            {
                directory.Create();
            }
            using (OpenFileDialog openFileDialog = new OpenFileDialog { Filter = "xml " + Localization.GetLocalizedString("Common_Files") + " (*.xml)|*.xml" })
            {
                openFileDialog.InitialDirectory = XmlsPath;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return openFileDialog.FileName;
                }
            }
            return null;
        }

        /// <summary>
        /// Expects fixed column positions: days [0] int id and [1] Color; each dictTariffs table
        /// [0] DateTime and [1] int or DBNull; weeks [0] name and [1] to [7] Monday to Sunday;
        /// seasons [0] name, [1] DateTime start and [2] string week id. Any existing file at
        /// fileName is overwritten.
        /// </summary>
        internal static void ExportTariffScheduleToXml(string fileName, string name, DataTable daysTable, Dictionary<int, DataTable> dictTariffs,
                                                       DataTable weeklyTable, DataTable seasonTable, DateTime? activationDate)
        {
            using (XmlWriter writer = XmlWriter.Create(fileName))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("TariffSchedule");

                // A null value makes WriteElementString emit an empty element, so a blank or
                // whitespace-only name becomes an empty ScheduleName.
                writer.WriteElementString("ScheduleName", !String.IsNullOrWhiteSpace(name) ? name : null);

                writer.WriteStartElement("Days");

                // Days are written in ascending id order. A day id with no entry in dictTariffs
                // throws KeyNotFoundException while the file is still partly written.
                foreach (DataRow currDayRow in daysTable.Select().OrderBy(x => (int)x[0]))
                {
                    object[] currentDay = currDayRow.ItemArray;
                    writer.WriteStartElement("Day");

                    writer.WriteElementString("DayId", ((int)currentDay[0]).ToString());
                    // Color.Name gives a named colour such as "Red", or for an unnamed colour its
                    // ARGB in hex, which the import reads back by name or as hex ARGB.
                    writer.WriteElementString("DayColor", ((Color)currentDay[1]).Name);

                    writer.WriteStartElement("Tariffs");

                    // Only the time of day survives the HH:mm:ss format, so the date part of each
                    // switch point is dropped; for example 18:30 is written as 18:30:00.
                    foreach (DataRow currTariffRow in dictTariffs[(int)currentDay[0]].Select().OrderBy(x => (DateTime)x[0]))
                    {
                        object[] currTariff = currTariffRow.ItemArray;

                        writer.WriteStartElement("Tariff");

                        writer.WriteElementString("TariffTime", ((DateTime)currTariff[0]).ToString("HH:mm:ss"));
                        // A DBNull tariff number is written as an empty element, which the import
                        // turns back into null.
                        writer.WriteElementString("TariffNumber", !(currTariff[1] is DBNull) ? ((int)currTariff[1]).ToString() : null);

                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteStartElement("Weeks");

                // Weeks keep the table's row order, unlike days and seasons, which are sorted.
                foreach (DataRow currWeekRow in weeklyTable.Rows)
                {
                    object[] currentWeek = currWeekRow.ItemArray;

                    writer.WriteStartElement("Week");

                    writer.WriteElementString("WeekName", (string)currentWeek[0]);
                    writer.WriteElementString("Monday", !(currentWeek[1] is DBNull) ? ((int)currentWeek[1]).ToString() : null);
                    writer.WriteElementString("Tuesday", !(currentWeek[2] is DBNull) ? ((int)currentWeek[2]).ToString() : null);
                    writer.WriteElementString("Wednesday", !(currentWeek[3] is DBNull) ? ((int)currentWeek[3]).ToString() : null);
                    writer.WriteElementString("Thursday", !(currentWeek[4] is DBNull) ? ((int)currentWeek[4]).ToString() : null);
                    writer.WriteElementString("Friday", !(currentWeek[5] is DBNull) ? ((int)currentWeek[5]).ToString() : null);
                    writer.WriteElementString("Saturday", !(currentWeek[6] is DBNull) ? ((int)currentWeek[6]).ToString() : null);
                    writer.WriteElementString("Sunday", !(currentWeek[7] is DBNull) ? ((int)currentWeek[7]).ToString() : null);

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteStartElement("Seasons");

                // Seasons are sorted by start date, the same column later written as dd.MM.yyyy.
                foreach (DataRow currSeasonRow in seasonTable.Select().OrderBy(x => (DateTime)x[1]))
                {
                    object[] currSeason = currSeasonRow.ItemArray;

                    writer.WriteStartElement("Season");

                    writer.WriteElementString("SeasonName", (string)currSeason[0]);
                    writer.WriteElementString("SeasonStartDate", ((DateTime)currSeason[1]).ToString("dd.MM.yyyy"));
                    // A DBNull week id becomes an empty element; on import it returns as an empty
                    // string, not DBNull.
                    writer.WriteElementString("SeasonWeekId", !(currSeason[2] is DBNull) ? (string)currSeason[2] : null);

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                // A missing activation date is written as an empty element, which the import's
                // TryParseExact reads back as null.
                writer.WriteElementString("ActivationDate", (activationDate != null ? ((DateTime)activationDate).ToString("dd.MM.yyyy") : null));

                writer.WriteEndElement();

                writer.WriteEndDocument();

            }
        }

        /// <summary>
        /// column1ForDict and column2ForDict name the columns of each per-day table, built through
        /// CreateTableDailyTariff as on export.
        /// </summary>
        internal static void ImportTariffScheduleFromXml(string fileName, string column1ForDict, string column2ForDict, out string name, ref DataTable daysTable,
                                            out Dictionary<int, DataTable> dictTariffs, ref DataTable weeklyTable, ref DataTable seasonTable, out DateTime? activationDate)
        {
            // Copy then Clear keeps each caller table's columns but none of its rows, so imported
            // rows replace rather than add to the existing ones.
            DataTable tempDaysTable = daysTable.Copy();
            tempDaysTable.Rows.Clear();
            Dictionary<int, DataTable> tempDictTariffs = new Dictionary<int, DataTable>();
            DataTable tempWeeklyTable = weeklyTable.Copy();
            tempWeeklyTable.Rows.Clear();
            DataTable tempSeasonTable = seasonTable.Copy();
            tempSeasonTable.Rows.Clear();

            // A different root name or any missing child element makes Element return null, and
            // reading Value then throws NullReferenceException.
            XElement root = XDocument.Load(fileName).Element("TariffSchedule");
            // An empty ScheduleName comes back as an empty string, not null.
            string tempScheduleName = root.Element("ScheduleName").Value;

            int t;
            IEnumerable<XElement> dayElements = root.Descendants("Day");
            foreach (var dayElement in dayElements)
            {
                int dayId = int.Parse(dayElement.Element("DayId").Value);
                string dayColorName = dayElement.Element("DayColor").Value;
                // Color.FromName yields an unknown colour for a hex string, so the hex parse is
                // tried next. For example ff0080c0 parses to alpha 255, red 0, green 128, blue
                // 192. If neither form matches, the unknown named colour from FromName is kept.
                Color dayColor = Color.FromName(dayColorName);
                if (!dayColor.IsKnownColor && int.TryParse(dayColorName, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out t))
                    dayColor = Color.FromArgb(t);

                DataTable tempDailyTariffTable = CreateTableDailyTariff(column1ForDict, column2ForDict);
                var tariffElements = dayElement.Descendants("Tariff");
                foreach (var tariffElement in tariffElements)
                {
                    // ParseExact throws on any time not in HH:mm:ss form, which abandons the whole
                    // import.
                    DateTime tariffTime = DateTime.ParseExact(tariffElement.Element("TariffTime").Value, "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    // The parsed value supplies only hour, minute and second; the stored DateTime
                    // comes from GXTime's Value. An empty or non-numeric TariffNumber becomes an
                    // empty cell.
                    tempDailyTariffTable.Rows.Add(new object[] { new GXTime(tariffTime.Hour, tariffTime.Minute, tariffTime.Second, 0).Value.DateTime,
                                                                 int.TryParse(tariffElement.Element("TariffNumber").Value, out t) ? t : (int?)null });
                }

                // A repeated DayId throws ArgumentException here, before any caller table is
                // replaced.
                tempDictTariffs.Add(dayId, tempDailyTariffTable);

                tempDaysTable.Rows.Add(new object[] { dayId, dayColor });
            }

            var weekElements = root.Descendants("Week");
            foreach (var weekElement in weekElements)
            {
                string  weekName = weekElement.Element("WeekName").Value;
                // Each weekday falls back to null when its text is empty or not a number, matching
                // the empty elements written for DBNull cells.
                int?    monday   = int.TryParse(weekElement.Element("Monday").Value, out t) ? t : (int?)null;
                int?    tuesday  = int.TryParse(weekElement.Element("Tuesday").Value, out t) ? t : (int?)null;
                int?    wednesday= int.TryParse(weekElement.Element("Wednesday").Value, out t) ? t : (int?)null;
                int?    thursday = int.TryParse(weekElement.Element("Thursday").Value, out t) ? t : (int?)null;
                int?    friday   = int.TryParse(weekElement.Element("Friday").Value, out t) ? t : (int?)null;
                int?    saturday = int.TryParse(weekElement.Element("Saturday").Value, out t) ? t : (int?)null;
                int?    sunday   = int.TryParse(weekElement.Element("Sunday").Value, out t) ? t : (int?)null;
                
                tempWeeklyTable.Rows.Add(new object[] { weekName, monday, tuesday, wednesday, thursday, friday, saturday, sunday });
            }

            var seasonElements = root.Descendants("Season");
            foreach (var seasonElement in seasonElements)
            {
                string      seasonName       = seasonElement.Element("SeasonName").Value;
                // Season dates use ParseExact and throw on bad text, unlike the activation date
                // below.
                DateTime    seasonStartDate  = DateTime.ParseExact(seasonElement.Element("SeasonStartDate").Value, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
                string      seasonWeekId     = seasonElement.Element("SeasonWeekId").Value;

                tempSeasonTable.Rows.Add(new object[] { seasonName, seasonStartDate, seasonWeekId });
            }

            DateTime dt;
            // TryParseExact turns an empty or malformed activation date into null instead of
            // throwing.
            DateTime? tempActivationDate = DateTime.TryParseExact(root.Element("ActivationDate").Value, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt) ? dt : (DateTime?)null;

            // Outputs are assigned only here, so an exception above leaves the caller's ref tables
            // untouched.
            name             = tempScheduleName;
            // The caller receives new DataTable instances, so anything still holding the previous
            // tables does not see the imported rows.
            daysTable        = tempDaysTable.Copy();
            dictTariffs      = tempDictTariffs;
            weeklyTable      = tempWeeklyTable.Copy();
            seasonTable      = tempSeasonTable.Copy();
            activationDate   = tempActivationDate;
        }

        /// <summary>
        /// Expects column [0] as a DateTime and [1] as an int or DBNull category; rows are written
        /// in date order.
        /// </summary>
        internal static void ExportSpecialDaysToXml(string fileName, DataTable dataTable)
        {
            using (XmlWriter writer = XmlWriter.Create(fileName))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("SpecialDays");

                foreach (DataRow currDayRow in dataTable.Select().OrderBy(x => (DateTime)x[0]))
                {
                    object[] currentDay = currDayRow.ItemArray;
                    writer.WriteStartElement("SpecialDay");

                    // Only the date is written, so any time of day in the cell is dropped.
                    writer.WriteElementString("Date", ((DateTime)currentDay[0]).ToString("dd.MM.yyyy"));
                    // A DBNull category is written as an empty element and read back as null.
                    writer.WriteElementString("DayCategory", !(currentDay[1] is DBNull) ? ((int)currentDay[1]).ToString() : null);
                        
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteEndDocument();

            }
        }

        internal static void ImportSpecialDaysFromXml(string fileName, ref DataTable inTable)
        {

            DataTable tempTable = inTable.Copy();
            tempTable.Rows.Clear();

            int t;
            // Descendants matches SpecialDay elements anywhere in the document, whatever the root
            // element is called.
            IEnumerable<XElement> specialDayElements = XDocument.Load(fileName).Descendants("SpecialDay");
            foreach (var specialDayElement in specialDayElements)
            {
                // A malformed date throws here and leaves inTable unchanged, because it is
                // reassigned only at the end.
                DateTime specDate = DateTime.ParseExact(specialDayElement.Element("Date").Value, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
                tempTable.Rows.Add(new object[] { specDate, 
                    int.TryParse(specialDayElement.Element("DayCategory").Value, out t) ? t : (int?)null});
            }

            // The caller gets a new table instance holding only the imported rows.
            inTable = tempTable.Copy();
        }
    }
}
