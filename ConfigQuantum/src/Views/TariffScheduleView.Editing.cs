/*
 * Event handlers that edit a passive tariff calendar (day profiles, weeks, seasons), a list of
 * special days and an activation date, and that move these to and from XML files. Each editing
 * handler changes one of the form's DataTable fields or the day-ID-to-table dictionary. It then
 * hands the changed collection to dncTariff through the matching Set method and calls Refresh so
 * the preview redraws. Pop-up lists are filled again each time they open, from the tables as they
 * are then, so they show rows added or removed since. Deleting a day profile or a week also clears
 * every reference to it in the weekly or season table. Importing replaces the tables and binds the
 * grids to them again.
 */
namespace ConfigQuantum.Views
{
    using Connection.Enums;
    using ConfigQuantum.Controls;
    using ConfigQuantum.Helpers;
    using ConfigQuantum.Localizations;
    using DevExpress.XtraEditors;
    using Gurux.DLMS;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class TariffScheduleView : MainView
    {
        /// <summary>
        /// Runs when a day ID is picked in a week cell. SetFocusedValue writes the editor's value
        /// into the focused cell first, so the weekly table passed to dncTariff already holds the
        /// new choice.
        /// </summary>
        private void riPassiveWeek_EditValueChanged(object sender, EventArgs e)
        {
            gvPassiveWeekTable.SetFocusedValue(((ComboBoxEdit)sender).EditValue);
            this.dncTariff.SetPassiveWeeks(this._tablePassiveWeekly);
            this.dncTariff.Refresh();
        }
        /// <summary>
        /// Same pattern as the week editor: store the new season start date in the focused row,
        /// then push the whole season table to the preview.
        /// </summary>
        private void riPassiveSeasonStart_EditValueChanged(object sender, EventArgs e)
        {
            gvPassiveSeasonTable.SetFocusedValue(((DateEdit)sender).EditValue);
            this.dncTariff.SetPassiveSeasons(this._tablePassiveSeason);
            this.dncTariff.Refresh();
        }
        /// <summary>
        /// Stores the chosen week name in the focused season row so the preview's season-to-week
        /// mapping follows the pick at once.
        /// </summary>
        private void riPassiveSeasonWeekIdComboBox_EditValueChanged(object sender, EventArgs e)
        {
            gvPassiveSeasonTable.SetFocusedValue(((ComboBoxEdit)sender).EditValue);
            this.dncTariff.SetPassiveSeasons(this._tablePassiveSeason);
            this.dncTariff.Refresh();
        }
        /// <summary>
        /// Stores the chosen day ID in the focused special-day row before the special-day table is
        /// pushed to the preview.
        /// </summary>
        private void riSpecialDayId_EditValueChanged(object sender, EventArgs e)
        {
            gvSpecialDaysTable.SetFocusedValue(((ComboBoxEdit)sender).EditValue);
            this.dncTariff.SetSpecialDays(this._tableSpecialDays);
            this.dncTariff.Refresh();
        }
        /// <summary>
        /// The activation date goes straight to the preview; it is not kept in any table here.
        /// </summary>
        private void deActivationDate_EditValueChanged(object sender, EventArgs e)
        {
            this.dncTariff.SetActivationDate(this.deActivationDate.DateTime);
            this.dncTariff.Refresh();
        }
        /// <summary>
        /// Rebuilds the tariff list on every open, so the offered tariffs follow the device's
        /// current TariffCount: Eight gives ListTariff8, any other value gives ListTariff4.
        /// </summary>
        private void riPassiveDayTariff_QueryPopUp(object sender, CancelEventArgs e)
        {
            ComboBoxEdit box = (ComboBoxEdit)sender;

            box.Properties.Items.Clear();
            box.Properties.Items.AddRange(Device.TariffCount == TariffCount.Eight ? ListTariff8 : ListTariff4);
        }
        private void riPassiveWeek_QueryPopUp(object sender, CancelEventArgs e)
        {
            ComboBoxEdit box = (ComboBoxEdit)sender;

            box.Properties.Items.Clear();
            // Offers the IDs of all passive day profiles in ascending order, e.g. rows 3, 1, 2
            // give 1, 2, 3. The unboxing cast needs the ID column to hold int values.
            box.Properties.Items.AddRange(_tablePassiveDailyId.Select().Select(x => (int)x[this.PassiveDayId.FieldName]).OrderBy(x => x).ToList());
        }
        private void riPassiveSeasonWeekIdComboBox_QueryPopUp(object sender, CancelEventArgs e)
        {
            ComboBoxEdit box = (ComboBoxEdit)sender;

            box.Properties.Items.Clear();
            // Offers the passive week names as strings; string ordering puts "10" before "2", so
            // names 1, 2, 10 are listed as 1, 10, 2.
            box.Properties.Items.AddRange(_tablePassiveWeekly.Select().Select(x => (string)x[this.PassiveWeekName.FieldName]).OrderBy(x => x).ToList());
        }
        /// <summary>
        /// A special day may point at an active or a passive day profile, so the list is the union
        /// of both ID sets.
        /// </summary>
        private void riSpecialDayId_QueryPopUp(object sender, CancelEventArgs e)
        {
            ComboBoxEdit box = (ComboBoxEdit)sender;
            List<int> items;

            box.Properties.Items.Clear();
            items = _tableActiveDailyId.Select().Select(x => (int)x[this.ActiveDayId.FieldName]).ToList();
            // Passive IDs already present from the active table are skipped, so each ID appears
            // once: active 1, 2 and passive 2, 3 give 1, 2, 3 after the sort.
            foreach (DataRow row in _tablePassiveDailyId.Rows)
            {
                if (items.Contains((int)row[this.PassiveDayId.FieldName]))
                    continue;
                items.Add((int)row[this.PassiveDayId.FieldName]);
            }
            items.Sort();
            box.Properties.Items.AddRange(items);
        }
        private void riSpecialDayDate_Validating(object sender, CancelEventArgs e)
        {
            DateEdit dateEdit = (DateEdit)sender;

            // Leaving the date unchanged must not be treated as a clash, because the row being
            // edited still holds that same date and Contains would find it.
            if (dateEdit.EditValue.Equals(dateEdit.OldEditValue))
                return;
            // Rows.Contains searches the table's primary key, which here is the special-day date,
            // so two special days can never share a date.
            if (_tableSpecialDays.Rows.Contains(dateEdit.EditValue))
            {
                XtraMessageBox.Show(string.Format(Localization.GetLocalizedString(RES_STR_ERROR_DATE_ALREADY_IN_USE),
                                                                   ((DateTime)dateEdit.EditValue).ToString("d")),
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                // Cancelling keeps the editor open on the rejected date, and the table and preview
                // are left as they were.
                e.Cancel = true;
                return;
            }
            this.gvSpecialDaysTable.SetFocusedValue(dateEdit.EditValue);
            this.dncTariff.SetSpecialDays(this._tableSpecialDays);
            this.dncTariff.Refresh();
        }

        /// <summary>
        /// Adds a passive day profile under the lowest number that Rows.Contains does not find,
        /// trying 1, 2, 3 in turn.
        /// </summary>
        private void sbAddPassiveDay_Click(object sender, EventArgs e)
        {
            int freeDayId = 1;

            while (_tablePassiveDailyId.Rows.Contains(freeDayId.ToString()))
                freeDayId++;
            // With _maxDaysCategory of 4 and numbers 1 to 4 all taken, the loop stops at 5 and the
            // add is refused with a warning.
            if (freeDayId > _maxDaysCategory)
            {
                XtraMessageBox.Show(Localization.GetLocalizedString(RES_STR_ERROR_DAYS_MAX_COUNT),
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                return;
            }
            // Each profile lives in two places, a row in _tablePassiveDailyId and an entry in
            // _dictTablesPassiveDailyTariff keyed by the same ID holding its switch times; both
            // are added here and both are removed on delete.
            _dictTablesPassiveDailyTariff.Add(freeDayId, Utils.CreateTableDailyTariff(this.PassiveDayTime.FieldName, this.PassiveDayTariff.FieldName));
            // A new profile starts with DeepSkyBlue as its colour; the preview takes colours from
            // GetDictionaryPassiveDaysColors.
            _tablePassiveDailyId.Rows.Add(freeDayId, Color.DeepSkyBlue);
            this.gvPassiveDayIdTable.FocusedRowHandle = this.gvPassiveDayIdTable.LocateByValue(this.PassiveDayId.FieldName, freeDayId);
            this.dncTariff.SetPassiveDays(this._dictTablesPassiveDailyTariff);
            this.dncTariff.SetPassiveDaysColors(GetDictionaryPassiveDaysColors());
            this.dncTariff.Refresh();
        }
        private void sbDelPassiveDay_Click(object sender, EventArgs e)
        {
            // The empty-table guard matters because the focused row would then be null and reading
            // its ID would throw.
            if (_tablePassiveDailyId.Rows.Count == 0) return;
            DataRow rowToDel = this.gvPassiveDayIdTable.GetDataRow(this.gvPassiveDayIdTable.FocusedRowHandle);
            int id = (int)rowToDel[this.PassiveDayId.FieldName];

            // The row and the dictionary entry are removed together so the two stay keyed by the
            // same set of IDs.
            _tablePassiveDailyId.Rows.Remove(rowToDel);
            _dictTablesPassiveDailyTariff.Remove(id);
            // Weekly rows hold the week name in column 0 and a day ID for each of the seven days
            // in columns 1 to 7; every cell that points at the deleted ID is set to DBNull.
            for (int row = 0; row < _tablePassiveWeekly.Rows.Count; row++)
            {
                for (int col = 1; col < 8; col++)
                {
                    // The DBNull test comes first because unboxing DBNull to int would throw.
                    if (_tablePassiveWeekly.Rows[row][col] is DBNull || ((int)_tablePassiveWeekly.Rows[row][col]) != id)
                        continue;
                    _tablePassiveWeekly.Rows[row][col] = DBNull.Value;
                }
            }
            // When profiles remain, focus moves to the first row and the switch-time grid is bound
            // to that profile's table from the dictionary.
            if (_tablePassiveDailyId.Rows.Count > 0)
            {
                this.gvPassiveDayIdTable.FocusedRowHandle = 0;
                this.gcPassiveDayTariffTable.DataSource = this._dictTablesPassiveDailyTariff[(int)this.gvPassiveDayIdTable.GetDataRow(this.gvPassiveDayIdTable.FocusedRowHandle)[this.PassiveDayId.FieldName]];
            }
            this.dncTariff.SetPassiveDays(this._dictTablesPassiveDailyTariff);
            this.dncTariff.SetPassiveDaysColors(GetDictionaryPassiveDaysColors());
            // The weekly table is pushed again because the loop above may have cleared some of its
            // cells.
            this.dncTariff.SetPassiveWeeks(this._tablePassiveWeekly);
            this.dncTariff.Refresh();
        }
        private void sbAddPassiveDayTariff_Click(object sender, EventArgs e)
        {
            // Does nothing unless the switch-time grid is bound to a DataTable, i.e. a profile is
            // selected.
            if ((this.gcPassiveDayTariffTable.DataSource == null) || !(this.gcPassiveDayTariffTable.DataSource is DataTable))
                return;
            DataTable table = (DataTable)this.gcPassiveDayTariffTable.DataSource;

            // A profile may hold at most _maxTariffsInDay switch times; reaching it shows a
            // warning and adds nothing.
            if (table.Rows.Count >= _maxTariffsInDay)
            {
                XtraMessageBox.Show(Localization.GetLocalizedString(RES_STR_ERROR_TARIFFS_MAX_COUNT),
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                return;
            }
            // The new switch time copies the latest time already in the profile, e.g. rows at
            // 06:00 and 22:00 give a new row at 22:00; an empty profile starts at midnight, built
            // with GXTime(0, 0, 0, 0).
            DateTime freeTime = DateTime.MinValue;
            if (table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                    if ((DateTime)row[this.PassiveDayTime.FieldName] > freeTime)
                        freeTime = (DateTime)row[this.PassiveDayTime.FieldName];
            }
            else
                freeTime = new GXTime(0, 0, 0, 0).Value.DateTime;
            // The tariff cell starts empty and is picked later through the tariff pop-up.
            table.Rows.Add(freeTime, null);
            this.gvPassiveDayTariffTable.FocusedRowHandle = table.Rows.Count - 1;
            // The edited table is one of the dictionary's values, so the whole dictionary is
            // pushed to the preview.
            this.dncTariff.SetPassiveDays(this._dictTablesPassiveDailyTariff);
            this.dncTariff.Refresh();
        }
        private void sbDelPassiveDayTariff_Click(object sender, EventArgs e)
        {
            // Returns when no profile table is bound or it has no rows, so there is always a
            // focused row to remove.
            if ((this.gcPassiveDayTariffTable.DataSource == null) || !(this.gcPassiveDayTariffTable.DataSource is DataTable) || ((DataTable)this.gcPassiveDayTariffTable.DataSource).Rows.Count == 0)
                return;
            ((DataTable)this.gcPassiveDayTariffTable.DataSource).Rows.Remove(this.gvPassiveDayTariffTable.GetDataRow(this.gvPassiveDayTariffTable.FocusedRowHandle));
            this.dncTariff.SetPassiveDays(this._dictTablesPassiveDailyTariff);
            this.dncTariff.Refresh();
        }

        private void sbAddPassiveWeek_Click(object sender, EventArgs e)
        {
            int freeWeekId = 1;

            // Finds the lowest free week number, as for day profiles; week names are stored as
            // strings.
            while (_tablePassiveWeekly.Rows.Contains(freeWeekId.ToString()))
                freeWeekId++;
            // Number _maxWeeks + 1 means every allowed week is in use, so a warning is shown
            // instead.
            if (freeWeekId > _maxWeeks)
            {
                XtraMessageBox.Show(Localization.GetLocalizedString(RES_STR_ERROR_WEEKS_MAX_COUNT),
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                return;
            }
            // The week name goes in column 0 and the seven day cells start empty.
            _tablePassiveWeekly.Rows.Add(freeWeekId.ToString(), null, null, null, null, null, null, null);
            this.gvPassiveWeekTable.FocusedRowHandle = this.gvPassiveWeekTable.LocateByValue(this.PassiveWeekName.FieldName, freeWeekId.ToString());
            this.dncTariff.SetPassiveWeeks(this._tablePassiveWeekly);
            this.dncTariff.Refresh();
        }
        private void sbDelPassiveWeek_Click(object sender, EventArgs e)
        {
            if (_tablePassiveWeekly.Rows.Count == 0) return;
            DataRow rowToDel = this.gvPassiveWeekTable.GetDataRow(this.gvPassiveWeekTable.FocusedRowHandle);
            // Week names are strings, so the season cells are compared as strings below.
            string id = (string)rowToDel[this.PassiveWeekName.FieldName];

            _tablePassiveWeekly.Rows.Remove(rowToDel);
            // Every season that used the deleted week loses its week reference, and the season
            // table is pushed again for that reason.
            foreach (DataRow row in _tablePassiveSeason.Rows)
            {
                object cellVal = row[this.PassiveSeasonWeekId.FieldName];
                if (cellVal is DBNull || ((string) cellVal) != id)
                    continue;
                row[this.PassiveSeasonWeekId.FieldName] = null;
            }
            this.dncTariff.SetPassiveWeeks(this._tablePassiveWeekly);
            this.dncTariff.SetPassiveSeasons(this._tablePassiveSeason);
            this.dncTariff.Refresh();
        }

        /// <summary>
        /// Adds a season under the lowest free number, up to _maxSeasons, starting today with no
        /// week assigned.
        /// </summary>
        private void sbAddPassiveSeason_Click(object sender, EventArgs e)
        {
            int freeSeasonNum = 1;
            DateTime now;
            DateTime today;

            while (_tablePassiveSeason.Rows.Contains(freeSeasonNum.ToString()))
                freeSeasonNum++;
            if (freeSeasonNum > _maxSeasons)
            {
                XtraMessageBox.Show(Localization.GetLocalizedString(RES_STR_ERROR_SEASONS_MAX_COUNT),
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                return;
            }
            now = DateTime.Now;
            // Rebuilding the date from year, month and day drops the time of day, so the season
            // starts at midnight.
            today = new DateTime(now.Year, now.Month, now.Day);
            _tablePassiveSeason.Rows.Add(freeSeasonNum, today, null);
            this.gvPassiveSeasonTable.FocusedRowHandle = this.gvPassiveSeasonTable.LocateByValue(this.PassiveSeasonName.FieldName, freeSeasonNum.ToString());
            this.dncTariff.SetPassiveSeasons(this._tablePassiveSeason);
            this.dncTariff.Refresh();
        }
        private void sbDelPassiveSeason_Click(object sender, EventArgs e)
        {
            // Removes the focused season; no other table refers to seasons, so nothing else is
            // cleared.
            if (_tablePassiveSeason.Rows.Count == 0) return;
            _tablePassiveSeason.Rows.Remove(this.gvPassiveSeasonTable.GetDataRow(this.gvPassiveSeasonTable.FocusedRowHandle));
            this.dncTariff.SetPassiveSeasons(this._tablePassiveSeason);
            this.dncTariff.Refresh();
        }

        private void sbAddSpecialDay_Click(object sender, EventArgs e)
        {
            // The count limit is checked before any date is chosen.
            if (_tableSpecialDays.Rows.Count >= _maxSpecialDays)
            {
                XtraMessageBox.Show(Localization.GetLocalizedString(RES_STR_ERROR_SPECIAL_DAYS_MAX_COUNT),
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                return;
            }
            DateTime now = DateTime.Now;

            DateTime today = new DateTime(now.Year, now.Month, now.Day);

            // Starting from today, the date moves forward one day at a time until it is not yet a
            // key: if today and tomorrow are taken, the new special day is the day after tomorrow.
            while (_tableSpecialDays.Rows.Contains(today))
                today += TimeSpan.FromDays(1.0);
            // The day-profile cell is left empty for the user to pick.
            _tableSpecialDays.Rows.Add(today, null);
            this.gvSpecialDaysTable.FocusedRowHandle = this.gvSpecialDaysTable.LocateByValue(this.SpecialDayDate.FieldName, today);
            this.dncTariff.SetSpecialDays(this._tableSpecialDays);
            this.dncTariff.Refresh();
        }
        private void sbDeleteSpecialDay_Click(object sender, EventArgs e)
        {
            // The guard keeps GetDataRow from being asked for a focused row in an empty table.
            if (_tableSpecialDays.Rows.Count == 0) return;
            _tableSpecialDays.Rows.Remove(this.gvSpecialDaysTable.GetDataRow(this.gvSpecialDaysTable.FocusedRowHandle));
            this.dncTariff.SetSpecialDays(this._tableSpecialDays);
            this.dncTariff.Refresh();
        }

        /// <summary>
        /// Writes the active calendar to a chosen XML file; the active calendar is written without
        /// an activation date, hence the null last argument.
        /// </summary>
        private void sbWriteActiveSchedule_Click(object sender, EventArgs e)
        {
            string filename = Utils.GetFileNameForExportToXml();

            // A null file name ends the handler and nothing is written.
            if (filename == null)
                return;
            try
            {
                // Any exception from the export is caught below and shown with the file name and
                // its message.
                Utils.ExportTariffScheduleToXml(filename, beActiveCalendarName.Text, _tableActiveDailyId, _dictTablesActiveDailyTariff, _tableActiveWeekly, _tableActiveSeason, null);
                XtraMessageBox.Show(Localization.GetLocalizedString("Common_FileSaveDone") + " \"" + filename + "\"",
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
            }
            catch (Exception ex)

            {
                XtraMessageBox.Show(Localization.GetLocalizedString("Common_FileSaveError") + " \"" + filename + "\"!" + Environment.NewLine + ex.Message,
                                    Localization.GetLocalizedString("Common_Error"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes the passive calendar, together with the date in the activation editor, to a
        /// chosen XML file.
        /// </summary>
        private void sbWritePassiveSchedule_Click(object sender, EventArgs e)
        {
            string filename = Utils.GetFileNameForExportToXml();

            if (filename == null)
                return;
            try
            {
                Utils.ExportTariffScheduleToXml(filename, this.bePassiveCalendarName.Text, _tablePassiveDailyId, _dictTablesPassiveDailyTariff, _tablePassiveWeekly, _tablePassiveSeason, deActivationDate.DateTime);
                XtraMessageBox.Show(Localization.GetLocalizedString("Common_FileSaveDone") + " \"" + filename + "\"",
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Localization.GetLocalizedString("Common_FileSaveError") + " \"" + filename + "\"!" + Environment.NewLine + ex.Message,
                                    Localization.GetLocalizedString("Common_Error"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads a passive calendar from a chosen XML file, replaces the passive tables and
        /// dictionary, and binds every grid and the preview to the new data.
        /// </summary>
        private void sbReadPassiveSchedule_Click(object sender, EventArgs e)
        {
            string filename = Utils.GetFileNameForImportFromXml();

            if (filename == null)
                return;
            try
            {
                string calendarName;
                DateTime? activationTime;

                // The ref and out arguments let the import replace the form's passive tables and
                // dictionary fields directly.
                Utils.ImportTariffScheduleFromXml(filename, this.PassiveDayTime.FieldName, this.PassiveDayTariff.FieldName, out calendarName, ref _tablePassiveDailyId, out _dictTablesPassiveDailyTariff, ref _tablePassiveWeekly, ref _tablePassiveSeason, out activationTime);
                // Grids show the imported rows sorted by day ID, week name and season name.
                _tablePassiveDailyId.DefaultView.Sort = this.PassiveDayId.FieldName;
                _tablePassiveWeekly.DefaultView.Sort = this.PassiveWeekName.FieldName;
                _tablePassiveSeason.DefaultView.Sort = this.PassiveSeasonName.FieldName;
                this.bePassiveCalendarName.Text = calendarName;
                // Binding an empty table first makes the next line a real change of DataSource,
                // even if the import handed back the same table object.
                this.gcPassiveDayIdTable.DataSource = new DataTable();
                this.gcPassiveDayIdTable.DataSource = _tablePassiveDailyId;
                if (_tablePassiveDailyId.Rows.Count > 0)
                {

                    this.gvPassiveDayIdTable.SelectRow(0);
                }
                this.gcPassiveWeekTable.DataSource = _tablePassiveWeekly;
                if (_tablePassiveWeekly.Rows.Count > 0)
                {
                    this.gvPassiveWeekTable.SelectRow(0);
                }
                this.gcPassiveSeasonTable.DataSource = _tablePassiveSeason;
                if (_tablePassiveSeason.Rows.Count > 0)
                {
                    this.gvPassiveSeasonTable.SelectRow(0);
                }
                // A file without an activation time leaves the editor blank; its DateTime is set
                // to MaxValue, and that value is what the preview receives below.
                if (activationTime.HasValue)
                    this.deActivationDate.DateTime = activationTime.Value;
                else
                {
                    this.deActivationDate.DateTime = DateTime.MaxValue;
                    this.deActivationDate.Text = "";
                }
                // The preview gets colours, day profiles, weeks, seasons and activation date in
                // turn, then one Refresh.
                this.dncTariff.SetPassiveDaysColors(GetDictionaryPassiveDaysColors());
                this.dncTariff.SetPassiveDays(this._dictTablesPassiveDailyTariff);
                this.dncTariff.SetPassiveWeeks(this._tablePassiveWeekly);
                this.dncTariff.SetPassiveSeasons(this._tablePassiveSeason);
                this.dncTariff.SetActivationDate(this.deActivationDate.DateTime);
                this.dncTariff.Refresh();
            }
            catch (Exception ex)
            {
                // A failed import is reported with the file name and the exception message; fields
                // the import had already replaced stay replaced.
                XtraMessageBox.Show(Localization.GetLocalizedString("Common_FileOpenError") + " \"" + filename + "\"!" + Environment.NewLine + ex.Message,
                                    Localization.GetLocalizedString("Common_Error"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes only the special-day table to a chosen XML file.
        /// </summary>
        private void sbWriteSpecialDay_Click(object sender, EventArgs e)
        {
            string filename = Utils.GetFileNameForExportToXml();

            if (filename == null)
                return;
            try
            {
                Utils.ExportSpecialDaysToXml(filename, _tableSpecialDays);
                XtraMessageBox.Show(Localization.GetLocalizedString("Common_FileSaveDone") + " \"" + filename + "\"",
                                    "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Localization.GetLocalizedString("Common_FileSaveError") + " \"" + filename + "\"!" + Environment.NewLine + ex.Message,
                                    Localization.GetLocalizedString("Common_Error"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads special days from a chosen XML file into _tableSpecialDays and rebinds the grid
        /// and preview, sorted by date.
        /// </summary>
        private void sbReadSpecialDay_Click(object sender, EventArgs e)
        {
            string filename = Utils.GetFileNameForImportFromXml();

            if (filename == null)
                return;
            try
            {
                Utils.ImportSpecialDaysFromXml(filename, ref _tableSpecialDays);

                _tableSpecialDays.DefaultView.Sort = this.SpecialDayDate.FieldName;
                this.gcSpecialDaysTable.DataSource = _tableSpecialDays;
                this.dncTariff.SetSpecialDays(_tableSpecialDays);
                this.dncTariff.Refresh();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Localization.GetLocalizedString("Common_FileOpenError") + " \"" + filename + "\"!" + Environment.NewLine + ex.Message,
                                    Localization.GetLocalizedString("Common_Error"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
