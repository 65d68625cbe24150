/*
 * Sets up the tariff schedule editor: InitForm picks table-size limits by meter type and creates
 * the two DLMS objects this view works on, an activity calendar and a special days table. It then
 * builds one in-memory DataTable per grid for the active schedule, the passive schedule and the
 * special days. Each table's columns are named after the FieldName of the matching grid column and
 * keyed on its first column, and each table is bound as the grid's DataSource. When IsWritable()
 * returns false, the passive schedule and special day controls are locked against any edit.
 * InitForm depends on InitializeComponent having already created every control, because it reads
 * column FieldName values and sets editor properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    public partial class TariffScheduleView : MainView
    {
        /// <summary>
        /// Keys used to look up localized text for tab captions, group headers and column headers.
        /// The values are resource names, not shown text, so renaming one means changing the
        /// resource entry with the same key.
        /// </summary>
        private const string RES_STR_ACTIVE_SCHEDULE = "TariffScheduleView_ActiveSchedule";
        private const string RES_STR_PASSIVE_SCHEDULE = "TariffScheduleView_PassiveSchedule";
        private const string RES_STR_SPECIAL_DAYS = "TariffScheduleView_SpecialDays";
        private const string RES_STR_CALENDAR_NAME = "TariffScheduleView_CalendarName";
        private const string RES_STR_DAILY_SCHEDULES = "TariffScheduleView_DailySchedules";
        private const string RES_STR_WEEKLY_SCHEDULES = "TariffScheduleView_WeeklySchedules";
        private const string RES_STR_SEASON_SCHEDULES = "TariffScheduleView_SeasonSchedules";
        private const string RES_STR_IDENTIFIER = "TariffScheduleView_Identifier";
        private const string RES_STR_COLOR = "TariffScheduleView_Color";
        private const string RES_STR_TIME = "TariffScheduleView_ActionTime";
        private const string RES_STR_TARIFF = "TariffScheduleView_Tariff";
        private const string RES_STR_MO = "TariffScheduleView_Mo";
        private const string RES_STR_TU = "TariffScheduleView_Tu";
        private const string RES_STR_WE = "TariffScheduleView_We";
        private const string RES_STR_TH = "TariffScheduleView_Th";
        private const string RES_STR_FR = "TariffScheduleView_Fr";
        private const string RES_STR_SA = "TariffScheduleView_Sa";
        private const string RES_STR_SU = "TariffScheduleView_Su";
        private const string RES_STR_START_TIME = "TariffScheduleView_StartTime";
        private const string RES_STR_WEEKLY_SCHEDULE = "TariffScheduleView_WeeklySchedule";
        private const string RES_STR_ACTIVATION_DATE = "TariffScheduleView_ActivationDate";
        private const string RES_STR_SPECIAL_DAYS_LIST = "TariffScheduleView_SpecialDaysList";
        private const string RES_STR_DAY_SCHEDULE = "TariffScheduleView_DaySchedule";

        /// <summary>
        /// Resource key for the message shown when a date is entered twice. The special days table
        /// is keyed on the date, so a second row with the same date cannot be stored.
        /// </summary>
        private const string RES_STR_ERROR_DATE_ALREADY_IN_USE = "TariffScheduleView_ErrorDateAlreadyInUse";

        /// <summary>
        /// Resource keys for limit and missing-choice messages. The limits they refer to are the
        /// _max fields, which are filled per meter type in InitForm.
        /// </summary>
        private const string RES_STR_ERROR_DAYS_MAX_COUNT = "TariffScheduleView_ErrorDaysMaxCount";
        private const string RES_STR_ERROR_TARIFFS_MAX_COUNT = "TariffScheduleView_ErrorTariffsMaxCount";
        private const string RES_STR_ERROR_WEEKS_MAX_COUNT = "TariffScheduleView_ErrorWeeksMaxCount";
        private const string RES_STR_ERROR_SEASONS_MAX_COUNT = "TariffScheduleView_ErrorSeasonsMaxCount";
        private const string RES_STR_ERROR_SPECIAL_DAYS_MAX_COUNT = "TariffScheduleView_SpecialDaysMaxCount";
        private const string RES_STR_ERROR_NO_CHOICE_TARIFF = "TariffScheduleView_NoChoiceTariff";
        private const string RES_STR_ERROR_NO_CHOICE_DAY_FOR_WEEK = "TariffScheduleView_NoChoiceDayForWeek";
        private const string RES_STR_ERROR_NO_CHOICE_WEEK_FOR_SEASON = "TariffScheduleView_NoChoiceWeekForSeason";
        private const string RES_STR_ERROR_NO_CHOICE_DAY_CATEGORY_FOR_DATE = "TariffScheduleView_NoChoiceDayCategoryForDate";
        private const string RES_STR_ERROR_EXCEEDED_DAY_CATEGORY_SIZE = "TariffScheduleView_ExceededDayCategorySize";
        private const string RES_STR_ERROR_EXCEEDED_WEEKS_SIZE = "TariffScheduleView_ExceededWeeksSize";
        private const string RES_STR_ERROR_EXCEEDED_SEASONS_SIZE = "TariffScheduleView_ExceededSeasonsSize";
        private const string RES_STR_ERROR_EXCEEDED_SPECIAL_DAYS_SIZE = "TariffScheduleView_ExceededSpecialDaysSize";

        private const int MAX_DLMS_PACKET_LENGTH = 550;

        /// <summary>
        /// Active schedule tables are readonly fields, so the same instances stay bound to the
        /// active grids for the life of the view. Their contents can still change.
        /// </summary>
        private readonly DataTable _tableActiveDailyId = new DataTable();
        /// <summary>
        /// Maps an int key to a DataTable. It starts empty, and InitForm adds no entries here.
        /// InitForm also never binds gcActiveDayTariffTable, unlike the other grids.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<int, DataTable> _dictTablesActiveDailyTariff = new System.Collections.Generic.Dictionary<int, DataTable>();
        private readonly DataTable _tableActiveWeekly = new DataTable();
        private readonly DataTable _tableActiveSeason = new DataTable();

        /// <summary>
        /// Passive counterparts of the active tables. These fields are not readonly, so a new table
        /// assigned to one of them must also be rebound to its grid, or the grid keeps showing the
        /// old instance.
        /// </summary>
        private DataTable _tablePassiveDailyId = new DataTable();
        private System.Collections.Generic.Dictionary<int, DataTable> _dictTablesPassiveDailyTariff = new System.Collections.Generic.Dictionary<int, DataTable>();
        private DataTable _tablePassiveWeekly = new DataTable();
        private DataTable _tablePassiveSeason = new DataTable();

        /// <summary>
        /// One row per special date, with a day category ID for each. The date is the primary key,
        /// so each date can map to only one category.
        /// </summary>
        private DataTable _tableSpecialDays = new DataTable();

        /// <summary>
        /// Size limits for the schedule tables. InitForm assigns them, and before it runs they all
        /// hold 0.
        /// </summary>
        private int _maxDaysCategory;
        private int _maxWeeks;
        private int _maxSeasons;
        private int _maxTariffsInDay;
        private int _maxSpecialDays;

        /// <summary>
        /// Created in InitForm, so it is null until InitForm has run.
        /// </summary>
        private GXDLMSActivityCalendar _activityCalendar;
        /// <summary>
        /// Also created in InitForm. It is kept separate from the activity calendar because it is a
        /// different DLMS object with its own logical name.
        /// </summary>
        private GXDLMSSpecialDaysTable _specialDays;

        /// <summary>
        /// Designer-created controls. They are null until InitializeComponent runs in the
        /// constructor.
        /// </summary>
        private ConfigQuantum.Controls.DateNavigatorControl dncTariff;
        private PanelControl pcDates;
        private XtraTabControl tcTariffSchedule;
        private XtraTabPage tpActive;
        private XtraTabPage tpPassive;
        private XtraTabPage tpSpecialDays;
        private ImageCollection icImages;
        private SimpleButton sbNext;
        private SimpleButton sbPrevious;
        private PanelControl pcActiveDayId;
        private ConfigQuantum.Controls.GridControl gcActiveDayIdTable;
        private GridView gvActiveDayIdTable;
        private GridColumn ActiveDayId;
        private GridColumn ActiveDayColor;
        private PanelControl pcActiveDayTariff;
        private ConfigQuantum.Controls.GridControl gcActiveDayTariffTable;
        private GridView gvActiveDayTariffTable;
        private GridColumn ActiveDayTime;
        private GridColumn ActiveDayTariff;
        private GroupControl gcActiveDay;
        private ButtonEdit beActiveCalendarName;
        private LabelControl lcActiveCalendarName;
        private GroupControl gcActiveSeason;
        private PanelControl pcActiveSeason;
        private ConfigQuantum.Controls.GridControl gcActiveSeasonTable;
        private GridView gvActiveSeasonTable;
        private GridColumn ActiveSeasonName;
        private GridColumn ActiveSeasonStart;
        private GroupControl gcActiveWeek;
        private PanelControl pcActiveWeek;
        private ConfigQuantum.Controls.GridControl gcActiveWeekTable;
        private GridView gvActiveWeekTable;
        private GridColumn ActiveWeekName;
        private GridColumn ActiveWeekMo;
        private GridColumn ActiveWeekTu;
        private GridColumn ActiveWeekWe;
        private GridColumn ActiveWeekTh;
        private GridColumn ActiveWeekFr;
        private GridColumn ActiveWeekSa;
        private GridColumn ActiveWeekSu;
        private GridColumn ActiveSeasonWeekId;
        private RepositoryItemColorEdit riActiveDayColor;
        private GroupControl gcSpecialDays;
        private PanelControl pcSpecialDays;
        private ConfigQuantum.Controls.GridControl gcSpecialDaysTable;
        private GridView gvSpecialDaysTable;
        private GridColumn SpecialDayDate;
        private GridColumn SpecialDayId;
        private RepositoryItemDateEdit riSpecialDayDate;
        private SimpleButton sbDelSpecialDay;
        private SimpleButton sbAddSpecialDay;
        private RepositoryItemComboBox riSpecialDayId;
        private ButtonEdit bePassiveCalendarName;
        private LabelControl lcPassiveCalendarName;
        private GroupControl gcPassiveSeason;
        private PanelControl pcPassiveSeason;
        private ConfigQuantum.Controls.GridControl gcPassiveSeasonTable;
        private GridView gvPassiveSeasonTable;
        private GridColumn PassiveSeasonName;
        private GridColumn PassiveSeasonStart;
        private GridColumn PassiveSeasonWeekId;
        private GroupControl gcPassiveWeek;
        private PanelControl pcPassiveWeek;
        private ConfigQuantum.Controls.GridControl gcPassiveWeekTable;
        private GridView gvPassiveWeekTable;
        private GridColumn PassiveWeekName;
        private GridColumn PassiveWeekMo;
        private GridColumn PassiveWeekTu;
        private GridColumn PassiveWeekWe;
        private GridColumn PassiveWeekTh;
        private GridColumn PassiveWeekFr;
        private GridColumn PassiveWeekSa;
        private GridColumn PassiveWeekSu;
        private GroupControl gcPassiveDay;
        private PanelControl pcPassiveDayId;
        private ConfigQuantum.Controls.GridControl gcPassiveDayIdTable;
        private GridView gvPassiveDayIdTable;
        private GridColumn PassiveDayId;
        private GridColumn PassiveDayColor;
        private RepositoryItemColorEdit riPassiveDayColor;
        private PanelControl pcPassiveDayTariff;
        private ConfigQuantum.Controls.GridControl gcPassiveDayTariffTable;
        private GridView gvPassiveDayTariffTable;
        private GridColumn PassiveDayTime;
        private GridColumn PassiveDayTariff;
        private LabelControl lcActivationDate;
        private DateEdit deActivationDate;
        private RepositoryItemComboBox riPassiveSeasonWeekIdComboBox;
        private RepositoryItemDateEdit riPassiveSeasonStart;
        private RepositoryItemComboBox riPassiveWeek;
        private SimpleButton sbDelPassiveSeason;
        private SimpleButton sbAddPassiveSeason;
        private SimpleButton sbDelPassiveWeek;
        private SimpleButton sbAddPassiveWeek;
        private SimpleButton sbDelPassiveDayTariff;
        private SimpleButton sbAddPassiveDayTariff;
        private SimpleButton sbDelPassiveDay;
        private SimpleButton sbAddPassiveDay;
        private RepositoryItemTimeEdit riPassiveDayTime;
        private RepositoryItemComboBox riPassiveDayTariff;
        private SimpleButton sbWriteSpecialDay;
        private SimpleButton sbReadSpecialDay;
        private SimpleButton sbWriteActiveSchedule;
        private SimpleButton sbWritePassiveSchedule;
        private SimpleButton sbReadPassiveSchedule;

        /// <summary>
        /// Holds designer components so they can be disposed together with the view.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Creates all controls. Grid columns, editors and buttons must exist before InitForm
        /// touches their FieldName and Options properties.
        /// </summary>
        public TariffScheduleView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole setup in one pass: year navigator, limits, DLMS objects, table schemas
        /// and bindings, then read-only locking. Schemas must be set before DataSource is assigned,
        /// so each grid sees its full column set when it binds.
        /// </summary>
        protected override void InitForm()
        {
            // The year is read once for the button captions. For a current year Y, sbNext shows
            // Y+1 and sbPrevious shows Y-1, while the navigator is set to Y.
            var year = DateTime.Now.Year;
            dncTariff.SetYear(DateTime.Now.Year);
            sbNext.Text = (year + 1).ToString();
            sbPrevious.Text = (year - 1).ToString();
            // Only SinglePhase gets the smaller limits, with 8 seasons and 8 tariff switches per day.
            // Every other meter type, including any new one, falls to the else branch with 14
            // seasons and 14 switches. The day-profile, week and special-day limits are the same
            // for both branches.
            if (Device.MeterType == Connection.Enums.MeterType.SinglePhase)
            {
                _maxDaysCategory = 8;
                _maxWeeks = 8;
                _maxSeasons = 8;
                _maxTariffsInDay = 8;
                _maxSpecialDays = 39;
            }
            else
            {
                _maxDaysCategory = 8;
                _maxWeeks = 8;
                _maxSeasons = 14;
                _maxTariffsInDay = 14;
                _maxSpecialDays = 39;
            }
            // The activity calendar object is created by its logical name, the OBIS code that the
            // DLMS client uses to address it on the meter.
            _activityCalendar = new GXDLMSActivityCalendar("0.0.13.0.0.255");
            // The special days table is addressed by its own logical name, separate from the
            // calendar.
            _specialDays = new GXDLMSSpecialDaysTable("0.0.11.0.0.255");

            #region Days

            // Day IDs are int, matching the int day columns of the weekly table and the int
            // category column of the special days table. The same number can therefore refer to
            // one day profile from all three tables.
            _tableActiveDailyId.Columns.Add(ActiveDayId.FieldName, typeof(int));
            // Stored as System.Drawing.Color so the color editor bound to this column can show and
            // edit the value directly.
            _tableActiveDailyId.Columns.Add(ActiveDayColor.FieldName, typeof(Color));
            // The ID is the key, so adding a second row with an existing ID throws a
            // ConstraintException instead of creating a duplicate day profile.
            _tableActiveDailyId.PrimaryKey = new[] { _tableActiveDailyId.Columns[ActiveDayId.FieldName] };
            // A bound DataTable shows rows through its DefaultView, so this sort controls the grid
            // order whatever order rows are added in.
            _tableActiveDailyId.DefaultView.Sort = ActiveDayId.FieldName;
            gcActiveDayIdTable.DataSource = _tableActiveDailyId;

            #endregion

            #region Week

            // Added without a type, so the name column holds strings. Season rows refer to weeks
            // through a string column of the same kind.
            _tableActiveWeekly.Columns.Add(ActiveWeekName.FieldName);
            _tableActiveWeekly.Columns.Add(ActiveWeekMo.FieldName, typeof(int));
            _tableActiveWeekly.Columns.Add(ActiveWeekTu.FieldName, typeof(int));
            _tableActiveWeekly.Columns.Add(ActiveWeekWe.FieldName, typeof(int));
            _tableActiveWeekly.Columns.Add(ActiveWeekTh.FieldName, typeof(int));
            _tableActiveWeekly.Columns.Add(ActiveWeekFr.FieldName, typeof(int));
            _tableActiveWeekly.Columns.Add(ActiveWeekSa.FieldName, typeof(int));
            _tableActiveWeekly.Columns.Add(ActiveWeekSu.FieldName, typeof(int));
            // The week name is unique. Two weeks with the same name cannot coexist, which keeps
            // the season-to-week reference unambiguous.
            _tableActiveWeekly.PrimaryKey = new[] { _tableActiveWeekly.Columns[ActiveWeekName.FieldName] };
            // The sort is a string comparison, so a name such as "10" is placed before "2".
            _tableActiveWeekly.DefaultView.Sort = ActiveWeekName.FieldName;
            gcActiveWeekTable.DataSource = _tableActiveWeekly;

            #endregion

            #region Seasons

            // Season names are strings and serve as the primary key below, so each name can appear
            // once.
            _tableActiveSeason.Columns.Add(ActiveSeasonName.FieldName);
            // Typed as DateTime so the date editor in this column can edit the value.
            _tableActiveSeason.Columns.Add(ActiveSeasonStart.FieldName, typeof(DateTime));
            // Untyped, so it holds a string matching the string week names in the weekly table.
            _tableActiveSeason.Columns.Add(ActiveSeasonWeekId.FieldName);
            _tableActiveSeason.PrimaryKey = new[] { _tableActiveSeason.Columns[ActiveSeasonName.FieldName] };
            // Seasons are listed in name order, not in start-date order.
            _tableActiveSeason.DefaultView.Sort = ActiveSeasonName.FieldName;
            gcActiveSeasonTable.DataSource = _tableActiveSeason;

            #endregion

            #region Days

            // Same schema as the active day table, so a row can move between the two without
            // conversion.
            _tablePassiveDailyId.Columns.Add(PassiveDayId.FieldName, typeof(int));
            _tablePassiveDailyId.Columns.Add(PassiveDayColor.FieldName, typeof(Color));
            _tablePassiveDailyId.PrimaryKey = new[] { _tablePassiveDailyId.Columns[PassiveDayId.FieldName] };
            _tablePassiveDailyId.DefaultView.Sort = PassiveDayId.FieldName;
            gcPassiveDayIdTable.DataSource = _tablePassiveDailyId;

            #endregion

            #region Week

            // Same layout as the active weekly table: a string name key plus seven int day
            // columns, Monday through Sunday.
            _tablePassiveWeekly.Columns.Add(PassiveWeekName.FieldName);
            _tablePassiveWeekly.Columns.Add(PassiveWeekMo.FieldName, typeof(int));
            _tablePassiveWeekly.Columns.Add(PassiveWeekTu.FieldName, typeof(int));
            _tablePassiveWeekly.Columns.Add(PassiveWeekWe.FieldName, typeof(int));
            _tablePassiveWeekly.Columns.Add(PassiveWeekTh.FieldName, typeof(int));
            _tablePassiveWeekly.Columns.Add(PassiveWeekFr.FieldName, typeof(int));
            _tablePassiveWeekly.Columns.Add(PassiveWeekSa.FieldName, typeof(int));
            _tablePassiveWeekly.Columns.Add(PassiveWeekSu.FieldName, typeof(int));
            _tablePassiveWeekly.PrimaryKey = new[] { _tablePassiveWeekly.Columns[PassiveWeekName.FieldName] };
            _tablePassiveWeekly.DefaultView.Sort = PassiveWeekName.FieldName;
            gcPassiveWeekTable.DataSource = _tablePassiveWeekly;

            #endregion

            #region Seasons

            // Same layout as the active seasons table: name key, DateTime start, and string week
            // reference.
            _tablePassiveSeason.Columns.Add(PassiveSeasonName.FieldName);
            _tablePassiveSeason.Columns.Add(PassiveSeasonStart.FieldName, typeof(DateTime));
            _tablePassiveSeason.Columns.Add(PassiveSeasonWeekId.FieldName);
            _tablePassiveSeason.PrimaryKey = new[] { _tablePassiveSeason.Columns[PassiveSeasonName.FieldName] };
            _tablePassiveSeason.DefaultView.Sort = PassiveSeasonName.FieldName;
            gcPassiveSeasonTable.DataSource = _tablePassiveSeason;

            #endregion

            #region SpecialDays

            // Typed as DateTime and used as the key, so two rows with the same date are rejected.
            // That is the case the date-already-in-use message covers.
            _tableSpecialDays.Columns.Add(SpecialDayDate.FieldName, typeof(DateTime));
            // Holds a day ID as int, the same type as the day table key.
            _tableSpecialDays.Columns.Add(SpecialDayId.FieldName, typeof(int));
            _tableSpecialDays.PrimaryKey = new[] { _tableSpecialDays.Columns[SpecialDayDate.FieldName] };
            // Sorted by date, so special days are listed in calendar order.
            _tableSpecialDays.DefaultView.Sort = SpecialDayDate.FieldName;
            gcSpecialDaysTable.DataSource = _tableSpecialDays;

            #endregion

            // Read-only mode locks only the passive schedule, the activation date and the special
            // days. The active schedule grids and all three write buttons are left as they are.
            if (!IsWritable())
            {
                // пассивное расписание
                bePassiveCalendarName.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                // The read buttons for the passive schedule and special days are disabled along
                // with every add and delete button, so the user can neither load new data nor
                // change the rows.
                sbReadPassiveSchedule.Enabled = sbReadSpecialDay.Enabled = sbAddSpecialDay.Enabled = 
                sbDelSpecialDay.Enabled = sbAddPassiveDay.Enabled = sbAddPassiveDayTariff.Enabled = 
                sbAddPassiveWeek.Enabled = sbAddPassiveSeason.Enabled = sbDelPassiveSeason.Enabled = 
                sbDelPassiveDay.Enabled = sbDelPassiveDayTariff.Enabled = sbDelPassiveWeek.Enabled = false;

                // столбцы не получают фокус
                PassiveDayTariff.OptionsColumn.AllowFocus = PassiveWeekMo.OptionsColumn.AllowFocus =
                PassiveWeekTu.OptionsColumn.AllowFocus = PassiveWeekWe.OptionsColumn.AllowFocus =
                PassiveWeekTh.OptionsColumn.AllowFocus = PassiveWeekFr.OptionsColumn.AllowFocus =
                PassiveWeekSa.OptionsColumn.AllowFocus = PassiveWeekSu.OptionsColumn.AllowFocus =
                PassiveSeasonStart.OptionsColumn.AllowFocus = PassiveSeasonWeekId.OptionsColumn.AllowFocus =
                SpecialDayDate.OptionsColumn.AllowFocus = SpecialDayId.OptionsColumn.AllowFocus = false;

                // нельзя редактировать
                PassiveDayTime.OptionsColumn.ReadOnly = riPassiveDayTariff.ReadOnly = riPassiveWeek.ReadOnly = riPassiveSeasonWeekIdComboBox.ReadOnly = riSpecialDayId.ReadOnly = riSpecialDayDate.ReadOnly =
                    deActivationDate.Properties.ReadOnly = riPassiveSeasonStart.ReadOnly = true;

                // The time column is locked at column level rather than through its repository
                // editor, unlike the other passive editors.
                PassiveDayTime.OptionsColumn.AllowEdit = PassiveDayTime.OptionsColumn.AllowFocus = false;

                // Disabling the first button removes the dropdown button on the date editors. The
                // two lines below then block typing and popup opening as well, so none of these
                // dates can be changed.
                deActivationDate.Properties.Buttons[0].Enabled = deActivationDate.Properties.Buttons[0].Enabled = riSpecialDayDate.Buttons[0].Enabled =
                    riPassiveSeasonStart.Buttons[0].Enabled = false;

                // With the text editor disabled, the user cannot type into these editors, but the
                // value is still shown.
                riPassiveSeasonStart.TextEditStyle = deActivationDate.Properties.TextEditStyle = riSpecialDayDate.TextEditStyle = TextEditStyles.DisableTextEditor;

                // Never lets the popup open even on a click, which the disabled button alone does
                // not prevent.
                riPassiveSeasonStart.ShowDropDown = deActivationDate.Properties.ShowDropDown = riSpecialDayDate.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            }
        }
    }
}
