namespace ConfigQuantum.Views
{
    partial class ResetsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcProfiles = new DevExpress.XtraEditors.GroupControl();
            this.gcEvents = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // gcProfiles
            // 
            this.gcProfiles.AppearanceCaption.Options.UseTextOptions = true;
            this.gcProfiles.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcProfiles.Location = new System.Drawing.Point(10, 12);
            this.gcProfiles.Name = "gcProfiles";
            this.gcProfiles.Size = new System.Drawing.Size(355, 35);
            this.gcProfiles.TabIndex = 0;
            this.gcProfiles.Text = "Profiles";
            // 
            // gcEvents
            // 
            this.gcEvents.AppearanceCaption.Options.UseTextOptions = true;
            this.gcEvents.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcEvents.Location = new System.Drawing.Point(10, 53);
            this.gcEvents.Name = "gcEvents";
            this.gcEvents.Size = new System.Drawing.Size(355, 35);
            this.gcEvents.TabIndex = 1;
            this.gcEvents.Text = "Events";
            // 
            // ResetsView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gcEvents);
            this.Controls.Add(this.gcProfiles);
            this.MinimumSize = new System.Drawing.Size(375, 100);
            this.Name = "ResetsView";
            this.Size = new System.Drawing.Size(375, 100);
            ((System.ComponentModel.ISupportInitialize)(this.gcProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEvents)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gcProfiles;
        private DevExpress.XtraEditors.GroupControl gcEvents;
    }
}
