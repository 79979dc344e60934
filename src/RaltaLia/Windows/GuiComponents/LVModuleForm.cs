using System;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// The main window of a module or an instrument. A dock panel added to the window gets the
	/// suite's dock theme, which the docking library needs before it shows any content. When
	/// the window is loaded, the clicks and openings of the items of its
	/// <see cref="LVModuleMenu"/> go to <see cref="OnMenuItemClick"/> and
	/// <see cref="OnMenuPopUp"/> with <see cref="LVModuleMenuEventArgs"/>. A window built for a
	/// parent window is owned by it.
	/// </summary>
	public class LVModuleForm : LVForm
	{
		private IntPtr mParentWindow = IntPtr.Zero;

		public LVModuleForm()
		{
		}

		/// <param name="parentWindow">The window that owns this one, or zero for none.</param>
		public LVModuleForm(IntPtr parentWindow)
		{
			mParentWindow = parentWindow;
		}

		/// <summary>
		/// Gets the window that owns this one, or zero.
		/// </summary>
		public IntPtr ParentWindow
		{
			get { return mParentWindow; }
		}

		#region Overridables
		/// <summary>
		/// Builds the module's panels and documents.
		/// </summary>
		protected virtual void Initialize()
		{
		}

		/// <summary>
		/// Called with <see cref="LVModuleMenuEventArgs"/> when an item of the main menu is clicked.
		/// </summary>
		protected virtual void OnMenuItemClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Called with <see cref="LVModuleMenuEventArgs"/> when a submenu of the main menu is about to open.
		/// </summary>
		protected virtual void OnMenuPopUp(object sender, EventArgs e)
		{
		}
		#endregion

		#region Events
		/// <summary>
		/// Gives a dock panel added to the window the suite's theme, and keeps the panel's
		/// auto-hide strip behind its dock windows: the strip spans the whole panel and relies on
		/// a window region that Mono does not apply, so in front it would hide the panels docked
		/// at the sides.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			DockPanel dockPanel = e.Control as DockPanel;
			if (dockPanel != null && !(dockPanel.Theme is LVDockPanelTheme))
			{
				dockPanel.Theme = new LVDockPanelTheme();
				dockPanel.ControlAdded += new ControlEventHandler(OnDockPanelControlAdded);
				foreach (Control control in dockPanel.Controls)
				{
					if (control is AutoHideStripBase)
					{
						control.SendToBack();
					}
				}
			}
		}

		private void OnDockPanelControlAdded(object sender, ControlEventArgs e)
		{
			if (e.Control is AutoHideStripBase)
			{
				e.Control.SendToBack();
			}
		}

		/// <summary>
		/// Sends the events of the main menu's items to <see cref="OnMenuItemClick"/> and
		/// <see cref="OnMenuPopUp"/>, each once, and takes the parent window as owner. The
		/// start-up message of the module (<see cref="LVMessagePopper"/>) closes as its window
		/// comes.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			LVMessagePopper.Close();
			LVModuleMenu menu = Menu as LVModuleMenu;
			if (menu != null)
			{
				menu.EnableItemEvents();
				menu.ItemClick -= new EventHandler(OnMenuItemClick);
				menu.ItemClick += new EventHandler(OnMenuItemClick);
				menu.ItemPopup -= new EventHandler(OnMenuPopUp);
				menu.ItemPopup += new EventHandler(OnMenuPopUp);
			}
			if (mParentWindow != IntPtr.Zero)
			{
				Win32.SetWindowLong(Handle, Win32.GWW_HWNDPARENT, mParentWindow);
			}
			base.OnLoad(e);
		}
		#endregion
	}
}
