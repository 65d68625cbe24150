using System;
using System.Globalization;
using System.Windows.Forms;
using ConfigQuantum.Localizations;
using DevExpress.XtraEditors.Controls;

namespace ConfigQuantum
{
    static class Program
    {
        /// <summary>
        /// Starts the program: the interface language follows the system, DevExpress message
        /// boxes take their button texts from the program's resources, then the main window runs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Localization.CultureCode = CultureInfo.CurrentUICulture.Name;
            Localizer.Active = new LocalizerDx();
            Application.Run(new MainForm());
        }
    }
}
