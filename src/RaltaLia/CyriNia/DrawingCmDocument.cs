/*
 * Sets up a diagram document whose schema panel gets a right-click menu and bitmap images on layer
 * 0. The constructor builds the menu items with their codes and ids, and then InitializeControl
 * attaches the menu to the panel after the base setup. Menu clicks go to MenuItemClick, which
 * switches on the item id: pan and zoom modes go to the main form, while Home and PreviousView act
 * on this document. CreateImages adds a PC picture and five logos at fixed rectangles, with each
 * image id derived from the layer count at the time of its call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Drawing;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia
{
	public class DrawingCmDocument : LVTpDrawingDocument
	{
		/// <summary>
		/// Static fields are initialized before any instance field, so these initializers can use
		/// the sizes declared further down.
		/// </summary>
		protected RectangleF pcRectangle = new RectangleF(new PointF(2, -7), pcImageSize);
		/// <summary>
		/// All logos share one size; the two upper logos differ by about 0.23 in x and 1.85 in y.
		/// </summary>
		protected RectangleF zalleviaLogo9408 = new RectangleF(new PointF(9.235828f, -6.59702f), zalleviaLogoSize);
		protected RectangleF zalleviaLogo9431 = new RectangleF(new PointF(9.005076f, -4.751774f), zalleviaLogoSize);
		protected RectangleF zalleviaLogoBay1 = new RectangleF(new PointF(4.547842f, -2.308231f), zalleviaLogoSize);
		/// <summary>
		/// The bay logos share one y; x steps by 1.81, then 1.80, from 4.547842.
		/// </summary>
		protected RectangleF zalleviaLogoBay2 = new RectangleF(new PointF(6.357842f, -2.308231f), zalleviaLogoSize);
		protected RectangleF zalleviaLogoBay3 = new RectangleF(new PointF(8.157842f, -2.308231f), zalleviaLogoSize);
		protected LVCodePropertyProvider codeProvider;
		protected LVIdPropertyProvider idProvider;
		protected LVDrawingContextMenu contextMenu;
		protected MenuItem panMenuItem;
		protected MenuItem zoomMenuItem;
		protected MenuItem zoomWindowMenuItem;
		protected MenuItem homeMenuItem;
		protected MenuItem PreviousViewMenuItem;
		protected LVLanguagePropertyProvider languageProvider;
		protected MenuItem spearatorMenuItem;
		#region Design Components
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The separator has Index 3, so it sits between Zoom Window and Home, and the AddRange
		/// order matches the Index values.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.codeProvider = new RaltaLia.Windows.Forms.LVCodePropertyProvider(this.components);
			this.panMenuItem = new System.Windows.Forms.MenuItem();
			this.zoomMenuItem = new System.Windows.Forms.MenuItem();
			this.zoomWindowMenuItem = new System.Windows.Forms.MenuItem();
			this.homeMenuItem = new System.Windows.Forms.MenuItem();
			this.PreviousViewMenuItem = new System.Windows.Forms.MenuItem();
			this.spearatorMenuItem = new System.Windows.Forms.MenuItem();
			this.idProvider = new RaltaLia.Windows.Forms.LVIdPropertyProvider(this.components);
			this.contextMenu = new RaltaLia.Windows.Forms.LVDrawingContextMenu();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			// 
			// codeProvider
			// 
			this.codeProvider.SetCode(this.panMenuItem, "Always");
			this.codeProvider.SetCode(this.zoomMenuItem, "Always");
			this.codeProvider.SetCode(this.zoomWindowMenuItem, "Always");
			this.codeProvider.SetCode(this.homeMenuItem, "Default");
			this.codeProvider.SetCode(this.PreviousViewMenuItem, "Default");
			this.codeProvider.SetCode(this.spearatorMenuItem, "Always");
			// 
			// panMenuItem
			// 
			this.idProvider.SetId(this.panMenuItem, "Pan");
			this.panMenuItem.Index = 0;
			this.panMenuItem.Text = "Pan / Select";
			// 
			// zoomMenuItem
			// 
			this.idProvider.SetId(this.zoomMenuItem, "Zoom");
			this.zoomMenuItem.Index = 1;
			this.zoomMenuItem.Text = "Zoom";
			// 
			// zoomWindowMenuItem
			// 
			this.idProvider.SetId(this.zoomWindowMenuItem, "ZoomWindow");
			this.zoomWindowMenuItem.Index = 2;
			this.zoomWindowMenuItem.Text = "Zoom Window";
			// 
			// homeMenuItem
			// 
			this.idProvider.SetId(this.homeMenuItem, "Home");
			this.homeMenuItem.Index = 4;
			this.homeMenuItem.Text = "Home";
			// 
			// PreviousViewMenuItem
			// 
			this.idProvider.SetId(this.PreviousViewMenuItem, "PreviousView");
			this.PreviousViewMenuItem.Index = 5;
			this.PreviousViewMenuItem.Text = "Previous View";
			// 
			// spearatorMenuItem
			// 
			this.spearatorMenuItem.Index = 3;
			this.spearatorMenuItem.Text = "-";
			// 
			// contextMenu
			// 
			this.contextMenu.CodeProvider = this.codeProvider;
			this.contextMenu.Codes = new string[] {
        "None",
        "Always",
        "Default"};
			this.contextMenu.IdProvider = this.idProvider;
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.panMenuItem,
            this.zoomMenuItem,
            this.zoomWindowMenuItem,
            this.spearatorMenuItem,
            this.homeMenuItem,
            this.PreviousViewMenuItem});
			// 
			// DrawingCmDocument
			// 
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.mHelpProvider.SetShowHelp(this, true);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1036);
			this.DockPadding.All = 2;
			this.HelpFileName = "LVCT0.chm";
			this.HelpKeyword = "Html/Diagrams.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.Name = "DrawingCmDocument";
			this.contextMenu.ParentForm = this;

		}
		#endregion // Design Components
		public DrawingCmDocument()
		{
			this.InitializeComponent();
			// These repeat the values already set in InitializeComponent.
			this.contextMenu.Codes = new string[]{"None", "Always", "Default"};
			this.contextMenu.CodeProvider = this.codeProvider;
			this.contextMenu.IdProvider = this.idProvider;
		}

		protected override void InitializeControl()
		{
			base.InitializeControl();

			// Each cast below reads the menu back through the panel's ContextMenu property, so the
			// menu must be assigned first.
			this.mSchemasDisplayPanel.ContextMenu = contextMenu;
			((LVDrawingContextMenu)this.mSchemasDisplayPanel.ContextMenu).EnableItemEvents();
			((LVDrawingContextMenu)this.mSchemasDisplayPanel.ContextMenu).ItemClick += new EventHandler(this.MenuItemClick);

			// Every item is coded Always or Default, so this setting shows the whole menu.
			this.contextMenu.SetCode("Always, Default");
			// The handler is virtual, so derived documents can react when the menu pops up.
			mSchemasDisplayPanel.DrawingContextMenuPop += new EventHandler(this.DrawingContextMenuPop);
		}

		/// <summary>
		/// These static sizes are used by the instance rectangle initializers at the top of the
		/// class.
		/// </summary>
		protected static readonly SizeF zalleviaLogoSize = new SizeF(0.2812614f, 0.05103016f);
		protected static readonly SizeF pcImageSize = new SizeF(1.602f, 1.7f);

		/// <summary>
		/// Empty hook for derived documents.
		/// </summary>
		protected virtual void DrawingContextMenuPop(object sender, System.EventArgs e)
		{
		}

		protected virtual void MenuItemClick(object sender, EventArgs e)
		{
			// Throws InvalidCastException for other event args; unknown ids are ignored.
			switch (((LVModuleMenuEventArgs)e).Id)
			{
				case "Pan":
					// Throws if the main form is not an CyriNiaModuleFrm.
					CyriNiaModuleFrm dctsForm = (CyriNiaModuleFrm)((LVApp)MelvoTo.GetApp()).MainForm;
					dctsForm.SetPanMode();
					break;
				case "Zoom":
					dctsForm = (CyriNiaModuleFrm)((LVApp)MelvoTo.GetApp()).MainForm;
					dctsForm.SetZoomMode();
					break;
				case "ZoomWindow":
					dctsForm = (CyriNiaModuleFrm)((LVApp)MelvoTo.GetApp()).MainForm;
					dctsForm.SetZoomWindowMode();
					break;
				case "Home":
					AutoFitDrawing();
					break;
				case "PreviousView":
					PreviousView();
					break;
				default:
					break;
			}
		}
		protected void CreateZalleviaLogo(RectangleF logoRect)
		{
			Bitmap projectLogo = Properties.Resources.zalleviaRTM;
			LVGraphicLayer layer = mSchemasDisplayPanel.GetLayer(0);
			// Without layer 0 the image is silently not added.
			if (layer == null)
				return;
			// Id comes from the layer size at the time of the call: with 3 items the id is 10003.
			int id = 10000 + layer.Count;
			LVBmpImage image = new LVBmpImage(logoRect, projectLogo);
			image.Id = id;
			image.Name = "BMPIMAGE_" + id.ToString();
			// With 0.2, a logo goes before every item whose DrawingOrder is higher than 0.2.
			image.DrawingOrder = 0.2f;
			// Inserting before the first item with a higher order keeps the layer sorted by
			// DrawingOrder.
			int index = layer.FindFirstIndexWithHigherDrawingOrder(image.DrawingOrder);
			layer.AddAt(image, index);
		}
		protected void CreatePC(RectangleF imageRect)
		{
			Bitmap projectLogo = Properties.Resources.PC;
			LVGraphicLayer layer = mSchemasDisplayPanel.GetLayer(0);
			if (layer == null)
				return;
			int id = 10000 + layer.Count;
			LVBmpImage image = new LVBmpImage(imageRect, projectLogo);
			image.Id = id;
			image.Name = "BMPIMAGE_" + id.ToString();
			// Appended at the end, unlike the logos, which are placed by drawing order.
			layer.Add(image);
		}
		protected virtual void CreateImages()
		{
			// Each id depends on the layer count at its call, so the order of these calls decides
			// the ids. The PC image is appended, while the logos are inserted by drawing order.
			CreatePC(pcRectangle);
			CreateZalleviaLogo(zalleviaLogo9408);
			CreateZalleviaLogo(zalleviaLogo9431);
			CreateZalleviaLogo(zalleviaLogoBay1);
			CreateZalleviaLogo(zalleviaLogoBay2);
			CreateZalleviaLogo(zalleviaLogoBay3);
		}
	}
}
