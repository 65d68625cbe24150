using System;
using System.Windows.Forms;
using ConfigQuantum.Localizations;

namespace ConfigQuantum.Views.Tariff {
    public class TariffWriteChoiceForm : Form {
        private const string RES_STR_PASSIVE_SCHEDULE_WRITE = "TariffWriteChoiceForm_PassiveScheduleWrite";
        private const string RES_STR_PASSIVE_SELECT_WRITE = "TariffWriteChoiceForm_SelectWritePassiveSchedule";
        private const string RES_STR_PASSIVE_WRITE = "TariffWriteChoiceForm_Write";
        private const string RES_STR_PASSIVE_ACTIVATE = "TariffWriteChoiceForm_Activate";
        private const string RES_STR_PASSIVE_WRITE_ACTIVATE = "TariffWriteChoiceForm_WriteActivate";
        private const string RES_STR_SPECIAL_DAYS_WRITE = "TariffWriteChoiceForm_SpecialDaysWrite";

        public bool WritePassiveSchedule;
        public bool ActivatePassiveSchedule;
        public bool WriteSpecialDays;

        private bool inProc = false;

        private Button btnOk;
        private Button btnCancel;
        private GroupBox gbSelectWrite;
        private DevExpress.XtraEditors.CheckEdit cePassiveScheduleWrite;
        private DevExpress.XtraEditors.CheckEdit ceSpecialDaysWrite;
        private DevExpress.XtraEditors.CheckEdit cePassiveScheduleChoiceWriteActivate;
        private DevExpress.XtraEditors.CheckEdit cePassiveScheduleChoiceActivate;
        private DevExpress.XtraEditors.CheckEdit cePassiveScheduleChoiceWrite;
        private System.ComponentModel.IContainer components = null;

        public TariffWriteChoiceForm() {
            Localization.OnLanguageChanged += new Localization.LanguageChangedHandler(Language_Changed);
            InitializeComponent();
            // Runs after InitializeComponent because the controls are null until then.
            Localize();
        }

        private void Language_Changed(string newCultureCode) {
            Localize();
        }

        private void Localize() {
            btnOk.Text = Localization.GetLocalizedString("Common_OK");
            btnCancel.Text = Localization.GetLocalizedString("Common_Cancel");
            cePassiveScheduleWrite.Text = Localization.GetLocalizedString(RES_STR_PASSIVE_SCHEDULE_WRITE);
            gbSelectWrite.Text = Localization.GetLocalizedString(RES_STR_PASSIVE_SELECT_WRITE);
            cePassiveScheduleChoiceWrite.Text = Localization.GetLocalizedString(RES_STR_PASSIVE_WRITE);
            cePassiveScheduleChoiceActivate.Text = Localization.GetLocalizedString(RES_STR_PASSIVE_ACTIVATE);
            cePassiveScheduleChoiceWriteActivate.Text = Localization.GetLocalizedString(RES_STR_PASSIVE_WRITE_ACTIVATE);
            ceSpecialDaysWrite.Text = Localization.GetLocalizedString(RES_STR_SPECIAL_DAYS_WRITE);
        }

        private void TariffWriteChoiceForm_FormClosed(object sender, FormClosedEventArgs e) {
            // Static event: without removing this handler, the closed form stays referenced and
            // Localize runs on its disposed controls. Removing a new delegate works because
            // delegates compare by target and method.
            Localization.OnLanguageChanged -= new Localization.LanguageChangedHandler(Language_Changed);
        }

        private void cePassiveScheduleWrite_CheckedChanged(object sender, EventArgs e) {
            // When the schedule is not sent, the choice inside the group is kept but ignored on
            // OK.
            gbSelectWrite.Enabled = cePassiveScheduleWrite.Checked;
        }

        /// <summary>
        /// Makes the three choice edits act as a radio group. Clicking the checked edit to clear it
        /// sets it back to true, so exactly one choice always stays checked. Write starts checked.
        /// </summary>
        private void cePassiveScheduleChoice_CheckedChanged(object sender, EventArgs e) {
            // Setting Checked below raises CheckedChanged on the other edits. Without this guard,
            // those events would re-enter and undo the choice just made.
            if (inProc) return;

            inProc = true;

            DevExpress.XtraEditors.CheckEdit checkEdit = (DevExpress.XtraEditors.CheckEdit)sender;

            if (checkEdit.Name.Equals(cePassiveScheduleChoiceWrite.Name)) {
                cePassiveScheduleChoiceWrite.Checked = true;
                cePassiveScheduleChoiceActivate.Checked = cePassiveScheduleChoiceWriteActivate.Checked = false;
            }
            else if (checkEdit.Name.Equals(cePassiveScheduleChoiceActivate.Name)) {
                cePassiveScheduleChoiceActivate.Checked = true;
                cePassiveScheduleChoiceWrite.Checked = cePassiveScheduleChoiceWriteActivate.Checked = false;
            }
            else if (checkEdit.Name.Equals(cePassiveScheduleChoiceWriteActivate.Name)) {
                cePassiveScheduleChoiceWriteActivate.Checked = true;
                cePassiveScheduleChoiceWrite.Checked = cePassiveScheduleChoiceActivate.Checked = false;
            }

            inProc = false;
        }

        /// <summary>
        /// Flags are only ever set to true here, so unchecked options stay false. Callers should
        /// read them only after the dialog returns OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            if (cePassiveScheduleWrite.Checked) {
                if (cePassiveScheduleChoiceWrite.Checked) {
                    WritePassiveSchedule = true;
                }
                else if (cePassiveScheduleChoiceActivate.Checked) {
                    ActivatePassiveSchedule = true;
                }
                else {
                    WritePassiveSchedule = true;
                    ActivatePassiveSchedule = true;
                }
            }

            if (ceSpecialDaysWrite.Checked) {
                WriteSpecialDays = true;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbSelectWrite = new System.Windows.Forms.GroupBox();
            this.cePassiveScheduleChoiceWriteActivate = new DevExpress.XtraEditors.CheckEdit();
            this.cePassiveScheduleChoiceActivate = new DevExpress.XtraEditors.CheckEdit();
            this.cePassiveScheduleChoiceWrite = new DevExpress.XtraEditors.CheckEdit();
            this.cePassiveScheduleWrite = new DevExpress.XtraEditors.CheckEdit();
            this.ceSpecialDaysWrite = new DevExpress.XtraEditors.CheckEdit();
            this.gbSelectWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cePassiveScheduleChoiceWriteActivate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePassiveScheduleChoiceActivate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePassiveScheduleChoiceWrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePassiveScheduleWrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSpecialDaysWrite.Properties)).BeginInit();
            this.SuspendLayout();
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(116, 163);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = "Ok";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(197, 163);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            this.gbSelectWrite.Controls.Add(this.cePassiveScheduleChoiceWriteActivate);
            this.gbSelectWrite.Controls.Add(this.cePassiveScheduleChoiceActivate);
            this.gbSelectWrite.Controls.Add(this.cePassiveScheduleChoiceWrite);
            this.gbSelectWrite.Location = new System.Drawing.Point(14, 37);
            this.gbSelectWrite.Name = "gbSelectWrite";
            this.gbSelectWrite.Size = new System.Drawing.Size(258, 95);
            this.gbSelectWrite.TabIndex = 3;
            this.gbSelectWrite.TabStop = false;
            this.gbSelectWrite.Text = "Select write";
            this.cePassiveScheduleChoiceWriteActivate.Location = new System.Drawing.Point(6, 69);
            this.cePassiveScheduleChoiceWriteActivate.Name = "cePassiveScheduleChoiceWriteActivate";
            this.cePassiveScheduleChoiceWriteActivate.Properties.AllowFocused = false;
            this.cePassiveScheduleChoiceWriteActivate.Properties.Caption = "Write and activate";
            this.cePassiveScheduleChoiceWriteActivate.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cePassiveScheduleChoiceWriteActivate.Size = new System.Drawing.Size(246, 19);
            this.cePassiveScheduleChoiceWriteActivate.TabIndex = 2;
            this.cePassiveScheduleChoiceWriteActivate.CheckedChanged += new System.EventHandler(this.cePassiveScheduleChoice_CheckedChanged);
            this.cePassiveScheduleChoiceActivate.Location = new System.Drawing.Point(6, 44);
            this.cePassiveScheduleChoiceActivate.Name = "cePassiveScheduleChoiceActivate";
            this.cePassiveScheduleChoiceActivate.Properties.AllowFocused = false;
            this.cePassiveScheduleChoiceActivate.Properties.Caption = "Activate";
            this.cePassiveScheduleChoiceActivate.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cePassiveScheduleChoiceActivate.Size = new System.Drawing.Size(246, 19);
            this.cePassiveScheduleChoiceActivate.TabIndex = 1;
            this.cePassiveScheduleChoiceActivate.CheckedChanged += new System.EventHandler(this.cePassiveScheduleChoice_CheckedChanged);
            this.cePassiveScheduleChoiceWrite.EditValue = true;
            this.cePassiveScheduleChoiceWrite.Location = new System.Drawing.Point(6, 19);
            this.cePassiveScheduleChoiceWrite.Name = "cePassiveScheduleChoiceWrite";
            this.cePassiveScheduleChoiceWrite.Properties.AllowFocused = false;
            this.cePassiveScheduleChoiceWrite.Properties.Caption = "Write";
            this.cePassiveScheduleChoiceWrite.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cePassiveScheduleChoiceWrite.Size = new System.Drawing.Size(246, 19);
            this.cePassiveScheduleChoiceWrite.TabIndex = 0;
            this.cePassiveScheduleChoiceWrite.CheckedChanged += new System.EventHandler(this.cePassiveScheduleChoice_CheckedChanged);
            this.cePassiveScheduleWrite.EditValue = true;
            this.cePassiveScheduleWrite.Location = new System.Drawing.Point(10, 12);
            this.cePassiveScheduleWrite.Name = "cePassiveScheduleWrite";
            this.cePassiveScheduleWrite.Properties.AllowFocused = false;
            this.cePassiveScheduleWrite.Properties.Caption = "Passive schedule write";
            this.cePassiveScheduleWrite.Size = new System.Drawing.Size(262, 19);
            this.cePassiveScheduleWrite.TabIndex = 4;
            this.cePassiveScheduleWrite.CheckedChanged += new System.EventHandler(this.cePassiveScheduleWrite_CheckedChanged);
            this.ceSpecialDaysWrite.EditValue = true;
            this.ceSpecialDaysWrite.Location = new System.Drawing.Point(10, 138);
            this.ceSpecialDaysWrite.Name = "ceSpecialDaysWrite";
            this.ceSpecialDaysWrite.Properties.AllowFocused = false;
            this.ceSpecialDaysWrite.Properties.Caption = "Special days write";
            this.ceSpecialDaysWrite.Size = new System.Drawing.Size(262, 19);
            this.ceSpecialDaysWrite.TabIndex = 5;
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 197);
            this.Controls.Add(this.ceSpecialDaysWrite);
            this.Controls.Add(this.cePassiveScheduleWrite);
            this.Controls.Add(this.gbSelectWrite);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TariffWriteChoiceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(TariffWriteChoiceForm_FormClosed);
            this.gbSelectWrite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cePassiveScheduleChoiceWriteActivate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePassiveScheduleChoiceActivate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePassiveScheduleChoiceWrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePassiveScheduleWrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSpecialDaysWrite.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
