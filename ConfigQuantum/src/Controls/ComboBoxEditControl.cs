/*
 * Shows a labelled drop-down whose visible items are localized texts, each standing for an
 * underlying object, and reports which object the user picked. FillItems hands in a map from
 * localization key to object, and LocalizeAndFillComboBox then rebuilds the two lookup maps and
 * the item list. LocalizeAndFillComboBox must run before RefreshData, which accepts only objects
 * already in those maps. RefreshData records the loaded text as the baseline, and the label turns
 * bold whenever the selection differs from it. GetCurrentValue and IsNeedToUpdateValue turn the
 * selected text back into its object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConfigQuantum.Localizations;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace ConfigQuantum.Controls
{
    public class ComboBoxEditControl : XtraUserControl
    {
        /// <summary>
        /// Raw input from FillItems, keyed by localization key. It is held by reference, so later
        /// edits by the caller show up on the next LocalizeAndFillComboBox. It starts empty, so
        /// localizing before FillItems yields an empty list.
        /// </summary>
        private Dictionary<string, object> _initDictObjects = new Dictionary<string, object>();
        /// <summary>
        /// Maps localized text to object, and the map below maps it back. Both are cleared and
        /// refilled together, so each must stay the mirror image of the other.
        /// </summary>
        private readonly Dictionary<string, object> _dictObjects = new Dictionary<string, object>();
        private readonly Dictionary<object, string> _dictStrings = new Dictionary<object, string>();

        /// <summary>
        /// Localized text of the value last loaded by RefreshData, or null before that. Selection
        /// changes are compared against it.
        /// </summary>
        private string _startValue;
        private bool _readOnly;

        #region [Свойства]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { cbeValue.Properties.ReadOnly = _readOnly = value; }
        }

        public string LabelText
        {
            get { return lcValue.Text; }
            set { lcValue.Text = value; }
        }

        public ComboBoxEdit ComboBoxEdit
        {
            get { return cbeValue; }
        }

        public Size ComboBoxSize
        {
            get { return cbeValue.Size; }
            set { cbeValue.Size = value; }
        }

        public Point ComboBoxLocation
        {
            get { return cbeValue.Location; }
            set { cbeValue.Location = value; }
        }
        #endregion
        public ComboBoxEditControl()
        {
            InitializeComponent();
        }

        #region [Реализация методов интерфейсов]
        #region [ICfgFieldControl]

        public void RefreshData(object value)
        {
            // The check runs against the localized maps, so a value missing from them leaves the
            // selection, the baseline and the font untouched.
            if (!_dictObjects.ContainsValue(value))
                return;

            // The chained assignment stores the baseline before SelectedItem changes, so the
            // SelectedIndexChanged handler already sees the two as equal.
            cbeValue.SelectedItem = _startValue = _dictStrings[value];
            lcValue.Appearance.Font = new Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Regular);
        }
        #endregion

        #region [ILocalizeControl]

        public void FillItems(Dictionary<string, object> dictObjects)
        {
            _initDictObjects = dictObjects;
        }

        public void LocalizeAndFillComboBox()
        {
            // The baseline and the current selection are remembered as objects, because their
            // texts change when the language changes. After the rebuild they are found again
            // through the reverse map under their new texts.
            object startKey = null;
            object selectedKey = null;
            if (_startValue != null)
            {
                startKey = _dictObjects[_startValue];
            }
            if (cbeValue.SelectedItem != null)
            {
                selectedKey = _dictObjects[cbeValue.SelectedItem.ToString()];
            }

            _dictObjects.Clear();
            _dictStrings.Clear();
            cbeValue.Properties.Items.Clear();

            // Each key is localized and then added to both maps and to the item list. Two keys
            // that localize to the same text, or two entries sharing one object, make
            // Dictionary.Add throw.
            foreach (KeyValuePair<string, object> pair in _initDictObjects)
            {
                string localizeString = Localization.GetLocalizedString(pair.Key);
                _dictObjects.Add(localizeString, pair.Value);
                _dictStrings.Add(pair.Value, localizeString);
                cbeValue.Properties.Items.Add(localizeString);
            }
            if (startKey != null)
            {
                _startValue = _dictStrings[startKey];
            }
            if (selectedKey != null)
            {
                cbeValue.SelectedItem = _dictStrings[selectedKey];
            }
        }
        #endregion
        #region [IEditControl]
        public object GetCurrentValue()
        {
            object currentValue;

            if (cbeValue.SelectedItem != null &&
                _dictObjects.TryGetValue(cbeValue.SelectedItem.ToString(), out currentValue))
            {
                return currentValue;
            }

            return null;
        }

        public bool IsNeedToUpdateValue(out object newValue)
        {
            newValue = null;

            string newText = (string)cbeValue.SelectedItem;

            // Returns true only when a text is selected, that text maps to an object, and it
            // differs from the baseline. newValue holds that object, or null when no text is
            // selected or the text is not found.
            return newText != null && _dictObjects.TryGetValue(newText, out newValue) && _startValue != newText;
        }
        #endregion

        #region Events
        private void cbeValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bold marks an unsaved change, and picking the baseline text again turns the label
            // back to regular.
            lcValue.Appearance.Font = (string)cbeValue.SelectedItem != _startValue ? new Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Bold) : new Font(lcValue.Appearance.Font, System.Drawing.FontStyle.Regular);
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
            this.cbeValue = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeValue.Properties)).BeginInit();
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
            // cbeValue
            // 
            this.cbeValue.Location = new System.Drawing.Point(240, 0);
            this.cbeValue.Name = "cbeValue";
            this.cbeValue.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.cbeValue.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbeValue.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.cbeValue.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbeValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeValue.Properties.DropDownRows = 12;
            this.cbeValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeValue.Size = new System.Drawing.Size(130, 20);
            this.cbeValue.TabIndex = 1;
            this.cbeValue.SelectedIndexChanged += new System.EventHandler(this.cbeValue_SelectedIndexChanged);
            // 
            // ComboBoxEditControl
            // 
            this.Controls.Add(this.cbeValue);
            this.Controls.Add(this.lcValue);
            this.Name = "ComboBoxEditControl";
            this.Size = new System.Drawing.Size(370, 20);
            ((System.ComponentModel.ISupportInitialize)(this.cbeValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl lcValue;
        private DevExpress.XtraEditors.ComboBoxEdit cbeValue;

        #endregion
    }
}
