namespace ConfigQuantum.Controls
{
    partial class CommonVectorPictureEdit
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
            Bmp.Dispose();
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
            this.panelVector = new DevExpress.XtraEditors.PanelControl();
            this.peVector = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelVector)).BeginInit();
            this.panelVector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peVector.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelVector
            // 
            this.panelVector.Controls.Add(this.peVector);
            this.panelVector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVector.Location = new System.Drawing.Point(0, 0);
            this.panelVector.Name = "panelVector";
            this.panelVector.Size = new System.Drawing.Size(300, 300);
            this.panelVector.TabIndex = 15;
            // 
            // peVector
            // 
            this.peVector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peVector.Location = new System.Drawing.Point(2, 2);
            this.peVector.Name = "peVector";
            this.peVector.Size = new System.Drawing.Size(296, 296);
            this.peVector.TabIndex = 12;
            this.peVector.EnabledChanged += new System.EventHandler(this.peVector_EnabledChanged);
            this.peVector.Paint += new System.Windows.Forms.PaintEventHandler(this.peVector_Paint);
            // 
            // CommonVectorPictureEdit
            // 
            this.Controls.Add(this.panelVector);
            this.Name = "CommonVectorPictureEdit";
            this.Size = new System.Drawing.Size(300, 300);
            ((System.ComponentModel.ISupportInitialize)(this.panelVector)).EndInit();
            this.panelVector.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peVector.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelVector;
        protected DevExpress.XtraEditors.PictureEdit peVector;
    }
}
