/*
 * Checks the text lookups against the program's embedded resources, covering plain keys, event
 * codes, bit-mask events and enum values. The rule common to all of them is that a missing text
 * falls back to something visible: the key for string lookups, the plain number for event codes,
 * and an empty string when the code is null. Enum lists are rebuilt from the enum's values,
 * leaving out the ones the caller excludes.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using ConfigQuantum.Enums;
using ConfigQuantum.Localizations;
using Xunit;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// The lookups every screen uses, read from the program's embedded resources.
    /// </summary>
    public class LocalizationTests
    {
        [Fact]
        public void MainTextsComeFromTheResourcesAndAMissingKeyShowsItself()
        {
            // The named key constants and a literal key both resolve to the English resource
            // texts.
            Assert.Equal("OK", Localization.GetLocalizedString(Localization.RES_STR_OK));
            Assert.Equal("Date and time", Localization.GetLocalizedString(Localization.RES_STR_DATETIME));
            // A resource text can contain a line break, and it is returned with the break kept.
            Assert.Equal("Events of automatic self-diagnosing and meter fault detecting\n(Q.14)",
                Localization.GetLocalizedString("NavBar_Events_EventsSelfDiagnosis"));
            // An unknown key comes back unchanged, so a missing text shows its key on screen and
            // is not left blank.
            Assert.Equal("NoSuchView_Caption", Localization.GetLocalizedString("NoSuchView_Caption"));
            // A null key gives null, not an empty string.
            Assert.Null(Localization.GetLocalizedString((string)null));
            Assert.Equal("ActiveForward", Localization.GetLocalizedIndicationString("ActiveForward"));
        }

        [Fact]
        public void EventTextIsLookedUpByFormattedCodeAndFallsBackToTheCode()
        {
            // The code is formatted with the given format ("D3" turns 1 into "001") and looked up
            // together with the log, so the same code can give different texts in different logs.
            Assert.Equal("Событие", Localization.GetLocalizedEventString(1, EventLogEnum.Current, "D3"));
            Assert.Equal("Инициатор", Localization.GetLocalizedEventString(3, EventLogEnum.AccessControl, "D3"));
            // With no text for code 999 the result is the number itself.
            Assert.Equal("999", Localization.GetLocalizedEventString(999, EventLogEnum.Current, "D3"));
            // The four logs whose texts are unknown show the code.
            Assert.Equal("5", Localization.GetLocalizedEventString(5, EventLogEnum.Tangent, "D3"));
            Assert.Equal("7", Localization.GetLocalizedEventString(7, EventLogEnum.ExternalInfluences, "D3"));
            // A null code gives an empty string, not "null" and not an exception.
            Assert.Equal(string.Empty, Localization.GetLocalizedEventString(null, EventLogEnum.Voltage, "D3"));
        }

        [Fact]
        public void BitMaskEventWithoutTextShowsTheCodeForStartAndEnd()
        {
            // The fallback here is decimal too: X4 would turn 26 into "001A", yet the result is
            // "26", whether the event starts or ends.
            Assert.Equal("26", Localization.GetLocalizedBitMaskEventString(26, true, EventLogEnum.PowerControl, "X4"));
            Assert.Equal("26", Localization.GetLocalizedBitMaskEventString(26, false, EventLogEnum.NetworkQualityParameters, "X4"));
            // As with plain events, a null code gives an empty string.
            Assert.Equal(string.Empty, Localization.GetLocalizedBitMaskEventString(null, true, EventLogEnum.PowerControl, "X4"));
        }

        [Fact]
        public void EnumTextsUseTypeAndValueNameAndListsSkipGivenValues()
        {
            // An enum value resolves to a display text, here "1.5" for StopBits.OnePointFive.
            Assert.Equal("1.5", Localization.GetLocalizedString(StopBits.OnePointFive));
            Assert.Equal("Voltage", Localization.GetLocalizedString(EventLogEnum.Voltage));

            // The list starts with "old" to show that ListLocalizedEnumValues clears it before
            // filling.
            var items = new List<object> { "old" };
            Localization.ListLocalizedEnumValues(items, typeof(StopBits), new System.Enum[] { StopBits.None });
            // The result keeps the enum's declared order One, Two, OnePointFive and leaves out the
            // excluded None.
            Assert.Equal(new[] { "1", "2", "1.5" }, items.Select(x => x.ToString()));
        }
    }
}
