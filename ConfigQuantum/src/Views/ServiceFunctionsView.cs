/*
 * Shows a factory-mode flag read from the device and offers a button that switches the device back
 * to normal mode. InitForm creates the data object, and ReadValuesOnCreate returning true asks for
 * attribute 2 of it through GetObjectsForRead when the view opens. RefreshData then enables the
 * label and button only when the value is 1, and syncs Device when the value is 0 while Device
 * still reports factory mode. The click handler asks for confirmation, stores 0 and writes the
 * same attribute through DoWriteEvent.
 */
using System;
using System.Collections.Generic;
using Connection;
using ConfigQuantum.Localizations;
using DevExpress.XtraEditors;
using Gurux.DLMS.Objects;

namespace ConfigQuantum.Views
{
    public class ServiceFunctionsView : MainView
    {
        private const string RES_STR_SERVICE_FUNCTIONS_CAPTION = "ServiceView_ServiceFunctions";
        private const string RES_STR_TO_NORMAL_MODE = "ServiceView_ToNormalMode";
        private const string RES_STR_GO = "ServiceView_Go";
        private const string RES_STR_TO_NORMAL_MODE_QUESTION = "ServiceView_ToNormalModeQuestion";

        private GXDLMSData _factoryMode;

        private GroupControl gcServiceFunctions;
        private LabelControl lcToNormalMode;
        private SimpleButton btnToNormalMode;
        private System.ComponentModel.IContainer components = null;

        public ServiceFunctionsView()
        {
            InitializeComponent();
        }

        protected override void InitForm()
        {
            _factoryMode = new GXDLMSData("1.2.3.4.5.255");
        }

        public override void RefreshData()
        {
            // Value must hold a boxed uint here; the unboxing cast throws on null or any other
            // boxed type.
            lcToNormalMode.Enabled = btnToNormalMode.Enabled = (uint) _factoryMode.Value == 1;
            // Brings the local device state in line when the meter already reports 0 but
            // Device.FactoryMode is still set.
            if (Device.FactoryMode && (uint) _factoryMode.Value == 0)
            {
                Device.SetNormalMode();
            }
        }

        public override List<GxDlmsObjectRead> GetObjectsForRead(out string errorStr)
        {
            errorStr = "";
            return new List<GxDlmsObjectRead>
                       {
                           new GxDlmsObjectRead(_factoryMode, 2, 3)
                       };
        }

        public override bool ReadValuesOnCreate()
        {
            return true;
        }

        public override void Localize()
        {
            gcServiceFunctions.Text = Localization.GetLocalizedString(RES_STR_SERVICE_FUNCTIONS_CAPTION);
            lcToNormalMode.Text = Localization.GetLocalizedString(RES_STR_TO_NORMAL_MODE);
            btnToNormalMode.Text = Localization.GetLocalizedString(RES_STR_GO);
        }

        private void btnToNormalMode_Click(object sender, EventArgs e)
        {
            lcToNormalMode.Enabled = btnToNormalMode.Enabled = true;
            if (XtraMessageBox.Show(Localization.GetLocalizedString(RES_STR_TO_NORMAL_MODE_QUESTION), " ",
                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                    System.Windows.Forms.MessageBoxIcon.Question) ==
                System.Windows.Forms.DialogResult.Yes)
            {
                // Stored as uint 0u so the value sent matches the type read back, and so the
                // (uint) casts in RefreshData still succeed afterwards.
                _factoryMode.Value = 0u;
                DoWriteEvent(new List<GxDlmsObjectWrite>
                                 {
                                     new GxDlmsObjectWrite(_factoryMode, 2, 3)
                                 });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gcServiceFunctions = new GroupControl();
            this.btnToNormalMode = new SimpleButton();
            this.lcToNormalMode = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcServiceFunctions)).BeginInit();
            this.gcServiceFunctions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcServiceFunctions
            // 
            this.gcServiceFunctions.AppearanceCaption.Options.UseTextOptions = true;
            this.gcServiceFunctions.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcServiceFunctions.Controls.Add(this.btnToNormalMode);
            this.gcServiceFunctions.Controls.Add(this.lcToNormalMode);
            this.gcServiceFunctions.Location = new System.Drawing.Point(10, 12);
            this.gcServiceFunctions.Name = "gcServiceFunctions";
            this.gcServiceFunctions.Size = new System.Drawing.Size(285, 66);
            this.gcServiceFunctions.TabIndex = 0;
            this.gcServiceFunctions.Text = "Service functions";
            // 
            // btnToNormalMode
            // 
            this.btnToNormalMode.Enabled = false;
            this.btnToNormalMode.Location = new System.Drawing.Point(201, 30);
            this.btnToNormalMode.Name = "btnToNormalMode";
            this.btnToNormalMode.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnToNormalMode.Size = new System.Drawing.Size(75, 23);
            this.btnToNormalMode.TabIndex = 1;
            this.btnToNormalMode.Text = "Go";
            this.btnToNormalMode.Click += new System.EventHandler(this.btnToNormalMode_Click);
            // 
            // lcToNormalMode
            // 
            this.lcToNormalMode.Enabled = false;
            this.lcToNormalMode.Location = new System.Drawing.Point(15, 35);
            this.lcToNormalMode.Name = "lcToNormalMode";
            this.lcToNormalMode.Size = new System.Drawing.Size(90, 13);
            this.lcToNormalMode.TabIndex = 0;
            this.lcToNormalMode.Text = "Go to normal mode";
            // 
            // ServiceView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gcServiceFunctions);
            this.MinimumSize = new System.Drawing.Size(305, 90);
            this.Name = "ServiceView";
            this.Size = new System.Drawing.Size(305, 90);
            ((System.ComponentModel.ISupportInitialize)(this.gcServiceFunctions)).EndInit();
            this.gcServiceFunctions.ResumeLayout(false);
            this.gcServiceFunctions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
