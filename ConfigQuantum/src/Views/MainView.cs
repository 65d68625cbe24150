using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConfigQuantum.Views
{
	// Summary:
	// Represents the main view of ConfigQuantum.
	//
	public class MainView : XtraUserControl
	{
		#region Fields / PrivateProperties

		// Summary:
		// the device to use
		// 
		protected Connection.ObbezoDlmsDevice Device;

		#endregion Fields / PrivateProperties


		#region PublicProperties

		// Summary:
		// Represent the delegate for the event
		public delegate void WriteEvent(List<Connection.GxDlmsObjectWrite> writeObjects);

		// Summary:
		// Represent the event for the writting to the device
		public event WriteEvent OnWriteEvent;

		#endregion PublicProperties


		#region Constructor / Destructor

		// Summary:
		// Initializes <see cref="MainView"/> class.
		//
		protected MainView()
		{
			// Every derived screen follows language changes from construction on, before Init is
			// called.
			Localizations.Localization.OnLanguageChanged += new Localizations.Localization.LanguageChangedHandler(Language_Changed);
		}

		// Summary:
		// Disposes the native and managed resources of the <see cref="MainView"/>
		// class object.
		//
		// Parameters:
		// disposing:
		protected override void Dispose(bool disposing)
		{
			// Unsubscribing is needed because the language event would otherwise keep this control
			// reachable and call Localize on it after disposal. A fresh delegate over the same
			// method still matches the one added in the constructor.
			Localizations.Localization.OnLanguageChanged -= new Localizations.Localization.LanguageChangedHandler(Language_Changed);

			base.Dispose(disposing);
		}

		#endregion Constructor / Destructor


		#region Methods

		// Summary:
		// When language is changed
		// 
		// Parameters:
		// newCultureCode:
		private void Language_Changed(string newCultureCode)
		{
			// Localize UserControl
			Localize();
		}

		// Summary:
		// Resize the view based on DevExpress.XtraTab.XtraTabPage
		// 
		// Parameters:
		// tabPage:
		public void ResizeView(DevExpress.XtraTab.XtraTabPage tabPage)
		{
			// Space taken by a visible scroll bar is subtracted so the view fits inside the tab
			// page.
			int widthVertical = tabPage.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0;
			int heightHorizontal = tabPage.HorizontalScroll.Visible ? SystemInformation.HorizontalScrollBarHeight : 0;

			// Example: tab width 800, minimum width 600, scroll bar 17 gives 783. When the tab is
			// too narrow the result is the minimum width minus the bar width, so it can fall below
			// MinimumSize.
			this.Width = tabPage.Width > MinimumSize.Width + widthVertical ? tabPage.Width - widthVertical : MinimumSize.Width - widthVertical;
			// Same rule as the width, using the horizontal scroll bar height.
			this.Height = tabPage.Height > MinimumSize.Height + heightHorizontal ? tabPage.Height - heightHorizontal : MinimumSize.Height - heightHorizontal;
		}

		// Summary:
		// Prepares a screen for the use (Initialized a form)
		//
		// Parameters:
		// device: Quantum Device.
		public void Init(Connection.ObbezoDlmsDevice device)
		{
			// Device must be set before InitForm, because derived screens use it while building
			// their content.
			Device = device;
			InitForm();
		}

		// Summary:
		// Initialize a control.
		//
		protected virtual void InitForm()
		{

		}

		// Summary:
		// Localized the control controls.
		//
		public virtual void Localize() { }

		// Summary:
		// Refresh the data from the device.
		//
		public virtual void RefreshData() { }

		// Summary:
		// Determines whether control could save the data to file.
		//
		// Returns:
		// true if could save the data to file; otherwise, false.
		public virtual bool IsCanSaveToFile()
		{
			return false;
		}


		// Summary:
		// Save the data to file.
		//
		// Parameters:
		// pathToSave: Path to save file.
		public virtual void SaveToFile(string pathToSave)
		{

		}

		// Summary:
		// Determines whether the control's data should be read from the device on creating.
		//
		// Returns:
		// true if control's data should be read from the device on creating, otherwise, false.
		public virtual bool ReadValuesOnCreate()
		{
			return false;
		}

		// Summary:
		// Determines whether control's data is readable from the device.
		//
		// Returns:
		// true if control's data is readable from the device; otherwise, false.
		public virtual bool IsReadable()
		{
			return true;
		}

		// Summary:
		// Get the control's object for read from the device.
		//
		// Parameters:
		// errorStr: Error message to dispaly.
		//
		// Returns:
		// The control's object for read from the device.
		public virtual List<Connection.GxDlmsObjectRead> GetObjectsForRead(out String errorStr)
		{
			errorStr = "";
			// Null with an empty error means this screen has nothing to read; derived screens
			// override this.
			return null;
		}

		// Summary:
		// Determines whether control's data is writable to the device.
		//
		// Returns:
		// true if is's data is writable to the device; otherwise, false.
		public virtual bool IsWritable()
		{
			return false;
		}

		// Summary:
		// Get the contorl's object for write to the device.
		//
		// Parameters:
		// errorStr: Error message to display.
		//
		// Returns:
		// The contrl's object for write to the device.
		public virtual List<Connection.GxDlmsObjectWrite> GetObjectsForWrite(out String errorStr)
		{
			errorStr = "";
			// Null with an empty error means this screen has nothing to write; derived screens
			// override this.
			return null;
		}

		// Summary:
		// Calls a WriteEvent.
		//
		// Parameters:
		// objects: Objects for write.
		protected void DoWriteEvent(List<Connection.GxDlmsObjectWrite> objects)
		{
			// Raising the event with no subscribers does nothing.
			if (OnWriteEvent != null)
				OnWriteEvent(objects);
		}

		// Summary:
		// Gets the Gurux dlms object read.
		//
		// Parameters:
		// obj: GXDLMSObject.
		// attribute: Attribute index.
		// actionAfterRead: Actions after read.
		// throwException: Show exceptions.
		//
		// Returns:
		// Gurux dlms object for read.
		protected Connection.GxDlmsObjectRead GetReadObject(Gurux.DLMS.Objects.GXDLMSObject obj, int attribute, Action actionAfterRead = null, bool throwException = true)
		{
			// Each attribute is built with a second argument of 3, and ThrowException controls
			// whether read errors are raised.
			var att = new Connection.GxAttributesRead(attribute, 3) { ThrowException = throwException };
			// The callback is marshalled through AsyncHelper with this control, so the action is
			// not invoked directly from the read completion.
			if (actionAfterRead != null) att.DoAfterRead = () => Helpers.AsyncHelper.RunAsyncAction(this, actionAfterRead);
			return new Connection.GxDlmsObjectRead(obj, new List<Connection.GxAttributesRead>() { att });
		}

		// Summary:
		// Gets the Gurux dlms object read.
		//
		// Parameters:
		// obj: GXDLMSObject.
		// attributes: Attribute indices.
		// actionAfterRead: Actions after read.
		// throwException: Show exceptions.
		//
		// Returns:
		// Gurux dlms object for read.
		protected Connection.GxDlmsObjectRead GetReadObject(Gurux.DLMS.Objects.GXDLMSObject obj, int[] attributes, Action actionAfterRead = null, bool throwException = true)
		{
			var atts = attributes.Select(x => new Connection.GxAttributesRead(x, 3) { ThrowException = throwException }).ToList();
			// Only the last attribute gets the callback, so the action runs once, after every
			// listed attribute is read. An empty array makes Last() throw.
			if (actionAfterRead != null) atts.Last().DoAfterRead = () => Helpers.AsyncHelper.RunAsyncAction(this, actionAfterRead);
			return new Connection.GxDlmsObjectRead(obj, atts);
		}

		// Summary:
		// Gets the Gurux dlms object write.
		//
		// Parameters:
		// obj: GXDLMSObject.
		// attribute: Attribute index.
		// actionAfterWrite: Actions after write.
		//
		// Returns:
		// Gurux dlms object for write.
		protected Connection.GxDlmsObjectWrite GetWriteObject(Gurux.DLMS.Objects.GXDLMSObject obj, int attribute, Action actionAfterWrite = null)
		{
			// Uses the same second argument of 3 as the read requests.
			var att = new Connection.GxAttributeWrite(attribute, 3);
			if (actionAfterWrite != null) att.DoAfterWrite = () => Helpers.AsyncHelper.RunAsyncAction(this, actionAfterWrite);
			return new Connection.GxDlmsObjectWrite(obj, new List<Connection.GxAttributeWrite>() { att });
		}

		// Summary:
		// Gets the Gurux dlms object write.
		//
		// Parameters:
		// objs: Objects for write.
		// actionAfterWrite: Actions after write.
		//
		// Returns:
		// Gurux dlms object for write.
		protected List<Connection.GxDlmsObjectWrite> GetWriteObjects(List<Connection.GxDlmsObjectWrite> objs, Action actionAfterWrite)
		{
			// With a null or empty list, or no action, the list comes back unchanged and nothing
			// is attached.
			if (objs == null || !objs.Any() || actionAfterWrite == null) return objs;
			var obj = objs.Last();
			// A custom write action takes the callback instead of the attributes. If it is absent
			// and the last object has no attributes, the action is silently dropped.
			if (obj.WriteCustomAction != null) 
				obj.WriteCustomAction.SetActionAfterWrite(() => Helpers.AsyncHelper.RunAsyncAction(this, actionAfterWrite));
			else if (obj.Attributes != null && obj.Attributes.Any())
				obj.Attributes.Last().DoAfterWrite = () => Helpers.AsyncHelper.RunAsyncAction(this, actionAfterWrite);
			return objs;
		}

		#endregion Methods
	}
}
