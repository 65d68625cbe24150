using System.Collections.Generic;
using System.Windows.Forms;
using Gurux.DLMS.Objects.Enums;
using ConfigQuantum.Controls;
using System.Resources;
using DevExpress.XtraEditors;
using System.Drawing;
using Gurux.DLMS.Enums;
using ConfigQuantum.Helpers;
using ConfigQuantum.Models;
using DevExpress.XtraEditors.Controls;
namespace ConfigQuantum.Views
{
    public partial class TariffScheduleView : MainView
    {
        #region Colors
        /// <summary>
        /// Fixed tariff number lists with four and eight entries; the values start at 1, not 0.
        /// </summary>
        private static readonly List<int> ListTariff4 = new List<int>() { 1, 2, 3, 4 };
        private static readonly List<int> ListTariff8 = new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8 };
        /// <summary>
        /// Each of the active and passive colour lists holds ten colours. The two lists share no
        /// colour, so an active day and a passive day never look the same.
        /// </summary>
        private static readonly List<Color> ActiveDaysColors = new List<Color>() { Color.DeepSkyBlue, Color.LightCoral, Color.LimeGreen, Color.RoyalBlue, Color.MediumOrchid, Color.Gold, Color.Brown, Color.Green, Color.CornflowerBlue, Color.Crimson };
        private static readonly List<Color> PassiveDaysColors = new List<Color>() { Color.DarkCyan, Color.DarkOrange, Color.Red, Color.DarkSlateBlue, Color.Maroon, Color.MediumTurquoise, Color.MediumVioletRed, Color.MediumSeaGreen, Color.Goldenrod, Color.OrangeRed };
        #endregion

        /// <summary>
        /// A new colour for an active day goes into the focused day row, and the calendar redraws
        /// its days in it.
        /// </summary>
        private void riActiveDayColor_ColorChanged(object sender, System.EventArgs e)
        {
            gvActiveDayIdTable.SetFocusedValue(((ColorEdit)sender).EditValue);
            dncTariff.SetActiveDaysColors(GetDictionaryActiveDaysColors());
            dncTariff.Refresh();
        }

        /// <summary>
        /// A new colour for a passive day goes into the focused day row, and the calendar redraws
        /// its days in it.
        /// </summary>
        private void riPassiveDayColor_ColorChanged(object sender, System.EventArgs e)
        {
            gvPassiveDayIdTable.SetFocusedValue(((ColorEdit)sender).EditValue);
            dncTariff.SetPassiveDaysColors(GetDictionaryPassiveDaysColors());
            dncTariff.Refresh();
        }
    }
}
