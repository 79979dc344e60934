using System;
using System.ComponentModel;
using System.Reflection;
using RaltaLia.Acq;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// Shows one table of the device's memory in its own window. The table is described by the
	/// parameters given: the first holds the table's address, the second its bytes per value and
	/// the third and fourth its two dimensions, each read from the device when it is needed.
	/// Closing the window only hides it; a table hidden by <see cref="Hide"/> comes back with
	/// fresh data at the next <see cref="ReShow"/>.
	/// </summary>
	public class DataTableHelper
	{
		/// <summary>
		/// The controller the table is read from and written to.
		/// </summary>
		protected IIo iO;

		/// <summary>
		/// The window of the table, made by the derived helper.
		/// </summary>
		protected LVForm tableForm;

		/// <summary>
		/// The parameters that describe the table.
		/// </summary>
		protected AdslParameter[] parameters;

		/// <summary>
		/// The translation key of the window's title.
		/// </summary>
		protected string traductionKey;

		/// <summary>
		/// Set when <see cref="Hide"/> hid a shown window, so that <see cref="ReShow"/> shows it again.
		/// </summary>
		private bool mReShow = false;

		/// <summary>
		/// Raised when the user wrote the table's data to the device.
		/// </summary>
		public event EventHandler UserModifyData;

		public DataTableHelper(IIo iOController, AdslParameter[] parameters, string traductionKey)
		{
			this.iO = iOController;
			this.parameters = parameters;
			this.traductionKey = traductionKey;
		}

		#region Properties
		/// <summary>
		/// Gets the window of the table.
		/// </summary>
		public LVForm TableForm
		{
			get { return tableForm; }
		}

		/// <summary>
		/// Gets the address of the table, read from the device.
		/// </summary>
		public uint Address
		{
			get { return (uint)iO.Read(parameters[0]); }
		}

		/// <summary>
		/// Gets the size in bytes of one value of the table, read from the device.
		/// </summary>
		public uint BytePerValue
		{
			get { return (uint)iO.Read(parameters[1]); }
		}

		/// <summary>
		/// Gets the first dimension of the table, read from the device.
		/// </summary>
		public uint Dimension1
		{
			get { return (uint)iO.Read(parameters[2]); }
		}

		/// <summary>
		/// Gets the second dimension of the table, read from the device.
		/// </summary>
		public uint Dimension2
		{
			get { return (uint)iO.Read(parameters[3]); }
		}

		/// <summary>
		/// The name the table's window shows for its data.
		/// </summary>
		public virtual string VariableName
		{
			get { return null; }
			set { }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Reads the table from the device into its window.
		/// </summary>
		public virtual void RefreshData()
		{
		}

		/// <summary>
		/// Reads the table into its window, once the derived helper has shown the window.
		/// </summary>
		public virtual void Show()
		{
			mReShow = false;
			RefreshData();
		}

		/// <summary>
		/// Hides the window, remembering whether it was shown.
		/// </summary>
		public void Hide()
		{
			mReShow = mReShow || tableForm.Visible;
			tableForm.Hide();
		}

		/// <summary>
		/// Shows again, with fresh data, a window that is shown or that <see cref="Hide"/> hid.
		/// </summary>
		public void ReShow()
		{
			if (tableForm.Visible || mReShow)
			{
				Show();
			}
		}

		/// <summary>
		/// Reads the table again when its window is shown.
		/// </summary>
		public void RefreshIfVisible()
		{
			if (tableForm.Visible)
			{
				RefreshData();
			}
		}

		/// <summary>
		/// Hides the window for good: <see cref="ReShow"/> leaves it hidden.
		/// </summary>
		public void Close()
		{
			mReShow = false;
			tableForm.Hide();
		}

		/// <summary>
		/// Translates the window's title in the current language.
		/// </summary>
		public void Translate()
		{
			tableForm.Text = LVLanguage.GetText(traductionKey, Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Called once the derived helper wrote the user's data to the device.
		/// </summary>
		protected virtual void WriteData()
		{
			if (UserModifyData != null)
			{
				UserModifyData(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Closing the window hides it, so it can be shown again.
		/// </summary>
		protected void tableForm_Closing(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			Close();
		}
		#endregion
	}
}
