/*
 * Edits one parameter as a pair of unsigned numbers, a value and a time, behind an Enabled check
 * box, and reports which of them the user changed. RefreshData loads the stored pair as the
 * baseline and treats a value of 0 as disabled. The labels and the check box caption turn bold
 * while their edits differ from that baseline. Toggling the check box enables or disables both
 * spin editors and snaps their contents into the limits set through SetLimitParameterValue and
 * SetLimitParameterTime. IsNeedToUpdateValue and IsNeedToUpdateTime return the clamped editor
 * contents, reading the value as 0 whenever the check box is cleared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace ConfigQuantum.Controls
{
    public class ElectrParamGroupControl : XtraUserControl
    {
        /// <summary>
        /// Baselines from RefreshData. They are compared against the edits both for the bold labels
        /// and in IsNeedToUpdateValue and IsNeedToUpdateTime.
        /// </summary>
        private uint _startValue;
        private uint _startTime;
        /// <summary>
        /// Check box state at the last RefreshData, derived there as value != 0.
        /// </summary>
        private bool _startEnabled;
        private bool _readOnly;

        #region [Свойства]

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                // Locks all three editors together. The spin editors also stop accepting typed
                // text and can only be changed through their buttons.
                seTime.Properties.ReadOnly = ceParameter.Properties.ReadOnly = seValue.Properties.ReadOnly = _readOnly = value;
                seValue.Properties.TextEditStyle = seTime.Properties.TextEditStyle = value ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
            }
        }

        public override string Text
        {
            get { return gcParameter.Text; }
            set { gcParameter.Text = value; }
        }

        public SpinEdit ParameterValue
        {
            get { return seValue; }
        }

        public SpinEdit ParameterTime
        {
            get { return seTime; }
        }

        /// <summary>
        /// Надпись над полем ввода Value
        /// </summary>
        public string ParameterValueText
        {
            get { return lcValue.Text; }
            set { lcValue.Text = value; }
        }

        /// <summary>
        /// Надпись над полем ввода Time
        /// </summary>
        public string ParameterTimeText
        {
            get { return lcTime.Text; }
            set { lcTime.Text = value; }
        }

        /// <summary>
        /// Надпись флажка Enabled
        /// </summary>
        public string ParameterEnabledText
        {
            get { return ceParameter.Text; }
            set { ceParameter.Text = value; }
        }

        /// <summary>
        /// Включен параметр
        /// </summary>
        public bool ParameterEnabled 
        {
            get { return ceParameter.Checked; }
            set { ceParameter.Checked = value; }
        }

        #endregion

        public ElectrParamGroupControl()
        {
            InitializeComponent();
        }

        #region [Методы]

        /// <summary>
        /// Установить ограничения параметра Value
        /// </summary>
        public void SetLimitParameterValue(int min, int max)
        {
            seValue.Properties.MinValue = min;
            seValue.Properties.MaxValue = max;
        }

        /// <summary>
        /// Установить ограничения параметра Time
        /// </summary>
        public void SetLimitParameterTime(int min, int max)
        {
            seTime.Properties.MinValue = min;
            seTime.Properties.MaxValue = max;
        }
        /// <summary>
        /// Определяет, нужно ли обновлять параметр значений
        /// </summary>
        public bool IsNeedToUpdateValue(out uint newValue)
        {
            // The limits must not go below zero, because Convert.ToUInt32 throws OverflowException
            // on a negative decimal. For example, with limits 1..100 and 150 typed, newValue is
            // 100, and the result is true unless the baseline was 100.
            newValue = Convert.ToUInt32(GetParameterValue());

            return _startValue != newValue;
        }

        /// <summary>
        /// Определяет, нужно ли обновлять параметр времени
        /// </summary>
        public bool IsNeedToUpdateTime(out uint newTime)
        {
            newTime = Convert.ToUInt32(GetParameterTime());

            return _startTime != newTime;
        }

        /// <summary>
        /// Получение параметра значений
        /// </summary>
        private decimal GetParameterValue(bool ignoreChecked = false)
        {
            // A cleared check box reads as 0, the same encoding RefreshData uses for disabled.
            // Passing ignoreChecked returns the editor's own contents instead.
            if (!ceParameter.Checked && !ignoreChecked)
                return 0;
            // Out-of-range entries are clamped to the nearest limit rather than rejected. There is
            // no exemption for 0..0 limits, so the limits have to be set before values are read.
            if (seValue.Value < seValue.Properties.MinValue)
            {
                return seValue.Properties.MinValue;
            }
            if (seValue.Value > seValue.Properties.MaxValue)
            {
                return seValue.Properties.MaxValue;
            }

            return seValue.Value;
        }

        /// <summary>
        /// Получение параметра времени
        /// </summary>
        private decimal GetParameterTime()
        {
            // Time is clamped the same way, but it is read regardless of the check box.
            if (seTime.Value < seTime.Properties.MinValue)
            {
                return seTime.Properties.MinValue;
            }
            if (seTime.Value > seTime.Properties.MaxValue)
            {
                return seTime.Properties.MaxValue;
            }

            return seTime.Value;
        }

        public void ClearFields()
        {
            // Blanks both editors and leaves the baselines unchanged.
            seValue.Text = null;
            seTime.Text = null;
        }

        #endregion

        #region [Реализация методов интерфейсов]

        public void RefreshData(uint value, uint time)
        {
            // Baselines are stored first so that the change handlers fired by the assignments
            // below compare against the new values and keep the fonts regular.
            _startValue = value;
            _startTime = time;

            lcValue.Appearance.Font = new Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Regular);
            lcTime.Appearance.Font = new Font(lcTime.Appearance.Font, System.Drawing.FontStyle.Regular);

            // _startEnabled is assigned before the check box, so its EditValueChanging handler
            // sees no difference. Setting Checked also runs ceParameter_CheckedChanged, which
            // enables or disables the editors.
            ParameterEnabled = _startEnabled = value != 0;
            ParameterValue.Value = value;
            ParameterTime.Value = time;

            // The caption font is reset last, after the handlers fired by the assignments above
            // have run.
            ceParameter.Properties.Appearance.Font = new Font(lcTime.Appearance.Font, System.Drawing.FontStyle.Regular);
        }

        #region Events

        private void ceParameter_CheckedChanged(object sender, EventArgs e)
        {
            // The editors and their labels follow the check box as one group.
            seValue.Enabled = seTime.Enabled = lcTime.Enabled = lcValue.Enabled = ceParameter.Checked;
            // ignoreChecked keeps the value editor's contents when the box is unchecked instead of
            // forcing them to 0. Both editors are snapped into their limits, which fires their
            // EditValueChanging handlers.
            seValue.Value = GetParameterValue(true);
            seTime.Value = GetParameterTime();
        }


        private void ceParameter_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The caption is bold while the pending check state differs from the state loaded by
            // RefreshData.
            ceParameter.Properties.Appearance.Font = (bool)e.NewValue != _startEnabled
                                                         ? new Font(ceParameter.Properties.Appearance.Font, System.Drawing.FontStyle.Bold)
                                                         : new Font(ceParameter.Properties.Appearance.Font, System.Drawing.FontStyle.Regular);
        }

        private void seTime_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Convert.ToInt32 turns a null edit value, as left by ClearFields, into 0. A cleared
            // editor therefore compares as 0 against the baseline.
            lcTime.Appearance.Font = Convert.ToInt32(e.NewValue) != _startTime
                                         ? new Font(lcTime.Appearance.Font, System.Drawing.FontStyle.Bold)
                                         : new Font(lcTime.Appearance.Font, System.Drawing.FontStyle.Regular);
        }

        private void seValue_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The value label follows the same rule. With a baseline of 5, typing 7 makes it bold
            // and typing 5 again restores regular.
            lcValue.Appearance.Font = Convert.ToInt32(e.NewValue) != _startValue
                                          ? new Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Bold)
                                          : new Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Regular);
        }

        #endregion

        #endregion

        #region [Designer generated code]

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcParameter = new DevExpress.XtraEditors.GroupControl();
            this.lcTime = new DevExpress.XtraEditors.LabelControl();
            this.lcValue = new DevExpress.XtraEditors.LabelControl();
            this.seTime = new DevExpress.XtraEditors.SpinEdit();
            this.seValue = new DevExpress.XtraEditors.SpinEdit();
            this.ceParameter = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcParameter)).BeginInit();
            this.gcParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceParameter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcParameter
            // 
            this.gcParameter.AppearanceCaption.Options.UseTextOptions = true;
            this.gcParameter.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcParameter.Controls.Add(this.lcTime);
            this.gcParameter.Controls.Add(this.lcValue);
            this.gcParameter.Controls.Add(this.seTime);
            this.gcParameter.Controls.Add(this.seValue);
            this.gcParameter.Controls.Add(this.ceParameter);
            this.gcParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcParameter.Location = new System.Drawing.Point(0, 0);
            this.gcParameter.Name = "gcParameter";
            this.gcParameter.Size = new System.Drawing.Size(215, 105);
            this.gcParameter.TabIndex = 9;
            // 
            // lcTime
            // 
            this.lcTime.Enabled = false;
            this.lcTime.Location = new System.Drawing.Point(10, 78);
            this.lcTime.Name = "lcTime";
            this.lcTime.Size = new System.Drawing.Size(22, 13);
            this.lcTime.TabIndex = 8;
            this.lcTime.Text = "Time";
            // 
            // lcValue
            // 
            this.lcValue.Enabled = false;
            this.lcValue.Location = new System.Drawing.Point(10, 52);
            this.lcValue.Name = "lcValue";
            this.lcValue.Size = new System.Drawing.Size(26, 13);
            this.lcValue.TabIndex = 7;
            this.lcValue.Text = "Value";
            // 
            // seTime
            // 
            this.seTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.seTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seTime.Enabled = false;
            this.seTime.Location = new System.Drawing.Point(98, 75);
            this.seTime.Name = "seTime";
            this.seTime.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.seTime.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.seTime.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.seTime.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.seTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seTime.Properties.IsFloatValue = false;
            this.seTime.Properties.Mask.EditMask = "D";
            this.seTime.Properties.MaxLength = 4;
            this.seTime.Size = new System.Drawing.Size(105, 20);
            this.seTime.TabIndex = 6;
            this.seTime.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seTime_EditValueChanging);
            // 
            // seValue
            // 
            this.seValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.seValue.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seValue.Enabled = false;
            this.seValue.Location = new System.Drawing.Point(98, 49);
            this.seValue.Name = "seValue";
            this.seValue.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.seValue.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.seValue.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.seValue.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.seValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seValue.Properties.IsFloatValue = false;
            this.seValue.Properties.Mask.EditMask = "D";
            this.seValue.Properties.MaxLength = 4;
            this.seValue.Size = new System.Drawing.Size(105, 20);
            this.seValue.TabIndex = 5;
            this.seValue.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seValue_EditValueChanging);
            // 
            // ceParameter
            // 
            this.ceParameter.Location = new System.Drawing.Point(8, 24);
            this.ceParameter.Name = "ceParameter";
            this.ceParameter.Properties.Caption = "Enabled";
            this.ceParameter.Size = new System.Drawing.Size(198, 19);
            this.ceParameter.TabIndex = 4;
            this.ceParameter.CheckedChanged += new System.EventHandler(this.ceParameter_CheckedChanged);
            this.ceParameter.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceParameter_EditValueChanging);
            // 
            // ElectrParamGroupControl
            // 
            this.Controls.Add(this.gcParameter);
            this.Name = "ElectrParamGroupControl";
            this.Size = new System.Drawing.Size(215, 105);
            ((System.ComponentModel.ISupportInitialize)(this.gcParameter)).EndInit();
            this.gcParameter.ResumeLayout(false);
            this.gcParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceParameter.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl gcParameter;
        private DevExpress.XtraEditors.LabelControl lcTime;
        private DevExpress.XtraEditors.LabelControl lcValue;
        private DevExpress.XtraEditors.SpinEdit seTime;
        private DevExpress.XtraEditors.SpinEdit seValue;
        private DevExpress.XtraEditors.CheckEdit ceParameter;

        #endregion
    }
}
