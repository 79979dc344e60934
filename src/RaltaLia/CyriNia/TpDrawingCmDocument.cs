using System;
using System.Windows.Forms;
using RaltaLia.AcqInterfaces;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// A diagram document with test points and the diagram context menu: the documents that
	/// place probes derive from it. It is <see cref="DrawingCmDocument"/>, which already holds
	/// the context menu on a document with test points, given the module's acquisition factory
	/// so that placed probes reach the probe controller, and a menu item (code "Probes") that
	/// takes off the probe the menu was opened on.
	/// </summary>
	public class TpDrawingCmDocument : DrawingCmDocument
	{
		protected MenuItem disconnectProbeMenuItem;
		/// <summary>
		/// The probe under the mouse when the context menu last opened, or -1.
		/// </summary>
		private int mMenuProbeId = -1;

		/// <param name="acqFactory">The acquisition factory of the module.</param>
		public TpDrawingCmDocument(IFactory acqFactory)
		{
			mAcqFactory = acqFactory;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.disconnectProbeMenuItem = new MenuItem();
			// 
			// disconnectProbeMenuItem
			// 
			this.codeProvider.SetCode(this.disconnectProbeMenuItem, "Probes");
			this.idProvider.SetId(this.disconnectProbeMenuItem, "DisconnectProbe");
			this.disconnectProbeMenuItem.Index = 6;
			this.disconnectProbeMenuItem.Text = "Disconnect Probe";
			this.contextMenu.MenuItems.Add(this.disconnectProbeMenuItem);
		}

		/// <summary>
		/// Keeps the probe the menu opens on, for the disconnect item.
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop(sender, e);
			mMenuProbeId = ((LVContextMenuPopEventArgs)e).ProbeId;
		}

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			if (((LVModuleMenuEventArgs)e).Id == "DisconnectProbe")
			{
				mSchemasDisplayPanel.DeleteProbe(mMenuProbeId);
			}
			else
			{
				base.MenuItemClick(sender, e);
			}
		}
	}
}
