/*
 * Shows an interactive diagram built from an embedded XML resource, sets up five test points for
 * the oscilloscope, and adds a gain control tied to module setting 2. The gain form and setting 2
 * follow each other both ways: a knob change writes the setting when it differs, and a setting
 * change pushes the value back into the form. The form opens from the "Gain" context menu item or
 * a left click on the diagram object CIRCLE_0. The context menu codes depend on what was under the
 * cursor. When the document loads, the form becomes an owned form of the module window.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Threading;
using System.Resources;


using RaltaLia;
using RaltaLia.Util;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Drawing;
using RaltaLia.X;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.BriteLio
{
	/// <summary>
	/// Summary description for ASKGeneratorDocument.
	/// </summary>
	public class AskGeneratorDocument : RaltaLia.CyriNia.TpDrawingCmDocument, ITranslatableContainer
	{
		private System.Windows.Forms.MenuItem gainMenuItem;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Created once in the constructor and used by the menu, click, translation and setting
		/// handlers.
		/// </summary>
		protected RaltaLia.CyriNia.GainForm gainForm;

		public AskGeneratorDocument() : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// languageProvider is created inside InitializeComponent, so this registration has to
			// come after that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			mSchemasDisplayPanel = new RaltaLia.Windows.GuiComponents.LVInteractiveDisplayPanel(true);


			mXmlRessource = "RaltaLia.CyriNia.BriteLio.Resources.XmlDiagrams.AskGenerator.xml";
			mRessourcesFile = "AskGenerator_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;

			// These are all the codes the menu knows. DrawingContextMenuPop picks a subset of them
			// each time the menu opens.
			contextMenu.Codes = new String[] {"None", "Always", "Default", "Probes", "Gain"};

			this.InitializeControl();

			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5f);

			gainForm = new RaltaLia.CyriNia.GainForm();
			gainForm.Text = LVLanguage.GetText("LKEY2_52", Assembly.GetExecutingAssembly());
			// A range of 0 to 1 with a fine step of 0.1 gives eleven fine positions.
			gainForm.Min = 0;
			gainForm.Max = 1;
			gainForm.FineStep = 0.1f;
			// Starts at the current value of setting 2, so the form and the setting agree before
			// either event fires.
			gainForm.Value = (float) MelvoTo.GetApp().CurrentModule.Settings[2].Value;
			gainForm.ValueChanged += new KnobButtonChanged(gainForm_ValueChanged);

			this.Controls.Add(mSchemasDisplayPanel);
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");
	
			MelvoTo.GetApp().CurrentModule.Settings[2].SettingChanged += new EventHandler(OnSettingChanged);

			mSchemasDisplayPanel.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			// Only objects registered here raise InteractiveMouseClick.
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_0");
			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

            this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}


		public void OnSettingChanged(object sender, EventArgs args)
		{
			// Values from other settings are ignored. Only setting 2 drives the knob.
			if (((LVSetting) sender).Id == 2)
			{
				gainForm.Value = (float) ((LVSetting) sender).Value;
			}
		}

		/// <summary>
		/// Gives each named diagram object its TP number, for example TestPoint_8 gets TP 9. The
		/// base call runs only after all five objects are set.
		/// </summary>
		protected override void PrepareTps()
		{

			LVTestPoint lVTestPoint;

			lVTestPoint = (LVTestPoint) this.GetObject("TestPoint_3");
			lVTestPoint.TP = 1; // 1
			lVTestPoint.Instruments = LVInstruments.OSCILLOSCOPE; // = T1 T2 T3

			lVTestPoint = (LVTestPoint) this.GetObject("TestPoint_7");
			lVTestPoint.TP = 2; // 2
			lVTestPoint.Instruments = LVInstruments.OSCILLOSCOPE; // = T1 T2 T3

			lVTestPoint = (LVTestPoint) this.GetObject("TestPoint_8");
			lVTestPoint.TP = 9; // 9
			lVTestPoint.Instruments = LVInstruments.OSCILLOSCOPE; // = T1 T2 T3

			lVTestPoint = (LVTestPoint) this.GetObject("TestPoint_5");
			lVTestPoint.TP = 3; // 3
			lVTestPoint.Instruments = LVInstruments.OSCILLOSCOPE; // = T1 T2 T3

			lVTestPoint = (LVTestPoint) this.GetObject("TestPoint_6");
			lVTestPoint.TP = 4; // 4
			lVTestPoint.Instruments = LVInstruments.OSCILLOSCOPE; // = T1 T2 T3

			base.PrepareTps();
		}



		/// <summary>
		/// Builds a comma-separated code list. A probe with no circle gives "Always, Probes", the
		/// circle alone gives "Always, Gain", and empty space gives "Always, Default".
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);

			String code = "Always";
			bool Default = true;
			// A ProbeId of -1 is treated as no probe under the cursor.
			if (((LVContextMenuPopEventArgs) e).ProbeId != -1)
			{
				code += ", Probes";
				Default = false;
			}
			// If CIRCLE_0 is listed more than once, ", Gain" is appended once for each listing.
			for (int i = 0; i < ((LVContextMenuPopEventArgs) e).ObjectId.Length; i++)
			{
				if (((LVContextMenuPopEventArgs) e).ObjectId[i] == "CIRCLE_0")
				{
					code += ", Gain";
					Default = false;
				}
			}
			if (Default)
			{
				code += ", Default";
			}
			this.contextMenu.SetCode(code);
		}


		protected override void MenuItemClick(object sender, EventArgs e)
		{
			// "Gain" is handled here and returns without calling the base. Every other id goes to
			// the base handler.
			if (((LVModuleMenuEventArgs) e).Id == "Gain")
			{
				gainForm.Show();
				return;
			}
			base.MenuItemClick(sender, e);
		}

		
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// Only a left-button click opens the form. Other buttons and other mouse events do
			// nothing.
			if (((LVInteractionEventArgs) e).ID == "CIRCLE_0" && ((LVInteractionEventArgs) e).Button == MouseButton.Left && ((LVInteractionEventArgs) e).Event == MouseEvent.Click)
			{
				gainForm.Show();
			}
		}



		/// <summary>
		/// Appends the gain item to the inherited context menu. Its code and id "Gain" match the
		/// Codes list and the check in MenuItemClick.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.gainMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.gainMenuItem});
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_65");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_66");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_67");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_68");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_69");
			this.codeProvider.SetCode(this.gainMenuItem, "Gain");
			this.idProvider.SetId(this.gainMenuItem, "Gain");
			this.gainMenuItem.Index = 7;
			this.gainMenuItem.Text = "Adjust Gain...";
			this.languageProvider.SetTranslationID(this.gainMenuItem, "LKEY2_53");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "AskGeneratorDocument";
			mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(OnLoad);
		}

		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		public override void OnTranslate(object paramSender, System.EventArgs paramEvent)
		{
			base.OnTranslate(paramSender, paramEvent);
			// The gain form is a separate window, so its title is translated here. If the form
			// does not exist yet, this step is skipped.
			if (gainForm != null)
			{
				gainForm.Text = LVLanguage.GetText("LKEY2_52", Assembly.GetExecutingAssembly());
			}
		}


		private void gainForm_ValueChanged(KnobButtonEventArgs e)
		{
			// Writing only when the values differ means a value that came from OnSettingChanged is
			// not written back to the setting.
			if ((float) MelvoTo.GetApp().CurrentModule.Settings[2].Value != e.Value)
			{
				MelvoTo.GetApp().CurrentModule.Settings[2].Value = e.Value;
			}
		}

		private void OnLoad(object sender, EventArgs e)
		{
			// Done at load time, so the module window owns the gain form from then on.
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(gainForm);
		}
	}
}
