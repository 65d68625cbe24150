using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ConfigQuantum.Views;
using Gurux.DLMS;
using Gurux.DLMS.Objects;
using Xunit;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// Event log screens: the rows they build from a log's capture objects and buffer, as the
    /// program reads them (capture objects first, then the buffer over the chosen interval).
    /// </summary>
    public class EventLogTests
    {
        private const string Clock = "0.0.1.0.0.255";

        [Fact]
        public void PlainLogGivesOneRowPerRecordSortedByTimeWithExtraColumns()
        {
            using (var view = new EventsVoltageView_v5())
            {
                var profile = Open(view, "0.0.99.98.0.255");
                Capture(profile, Clock, "0.0.96.11.0.255", "1.0.12.7.0.255", "0.0.96.8.10.255");
                profile.Buffer.Add(new object[] { At(10), (byte)2, 230.5f, 65u });
                profile.Buffer.Add(new object[] { At(9), (byte)1, null, 3725u });
                view.RefreshData();

                var rows = Rows(view);
                Assert.Equal(2, rows.Count);
                Assert.Equal(new object[] { "01.03.2024 09:00:00", "1", "", "", "01:02:05" }, rows[0].ItemArray);
                var separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                // Depth (1.0.12.7.4.255) is not captured by this log, so its cells stay empty; the cell
                // format "# ##0.000" keeps its literal space before three digits.
                Assert.Equal(new object[] { "01.03.2024 10:00:00", "2", " 230" + separator + "500", "", "00:01:05" }, rows[1].ItemArray);

                // Once the capture objects are known only the buffer is read again.
                Assert.Equal(new[] { 2 }, view.GetObjectsForRead(out _).Select(x => x.Attributes[0].Attribute));
            }
        }

        [Fact]
        public void DataCorrectionLogAddsTheTimeBeforeOnlyToExternalDataCorruption()
        {
            using (var view = new EventsDataCorrectionView())
            {
                var profile = Open(view, "0.0.99.98.3.255");
                // The clock is captured twice: the time before the correction, then the event time.
                Capture(profile, Clock, Clock, "0.0.96.11.3.255");
                profile.Buffer.Add(new object[] { At(7), At(8), (byte)113 });
                profile.Buffer.Add(new object[] { At(5), At(6), (byte)1 });
                view.RefreshData();

                var rows = Rows(view);
                Assert.Equal(new object[] { "01.03.2024 06:00:00", "Событие" }, rows[0].ItemArray);
                Assert.Equal("01.03.2024 08:00:00", rows[1][0]);
                Assert.EndsWith(". Time status prior to correction: 01.03.2024 07:00:00", (string)rows[1][1]);
            }
        }

        [Fact]
        public void BitMaskLogGivesOneEventPerChangedBitAfterTheFirstRecord()
        {
            using (var view = new EventsNetworkQualityParametersView())
            {
                var profile = Open(view, "0.0.99.98.9.255");
                Capture(profile, Clock, "0.0.96.5.4.255");
                profile.Buffer.Add(new object[] { At(12), (ushort)0x8006 });
                profile.Buffer.Add(new object[] { At(10), (ushort)0x0005 });
                profile.Buffer.Add(new object[] { At(11), (ushort)0x0004 });
                view.RefreshData();

                // 10:00 only seeds the comparison; 11:00 clears bit 0; 12:00 sets bits 1 and 15.
                // These logs have no texts, so the changed bit's mask is shown as the code.
                Assert.Equal(new[] { "01.03.2024 11:00:00|1", "01.03.2024 12:00:00|2", "01.03.2024 12:00:00|32768" },
                    Rows(view).Select(x => x[0] + "|" + x[1]));
            }
        }

        /// <summary>
        /// Opens a screen as the program does and returns the log its first read asks for.
        /// </summary>
        private static GXDLMSProfileGeneric Open(CommonEventsView view, string obis)
        {
            view.Init(null);
            view.Localize();
            var reads = view.GetObjectsForRead(out var error);
            Assert.Equal("", error);
            Assert.Equal(new[] { 3, 2 }, reads.Select(x => x.Attributes[0].Attribute));
            Assert.NotNull(reads[1].Attributes[0].BeginDt);
            var profile = (GXDLMSProfileGeneric)reads[0].GxObject;
            Assert.Equal(obis, profile.LogicalName);
            return profile;
        }

        private static void Capture(GXDLMSProfileGeneric profile, params string[] obises)
        {
            profile.CaptureObjects = obises.Select(x => new GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(
                new GXDLMSData(x), new GXDLMSCaptureObject(2, 0))).ToList();
        }

        private static GXDateTime At(int hour)
        {
            return new GXDateTime(new DateTime(2024, 3, 1, hour, 0, 0));
        }

        private static List<DataRow> Rows(Control view)
        {
            var grid = Find<ConfigQuantum.Controls.GridControl>(view);
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().ToList();
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                var found = child as T ?? Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }
    }
}
