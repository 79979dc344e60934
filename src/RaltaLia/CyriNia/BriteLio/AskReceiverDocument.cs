/*
 * Shows the receiver diagram and ties its demodulator threshold to a knob dialog. The constructor
 * loads the diagram from an embedded XML resource, sets up cursors and zoom limits, and creates
 * the ThresholdForm seeded from the module's DemodulatorThreshold setting. The knob and the
 * setting stay in step both ways: ValueChanged writes the setting, and SettingChanged writes the
 * knob. The dialog opens from the context menu's Threshold item or from a left click on the
 * CIRCLE_4 object, and on load it becomes owned by the module form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using RaltaLia;
using RaltaLia.CyriNia;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

using Gfx = RaltaLia.Drawing;
using WinGui = RaltaLia.Windows.GuiComponents;
using WinForms = RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia.BriteLio
{
	public class AskReceiverDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		private System.ComponentModel.IContainer components;
		protected ThresholdForm thresholdForm;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.thresholdMenuItem = new System.Windows.Forms.MenuItem();
			
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.thresholdMenuItem});
			
			// 
			// languageProvider
			// 
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_65");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_66");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_67");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_68");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_69");
			// 
			// thresholdMenuItem
			// 
			this.codeProvider.SetCode(this.thresholdMenuItem, "Threshold");
			this.idProvider.SetId(this.thresholdMenuItem, "Threshold");
			this.thresholdMenuItem.Index = 7;
			this.thresholdMenuItem.Text = "Adjust Threshold Level...";
			this.languageProvider.SetTranslationID(this.thresholdMenuItem, "LKEY2_54");
			// 
			// AskReceiverDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "AskReceiverDocument";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);
		}
		#endregion

		/// <summary>
		/// Index 7 places it last in the context menu, and its code "Threshold" is one of the
		/// entries in contextMenu.Codes.
		/// </summary>
		private MenuItem thresholdMenuItem;

			
		/// <summary>
		/// The base receives the acquisition factory of the current module.
		/// </summary>
		public AskReceiverDocument() : base(((CyriNiaModule)((MelvoTo)MelvoTo.GetApp()).CurrentModule).AcqFactory)
		{
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			// The XML diagram and resource file names are set before InitializeControl is called.
			mXmlRessource = "RaltaLia.CyriNia.BriteLio.Resources.XmlDiagrams.AskReceiver.xml";
			mRessourcesFile = "AskReceiver_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			// The full set of codes that DrawingContextMenuPop picks from for each pop-up.
			this.contextMenu.Codes = new string[] { "None","Always", "Default", "Probes","Threshold" };
			
			this.InitializeControl();

			thresholdForm = new ThresholdForm();
			thresholdForm.Text = LVLanguage.GetText("LKEY2_55", Assembly.GetExecutingAssembly());
			// The knob covers 0 to 1.5 in fine steps of 0.1, and it starts at the stored
			// threshold, which ResetSystem sets to 0.33.
			thresholdForm.Min = 0;
			thresholdForm.Max = 1.5f;
			thresholdForm.FineStep = 0.1f;
			thresholdForm.Value = (float)((CyriNiaModule)((MelvoTo)MelvoTo.GetApp()).CurrentModule).Settings[(int)AskSettings.Setting.DemodulatorThreshold].Value;
			thresholdForm.ValueChanged += new WinForms.KnobButtonChanged(thresholdForm_ValueChanged);

			mSchemasDisplayPanel.SetZoomBounds(.1f, 5f);

			this.Controls.Add( mSchemasDisplayPanel );
			
			mSchemasDisplayPanel.CursorPan = new Cursor(base.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(base.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(base.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(base.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor (base.GetType(), "Resources.CursorPickHand.cur");
			
			mSchemasDisplayPanel.BackColor = Color.LightCyan;
			((CyriNiaModule)((MelvoTo)MelvoTo.GetApp()).CurrentModule).Settings[(int)AskSettings.Setting.DemodulatorThreshold].SettingChanged
				+= new EventHandler(OnSettingChanged);
			// Makes CIRCLE_4 interactive so that clicks on it raise InteractiveMouseClick.
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_4");
			mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		

		public void OnSettingChanged(object sender, EventArgs args)
		{
			// The sender's Id is checked, so the handler reacts only to the DemodulatorThreshold
			// setting.
			if(((LVSetting)sender).Id == (int)AskSettings.Setting.DemodulatorThreshold)
			{
				thresholdForm.Value = (float)((LVSetting)sender).Value;
			}
		}

		protected override void PrepareTps()
		{
			// Binds each diagram test point to an oscilloscope TP number; object names do not
			// match the numbers, for example TestPoint_4 maps to TP 6 and TestPoint_6 to TP 13.
			Gfx.LVTestPoint tp5 = (Gfx.LVTestPoint)base.GetObject("TestPoint_5");
			tp5.TP = 5;
			tp5.Instruments = LVInstruments.OSCILLOSCOPE;
			Gfx.LVTestPoint tp4 = (Gfx.LVTestPoint)base.GetObject("TestPoint_4");
			tp4.TP = 6;
			tp4.Instruments = LVInstruments.OSCILLOSCOPE;
			Gfx.LVTestPoint tp1 = (Gfx.LVTestPoint)base.GetObject("TestPoint_1");
			tp1.TP = 7;
			tp1.Instruments = LVInstruments.OSCILLOSCOPE;
			Gfx.LVTestPoint tp3 = (Gfx.LVTestPoint)base.GetObject("TestPoint_3");
			tp3.TP = 8;
			tp3.Instruments = LVInstruments.OSCILLOSCOPE;
			Gfx.LVTestPoint tp6 = (Gfx.LVTestPoint)base.GetObject("TestPoint_6");
			tp6.TP = 13;
			tp6.Instruments = LVInstruments.OSCILLOSCOPE;
						
			base.PrepareTps();
		}

		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);

			// Picks the codes from what was clicked: on a probe the result is "Always, Probes"; on
			// CIRCLE_4 it is "Always, Threshold"; elsewhere it is "Always, Default". Default is
			// added only when neither case applies.
			string codes = "Always";
			bool probe = true;
			if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				codes += ", Probes";
				probe = false;
			}
			for (int i=0; i<((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
			{
				// Each matching object ID appends ", Threshold" again, so a repeated CIRCLE_4
				// entry yields a repeated code.
				if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_4")
				{
					codes += ", Threshold";
					probe = false;
					
				}
			}
			if (probe)
			{
				codes += ", Default";
			}
			
			contextMenu.SetCode( codes);
		}

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			if( ((LVModuleMenuEventArgs)e).Id == "Threshold") 
			{
				thresholdForm.Show();
			}
			else
			{
				base.MenuItemClick (sender, e);
			}
		}

		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			if(((LVInteractionEventArgs)e).ID== "CIRCLE_4" && ((LVInteractionEventArgs)e).Button == WinGui.MouseButton.Left && ((LVInteractionEventArgs)e).Event == WinGui.MouseEvent.Click)
			{
				thresholdForm.Show();
			}
		}
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		public override void OnTranslate(object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate (paramSender, paramEvent);
			// thresholdForm is only created partway through the constructor, so a translation that
			// runs before then must skip it.
			if (thresholdForm != null)
			{
				thresholdForm.Text = LVLanguage.GetText("LKEY2_55", Assembly.GetExecutingAssembly());
			}
		}

		private void thresholdForm_ValueChanged(KnobButtonEventArgs e)
		{
			// The setting is written only when the value differs. For example, moving the knob to
			// 0.4 sets the setting, whose change event pushes 0.4 back to the knob, and that echo
			// stops here.
			if(( (float)((CyriNiaModule)((MelvoTo)MelvoTo.GetApp()).CurrentModule).Settings[(int)AskSettings.Setting.DemodulatorThreshold].Value ) != e.Value)
			{
				((CyriNiaModule)((MelvoTo)MelvoTo.GetApp()).CurrentModule).Settings[(int)AskSettings.Setting.DemodulatorThreshold].Value = e.Value;
			}
		}

		/// <summary>
		/// Making the dialog an owned form of the module form keeps it in front of that form and
		/// minimizes or closes it with that form.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			((CyriNiaModule)((MelvoTo)MelvoTo.GetApp()).CurrentModule).ModuleForm.AddOwnedForm(thresholdForm);
		}
	}
}
