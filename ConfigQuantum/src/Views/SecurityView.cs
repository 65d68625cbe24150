/*
 * Lets the user set new low- and high-level security passwords on the device; the view only writes
 * (IsReadable reports false, IsWritable true). InitForm creates one association object per level
 * and sets up four masked entry fields capped at MAX_LENGTH_PASSWORD. GetObjectsForWrite checks
 * each new/confirm pair on its own and queues a deferred action for each accepted pair. When that
 * action runs, ChangePassword puts the UTF-8 bytes of the password into the object's Secret and
 * writes attribute 7. Localize replaces the designer captions with localized text.
 */
using System;
using System.Collections.Generic;

using Connection;
using ConfigQuantum.Controls;
using ConfigQuantum.Localizations;
using DevExpress.XtraEditors;
using Gurux.DLMS.Objects;
using System.Text;

namespace ConfigQuantum.Views
{
    public class SecurityView : MainView
    {
        /// <summary>
        /// Low level security logical name object for password changing.
        /// </summary>
        private GXDLMSAssociationLogicalName _llsAssociationLn;
        /// <summary>
        /// High level security logical name object for password changing.
        /// </summary>
        private GXDLMSAssociationLogicalName _hlsAssociationLn;

        // Resource string.
        private const string RES_STR_LLS_PASSWORD = "SecurityView_LlsPassword";
        private const string RES_STR_HLS_PASSWORD = "SecurityView_HlsPassword";
        private const string RES_STR_NEW_PASSWORD = "SecurityView_NewPassword";
        private const string RES_STR_CONFIRM_PASSWORD = "SecurityView_ConfirmPassword";
        private const string RES_ERROR_LLS_PASSWORD = "SecurityView_ErrorLlsPassword";
        private const string RES_ERROR_HLS_PASSWORD = "SecurityView_ErrorHlsPassword";

        /// <summary>
        /// Shared cap for all four fields, counted in characters; the UTF-8 bytes sent by
        /// ChangePassword can be longer, e.g. 16 non-ASCII letters of two bytes each give 32 bytes.
        /// </summary>
        private const int MAX_LENGTH_PASSWORD = 16;

        private GroupControl gcLlsPassword;
        private TextEditControl teLlsNewPassword;
        private TextEditControl teLlsConfirmPassword;
        private GroupControl gcHlsPassword;
        private TextEditControl teHlsConfirmPassword;
        private TextEditControl teHlsNewPassword;
        private System.ComponentModel.IContainer components = null;

        public SecurityView()
        {
            InitializeComponent();
        }

        protected override void InitForm()
        {
            // These two objects are kept for the view's lifetime, and each write reuses them, so
            // Secret keeps the last password assigned.
            _llsAssociationLn = new GXDLMSAssociationLogicalName("0.0.40.0.2.255");
            _hlsAssociationLn = new GXDLMSAssociationLogicalName("0.0.40.0.3.255");

            teLlsNewPassword.TextEdit.Properties.UseSystemPasswordChar = true;
            teLlsConfirmPassword.TextEdit.Properties.UseSystemPasswordChar = true;
            teHlsNewPassword.TextEdit.Properties.UseSystemPasswordChar = true;
            teHlsConfirmPassword.TextEdit.Properties.UseSystemPasswordChar = true;

            // InitializeComponent creates these fields read-only, so this line is what makes them
            // editable.
            teLlsNewPassword.ReadOnly = teLlsConfirmPassword.ReadOnly = teHlsNewPassword.ReadOnly = teHlsConfirmPassword.ReadOnly = false;
            teLlsNewPassword.ShowBoldFont = teLlsConfirmPassword.ShowBoldFont = teHlsNewPassword.ShowBoldFont = teHlsConfirmPassword.ShowBoldFont = false;

            teLlsNewPassword.TextEdit.Properties.MaxLength = teLlsConfirmPassword.TextEdit.Properties.MaxLength = teHlsNewPassword.TextEdit.Properties.MaxLength =
                teHlsConfirmPassword.TextEdit.Properties.MaxLength = MAX_LENGTH_PASSWORD;
        }

        public override bool IsReadable()
        {
            return false;
        }

        public override bool IsWritable()
        {
            return true;
        }

        /// <summary>
        /// Returns null with errorStr set on a mismatch or when nothing changed, otherwise a list
        /// of one or two deferred writes. The LLS pair is checked first and ends the call, so LLS
        /// "abc" with confirm "abd" gives the LLS error and null even if the HLS pair is valid.
        /// </summary>
        public override List<GxDlmsObjectWrite> GetObjectsForWrite(out string errorStr)
        {
            string newLlsPassword;
            string newHlsPassword;

            errorStr = "";
            var objectsForWrites = new List<GxDlmsObjectWrite>();

            // A pair is skipped when the new field reports no update or holds only whitespace; its
            // confirm field is then not examined at all.
            if (teLlsNewPassword.IsNeedToUpdateValue(out newLlsPassword) && !string.IsNullOrWhiteSpace(newLlsPassword))
            {
                string confirmLlsPassword;
                // Fails both when the confirm field reports no value to update and when its text
                // differs by ordinal, case-sensitive comparison.
                if (!teLlsConfirmPassword.IsNeedToUpdateValue(out confirmLlsPassword) || !newLlsPassword.Equals(confirmLlsPassword))
                {
                    errorStr = Localization.GetLocalizedString(RES_ERROR_LLS_PASSWORD);
                    return null;
                }
                // The lambda captures the password text now, but nothing reaches the device until
                // the write list is run.
                objectsForWrites.Add(new GxDlmsObjectWrite(() => ChangePassword(Device, _llsAssociationLn, newLlsPassword), null));
            }
            if (teHlsNewPassword.IsNeedToUpdateValue(out newHlsPassword) && !string.IsNullOrWhiteSpace(newHlsPassword))
            {
                string confirmHlsPassword;
                if (!teHlsConfirmPassword.IsNeedToUpdateValue(out confirmHlsPassword) || !newHlsPassword.Equals(confirmHlsPassword))
                {
                    errorStr = Localization.GetLocalizedString(RES_ERROR_HLS_PASSWORD);
                    return null;
                }
                objectsForWrites.Add(new GxDlmsObjectWrite(() => ChangePassword(Device, _hlsAssociationLn, newHlsPassword), null));
            }

            // Reaching here with an empty list means neither pair qualified, which is reported as
            // "no changes" instead of returning an empty list.
            if (objectsForWrites.Count > 0)
                return objectsForWrites;

            errorStr = Localization.GetLocalizedString("Common_NoChangesError");
            return null;
        }

        public override void Localize()
        {
            gcLlsPassword.Text = Localization.GetLocalizedString(RES_STR_LLS_PASSWORD);
            gcHlsPassword.Text = Localization.GetLocalizedString(RES_STR_HLS_PASSWORD);

            teLlsNewPassword.LabelText = teHlsNewPassword.LabelText = Localization.GetLocalizedString(RES_STR_NEW_PASSWORD);
            teLlsConfirmPassword.LabelText = teHlsConfirmPassword.LabelText = Localization.GetLocalizedString(RES_STR_CONFIRM_PASSWORD);
        }
        
        /// <summary>
        /// Sets Secret before writing, so if the write fails the object still holds the new bytes.
        /// The failure becomes a plain Exception carrying the device's write-failed text.
        /// </summary>
        private static void ChangePassword(ObbezoDlmsDevice device, GXDLMSAssociationLogicalName gxObject, string newPassword)
        {
            gxObject.Secret = Encoding.UTF8.GetBytes(newPassword);
            if (!device.Comm.TryWrite(gxObject, 7, 3))
                throw new Exception(device.GetErrorWriteDataFailedString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: LLS group above HLS group, each with new (tab 1) and confirm (tab 2)
        /// fields created read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcLlsPassword = new GroupControl();
            this.teLlsConfirmPassword = new TextEditControl();
            this.teLlsNewPassword = new TextEditControl();
            this.gcHlsPassword = new GroupControl();
            this.teHlsConfirmPassword = new TextEditControl();
            this.teHlsNewPassword = new TextEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcLlsPassword)).BeginInit();
            this.gcLlsPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcHlsPassword)).BeginInit();
            this.gcHlsPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcLlsPassword
            // 
            this.gcLlsPassword.AppearanceCaption.Options.UseTextOptions = true;
            this.gcLlsPassword.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcLlsPassword.Controls.Add(this.teLlsConfirmPassword);
            this.gcLlsPassword.Controls.Add(this.teLlsNewPassword);
            this.gcLlsPassword.Location = new System.Drawing.Point(10, 12);
            this.gcLlsPassword.Name = "gcLlsPassword";
            this.gcLlsPassword.Size = new System.Drawing.Size(300, 78);
            this.gcLlsPassword.TabIndex = 0;
            this.gcLlsPassword.Text = "Low level security password";
            // 
            // teLlsConfirmPassword
            // 
            this.teLlsConfirmPassword.LabelText = "Value";
            this.teLlsConfirmPassword.Location = new System.Drawing.Point(8, 51);
            this.teLlsConfirmPassword.Name = "teLlsConfirmPassword";
            this.teLlsConfirmPassword.ReadOnly = true;
            this.teLlsConfirmPassword.Size = new System.Drawing.Size(287, 20);
            this.teLlsConfirmPassword.TabIndex = 2;
            // 
            // teLlsNewPassword
            // 
            this.teLlsNewPassword.LabelText = "Value";
            this.teLlsNewPassword.Location = new System.Drawing.Point(8, 27);
            this.teLlsNewPassword.Name = "teLlsNewPassword";
            this.teLlsNewPassword.ReadOnly = true;
            this.teLlsNewPassword.Size = new System.Drawing.Size(287, 20);
            this.teLlsNewPassword.TabIndex = 1;
            // 
            // gcHlsPassword
            // 
            this.gcHlsPassword.AppearanceCaption.Options.UseTextOptions = true;
            this.gcHlsPassword.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcHlsPassword.Controls.Add(this.teHlsConfirmPassword);
            this.gcHlsPassword.Controls.Add(this.teHlsNewPassword);
            this.gcHlsPassword.Location = new System.Drawing.Point(10, 96);
            this.gcHlsPassword.Name = "gcHlsPassword";
            this.gcHlsPassword.Size = new System.Drawing.Size(300, 78);
            this.gcHlsPassword.TabIndex = 3;
            this.gcHlsPassword.Text = "High level security password";
            // 
            // teHlsConfirmPassword
            // 
            this.teHlsConfirmPassword.LabelText = "Value";
            this.teHlsConfirmPassword.Location = new System.Drawing.Point(8, 51);
            this.teHlsConfirmPassword.Name = "teHlsConfirmPassword";
            this.teHlsConfirmPassword.ReadOnly = true;
            this.teHlsConfirmPassword.Size = new System.Drawing.Size(287, 20);
            this.teHlsConfirmPassword.TabIndex = 2;
            // 
            // teHlsNewPassword
            // 
            this.teHlsNewPassword.LabelText = "Value";
            this.teHlsNewPassword.Location = new System.Drawing.Point(8, 27);
            this.teHlsNewPassword.Name = "teHlsNewPassword";
            this.teHlsNewPassword.ReadOnly = true;
            this.teHlsNewPassword.Size = new System.Drawing.Size(287, 20);
            this.teHlsNewPassword.TabIndex = 1;
            // 
            // SecurityView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcHlsPassword);
            this.Controls.Add(this.gcLlsPassword);
            this.MinimumSize = new System.Drawing.Size(305, 180);
            this.Name = "SecurityView";
            this.Size = new System.Drawing.Size(318, 180);
            ((System.ComponentModel.ISupportInitialize)(this.gcLlsPassword)).EndInit();
            this.gcLlsPassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcHlsPassword)).EndInit();
            this.gcHlsPassword.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
