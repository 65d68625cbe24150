/*
 * Builds, at run time, a panel of clear buttons for meter profiles and event logs. Each button,
 * after a Yes/No confirmation, sends one request for the profile-generic object at its row's OBIS
 * code through DoWriteEvent. InitForm asks GetClearItemInfoProfiles and GetClearItemInfoEvents
 * which rows apply to the connected device (V5 or firmware minor version 901 and above, versus
 * older). It creates a label and a button per row inside the two designer group controls, then
 * grows the groups and the view's minimum size to fit. Each row is kept as a ClearItem, so
 * Localize, which must run after InitForm, can set its texts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Connection;
using Connection.Enums;
using Gurux.DLMS.Objects;

using ConfigQuantum.Localizations;

namespace ConfigQuantum.Views
{
    /// <summary>
    /// Resets
    /// </summary>
    public partial class ResetsView : MainView
    {
        #region members

        /// <summary>
        /// Object description
        /// </summary>
        class ClearItem : ClearItemInfo
        {
            /// <summary>
            /// Profile or event log item label.
            /// </summary>
            internal readonly LabelControl Label;

            /// <summary>
            /// Clear button control.
            /// </summary>
            internal readonly SimpleButton Button;

            /// <summary>
            /// Initialization a new instance of the ClearItem class.
            /// </summary>
            /// <param name="info">Object information</param>
            /// <param name="label">Profile or event log item label.</param>
            /// <param name="button">Clear button control.</param>
            internal ClearItem(ClearItemInfo info, LabelControl label, SimpleButton button) : base(info.Obis, info.ResStrLabel, info.ResStrQuestion)
            {
                // The label and button are the controls InitForm created for this row; Localize
                // later writes their Text through these references.
                Label = label;
                Button = button;
            }
        }

        /// <summary>
        /// Object information
        /// </summary>
        class ClearItemInfo
        {
            /// <summary>
            /// Obis code
            /// </summary>
            internal readonly string Obis;

            /// <summary>
            /// Resource string for Label
            /// </summary>
            internal readonly string ResStrLabel;

            /// <summary>
            /// Resource string for Question
            /// </summary>
            internal readonly string ResStrQuestion;

            /// <summary>
            /// Initialization a new instance of the ClearItemInfo class.
            /// </summary>
            /// <param name="obis">Obis</param>
            /// <param name="resStrLabel">Resource string for Label</param>
            /// <param name="resStrQuestion">Resource string for Question</param>
            internal ClearItemInfo(string obis, string resStrLabel, string resStrQuestion)
            {
                // All three fields are readonly and set only here; ClearItem passes the same three
                // values on through its base constructor.
                Obis = obis;
                ResStrLabel = resStrLabel;
                ResStrQuestion = resStrQuestion;
            }
        }

        #region ResStr

        /// <summary>
        /// Every constant here is a key passed to Localization.GetLocalizedString. These first two
        /// replace the designer captions "Profiles" and "Events" when Localize runs.
        /// </summary>
        const string RES_STR_PROFILES = "ResetsView_Profiles";
        const string RES_STR_EVENT_LOGS = "ResetsView_EventLogs";

        // Profiles
        const string RES_STR_LOAD_PROFILE = "ResetsView_LoadProfile";
        /// <summary>
        /// Each row uses a pair of keys: one for its label text and one, ending in QUESTION, for
        /// the confirmation text shown before clearing.
        /// </summary>
        const string RES_STR_LOAD_PROFILE_QUESTION = "ResetsView_LoadProfileQuestion";
        const string RES_STR_START_DAY_PROFILE = "ResetsView_StartDayProfile";
        const string RES_STR_START_DAY_PROFILE_QUESTION = "ResetsView_StartDayProfileQuestion";
        const string RES_STR_START_MONTH_PROFILE = "ResetsView_StartMonthProfile";
        const string RES_STR_START_MONTH_PROFILE_QUESTION = "ResetsView_StartMonthProfileQuestion";

        // Event logs
        const string RES_STR_ALL_EVENT_LOGS = "ResetsView_AllEventLogs";
        const string RES_STR_ALL_EVENT_LOGS_QUESTION = "ResetsView_AllEventLogsQuestion";
        const string RES_STR_VOLTAGE_EVENT_LOG = "ResetsView_VoltageEventLog";
        const string RES_STR_VOLTAGE_EVENT_LOG_QUESTION = "ResetsView_VoltageEventLogQuestion";
        const string RES_STR_CURRENT_EVENT_LOG = "ResetsView_CurrentEventLog";
        const string RES_STR_CURRENT_EVENT_LOG_QUESTION = "ResetsView_CurrentEventLogQuestion";
        const string RES_STR_POWER_ON_OFF_EVENT_LOG = "ResetsView_PowerOnOffEventLog";
        const string RES_STR_POWER_ON_OFF_EVENT_LOG_QUESTION = "ResetsView_PowerOnOffEventLogQuestion";
        const string RES_STR_DATA_CORRECTION_EVENT_LOG = "ResetsView_DataCorrectionEventLog";
        const string RES_STR_DATA_CORRECTION_EVENT_LOG_QUESTION = "ResetsView_DataCorrectionEventLogQuestion";
        const string RES_STR_EXTERNAL_INFLUENCES_EVENT_LOG = "ResetsView_ExternalInfluencesEventLog";
        const string RES_STR_EXTERNAL_INFLUENCES_EVENT_LOG_QUESTION = "ResetsView_ExternalInfluencesEventLogQuestion";
        const string RES_STR_ACCESS_CONTROL_EVENT_LOG = "ResetsView_AccessControlEventLog";
        const string RES_STR_ACCESS_CONTROL_EVENT_LOG_QUESTION = "ResetsView_AccessControlEventLogQuestion";
        const string RES_STR_SELF_DIAGNOSIS_EVENT_LOG = "ResetsView_SelfDiagnosisEventLog";
        const string RES_STR_SELF_DIAGNOSIS_EVENT_LOG_QUESTION = "ResetsView_SelfDiagnosisEventLogQuestion";
        const string RES_STR_TANGENT_EVENT_LOG = "ResetsView_TangentEventLog";
        const string RES_STR_TANGENT_EVENT_LOG_QUESTION = "ResetsView_TangentEventLogQuestion";
        const string RES_STR_NETWORK_QUALITY_PARAMETERS_EVENT_LOG = "ResetsView_NetworkQualityParametersEventLog";
        const string RES_STR_NETWORK_QUALITY_PARAMETERS_EVENT_LOG_QUESTION = "ResetsView_NetworkQualityParametersEventLogQuestion";
        const string RES_STR_TIME_CORRECTION_EVENT_LOG = "ResetsView_TimeCorrectionEventLog";
        const string RES_STR_TIME_CORRECTION_EVENT_LOG_QUESTION = "ResetsView_TimeCorrectionEventLogQuestion";
        const string RES_STR_POWER_CONTROL_EVENT_LOG = "ResetsView_PowerControlEventLog";
        const string RES_STR_POWER_CONTROL_EVENT_LOG_QUESTION = "ResetsView_PowerControlEventLogQuestion";
        const string RES_STR_LOAD_RELAY_BLOCKER_EVENT_LOG = "ResetsView_LoadRelayBlockerEventLog";
        const string RES_STR_LOAD_RELAY_BLOCKER_EVENT_LOG_QUESTION = "ResetsView_LoadRelayBlockerEventLogQuestion";
        
        /// <summary>
        /// One key shared by every button, so all buttons carry the same caption.
        /// </summary>
        const string RES_STR_CLEAR = "ResetsView_Clear";

        #endregion

        /// <summary>
        /// List of clear items
        /// </summary>
        List<ClearItem> _clearItems;

        #endregion

        #region constructions

        /// <summary>
        /// Initialization a new instance of the ResetsView class.
        /// </summary>
        public ResetsView()
        {
            InitializeComponent();
        }

        #endregion

        #region overriden methods of MainView

        /// <summary>
        /// Form initialization.
        /// </summary>
        protected override void InitForm()
        {
            // The list is filled in display order, profile rows first and then event rows, which
            // is the order Localize walks.
            _clearItems = new List<ClearItem>();

            //---------------------
            // [ Profiles ]
            //---------------------

            List<ClearItemInfo> profileItems = GetClearItemInfoProfiles();

            // Rows start 35 px from the group's top, below its caption, and each row takes 29 px.
            // tabIndex keeps counting across both groups and is never reset.
            int locationY = 35;
            int tabIndex = 0;

            foreach (ClearItemInfo profileItem in profileItems)
            {
                // Add clear item to _clearItems

                LabelControl lcItem = new LabelControl();
                // The label gets no text here; its Text stays empty until Localize runs.
                this.gcProfiles.Controls.Add(lcItem);
                lcItem.Location = new Point(15, locationY);
                lcItem.TabIndex = tabIndex;
                tabIndex++;

                SimpleButton sbClear = new SimpleButton();
                this.gcProfiles.Controls.Add(sbClear);
                // The 23 px button is raised 5 px so it lines up with the label. For the second
                // row the label sits at y 64 and the button at y 59. Starting at x 270, the 75 px
                // button ends at 345, inside the 355 px group.
                sbClear.Location = new Point(270, locationY - 5);
                sbClear.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
                sbClear.Size = new Size(75, 23);
                sbClear.TabIndex = tabIndex;
                // The lambda captures the foreach variable. Since C# 5, each iteration has its own
                // copy, so every button confirms and clears its own row's OBIS code rather than
                // the last one's.
                sbClear.Click += (sender, e) =>
                {
                    // The question comes from the row's resource key, and the caption is a single
                    // space. Answering No closes the box and sends nothing.
                    if (XtraMessageBox.Show(Localization.GetLocalizedString(profileItem.ResStrQuestion), " ",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // User confirm answer
                        DoWriteEvent(
                            new List<GxDlmsObjectWrite>
                            { new GxDlmsObjectMethod(new GXDLMSProfileGeneric(profileItem.Obis), 1) });
                    }
                };

                // The second increment gives each row two tab stops, label then button.
                tabIndex++;
                locationY += 29;

                // Keeping the row lets Localize reach its label, button and label key without
                // searching the group's controls.
                _clearItems.Add(new ClearItem(profileItem, lcItem, sbClear));
            }

            // Calc group control new height and set it
            int heightOfProfiles = (profileItems.Count)*29;
            // The group grows from its designer height of 35 by 29 px per row. With three profile
            // rows, 3 × 29 = 87, so the height becomes 122. gcEvents moves down by the same 87,
            // from y 53 to 140, which keeps the 6 px gap below gcProfiles.
            this.gcProfiles.Size = new Size(gcProfiles.Size.Width, gcProfiles.Size.Height + heightOfProfiles);
            this.gcEvents.Location = new Point(gcEvents.Location.X, gcEvents.Location.Y + heightOfProfiles);

            //---------------------
            // [ Events ]
            //---------------------
            List<ClearItemInfo> eventItems = GetClearItemInfoEvents();

            // Event labels are placed in gcEvents' own coordinates, so y starts over at 35.
            // tabIndex continues from where the profile rows stopped.
            locationY = 35;

            // This repeats the profile loop row for row; only the parent group and the item source
            // differ.
            foreach (ClearItemInfo eventItem in eventItems)
            {
                // Add clear item to _clearItems

                LabelControl lcItem = new LabelControl();
                this.gcEvents.Controls.Add(lcItem);
                lcItem.Location = new Point(15, locationY);
                lcItem.TabIndex = tabIndex;
                tabIndex++;

                SimpleButton sbClear = new SimpleButton();
                this.gcEvents.Controls.Add(sbClear);
                sbClear.Location = new Point(270, locationY - 5);
                sbClear.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
                sbClear.Size = new Size(75, 23);
                sbClear.TabIndex = tabIndex;
                // As above, each handler captures its own eventItem.
                sbClear.Click += (sender, e) =>
                {
                    if (XtraMessageBox.Show(Localization.GetLocalizedString(eventItem.ResStrQuestion), " ",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // User confirm answer
                        DoWriteEvent(
                            new List<GxDlmsObjectWrite>
                            { new GxDlmsObjectMethod(new GXDLMSProfileGeneric(eventItem.Obis), 1) });
                    }
                };

                tabIndex++;
                locationY += 29;

                _clearItems.Add(new ClearItem(eventItem, lcItem, sbClear));
            }

            // Calc group control new height and set it
            int heightOfEvents = (eventItems.Count) * 29;
            // The events group grows the same way. Twelve rows add 348 px, for a height of 383; a
            // single row gives 64. The minimum size then adds both increases to the designer's 100
            // px. With 3 profile rows and 12 event rows that is 100 + 87 + 348 = 535.
            this.gcEvents.Size = new Size(gcEvents.Size.Width, gcEvents.Size.Height + heightOfEvents);

            //---------------------
            // [ Final Adjusts ]
            //---------------------
            // Calc new minimum size
            this.MinimumSize = new Size(this.MinimumSize.Width,
                this.MinimumSize.Height + heightOfProfiles + heightOfEvents);
        }

        /// <summary>
        /// Returns whether the data can be read.
        /// </summary>
        /// <returns>True - yes, False - no.</returns>
        public override bool IsReadable()
        {
            // Always false. The only actions this view has are the confirmed clear requests sent
            // from the buttons.
            return false;
        }

        /// <summary>
        /// Localize the inscription.
        /// </summary>
        public override void Localize()
        {
            // The captions set here replace the fixed English texts from the designer.
            this.gcProfiles.Text = Localization.GetLocalizedString(RES_STR_PROFILES);
            this.gcEvents.Text = Localization.GetLocalizedString(RES_STR_EVENT_LOGS);

            // Reads _clearItems, which is null until InitForm has run; calling Localize first
            // throws a NullReferenceException.
            foreach (ClearItem item in _clearItems)
            {
                // Label and button inscriptions
                item.Label.Text = Localization.GetLocalizedString(item.ResStrLabel);

                // Every button gets the same caption, taken from the shared RES_STR_CLEAR key.
                item.Button.Text = Localization.GetLocalizedString(RES_STR_CLEAR);
            }
        }
        
        #endregion

        #region private functions

        /// <summary>
        /// Returns clear items information to profiles.
        /// </summary>
        /// <returns>List of clear items information</returns>
        List<ClearItemInfo> GetClearItemInfoProfiles()
        {
            // Fill clear items list
            List<ClearItemInfo> items = new List<ClearItemInfo>
                                     {
                                         new ClearItemInfo("1.0.99.1.0.255",
                                             RES_STR_LOAD_PROFILE,
                                             RES_STR_LOAD_PROFILE_QUESTION),
                                     };

            // The condition reduces to IsV5 or MinorFwVersion >= 901. A device that meets it gets
            // three profile rows; any other device gets only the load profile row.
            if (Device.IsV5 ||
                (!Device.IsV5 && Device.MinorFwVersion >= 901))
            {
                // V5 meters and PolyPhase meter types keep the day profile under "1.0.98.2.0.255", other
                // meters under "1.0.99.2.0.255". The month profile uses "1.0.98.1.0.255" for every
                // meter that reaches this branch.
                items.AddRange(new List<ClearItemInfo>
                                   {
                                       new ClearItemInfo(
                                           (Device.IsV5 || Device.MeterType == MeterType.PolyPhase) ? "1.0.98.2.0.255" : "1.0.99.2.0.255",
                                           RES_STR_START_DAY_PROFILE,
                                           RES_STR_START_DAY_PROFILE_QUESTION),
                                       new ClearItemInfo("1.0.98.1.0.255",
                                           RES_STR_START_MONTH_PROFILE,
                                           RES_STR_START_MONTH_PROFILE_QUESTION),
                                   });
            }

            // The list is never empty: the load profile row at 1.0.99.1.0.255 is added for every
            // device.
            return items;
        }

        /// <summary>
        /// Returns clear items information to events.
        /// </summary>
        /// <returns>List of clear items information</returns>
        List<ClearItemInfo> GetClearItemInfoEvents()
        {
            // Fill clear items list
            List<ClearItemInfo> items = new List<ClearItemInfo>();

            // This test is the exact complement of the one below, so only one of the two blocks
            // adds rows. The result is either this single row or the twelve separate logs.
            if (!Device.IsV5 &&
                Device.MinorFwVersion < 901)
            {
                // Older devices get one row covering all logs. It uses the same OBIS code that the
                // newer branch labels as the voltage event log, so the code is shared and only the
                // label and question differ.
                items.Add(new ClearItemInfo("0.0.99.98.0.255",
                                            RES_STR_ALL_EVENT_LOGS,
                                            RES_STR_ALL_EVENT_LOGS_QUESTION));
            }

            // Same device test as for the extra profile rows, so the day and month profile rows
            // appear exactly when the twelve separate event logs do.
            if (Device.IsV5 ||
                (!Device.IsV5 && Device.MinorFwVersion >= 901))
            {
                // Twelve rows, in the order they are shown. The fifth OBIS group is not
                // consecutive: it skips 5, 10 to 12, 14, 15 and 17.
                items.AddRange(new List<ClearItemInfo>
                                   {
                                       new ClearItemInfo("0.0.99.98.0.255",
                                                       RES_STR_VOLTAGE_EVENT_LOG,
                                                       RES_STR_VOLTAGE_EVENT_LOG_QUESTION),
                                       new ClearItemInfo("0.0.99.98.1.255",
                                                       RES_STR_CURRENT_EVENT_LOG,
                                                       RES_STR_CURRENT_EVENT_LOG_QUESTION),
                                       new ClearItemInfo("0.0.99.98.2.255",
                                                       RES_STR_POWER_ON_OFF_EVENT_LOG,
                                                       RES_STR_POWER_ON_OFF_EVENT_LOG_QUESTION),
                                       new ClearItemInfo("0.0.99.98.3.255",
                                                       RES_STR_DATA_CORRECTION_EVENT_LOG,
                                                       RES_STR_DATA_CORRECTION_EVENT_LOG_QUESTION),
                                                       new ClearItemInfo("0.0.99.98.4.255",
                                                       RES_STR_EXTERNAL_INFLUENCES_EVENT_LOG,
                                                       RES_STR_EXTERNAL_INFLUENCES_EVENT_LOG_QUESTION),
                                                       new ClearItemInfo("0.0.99.98.6.255",
                                           RES_STR_ACCESS_CONTROL_EVENT_LOG,
                                           RES_STR_ACCESS_CONTROL_EVENT_LOG_QUESTION),
                                       new ClearItemInfo("0.0.99.98.7.255",
                                                       RES_STR_SELF_DIAGNOSIS_EVENT_LOG,
                                                       RES_STR_SELF_DIAGNOSIS_EVENT_LOG_QUESTION),
                                       new ClearItemInfo("0.0.99.98.8.255",
                                           RES_STR_TANGENT_EVENT_LOG,
                                           RES_STR_TANGENT_EVENT_LOG_QUESTION),
                                       new ClearItemInfo("0.0.99.98.9.255",
                                           RES_STR_NETWORK_QUALITY_PARAMETERS_EVENT_LOG,
                                           RES_STR_NETWORK_QUALITY_PARAMETERS_EVENT_LOG_QUESTION),
                                       new ClearItemInfo("0.0.99.98.13.255",
                                           RES_STR_TIME_CORRECTION_EVENT_LOG,
                                           RES_STR_TIME_CORRECTION_EVENT_LOG_QUESTION),
                                       new ClearItemInfo("0.0.99.98.16.255",
                                           RES_STR_POWER_CONTROL_EVENT_LOG,
                                           RES_STR_POWER_CONTROL_EVENT_LOG_QUESTION),
                                       new ClearItemInfo("0.0.99.98.18.255",
                                           RES_STR_LOAD_RELAY_BLOCKER_EVENT_LOG,
                                           RES_STR_LOAD_RELAY_BLOCKER_EVENT_LOG_QUESTION)
                                   });
            }

            // Always holds either one item or twelve, so InitForm grows gcEvents by 29 or by 348
            // px.
            return items;
        }

        #endregion
    }
}
