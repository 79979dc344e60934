/*
 * Shows an eye-diagram drawing loaded from an embedded XML resource and keeps it in step with
 * settings 3 and 4 of the current CyriNiaModule. Setting 3 is mirrored by a FrequencyForm knob:
 * knob changes are written to the setting, and setting changes are pushed back into the knob.
 * Setting 4 is an On/Off value that a click on RECTANGLE_10 toggles, and each change of it
 * reselects the text of MultiText_35 through SynchronizeDrawing. The frequency form opens from
 * CIRCLE_3 or from the Frequency context-menu entry, and the module form takes ownership of it
 * when this control loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using RaltaLia.CyriNia;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Acq;
using RaltaLia.Drawing;
using RaltaLia.Util;
using RaltaLia.Windows.GuiComponents;


namespace RaltaLia.CyriNia.BriviLin
{
	public class EyeDiagramDocument : TpDrawingCmDocument, ITranslatableContainer
	{

		MenuItem freqMenuItem;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Created once in the constructor, and its Value is kept equal to setting 3 of the current
		/// module.
		/// </summary>
		protected FrequencyForm frequencyForm = null;

		/// <summary>
		/// Both the acquisition factory and the settings come from the application's current
		/// module, so this document must only be created while a CyriNiaModule is current.
		/// </summary>
		public EyeDiagramDocument() : base(((CyriNiaModule)((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule).AcqFactory)
		{

			// InitializeComponent must run first, because it creates languageProvider, which the
			// next line registers, and freqMenuItem, which the context menu uses.
			InitializeComponent ();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			this.mXmlRessource = "RaltaLia.CyriNia.BriviLin.Resources.XmlDiagrams.EyeDiagram.xml";
			this.mRessourcesFile = "EyeDiagram_res";

			this.mSchemasDisplayPanel.MaxPreviousViews = 200;
			
			this.InitializeControl();

			this.frequencyForm = new FrequencyForm();
			this.frequencyForm.Text = LVLanguage.GetText("LKEY2_82", System.Reflection.Assembly.GetExecutingAssembly());
			// The knob range is 500 to 50000 with a fine step of 1000, and the starting value is
			// setting 3 cast to int, so that setting must hold an int.
			this.frequencyForm.Min = 500;
			this.frequencyForm.Max = 50000;
			this.frequencyForm.FineStep = 1000F;
			this.frequencyForm.Value = (int)((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[3].Value;
			this.frequencyForm.ValueChanged += new KnobButtonChanged(frequencyForm_ValueChanged);

			this.mSchemasDisplayPanel.SetZoomBounds(0.1F, 5F);

			((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[4].SettingChanged += new EventHandler(OnSettingChanged);
			((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[3].SettingChanged += new EventHandler(OnSettingChanged);

			this.Controls.Add(this.mSchemasDisplayPanel);

			this.mSchemasDisplayPanel.CursorPan = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorPickHand.cur");
			this.mSchemasDisplayPanel.BackColor = System.Drawing.Color.LightGoldenrodYellow;

			// These two IDs are the only ones InteractiveMouseClick acts on.
			this.mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_3");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_10");

			// MultiText_35 is left out of automatic translation because SynchronizeDrawing sets
			// its text itself from LKEY2_83 or LKEY2_84.
			this.SetDoTranslation("MultiText_35", false);

			this.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		public void SynchronizeDrawing()
		{
			LVMultiText mt = (LVMultiText)this.GetObject("MultiText_35");
			// If setting 4 is On, the label gets LKEY2_83, and any other value gives LKEY2_84;
			// Refresh then repaints so the new text shows.
			if((OnOffEnum)((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[4].Value == OnOffEnum.On)
			{
				mt.Text = LVLanguage.GetText("LKEY2_83", System.Reflection.Assembly.GetExecutingAssembly());
			}
			else
			{
				mt.Text = LVLanguage.GetText("LKEY2_84", System.Reflection.Assembly.GetExecutingAssembly());
			}
			this.Refresh();
		}

		public void OnSettingChanged(Object sender, EventArgs args)
		{
			// Settings 3 and 4 share this handler, so the sender's Id picks the action, and any
			// other Id is ignored.
			int id = ((LVSetting)sender).Id;
			switch(id)
			{
				case 3:
					// Keeps the knob showing setting 3 when that setting changes from somewhere
					// else.
					this.frequencyForm.Value = (int)((LVSetting)sender).Value;
					break;

				case 4:
					SynchronizeDrawing();
					break;
			}
		}

 

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.freqMenuItem = new System.Windows.Forms.MenuItem();
			
			this.contextMenu.Codes = new string[] {"None", "Always", "Default", "Probes", "Frequency"};
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.freqMenuItem});

			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_76");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_77");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_78");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_79");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_80");

			this.codeProvider.SetCode(this.freqMenuItem, "Frequency");
			this.idProvider.SetId(this.freqMenuItem, "Frequency");
			this.freqMenuItem.Index = 7;
			this.freqMenuItem.Text = "Adjust Filter's Cutoff Frequency...";
			this.languageProvider.SetTranslationID(this.freqMenuItem, "LKEY2_81");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1036);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "EyeDiagramDocument";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);
		}

		#endregion

		public override void OnTranslate(Object paramSender, System.EventArgs paramEvent)
		{
			base.OnTranslate(paramSender, paramEvent);
			// The null check covers calls made before the constructor has created the form.
			if(this.frequencyForm != null)
			{
				this.frequencyForm.Text = LVLanguage.GetText("LKEY2_82", System.Reflection.Assembly.GetExecutingAssembly());
				
			}
			// MultiText_35 is excluded from translation, so its text has to be reselected here in
			// the new language.
			this.SynchronizeDrawing();
	
		}


		/// <summary>
		/// Prepare the test points of this document.
		/// </summary>
		protected override void PrepareTps()
		{
			// Maps drawing objects to test points 1 to 5, all using the oscilloscope; object names
			// do not follow that order (TestPoint_3 is 1, TestPoint_9 is 2). The base call comes
			// after these assignments.
			LVTestPoint TP1 = (LVTestPoint)this.GetObject("TestPoint_3");
			TP1.TP = 1;
			TP1.Instruments = LVInstruments.OSCILLOSCOPE;

			LVTestPoint TP2 = (LVTestPoint)this.GetObject("TestPoint_9");
			TP2.TP = 2;
			TP2.Instruments = LVInstruments.OSCILLOSCOPE;

			LVTestPoint TP3 = (LVTestPoint)this.GetObject("TestPoint_8");
			TP3.TP = 3;
			TP3.Instruments = LVInstruments.OSCILLOSCOPE;

			LVTestPoint TP4 = (LVTestPoint)this.GetObject("TestPoint_5");
			TP4.TP = 4;
			TP4.Instruments = LVInstruments.OSCILLOSCOPE;

			LVTestPoint TP5 = (LVTestPoint)this.GetObject("TestPoint_6");
			TP5.TP = 5;
			TP5.Instruments = LVInstruments.OSCILLOSCOPE;

			base.PrepareTps();
		}

		protected override void DrawingContextMenuPop(Object sender, EventArgs e)
		{
			base.DrawingContextMenuPop(sender, e);
			string contextMenuCode;
			contextMenuCode = "Always";
			bool bAddDefault;
			bAddDefault = true;

			// Builds a comma-separated list of codes from contextMenu.Codes. For example,
			// right-clicking a probe over CIRCLE_3 gives "Always, Probes, Frequency". Default is
			// added only when neither a probe nor CIRCLE_3 was hit.
			if(((LVContextMenuPopEventArgs) e).ProbeId != -1)
			{	
				// probe
				contextMenuCode += ", Probes";
				bAddDefault = false;
			}

			for(int i=0; i<(((LVContextMenuPopEventArgs)e).ObjectId.Length); i++)
			{
				if(((LVContextMenuPopEventArgs) e).ObjectId[i] == "CIRCLE_3")
				{
					contextMenuCode += ", Frequency";
					bAddDefault = false;
				}
			}
			if(bAddDefault)
			{
				contextMenuCode += ", Default";
			}
			contextMenu.SetCode(contextMenuCode);
		}

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			
			// Only the Frequency item is handled here; every other item goes to the base handler.
			if(((LVModuleMenuEventArgs) e).Id == "Frequency"){
				this.frequencyForm.Show();
			} 
			else
			{
				base.MenuItemClick(sender, e);
			}
		}

		private void InteractiveMouseClick(Object sender, EventArgs e)
		{
			switch(((LVInteractionEventArgs) e).ID)
			{
				case "RECTANGLE_10":
					// Only a left click flips setting 4 between On and Off; relabelling is left to
					// OnSettingChanged, which is subscribed to this setting.
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left &&((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						if((OnOffEnum)((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[4].Value == OnOffEnum.On)
						{
							((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[4].Value = OnOffEnum.Off;
						}
						else
						{
							((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[4].Value = OnOffEnum.On;
						}
					}
					break;
				case "CIRCLE_3":
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left &&((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						this.frequencyForm.Show();
					}
					break;
			}
		}

		/// <summary>
		/// Makes the module form the owner of the frequency form, which requires the current
		/// module's ModuleForm to be an EyeModuleForm.
		/// </summary>
		private void OnLoad(Object sender, System.EventArgs e)
		{
			((EyeModuleForm)((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).ModuleForm).AddOwnedForm(frequencyForm);
		}
	
		private void frequencyForm_ValueChanged(KnobButtonEventArgs e)
		{
			// Writes setting 3 only when the knob value differs from it, so a value that already
			// matches, such as one just pushed in by OnSettingChanged, is not written back.
			if((int)((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[3].Value != (int)e.Value)
			{
				((CyriNiaModule)(((MelvoTo)CyriNia.MelvoTo.GetApp()).CurrentModule)).Settings[3].Value = (int)e.Value;
			}
		}

		public System.Resources.ResourceManager GetRessMgr()
		{
			// Uses the executing assembly, the same assembly passed to every GetText call in this
			// class.
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
	}
}
