/*
 * Replaces three editor-library strings with text from the main resource set: the message box Yes
 * and No buttons, and Cancel. All other ids keep the library's own text.
 */
using DevExpress.XtraEditors.Controls;

namespace ConfigQuantum.Localizations
{
    /// <summary>
    /// Localizer'ы для DevExpress'а
    /// </summary>
    public class LocalizerDx : Localizer
    {
        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.XtraMessageBoxYesButtonText: return Localization.GetLocalizedString(Localization.RES_STR_YES);
                case StringId.XtraMessageBoxNoButtonText: return Localization.GetLocalizedString(Localization.RES_STR_NO);
                // Cancel shows the shared Close caption.
                case StringId.Cancel: return Localization.GetLocalizedString(Localization.RES_STR_CLOSE);
            }
            return base.GetLocalizedString(id);
        }

    }
}
