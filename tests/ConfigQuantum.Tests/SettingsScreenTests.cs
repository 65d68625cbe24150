using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfigQuantum.Controls;
using ConfigQuantum.Localizations;
using ConfigQuantum.Views;
using Connection;
using Connection.Enums;
using DevExpress.XtraEditors;
using Gurux.DLMS.Objects;
using Xunit;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// The settings screens as a user drives them against the meter stand-in: Read shows the
    /// meter's settings, Write sends the edits and the read-back shows them, the screens' own
    /// checks refuse bad input, and without High authentication the editors stay locked.
    /// </summary>
    public class SettingsScreenTests
    {
        // Serial numbers: digits 3-4 give the model (11 single-phase, 31 three-phase, 35
        // three-phase without relay, 12/13 single-phase models without RS485 / Interface 1).
        private const string ThreePhase = "0131234567890";
        /// <summary>
        /// The only difference from ThreePhase is digits 3-4: 11 here against 31 there.
        /// </summary>
        private const string SinglePhase = "0111234567890";

        #region Load relay

        /// <summary>
        /// A diffCurrent of 0 marks a screen without the differential current limiter. Any other
        /// value is what that limiter shows after the first read.
        /// </summary>
        [Theory]
        // V5 takes the limiters' scalers from the measuring registers, pre-V5 from the
        // association table; single-phase meters add the differential current limiter.
        [InlineData(ThreePhase, "x5.101", 0)]
        [InlineData(SinglePhase, "x5.101", 0.3)]
        [InlineData(SinglePhase, "x4.501", 300)]
        public void LoadRelayWritesModeLimitersAndCovers(string serialNumber, string firmware, double diffCurrent)
        {
            using (ProgramSession session = Start(AssociationType.Configurator, serialNumber, firmware))
            {
                // The V5 relay screen opens for x5.101, and the 501 screen for any other firmware.
                MainView view = OpenRelay(session, firmware);
                Assert.True(Get<CheckEditControl>(view, "ceConnectByButton").Checked);
                Assert.Equal(10000m, Limit(view, "lgcPower").Value);
                Assert.Equal(265m, Limit(view, "lgcVoltage").Value);
                Assert.Equal(diffCurrent != 0, Get<LimiterGroupControl>(view, "lgcDiffCurrent").Visible);
                if (diffCurrent != 0)
                {
                    Assert.Equal((decimal)diffCurrent, Limit(view, "lgcDiffCurrent").Value);
                    // Doubling makes the written value differ from the starting one, for example
                    // 0.3 becomes 0.6 and 300 becomes 600.
                    Limit(view, "lgcDiffCurrent").EditValue = (decimal)diffCurrent * 2;
                }

                // The edits cover a limit value, a limit time, a limiter's enabled flag and two
                // plain check boxes.
                Limit(view, "lgcPower").EditValue = 12500m;
                Duration(view, "lgcPower").EditValue = 120m;
                Get<CheckEdit>(Get<LimiterGroupControl>(view, "lgcVoltage"), "ceEnabled").Checked = false;
                Get<CheckEditControl>(view, "ceAlwaysConnected").Checked = true;
                Get<CheckEditControl>(view, "ceCaseCover").Checked = false;
                // What the write's read-back shows, and then a new read.
                foreach (Action step in new Action[] { session.Write, session.Read })
                {
                    // Write runs first, then Read. The same assertions must hold after each step.
                    step();
                    Assert.Equal(12500m, Limit(view, "lgcPower").Value);
                    Assert.Equal(120m, Duration(view, "lgcPower").Value);
                    Assert.False(Get<CheckEdit>(Get<LimiterGroupControl>(view, "lgcVoltage"), "ceEnabled").Checked);
                    Assert.True(Get<CheckEditControl>(view, "ceAlwaysConnected").Checked);
                    Assert.False(Get<CheckEditControl>(view, "ceCaseCover").Checked);
                    if (diffCurrent != 0)
                        Assert.Equal((decimal)diffCurrent * 2, Limit(view, "lgcDiffCurrent").Value);
                }
                // An empty Messages list means no message box appeared during the test.
                Assert.Empty(session.Messages);
            }
        }

        [Theory]
        [InlineData("x5.101")]
        [InlineData("x4.501")]
        public void RelayButtonsSwitchTheRelay(string firmware)
        {
            using (ProgramSession session = Start(AssociationType.Configurator, ThreePhase, firmware))
            {
                MainView view = OpenRelay(session, firmware);
                LabelControl state = Get<LabelControl>(view, "lcState");
                // The state label has text before the state, so only its end is compared with the
                // localized state.
                Assert.EndsWith(L("LoadRelayView_StateConnected"), state.Text);

                Get<SimpleButton>(view, "sbDisconnect").PerformClick();
                // WaitIdle returns once the device is Connected again, meaning the switch command
                // has finished.
                session.WaitIdle();
                Assert.EndsWith(L("LoadRelayView_StateDisconnected"), state.Text);

                Get<SimpleButton>(view, "sbConnect").PerformClick();
                session.WaitIdle();
                Assert.EndsWith(L("LoadRelayView_StateConnected"), state.Text);
                Assert.Empty(session.Messages);
            }
        }

        #endregion

        #region Device parameters

        [Fact]
        public void DeviceParametersShowsIdentificationAndWritesSettings()
        {
            // Model 35 has no relay, so its Ktt can be edited.
            using (ProgramSession session = Start(AssociationType.Configurator, "0135234567890", "x5.101"))
            {
                DeviceParametersView view = session.Open<DeviceParametersView>();
                // The identification shown is "ID" followed by the serial number.
                Assert.Equal("0135234567890", Get<TextEditControl>(view, "teSerialNumber").TextEdit.Text);
                Assert.Equal("ID0135234567890", Get<TextEditControl>(view, "teIdentData").TextEdit.Text);
                Assert.Equal("1000", Get<TextEditControl>(view, "teImpulsesTransferRatio").TextEdit.Text);
                // Outside factory mode the serial number is read-only. The factory-mode test below
                // expects the opposite.
                Assert.True(Get<TextEditControl>(view, "teSerialNumber").ReadOnly);
                Assert.Equal("30", Combo(view, "cbeIntervalLoadProfile").Text);

                Combo(view, "cbeIntervalLoadProfile").SelectedItem = "15";
                Get<SpinEditControl>(view, "seKtt").SpinEdit.EditValue = 40m;
                Combo(view, "cbePort1Speed").SelectedItem = "4800";
                Combo(view, "cbePort2Speed").SelectedItem = "2400";
                Get<SpinEditControl>(view, "sePort2Address").SpinEdit.EditValue = 123m;
                // Combo items are the localized texts, so the item is chosen by its localized
                // text.
                Combo(view, "cbeVerificationOutputMode").SelectedItem = L("DeviceParametersView_VerificationOutputMode_Reactive");
                foreach (Action step in new Action[] { session.Write, session.Read })
                {
                    step();
                    Assert.Equal("15", Combo(view, "cbeIntervalLoadProfile").Text);
                    Assert.Equal(40m, Get<SpinEditControl>(view, "seKtt").SpinEdit.Value);
                    Assert.Equal("4800", Combo(view, "cbePort1Speed").Text);
                    Assert.Equal("2400", Combo(view, "cbePort2Speed").Text);
                    Assert.Equal(123m, Get<SpinEditControl>(view, "sePort2Address").SpinEdit.Value);
                    Assert.Equal(L("DeviceParametersView_VerificationOutputMode_Reactive"), Combo(view, "cbeVerificationOutputMode").Text);
                }
                // The interval is written after a recommendation to reset the profile.
                Assert.Equal(new[] { L("Common_RecomendToResetProfile") }, session.Messages);
            }
        }

        [Theory]
        [InlineData("x5.101")]
        [InlineData("x4.501")]
        public void SerialNumberIsWrittenInFactoryModeOnlyAsThirteenDigits(string firmware)
        {
            using (ProgramSession session = Start(AssociationType.Configurator, ThreePhase, firmware, "--factory-mode"))
            {
                DeviceParametersView view = session.Open<DeviceParametersView>();
                TextEditControl serial = Get<TextEditControl>(view, "teSerialNumber");
                Assert.False(serial.ReadOnly);

                // A 12-digit number is refused. Two messages are expected, the invalid-number
                // error and then "no changes", so the write is dropped because nothing else was
                // changed.
                serial.TextEdit.EditValue = "013123456789";
                session.Write();
                Assert.Equal(new[] { L("DeviceParametersView_InvalidSerialNumber"), L("Common_NoChangesError") }, session.Messages);

                // A 13-digit number is accepted, and both the read-back and a fresh read show it.
                serial.TextEdit.EditValue = "0131234567891";
                foreach (Action step in new Action[] { session.Write, session.Read })
                {
                    step();
                    Assert.Equal("0131234567891", serial.TextEdit.Text);
                }
            }
        }

        #endregion

        #region Display lists

        [Theory]
        // From firmware 901 (and on V5) the lists are rebuilt from the ticked rows; before, only
        // the entries the meter already holds are switched on or off.
        [InlineData("x5.101", true)]
        [InlineData("x4.901", true)]
        [InlineData("x4.501", false)]
        public void DisplayListsFollowTheTickedRows(string firmware, bool rebuilt)
        {
            using (ProgramSession session = Start(AssociationType.Configurator, ThreePhase, firmware))
            {
                // V5 firmware has its own screen class, and both classes are handled as MainView.
                MainView view = firmware == "x5.101" ? (MainView)session.Open<DeviceIndicatorsView_v5>() : session.Open<DeviceIndicatorsView>();
                // In the starting state, 0.0.96.1.0.255 is in the cyclic list and 1.0.14.7.0.255
                // is not in the users' list.
                Assert.True(Cell(view, "0.0.96.1.0.255", "Cyclical"));
                Assert.False(Cell(view, "1.0.14.7.0.255", "Users"));

                // Each click toggles the cell, moving 0.0.96.1.0.255 from the cyclic list to the
                // users' list and adding 1.0.14.7.0.255 to the users' list.
                ClickCell(view, "0.0.96.1.0.255", "Cyclical");
                ClickCell(view, "1.0.14.7.0.255", "Users");
                foreach (Action step in new Action[] { session.Write, session.Read })
                {
                    step();
                    Assert.False(Cell(view, "0.0.96.1.0.255", "Cyclical"));
                    Assert.True(Cell(view, "0.0.96.1.0.255", "Users"));
                    // 1.0.14.7.0.255 stays out of the users' list when the meter did not already
                    // hold it, which is the case of firmware that only switches entries on or off.
                    Assert.Equal(rebuilt, Cell(view, "1.0.14.7.0.255", "Users"));
                }
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void HeaderClickTicksOnlyTheRowsTheListMayHold()
        {
            // From firmware 901 two status rows may not be shown cyclically.
            using (ProgramSession session = Start(AssociationType.Configurator, ThreePhase, "x4.901"))
            {
                DeviceIndicatorsView view = session.Open<DeviceIndicatorsView>();
                DevExpress.XtraGrid.GridControl grid = Grid(view);
                // The column is found by its bound field, not by its caption or position.
                int column = grid.Columns.Cast<DataGridViewColumn>().Single(x => x.DataPropertyName == "Cyclical").Index;
                // Row -1 gives the rectangle of the column header.
                System.Drawing.Rectangle header = grid.GetCellDisplayRectangle(column, -1, false);
                // UserClick passes no coordinates, so the cursor is first moved to the middle of
                // the header cell.
                Cursor.Position = grid.PointToScreen(new System.Drawing.Point(header.X + header.Width / 2, header.Y + header.Height / 2));
                UserClick(grid);
                // At least one row must be outside the allowed set, or the check that follows
                // would prove nothing.
                Assert.Contains(Get<DataTable>(view, "_dt").Rows.Cast<DataRow>(), x => !(bool)x["CyclicalUse"]);
                // After the header click every row is ticked exactly when it is allowed in the
                // cyclic list.
                foreach (DataRow row in Get<DataTable>(view, "_dt").Rows)
                    Assert.Equal((bool)row["CyclicalUse"], (bool)row["Cyclical"]);
            }
        }

        [Fact]
        public void DisplayListOfMoreThan32EntriesIsRefused()
        {
            using (ProgramSession session = Start(AssociationType.Configurator, ThreePhase, "x5.101"))
            {
                DeviceIndicatorsView_v5 view = session.Open<DeviceIndicatorsView_v5>();
                DataTable table = Get<DataTable>(view, "_dt");
                // Every allowed row that is not yet ticked gets ticked, to go over the limit.
                foreach (DataRow row in table.Rows)
                    if (!Cell(view, (string)row["Obis"], "Cyclical") && (bool)row["CyclicalUse"])
                        ClickCell(view, (string)row["Obis"], "Cyclical");
                // This guards the test itself: the list must really exceed 32 entries for the
                // refusal to be tested.
                Assert.True(table.Rows.Cast<DataRow>().Count(x => (bool)x["Cyclical"]) > 32);
                session.Write();

                // The only message is the limit error formatted with 32, and no write error
                // follows it.
                Assert.Equal(new[] { string.Format(L("DeviceIndicatorsView_MaxCountObjectsError"), 32) }, session.Messages);
                session.Read();
                // After a new read this row is still off, so the refused list did not reach the
                // meter.
                Assert.False(Cell(view, "1.0.14.7.0.255", "Cyclical"));
            }
        }

        #endregion

        #region Push setup

        [Fact]
        public void PushSetupV5WritesSettingsAndEvents()
        {
            using (ProgramSession session = Start(AssociationType.Configurator, ThreePhase, "x5.101"))
            {
                // The meter also pushes an event this three-phase screen has no row for (L/N
                // current unbalance, a single-phase event); the write keeps it.
                PushAlso(session, "0.0.25.9.0.255", "0.1.96.11.33.255");
                PushSetupView_v5 view = session.Open<PushSetupView_v5>();
                PushSetupGroupControl port1 = Get<PushSetupGroupControl>(view, "settingsPort1");
                Assert.Equal(3m, Get<SpinEdit>(port1, "seNumberOfRetries").Value);
                Assert.True(Cell(view, "0.1.96.11.0.255", "Port1"));

                Get<SpinEdit>(port1, "seNumberOfRetries").EditValue = 5m;
                Get<SpinEdit>(Get<PushSetupGroupControl>(view, "settingsPort2"), "seRepetitionDelay").EditValue = 120m;
                // These clicks untick an event on port 1 and tick another on port 2.
                ClickCell(view, "0.1.96.11.0.255", "Port1");
                ClickCell(view, "0.1.96.11.41.255", "Port2");
                foreach (Action step in new Action[] { session.Write, session.Read })
                {
                    step();
                    Assert.Equal(5m, Get<SpinEdit>(port1, "seNumberOfRetries").Value);
                    Assert.Equal(120m, Get<SpinEdit>(Get<PushSetupGroupControl>(view, "settingsPort2"), "seRepetitionDelay").Value);
                    Assert.False(Cell(view, "0.1.96.11.0.255", "Port1"));
                    Assert.True(Cell(view, "0.1.96.11.41.255", "Port2"));
                }
                // After the write, the meter's list still holds the event that has no row on the
                // screen.
                Assert.Contains("0.1.96.11.33.255", Pushed(session, "0.0.25.9.0.255"));
                Assert.Empty(session.Messages);
            }
        }

        [Theory]
        // Default model: all four interfaces; model 12 has no RS485, model 13 no Interface 1.
        [InlineData(SinglePhase, "RS485,Ir,Interface1,Interface2")]
        [InlineData("0112345678901", "Ir,Interface1,Interface2")]
        [InlineData("0113345678901", "RS485,Ir,Interface2")]
        public void PushSetupShowsTheInterfacesOfTheModelAndWritesThem(string serialNumber, string interfaces)
        {
            using (ProgramSession session = Start(AssociationType.Configurator, serialNumber, "x4.501"))
            {
                // The infrared list, left as it is, also holds a three-phase event that these
                // single-phase screens have no row for.
                PushAlso(session, "0.1.25.9.0.255", "0.1.96.11.29.255");
                PushSetupView view = session.Open<PushSetupView>();
                // The expected interfaces, in order, are split from the data row, for example
                // "Ir,Interface1,Interface2" for model 12.
                string[] shown = interfaces.Split(',');
                // Skip(1) drops the first visible column, which is not an interface. The remaining
                // visible columns must match the model's interfaces in order.
                Assert.Equal(shown, Grid(view).Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).Select(x => x.DataPropertyName).Skip(1));
                // Each interface has a settings group, and it is visible exactly when its column
                // is.
                Assert.Equal(shown, new[] { "RS485", "Ir", "Interface1", "Interface2" }.Where(x => Settings(view, x).Visible));
                // Edits go to the model's first interface: RS485 on the default model and on model
                // 13, Ir on model 12.
                string first = shown[0];
                Assert.True(Cell(view, "0.1.96.11.5.255", first));

                // 33 is one of the single-phase events offered from firmware 501 on.
                ClickCell(view, "0.1.96.11.5.255", first);
                ClickCell(view, "0.1.96.11.33.255", first);
                // The start interval of that interface's settings group is changed together with
                // the two cells.
                Get<SpinEdit>(Settings(view, first), "seStartInterval").EditValue = 25m;
                foreach (Action step in new Action[] { session.Write, session.Read })
                {
                    step();
                    Assert.False(Cell(view, "0.1.96.11.5.255", first));
                    Assert.True(Cell(view, "0.1.96.11.33.255", first));
                    Assert.Equal(25m, Get<SpinEdit>(Settings(view, first), "seStartInterval").Value);
                }
                // The infrared list, which the screen did not change, still holds the event that
                // has no row.
                Assert.Contains("0.1.96.11.29.255", Pushed(session, "0.1.25.9.0.255"));
                Assert.Empty(session.Messages);
            }
        }

        #endregion

        #region Resets

        [Theory]
        // Before firmware 901 one button clears all event logs (through 0.0.99.98.0.255); later
        // each log has its own.
        [InlineData("x5.101", "ResetsView_SelfDiagnosisEventLog", "0.0.99.98.7.255", 12)]
        [InlineData("x4.501", "ResetsView_AllEventLogs", "0.0.99.98.0.255", 1)]
        public void EachResetAsksFirstThenEmptiesTheProfileOrLog(string firmware, string log, string logName, int logButtons)
        {
            // The serial number is always three-phase here. Only the firmware changes between the
            // two data rows.
            using (ProgramSession session = Start(AssociationType.Configurator, ThreePhase, firmware))
            {
                ResetsView view = session.Open<ResetsView>();
                // The number of reset buttons in the events group shows which layout the firmware
                // got: 12 separate logs or 1 button for all.
                Assert.Equal(logButtons, Get<GroupControl>(view, "gcEvents").Controls.OfType<SimpleButton>().Count());
                Assert.NotEmpty(Buffer(session, "1.0.99.1.0.255"));

                // Answering No to the question must leave the load profile untouched.
                session.Answer = DialogResult.No;
                ResetButton(view, "ResetsView_LoadProfile").PerformClick();
                session.WaitIdle();
                Assert.NotEmpty(Buffer(session, "1.0.99.1.0.255"));

                // From here the questions are answered Yes, first for the load profile and then
                // for the chosen log.
                session.Answer = DialogResult.Yes;
                ResetButton(view, "ResetsView_LoadProfile").PerformClick();
                session.WaitIdle();
                ResetButton(view, log).PerformClick();
                session.WaitIdle();
                // Three questions are expected, each with the key's "Question" text: the refused
                // load-profile reset, the accepted one, and the log reset.
                Assert.Equal(new[] { "ResetsView_LoadProfileQuestion", "ResetsView_LoadProfileQuestion", log + "Question" }.Select(L), session.Messages);
                Assert.Empty(Buffer(session, "1.0.99.1.0.255"));
                Assert.Empty(Buffer(session, logName));
                // The one button of older firmware clears every log.
                Assert.Equal(logButtons > 1, Buffer(session, "0.0.99.98.1.255").Any());
            }
        }

        #endregion

        #region Passwords

        [Fact]
        public void ChangedPasswordsWorkOnTheNextConnectAndTheOldOnesAreRefused()
        {
            using (ProgramSession session = Start(AssociationType.Configurator, ThreePhase, "x5.101"))
            {
                SecurityView view = session.Open<SecurityView>();
                // The new password and its confirmation are typed identically for both the low and
                // the high level.
                Type(view, "teLlsNewPassword", "low-2");
                Type(view, "teLlsConfirmPassword", "low-2");
                Type(view, "teHlsNewPassword", "high-2");
                Type(view, "teHlsConfirmPassword", "high-2");
                session.Write();
                Assert.Empty(session.Messages);

                // The new passwords are accepted on the next connect for each association.
                Assert.True(session.Reconnect(AssociationType.Read, "low-2"));
                Assert.True(session.Reconnect(AssociationType.Configurator, "high-2"));
                // The old passwords are refused, and each refusal leaves one error box in
                // Messages.
                Assert.False(session.Reconnect(AssociationType.Read, ProgramSession.LowPassword));
                Assert.False(session.Reconnect(AssociationType.Configurator, ProgramSession.HighPassword));
                // The refusal text comes from the connection library's own localization, not from
                // the program's.
                string rejected = Connection.Localizations.Localization.GetLocalizedString("ExceptionDlms_Rejected");
                Assert.Equal(new[] { rejected, rejected }, session.Messages);
            }
        }

        [Theory]
        [InlineData("new", "other", "", "", "SecurityView_ErrorLlsPassword")]
        [InlineData("new", "", "", "", "SecurityView_ErrorLlsPassword")]
        [InlineData("", "", "new", "New", "SecurityView_ErrorHlsPassword")]
        [InlineData("", "", "", "", "Common_NoChangesError")]
        public void PasswordChecksRefuseAMissingOrDifferentConfirmation(string llsNew, string llsConfirm, string hlsNew, string hlsConfirm, string error)
        {
            using (ProgramSession session = Start(AssociationType.Configurator, ThreePhase, "x5.101"))
            {
                SecurityView view = session.Open<SecurityView>();
                Type(view, "teLlsNewPassword", llsNew);
                Type(view, "teLlsConfirmPassword", llsConfirm);
                Type(view, "teHlsNewPassword", hlsNew);
                Type(view, "teHlsConfirmPassword", hlsConfirm);
                session.Write();
                Assert.Equal(new[] { L(error) }, session.Messages);
                // The original low password still connects, so the refused write changed nothing
                // on the meter.
                Assert.True(session.Reconnect(AssociationType.Read, ProgramSession.LowPassword));
            }
        }

        #endregion

        #region Factory mode

        [Fact]
        public void LeavingFactoryModeAsksFirstThenTheMeterIsInNormalMode()
        {
            using (ProgramSession session = Start(AssociationType.Configurator, ThreePhase, "x5.101", "--factory-mode"))
            {
                ServiceFunctionsView view = session.Open<ServiceFunctionsView>();
                SimpleButton button = Get<SimpleButton>(view, "btnToNormalMode");
                Assert.True(button.Enabled);

                session.Answer = DialogResult.No;
                button.PerformClick();
                session.WaitIdle();
                // Answering No leaves the device in factory mode.
                Assert.True(session.Device.FactoryMode);

                session.Answer = DialogResult.Yes;
                button.PerformClick();
                session.WaitIdle();
                // Both presses asked the same question, once answered No and once Yes.
                Assert.Equal(new[] { L("ServiceView_ToNormalModeQuestion"), L("ServiceView_ToNormalModeQuestion") }, session.Messages);
                // After the switch the button is disabled and the service page is removed from the
                // page tree.
                Assert.False(button.Enabled);
                Assert.False(session.Device.FactoryMode);
                Assert.DoesNotContain(session.Pages, x => x.View == nameof(ServiceFunctionsView));

                // After a new connection the meter still reports normal mode, so the change
                // reached the meter and not only the screen.
                Assert.True(session.Reconnect(AssociationType.Configurator, ProgramSession.HighPassword));
                Assert.False(session.Device.FactoryMode);
            }
        }

        #endregion

        #region Locked without High authentication

        [Theory]
        [InlineData(AssociationType.Public, "x5.101")]
        [InlineData(AssociationType.Read, "x5.101")]
        [InlineData(AssociationType.Read, "x4.501")]
        public void SettingsStayLockedWithoutHighAuthentication(AssociationType association, string firmware)
        {
            bool v5 = firmware == "x5.101";
            using (ProgramSession session = Start(association, ThreePhase, firmware, "--factory-mode"))
            {
                DeviceParametersView parameters = session.Open<DeviceParametersView>();
                Assert.Equal(ThreePhase, Get<TextEditControl>(parameters, "teSerialNumber").TextEdit.Text);
                // The Read association shows the interval "30", while Public shows it empty.
                Assert.Equal(association == AssociationType.Read ? "30" : "", Combo(parameters, "cbeIntervalLoadProfile").Text);
                Assert.True(Get<TextEditControl>(parameters, "teSerialNumber").ReadOnly);
                Assert.True(Get<ComboBoxEditControl>(parameters, "cbeIntervalLoadProfile").ReadOnly);
                Assert.True(Get<SpinEditControl>(parameters, "sePort2Address").ReadOnly);
                Assert.False(session.Button("Write").Enabled);
                // The other settings pages need the Read association at least.
                if (association == AssociationType.Public)
                    return;

                MainView relay = OpenRelay(session, firmware);
                // A user-style click must not change the check box.
                UserClick(Get<CheckEditControl>(relay, "ceAlwaysConnected"));
                Assert.False(Get<CheckEditControl>(relay, "ceAlwaysConnected").Checked);
                Assert.True(Get<LimiterGroupControl>(relay, "lgcPower").ReadOnly);
                // Neither relay button may be enabled.
                Assert.False(Get<SimpleButton>(relay, "sbConnect").Enabled || Get<SimpleButton>(relay, "sbDisconnect").Enabled);
                Assert.False(session.Button("Write").Enabled);

                MainView indicators = v5 ? (MainView)session.Open<DeviceIndicatorsView_v5>() : session.Open<DeviceIndicatorsView>();
                // The click is ignored, so the cell stays ticked as the meter has it.
                ClickCell(indicators, "0.0.96.1.0.255", "Cyclical");
                Assert.True(Cell(indicators, "0.0.96.1.0.255", "Cyclical"));
                Assert.False(session.Button("Write").Enabled);

                MainView push = v5 ? (MainView)session.Open<PushSetupView_v5>() : session.Open<PushSetupView>();
                // Three-phase pre-V5 screens name this column RS485, and V5 screens name it Port1.
                ClickCell(push, "0.1.96.11.0.255", v5 ? "Port1" : "RS485");
                Assert.True(Cell(push, "0.1.96.11.0.255", v5 ? "Port1" : "RS485"));
                Assert.True(Get<PushSetupGroupControl>(push, v5 ? "settingsPort1" : "settings485").ReadOnly);
                Assert.False(session.Button("Write").Enabled);
            }
        }

        #endregion

        #region Helpers

        private static ProgramSession Start(AssociationType association, string serialNumber, string firmware, params string[] options) =>
            ProgramSession.Start(association, new[] { "--serial-number", serialNumber, "--firmware", firmware }.Concat(options).ToArray());

        /// <summary>
        /// The group field is "settings" plus the column name, except for RS485, whose field is
        /// "settings485". Ir, for example, gives "settingsIr".
        /// </summary>
        private static PushSetupGroupControl Settings(PushSetupView view, string column) =>
            Get<PushSetupGroupControl>(view, "settings" + (column == "RS485" ? "485" : column));

        private static MainView OpenRelay(ProgramSession session, string firmware) =>
            firmware == "x5.101" ? (MainView)session.Open<LoadRelayView_v5>() : session.Open<LoadRelayView501>();

        private static string L(string key) => Localization.GetLocalizedString(key);

        /// <summary>
        /// Returns the value editor inside the named limiter group.
        /// </summary>
        private static SpinEdit Limit(MainView view, string limiter) =>
            Get<SpinEditDoubleControl>(Get<LimiterGroupControl>(view, limiter), "seLimitValue").SpinEdit;

        /// <summary>
        /// Returns the time editor inside the named limiter group. It is the one the tests set to
        /// 120.
        /// </summary>
        private static SpinEdit Duration(MainView view, string limiter) =>
            Get<SpinEditUIntNullControl>(Get<LimiterGroupControl>(view, limiter), "seLimitTime").SpinEdit;

        private static ComboBoxEdit Combo(MainView view, string name) => Get<ComboBoxEditControl>(view, name).ComboBoxEdit;

        /// <summary>
        /// Type sets EditValue directly and does not simulate keystrokes.
        /// </summary>
        private static void Type(MainView view, string name, string text) => Get<TextEditControl>(view, name).TextEdit.EditValue = text;

        /// <summary>
        /// Finds the label with the localized text, then the button in the same parent placed 5
        /// pixels above it. Single throws if there is not exactly one of either.
        /// </summary>
        private static SimpleButton ResetButton(ResetsView view, string label)
        {
            Control row = ProgramSession.AllControls(view).OfType<LabelControl>().Single(x => x.Text == L(label));
            return row.Parent.Controls.OfType<SimpleButton>().Single(x => x.Location.Y == row.Location.Y - 5);
        }

        /// <summary>
        /// Every screen used with the grid helpers has exactly one grid. Single throws otherwise.
        /// </summary>
        private static DevExpress.XtraGrid.GridControl Grid(MainView view) => ProgramSession.AllControls(view).OfType<DevExpress.XtraGrid.GridControl>().Single();

        /// <summary>
        /// Finds the index of the row whose bound Obis value matches. A missing or duplicated OBIS
        /// code makes Single throw.
        /// </summary>
        private static int RowOf(MainView view, string obis) =>
            Grid(view).Rows.Cast<DataGridViewRow>().Single(x => (string)((DataRowView)x.DataBoundItem)["Obis"] == obis).Index;

        /// <summary>
        /// Reads the bound data value, not the cell's displayed text.
        /// </summary>
        private static bool Cell(MainView view, string obis, string column) =>
            (bool)((DataRowView)Grid(view).Rows[RowOf(view, obis)].DataBoundItem)[column];

        /// <summary>
        /// Control has no public way to raise Click, so the protected OnClick is called by
        /// reflection. Invoke dispatches to the control's own override.
        /// </summary>
        private static void UserClick(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>
        /// A click on a check box cell of the screen's grid.
        /// </summary>
        private static void ClickCell(MainView view, string obis, string column)
        {
            DevExpress.XtraGrid.GridControl grid = Grid(view);
            int columnIndex = grid.Columns.Cast<DataGridViewColumn>().Single(x => x.DataPropertyName == column).Index;
            // The protected OnCellClick is called with the column and row indexes, so the grid's
            // own click handling runs as it would for a user.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(columnIndex, RowOf(view, obis)) });
        }

        /// <summary>
        /// The rows a profile or log holds, read through the program's device.
        /// </summary>
        private static List<object[]> Buffer(ProgramSession session, string logicalName)
        {
            // Attribute 3, the capture objects, is read before 2, the buffer, so that each buffer
            // row can be split into its columns.
            GXDLMSProfileGeneric profile = new GXDLMSProfileGeneric(logicalName);
            session.Device.ReadObjects(new List<GxDlmsObjectRead> { new GxDlmsObjectRead(profile, new[] { 3, 2 }) });
            // WaitIdle returns once the device is idle again, which is when the read has filled
            // the profile.
            session.WaitIdle();
            return profile.Buffer;
        }

        /// <summary>
        /// The events a push setup of the meter sends, read through the program's device.
        /// </summary>
        private static IEnumerable<string> Pushed(ProgramSession session, string pushSetup) =>
            PushSetup(session, pushSetup).PushObjectList.Select(x => x.Key.LogicalName);

        /// <summary>
        /// Adds an event to what a push setup of the meter sends, through the program's device.
        /// </summary>
        private static void PushAlso(ProgramSession session, string pushSetup, string obis)
        {
            // The meter's current list is read first and the new entry appended to it, so writing
            // attribute 2 back keeps every existing entry.
            GXDLMSPushSetup meterList = PushSetup(session, pushSetup);
            // The new entry captures attribute 2 of a data object, with data index 0.
            meterList.PushObjectList.Add(new KeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(new GXDLMSData { LogicalName = obis }, new GXDLMSCaptureObject(2, 0)));
            session.Device.WriteObjects(new List<GxDlmsObjectWrite> { new GxDlmsObjectWrite(meterList, 2) });
            session.WaitIdle();
        }

        private static GXDLMSPushSetup PushSetup(ProgramSession session, string logicalName)
        {
            GXDLMSPushSetup pushSetup = new GXDLMSPushSetup(logicalName);
            // Only attribute 2, the push object list, is read.
            session.Device.ReadObjects(new List<GxDlmsObjectRead> { new GxDlmsObjectRead(pushSetup, 2) });
            session.WaitIdle();
            return pushSetup;
        }

        /// <summary>
        /// A control of a screen by its field name, as the designer named it.
        /// </summary>
        private static T Get<T>(object owner, string name)
        {
            // GetField with NonPublic does not return private fields declared in base classes, so
            // the search walks up the type chain one level at a time.
            for (System.Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            // If no level declares the field, the exception names the owner's type and the field.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        #endregion
    }
}
