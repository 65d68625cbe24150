/*
 * Shows a labelled integer spin editor and reports whether its contents differ from the value last
 * loaded. RefreshData sets the baseline, and the label turns bold while the edit differs from it.
 * IsNeedToUpdateValue returns the contents clamped to the limits from SetLimitValue. When
 * SetIncrement sets an increment other than 1, leaving the editor rounds its value to the nearest
 * multiple of that increment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace ConfigQuantum.Controls
{
    public class SpinEditControl : XtraUserControl
    {
        /// <summary>
        /// Baseline from RefreshData, used by the bold label and by IsNeedToUpdateValue.
        /// </summary>
        private int _startValue;
        private bool _readOnly;

        #region [Свойства]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                seValue.Properties.TextEditStyle = value ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
                seValue.Properties.ReadOnly = _readOnly = value;
            }
        }

        public string LabelText
        {
            get { return lcValue.Text; }
            set { lcValue.Text = value; }
        }

        public SpinEdit SpinEdit { 
            get { return seValue; }
            set { seValue = value; }
        }

        public Size SpinEditSize
        {
            get { return seValue.Size; }
            set { seValue.Size = value; }
        }

        public HorzAlignment SpinEditAlignment
        {
            get { return seValue.Properties.Appearance.TextOptions.HAlignment; }
            set { seValue.Properties.Appearance.TextOptions.HAlignment = value; }
        }

        public Point SpinEditLocation
        {
            get { return seValue.Location; }
            set { seValue.Location = value; }
        }
        #endregion
        #region [Методы]

        /// <summary>
        /// Установить Increment
        /// </summary>
        public void SetIncrement(int increment)
        {
            seValue.Properties.Increment = increment;
        }
        #endregion
        public SpinEditControl()
        {
            InitializeComponent();
            // Clears the designer's initial 0 so the editor starts blank until RefreshData runs.
            seValue.Text = null;
        }

        #region [Методы]
        /// <summary>
        /// Установить ограничения значений
        /// </summary>
        public void SetLimitValue(int min, int max)
        {
            seValue.Properties.MinValue = min;
            seValue.Properties.MaxValue = max;
        }

        public void ClearValue()
        {
            seValue.Text = null;
        }
        #endregion

        #region [Реализация методов интерфейсов]
        #region [ICfgFieldControl]

        public void RefreshData(int value)
        {
            // The baseline is assigned before EditValue, so the EditValueChanging handler sees
            // equal values and the font stays regular.
            seValue.EditValue = _startValue = value;
            lcValue.Appearance.Font = new Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Regular);
        }
        #endregion
        #region [IEditControl]
        public bool IsNeedToUpdateValue(out int newValue)
        {
            newValue = Convert.ToInt32(GetParameterValue());
            return _startValue != newValue;
        }

        /// <summary>
        /// Получение параметра значений
        /// </summary>
        private decimal GetParameterValue()
        {
            // Limits of 0 and 0, the state before SetLimitValue is called, mean no clamping.
            if (seValue.Properties.MinValue == 0 && seValue.Properties.MaxValue == 0)
            {
                return seValue.Value;
            }
            // Otherwise, out-of-range contents are clamped. For example, limits 10..50 with 70
            // entered give 50.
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
        #endregion

        #region Events

        private void seValue_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Convert.ToInt32 reads a null edit value, as after ClearValue, as 0.
            lcValue.Appearance.Font = Convert.ToInt32(e.NewValue) != _startValue
                                          ? new Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Bold)
                                          : new Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Regular);
        }

        private void seValue_Validated(object sender, EventArgs e)
        {
            int increment = Convert.ToInt32(seValue.Properties.Increment);
            // An increment of 1 leaves every integer unchanged, so the rounding is skipped.
            if (increment == 1)
                return;

            // Rounds to the nearest multiple of the increment, using Math.Round's default
            // ties-to-even on exact halves. Increment 5 turns 12 into 10 and 13 into 15, while
            // increment 10 turns 25 into 20 but 35 into 40. A blank editor becomes 0, and the
            // assignment fires EditValueChanging, which updates the label font.
            seValue.EditValue = (int) (Math.Round((double) Convert.ToInt32(seValue.EditValue)/increment))*increment;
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
            this.lcValue = new DevExpress.XtraEditors.LabelControl();
            this.seValue = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.seValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lcValue
            // 
            this.lcValue.Location = new System.Drawing.Point(3, 3);
            this.lcValue.Name = "lcValue";
            this.lcValue.Size = new System.Drawing.Size(26, 13);
            this.lcValue.TabIndex = 0;
            this.lcValue.Text = "Value";
            // 
            // seValue
            // 
            this.seValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.seValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seValue.Location = new System.Drawing.Point(240, 0);
            this.seValue.Name = "seValue";
            this.seValue.Properties.Appearance.Options.UseTextOptions = true;
            this.seValue.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.seValue.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.seValue.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.seValue.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.seValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seValue.Properties.IsFloatValue = false;
            this.seValue.Properties.Mask.EditMask = "D";
            this.seValue.Properties.MaxLength = 8;
            this.seValue.Size = new System.Drawing.Size(130, 20);
            this.seValue.TabIndex = 1;
            this.seValue.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seValue_EditValueChanging);
            this.seValue.Validated += new EventHandler(seValue_Validated);
            // 
            // SpinEditControl
            // 
            this.Controls.Add(this.seValue);
            this.Controls.Add(this.lcValue);
            this.Name = "SpinEditControl";
            this.Size = new System.Drawing.Size(370, 20);
            ((System.ComponentModel.ISupportInitialize)(this.seValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl lcValue;
        private DevExpress.XtraEditors.SpinEdit seValue;

        #endregion
    }
}
