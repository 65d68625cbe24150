/*
 * Supplies the docking manager's menu captions from the main resource set. Five dock menu commands
 * use keys declared here, and Close reuses the shared key in Localization. Every other string id
 * keeps the library's built-in text.
 */
using DevExpress.XtraBars.Docking;

namespace ConfigQuantum.Localizations
{
    public class DockManagerResXLocalizerDx : DockManagerResXLocalizer
    {
        #region Fields

        /// <summary>
        /// These are keys into the main resource set. A key with no entry there is shown to the
        /// user as the raw key text, because Localization returns an unknown name unchanged.
        /// </summary>
        private const string RES_STR_AUTO_HIDE = "DockManagerResXLocalizerDx_AutoHide";
        private const string RES_STR_FULL_SCREEN = "DockManagerResXLocalizerDx_FullScreen";
        private const string RES_STR_RESTORE = "DockManagerResXLocalizerDx_Restore";
        private const string RES_STR_FLOAT = "DockManagerResXLocalizerDx_Float";
        private const string RES_STR_DOCK = "DockManagerResXLocalizerDx_Dock";

        #endregion

        #region Methods

        public override string GetLocalizedString(DockManagerStringId id)
        {
            switch (id)
            {
                case DockManagerStringId.MenuDock: return Localization.GetLocalizedString(RES_STR_DOCK);
                case DockManagerStringId.MenuFloat: return Localization.GetLocalizedString(RES_STR_FLOAT);
                case DockManagerStringId.MenuAutoHide: return Localization.GetLocalizedString(RES_STR_AUTO_HIDE);
                case DockManagerStringId.MenuClose: return Localization.GetLocalizedString(Localization.RES_STR_CLOSE);
                // Maximize and Minimize are shown with the full-screen and restore captions, not
                // with literal maximize and minimize wording.
                case DockManagerStringId.MenuMaximize: return Localization.GetLocalizedString(RES_STR_FULL_SCREEN);
                case DockManagerStringId.MenuMinimize: return Localization.GetLocalizedString(RES_STR_RESTORE);
            }
            return base.GetLocalizedString(id);
        }

        #endregion
    }
}
