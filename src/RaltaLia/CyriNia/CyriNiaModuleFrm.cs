/*
 * Main module window that hosts drawing documents in a dock panel, plus a floating probe toolbar,
 * an optional generator settings panel, menus, a toolbar and a status bar. Menu clicks are routed
 * by string ID and toolbar clicks by button Tag. Both paths end in the same reset, view-mode, zoom
 * and instrument-start methods. Drawing documents are registered through AddDrawingDocument, which
 * wires their probe events back to the probe toolbar and hands TP documents the fifteen-entry
 * probe image array built by LoadProbes in the constructor. Probe toolbar events fan out to the
 * active TP document or to every TP document, and a language change event retranslates the status
 * bar, about dialog and tooltips.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Diagnostics;

using WeifenLuo.WinFormsUI.Docking;
using RaltaLia;
using RaltaLia.Instruments.LVScope;
using RaltaLia.Instruments.MelvaVan;
using RaltaLia.Instruments.LVTrms;
using RaltaLia.Instruments.LVLogicAnalyser;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Util;
using RaltaLia.Acq.Rtm;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// Summary description for CyriNiaModuleFrm.
	/// </summary>
	public class CyriNiaModuleFrm : LVModuleForm
	{
		#region Attributes
		/// <summary>
		/// Menu and toolbar are wired in InitializeComponent. Menu items get string IDs from
		/// mIdProvider, and OnMenuItemClick matches on those IDs. Toolbar buttons carry a Tag
		/// string, and OnToolBarButtonClick matches on that.
		/// </summary>
		protected LVModuleMenu	mMainMenu;
		protected LVToolBar		mToolBar;
		protected System.Windows.Forms.ToolBarButton	mTBBtnPan;
		protected System.Windows.Forms.ToolBarButton	mTBBtnZoom;
		protected System.Windows.Forms.ToolBarButton mTBBtnZoomBox;
		private System.Windows.Forms.ToolBarButton mTBBtnScope;
		private System.Windows.Forms.ToolBarButton mTBBtnSpectrum;
		private System.Windows.Forms.ToolBarButton mTBBtnTrms;
		protected System.Windows.Forms.ToolBarButton mTBBtnLogicA;
		protected System.Windows.Forms.ToolBarButton mTBSeparator2;
		protected System.Windows.Forms.ToolBarButton mTBBtnHome;
		protected System.Windows.Forms.ToolBarButton mTBBtnPreviousZoom;
		protected System.Windows.Forms.ToolBarButton mTBSeparator3;
		protected System.Windows.Forms.ToolBarButton mTBBtnProbe;
		protected System.Windows.Forms.ImageList	mTBImageList;
		protected DockPanel				mDockPanel;
		protected LVIdPropertyProvider	mIdProvider;
		protected LVStatusBar			mStatusBar;
		protected StatusBarPanel		mPanelInfo;
		protected StatusBarPanel		mPanelIpRtm;
		protected StatusBarPanel		mPanelCon;
		protected LVLanguagePropertyProvider mLanguageProvider;
		private System.ComponentModel.IContainer	components;
		/// <summary>
		/// Last connection mode and address passed to SetStatusBarText, kept so
		/// LVLanguage_Translate can redraw the status bar panels in the new language without the
		/// caller supplying them again.
		/// </summary>
		protected ModuleConnectionMode	mConnectionMode;
		protected string				mIpRtm;
		protected MenuItem				fileMenuItem;
		protected MenuItem				restoreMenuItem;
		protected MenuItem				exitMenuItem;
		protected MenuItem				viewMenuItem;
		protected MenuItem				homeMenuItem;
		protected MenuItem				PreviousViewMenuItem;
		protected MenuItem				StatusbarMenuItem;
		protected MenuItem				InstrumentPBMenuItem;
		protected MenuItem				SettingsMenuItem;
		protected MenuItem				DiagramsMenuItem;
		protected MenuItem				viewModeMenuItem;
		protected MenuItem				panMenuItem;
		protected MenuItem				zoomMenuItem;
		protected MenuItem				zoomWindowMenuItem;
		protected MenuItem				toolsMenuItem;
		protected MenuItem				faultsMenuItem;
		protected MenuItem				optionsMenuItem;
		protected MenuItem				rtmAdminMenuItem;
		protected MenuItem				helpMenuItem;
		protected MenuItem				contentMenuItem;
		protected MenuItem				aboutMenuItem;
		protected MenuItem				instrumentsMenuItem;
		protected MenuItem separatorMenuItem1;
		protected MenuItem separatorMenuItem2;
		protected MenuItem separatorMenuItem3;
		protected MenuItem separatorMenuItem4;
		/// <summary>
		/// Static and therefore shared by every instance of the form; the constructor reads it once
		/// to decide whether to create the generator settings panel, so it must be set through the
		/// GeneratorCombination property before the form is constructed to have any effect.
		/// </summary>
		protected static GeneratorCombination generators = GeneratorCombination.BOTH;
		protected MenuItem funcGenMenuItem;
		protected MenuItem scopeMenuItem;
		protected MenuItem spectrumMenuItem;
		protected MenuItem trmsMenuItem;
		protected MenuItem LogicAMenuItem;
		private System.Windows.Forms.MenuItem separatorMenuItem5;
		private System.Windows.Forms.MenuItem mMenuItemLogoZallevia;
		private System.Windows.Forms.MenuItem homepageMenuItem;
		private System.Windows.Forms.MenuItem supportMenuItem;
		private System.Windows.Forms.MenuItem separatorMenuItem6;
		private System.Windows.Forms.MenuItem updateMenuItem;
		private System.Windows.Forms.MenuItem separatorMenuItem7;
		protected LVAboutForm mAboutForm;
		protected CyriNiaOptionsDlg optionsForm;
		#endregion

		#region DrawingDocs
		/// <summary>
		/// Number of probe slots; it sizes the probes array filled by LoadProbes (indexes 0 to 14)
		/// and bounds the loop in ResetSystem that deletes probes 0 to 14 from each TP document.
		/// </summary>
		private const int QTY_PROBES = 15;

		/// <summary>
		/// Every document passed to AddDrawingDocument, in insertion order; the DrawingDocs and
		/// TpDrawingDocs properties and the Current* lookups all read from this list, and Dispose
		/// clears it.
		/// </summary>
		private System.Collections.ArrayList drawingDocs = new System.Collections.ArrayList();

		/// <summary>
		/// Adds a drawing document to the form.
		/// </summary>
		/// <param name="doc">Drawing document to add to the form.</param>
		protected void AddDrawingDocument(LVDrawingDocument doc)
		{
			// The document is stored before its probe event is hooked, so later mode changes and
			// probe fan-outs that go through DrawingDocs or TpDrawingDocs include it.
			drawingDocs.Add(doc);
			// When a panel raises ReplaceProbeInToolBar, PanelControl_ReplaceProbeInToolBar
			// undocks that probe ID in the floating probe toolbar, keeping the toolbar in step
			// with probes placed on the drawing.
			doc.PanelControl.ReplaceProbeInToolBar+= new EventHandler(PanelControl_ReplaceProbeInToolBar);
			// Only TP documents receive the probes array; it is built by LoadProbes in the
			// constructor, so it is already filled by the time any document can be added.
			if(doc is LVTpDrawingDocument)
				((LVTpDrawingDocument)doc).LoadProbes(probes);
		}

		/// <summary>
		/// Gets an array containing the drawing documents.
		/// </summary>
		protected LVDrawingDocument[] DrawingDocs{
			// Builds a new typed array from the list on each read, so callers iterate a snapshot
			// and adding documents meanwhile does not disturb their loop.
			get{return (LVDrawingDocument[])(drawingDocs.ToArray(typeof(LVDrawingDocument)));}
		}

		/// <summary>
		/// Gets an array containing the TP drawing documents.
		/// </summary>
		protected LVTpDrawingDocument[] TpDrawingDocs{
			// Uses two passes over the list: the first counts TP documents to size the array
			// exactly, the second copies them in list order. For example, a list holding a plain
			// document, a TP document and another TP document gives a two-element array of the two
			// TP documents.
			get{
				LVTpDrawingDocument[]	tpDocs;
				int						idx = 0;
				int	 i=0;

				for(int n = 0; n<drawingDocs.Count; n++)
					if(drawingDocs[n] is LVTpDrawingDocument )
						idx++;

				tpDocs = new LVTpDrawingDocument[idx];
				for(int n=0; n<drawingDocs.Count; n++)
					if(drawingDocs[n] is LVTpDrawingDocument ){
						tpDocs[i] = (LVTpDrawingDocument)drawingDocs[n];
						i++;
					}
			
				return tpDocs;
			}
		}

		/// <summary>
		/// Gets or sets current <see cref="LVDrawingDocument"> drawing document</see>
		/// </summary>
		protected LVDrawingDocument CurrentDrawingDoc{
			// Returns the first document in insertion order whose IsActiveDocument is true, or
			// null when the list is empty or none is active; every caller in this form checks for
			// null before using the result.
			get{
                LVDrawingDocument[] docs = DrawingDocs;
                for (int i = 0; i < docs.Length; i++)
                {
                    if (docs[i].IsActiveDocument)
                    {
                        return docs[i];
                    }
                }
				return null;
			}
		}

		/// <summary>
		/// Gets the Current LVTpDrawingDocument
		/// </summary>
		protected LVTpDrawingDocument CurrentTpDrawingDoc{
			// Same search as CurrentDrawingDoc but limited to TP documents, so it returns null
			// when the active document is not a TP document; probeToolBar_ProbeClicked relies on
			// that null to ignore clicks.
			get{
                LVTpDrawingDocument[] docs = TpDrawingDocs;
                for (int i = 0; i < docs.Length; i++)
                {
                    if (docs[i].IsActiveDocument)
                    {
                        return docs[i];
                    }
                }
				return null;
			}

		}

		#endregion DrawingDocs

		#region Probe Toolbar
		/// <summary>
		/// Floating tool window created in the constructor and registered as an owned form. It
		/// stays null when MelvoTo.GetApp() returns null at construction time.
		/// </summary>
		private LVProbeToolBar probeToolBar;
		/// <summary>
		/// Created only when the static generator combination is not NONE and the application
		/// object exists; every use in this form checks it for null.
		/// </summary>
		protected GeneratorSettingsPanel generatorSettingsPanel;

		// Traceur 1
		protected Bitmap probe1Bmp;
		/// <summary>
		/// Each probe has a normal and a selected bitmap loaded by LoadProbeToolBar; only the
		/// normal bitmaps are passed to the probe toolbar there, while the pairs used on drawings
		/// are built separately by LoadProbes.
		/// </summary>
		protected Bitmap selectedProbe1Bmp;

		// Traceur 2
		protected Bitmap probe2Bmp;
		protected Bitmap selectedProbe2Bmp;
		
		// Traceur E
		protected Bitmap probeEBmp;
		protected Bitmap selectedProbeEBmp;
		
		// Traceur SPAN
		protected Bitmap spectrumProbeBmp;
		protected Bitmap selectedSpectrumProbeBmp;
		
		// Traceur TRMS
		protected Bitmap trmsProbeBmp;
		protected Bitmap selectedTrmsProbeBmp;
		
		// Traceur LA (voies 0 à 7)
		protected Bitmap lAProbe0Bmp;
		protected Bitmap selLAProbe0Bmp;
		
		protected Bitmap lAProbe1Bmp;
		protected Bitmap selLAProbe1Bmp;
		
		protected Bitmap lAProbe2Bmp;
		protected Bitmap selLAProbe2Bmp;
		
		protected Bitmap lAProbe3Bmp;
		protected Bitmap selLAProbe3Bmp;
		
		protected Bitmap lAProbe4Bmp;
		protected Bitmap selLAProbe4Bmp;
		
		protected Bitmap lAProbe5Bmp;
		protected Bitmap selLAProbe5Bmp;
		
		protected Bitmap lAProbe6Bmp;
		protected Bitmap selLAProbe6Bmp;
		
		protected Bitmap lAProbe7Bmp;
		protected Bitmap selLAProbe7Bmp;
		
		protected Bitmap lAProbeCBmp;
		protected Bitmap selLAProbeCBmp;
		
		protected Bitmap lAProbeEBmp;
		protected Bitmap selLAProbeEBmp;
		
		#endregion

		/// <summary>
		/// InitializeComponent must run first because the later steps use mLanguageProvider,
		/// mTBBtnPan and the form Icon that it creates.
		/// </summary>
		public CyriNiaModuleFrm(){
			InitializeComponent();

			// Probe images are loaded unconditionally, before the application check, so the probes
			// array is available to AddDrawingDocument even when the rest of the setup is skipped.
			LoadProbes();
			// When MelvoTo.GetApp() returns null, the generator panel, options dialog, probe
			// toolbar and about form are all left null, and the language event is not subscribed.
			if(MelvoTo.GetApp() != null)
			{
				if(generators!= GeneratorCombination.NONE){
					generatorSettingsPanel = new GeneratorSettingsPanel();
					((Control)generatorSettingsPanel).Text=LVLanguage.GetText("LKEY_27", Assembly.GetExecutingAssembly());
					// Registering the translation ID lets mLanguageProvider retitle the panel on
					// later language changes; the line above only sets the current-language text
					// once.
					mLanguageProvider.SetTranslationID(generatorSettingsPanel, "LKEY_27");
				}

				optionsForm = new CyriNiaOptionsDlg();
				mLanguageProvider.SetTranslationID(optionsForm, "LKEY_74");

				// Pan is the initial view mode; the matching menu check and the documents' mode
				// are not set here, only the toolbar button state.
				mTBBtnPan.Pushed = true;
				probeToolBar=new LVProbeToolBar();
				AddOwnedForm(probeToolBar);

				mAboutForm = new LVAboutForm();
				mAboutForm.HelpNamespace = LVForm.GetProgramFilesX86Dir() + @"\Zallevia Didactic\Helps\LVCT0.chm";
				mAboutForm.HelpNavigator = HelpNavigator.Topic;
				mAboutForm.HelpKeyword = @"Html\Help Menu.htm";
				mAboutForm.HelpFileName = "LVCT0.chm";

				mAboutForm.Icon = this.Icon;

				// Fills the about form in the current language before the Translate subscription,
				// so it is correct immediately and again after every later language change.
				TranslateAboutDialog();
				LVLanguage.Translate+= new EventHandler(LVLanguage_Translate);
			}
		}

		/// <summary>
		/// Reset the system for a complete pip
		/// </summary>
		public virtual void ResetSystem(){
			// Clears all fifteen probe slots from every TP document and cancels any probe being
			// dragged. It then resets generator and instrument settings on the current module and
			// refreshes the generator grid so it shows the reset values. The cast to CyriNiaModule
			// throws if the current module is another type.
			LVTpDrawingDocument[] docs = TpDrawingDocs;
			for(int i=0; i<docs.Length; i++){
				for(int probeId=0; probeId<CyriNiaModuleFrm.QTY_PROBES; probeId++)
					docs[i].PanelControl.DeleteProbe(probeId);
				docs[i].PanelControl.ReleaseDragingProbe();
			}
			// Reset the generator settings of the module.
			((CyriNiaModule)MelvoTo.GetApp().CurrentModule).InitGeneratorSettings();
			MelvoTo.GetApp().CurrentModule.ResetInstrumentsSettings();
			if(generatorSettingsPanel!= null)
				generatorSettingsPanel.RefreshGrid();
		}

		/// <summary>
		/// Clears the document list and disposes the generator panel whether or not disposing is
		/// true; the designer container is only disposed on the explicit disposing path.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			drawingDocs.Clear();
			disposePanel();
			if(disposing)
				if(components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Translates the contents of the about form.
		/// </summary>
		protected void TranslateAboutDialog(){
			// Pulls title and name text for the about form from the translation table, then
			// version and year values from the application settings. The casts to float and int
			// throw if those settings hold other types.
			this.mAboutForm.Title = LVLanguage.GetText("LKEY_79", Assembly.GetExecutingAssembly());
			this.mAboutForm.SoftName = LVLanguage.GetText("LKEY_80", Assembly.GetExecutingAssembly());
			CyriNiaSettings settings = (CyriNiaSettings)MelvoTo.GetApp().Settings;
			// Format "0.0#" always shows one decimal and at most two: a version of 3 becomes
			// "3.0", 3.5 becomes "3.5", and 3.25 becomes "3.25".
			this.mAboutForm.Version = ((float)settings[CyriNiaSettings.Setting.Version].Value).ToString("0.0#");
			int fromYear = (int)settings[CyriNiaSettings.Setting.FromYear].Value;
			int toYear = (int)settings[CyriNiaSettings.Setting.ToYear].Value;

			// A negative FromYear means only ToYear is shown. Otherwise the text is FromYear, a
			// comma and a space, then ToYear.
			if(fromYear < 0)
				this.mAboutForm.Year = toYear.ToString();
			else
				this.mAboutForm.Year = fromYear.ToString()+", "+toYear.ToString();
		}

		/// <summary>
		/// Loads the probes of the probe toolbar.
		/// </summary>
		/// <param name="instruments">Indicates the instruments for which probes will be loaded.</param>
		protected virtual void LoadProbeToolBar(LVInstruments instruments)
		{
			// Reused for every resource; each Bitmap is built from the stream returned by
			// GetManifestResourceStream, which returns null when a resource name is not found in
			// the assembly.
			Stream			imgStream = null;

			probeToolBar.HelpNamespace = LVForm.GetProgramFilesX86Dir() + @"\Zallevia Didactic\Helps\LVCT0.chm";
			probeToolBar.HelpNavigator = HelpNavigator.Topic;
			probeToolBar.HelpKeyword = @"Html\Probes bar.htm";
			probeToolBar.HelpFileName = "LVCT0.chm";
			// The three toolbar events are subscribed here on every call, so calling this method
			// more than once attaches the handlers again and they will run once per subscription.
			probeToolBar.ProbeClicked+= new EventHandler(probeToolBar_ProbeClicked);
			probeToolBar.ReleaseCurrentProbe+= new EventHandler(probeToolBar_ReleaseCurrentProbe);
			probeToolBar.ProbeDoubleClicked+= new EventHandler(probeToolBar_ProbeDoubleClicked);

			#region Canal 1
			// LVInstruments is tested as a bit set: each block runs when its flag is set in the
			// argument. For example, passing OSCILLOSCOPE combined with TRMS adds the three scope
			// probes and then the TRMS probe, four toolbar entries in all.
			if((instruments & LVInstruments.OSCILLOSCOPE)>0){
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.Probe1.ico");
				probe1Bmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedProbe1.ico");
				selectedProbe1Bmp = new Bitmap(imgStream);

				// Traceur 2
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.Probe2.ico");
				probe2Bmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedProbe2.ico");
				selectedProbe2Bmp = new Bitmap(imgStream);

				// Traceur E
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.ProbeE.ico");
				probeEBmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedProbeE.ico");
				selectedProbeEBmp = new Bitmap(imgStream);

				// Toolbar order is scope 1, scope 2, scope E, then spectrum, TRMS and the ten
				// logic-analyser probes. When every flag is set this matches the order of the
				// probes array built in LoadProbes.
				probeToolBar.AddProbe(probe1Bmp, LVInstruments.OSCILLOSCOPE);
				probeToolBar.AddProbe(probe2Bmp, LVInstruments.OSCILLOSCOPE);
				probeToolBar.AddProbe(probeEBmp, LVInstruments.OSCILLOSCOPE);
			}
			#endregion


			#region Traceur SPAN
			if((instruments & LVInstruments.SPECTRUM_ANALYZER)>0){
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SpectrumProbe.ico");
				spectrumProbeBmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedSpectrumProbe.ico");
				selectedSpectrumProbeBmp = new Bitmap(imgStream);

				probeToolBar.AddProbe(spectrumProbeBmp, LVInstruments.SPECTRUM_ANALYZER);
			}
			#endregion

			#region Traceur TRMS
			if((instruments & LVInstruments.TRMS )>0){
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.TrmsProbe.ico");
				trmsProbeBmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedTrmsProbe.ico");
				selectedTrmsProbeBmp = new Bitmap(imgStream);

				probeToolBar.AddProbe(trmsProbeBmp, LVInstruments.TRMS);
			}
			#endregion

			#region Logic Analyser
			// Logic analyser probes are channels 0 to 7 followed by the C and E probes, ten
			// entries in total, added to the toolbar in that order below.
			if((instruments & LVInstruments.LOGIC_ANALYSER )>0){
				// Voie 0
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.LAProbe0.ico");
				lAProbe0Bmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedLAProbe0.ico");
				selLAProbe0Bmp = new Bitmap(imgStream);
			
				// Voie 1
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.LAProbe1.ico");
				lAProbe1Bmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedLAProbe1.ico");
				selLAProbe1Bmp = new Bitmap(imgStream);
			
				// Voie 2
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.LAProbe2.ico");
				lAProbe2Bmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedLAProbe2.ico");
				selLAProbe2Bmp = new Bitmap(imgStream);
			
				// Voie 3
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.LAProbe3.ico");
				lAProbe3Bmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedLAProbe3.ico");
				selLAProbe3Bmp = new Bitmap(imgStream);
			
				// Voie 4
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.LAProbe4.ico");
				lAProbe4Bmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedLAProbe4.ico");
				selLAProbe4Bmp = new Bitmap(imgStream);
			
				// Voie 5
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.LAProbe5.ico");
				lAProbe5Bmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedLAProbe5.ico");
				selLAProbe5Bmp = new Bitmap(imgStream);
			
				// Voie 6
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.LAProbe6.ico");
				lAProbe6Bmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedLAProbe6.ico");
				selLAProbe6Bmp = new Bitmap(imgStream);
			
				// Voie 7
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.LAProbe7.ico");
				lAProbe7Bmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedLAProbe7.ico");
				selLAProbe7Bmp = new Bitmap(imgStream);
			
				// Traceur LA (floating)
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.LAProbeC.ico");
				lAProbeCBmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedLAProbeC.ico");
				selLAProbeCBmp = new Bitmap(imgStream);
			
				// Traceur LA (external clock)
				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.LAProbeE.ico");
				lAProbeEBmp = new Bitmap(imgStream);

				imgStream = typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
					"RaltaLia.CyriNia.Resources.SelectedLAProbeE.ico");
				selLAProbeEBmp = new Bitmap(imgStream);
			

				probeToolBar.AddProbe(lAProbe0Bmp, LVInstruments.LOGIC_ANALYSER);
				probeToolBar.AddProbe(lAProbe1Bmp, LVInstruments.LOGIC_ANALYSER);
				probeToolBar.AddProbe(lAProbe2Bmp, LVInstruments.LOGIC_ANALYSER);
				probeToolBar.AddProbe(lAProbe3Bmp, LVInstruments.LOGIC_ANALYSER);
				probeToolBar.AddProbe(lAProbe4Bmp, LVInstruments.LOGIC_ANALYSER);
				probeToolBar.AddProbe(lAProbe5Bmp, LVInstruments.LOGIC_ANALYSER);
				probeToolBar.AddProbe(lAProbe6Bmp, LVInstruments.LOGIC_ANALYSER);
				probeToolBar.AddProbe(lAProbe7Bmp, LVInstruments.LOGIC_ANALYSER);
				probeToolBar.AddProbe(lAProbeCBmp, LVInstruments.LOGIC_ANALYSER);
				probeToolBar.AddProbe(lAProbeEBmp, LVInstruments.LOGIC_ANALYSER);
			}
			#endregion

		}
	
		#region Probes
		/// <summary>
		/// Fifteen probe image definitions shared by every TP document through AddDrawingDocument.
		/// The index of each entry is the probe ID used by DeleteProbe in ResetSystem and the
		/// double-click handler.
		/// </summary>
		private LVInteractiveDisplayPanel.LVProbeImage[] probes;
		/// <summary>
		/// Fills slots 0 to 2 with the three oscilloscope probes (BNC end, clip grab) and slot 3
		/// with the spectrum probe (wire end, no grab). Slot 4 gets the TRMS probe (no end, banana
		/// grab), and slots 5 to 14 get the logic-analyser channels 0 to 7, C and E, all with
		/// LABLead end and LAPin grab.
		/// </summary>
		private void LoadProbes()
		{
			probes = new LVInteractiveDisplayPanel.LVProbeImage[QTY_PROBES];
			

			Bitmap iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.Probe1.ico"));
			Bitmap iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedProbe1.ico"));
			// Each slot repeats the same pattern: load the normal and selected bitmaps, set the
			// instrument, then build the LVProbeImage with that slot's end and grab styles.
			LVInstruments instr = LVInstruments.OSCILLOSCOPE;

			probes[0] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.BNC,
				LVInteractiveDisplayPanel.ProbeGrab.Clip,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.Probe2.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedProbe2.ico"));
			instr = LVInstruments.OSCILLOSCOPE;

			probes[1] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.BNC,
				LVInteractiveDisplayPanel.ProbeGrab.Clip,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.ProbeE.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedProbeE.ico"));
			instr = LVInstruments.OSCILLOSCOPE;

			probes[2] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.BNC,
				LVInteractiveDisplayPanel.ProbeGrab.Clip,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SpectrumProbe.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedSpectrumProbe.ico"));
			instr = LVInstruments.SPECTRUM_ANALYZER;

			probes[3] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.Wire,
				LVInteractiveDisplayPanel.ProbeGrab.None,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.TrmsProbe.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedTrmsProbe.ico"));
			instr = LVInstruments.TRMS;

			probes[4] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.None,
				LVInteractiveDisplayPanel.ProbeGrab.Banana,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.LAProbe0.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedLAProbe0.ico"));
			instr = LVInstruments.LOGIC_ANALYSER;

			probes[5] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.LABLead,
				LVInteractiveDisplayPanel.ProbeGrab.LAPin,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.LAProbe1.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedLAProbe1.ico"));
			instr = LVInstruments.LOGIC_ANALYSER;

			probes[6] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.LABLead,
				LVInteractiveDisplayPanel.ProbeGrab.LAPin,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.LAProbe2.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedLAProbe2.ico"));
			instr = LVInstruments.LOGIC_ANALYSER;

			probes[7] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.LABLead,
				LVInteractiveDisplayPanel.ProbeGrab.LAPin,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.LAProbe3.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedLAProbe3.ico"));
			instr = LVInstruments.LOGIC_ANALYSER;

			probes[8] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.LABLead,
				LVInteractiveDisplayPanel.ProbeGrab.LAPin,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.LAProbe4.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedLAProbe4.ico"));
			instr = LVInstruments.LOGIC_ANALYSER;

			probes[9] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.LABLead,
				LVInteractiveDisplayPanel.ProbeGrab.LAPin,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.LAProbe5.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedLAProbe5.ico"));
			instr = LVInstruments.LOGIC_ANALYSER;

			probes[10] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.LABLead,
				LVInteractiveDisplayPanel.ProbeGrab.LAPin,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.LAProbe6.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedLAProbe6.ico"));
			instr = LVInstruments.LOGIC_ANALYSER;

			probes[11] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.LABLead,
				LVInteractiveDisplayPanel.ProbeGrab.LAPin,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.LAProbe7.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedLAProbe7.ico"));
			instr = LVInstruments.LOGIC_ANALYSER;

			probes[12] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.LABLead,
				LVInteractiveDisplayPanel.ProbeGrab.LAPin,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.LAProbeC.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedLAProbeC.ico"));
			instr = LVInstruments.LOGIC_ANALYSER;

			probes[13] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.LABLead,
				LVInteractiveDisplayPanel.ProbeGrab.LAPin,
				instr);
			
			iBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.LAProbeE.ico"));
			iSelBmp = new Bitmap(
				typeof(CyriNiaModuleFrm).Assembly.GetManifestResourceStream(
				"RaltaLia.CyriNia.Resources.SelectedLAProbeE.ico"));
			instr = LVInstruments.LOGIC_ANALYSER;

			probes[14] = new LVInteractiveDisplayPanel.LVProbeImage(iBmp, 
				iSelBmp,
				LVInteractiveDisplayPanel.ProbeEnd.LABLead,
				LVInteractiveDisplayPanel.ProbeGrab.LAPin,
				instr);
			
		}
		/// <summary>
		/// A click on a toolbar probe starts dragging it on the active TP document only; when no TP
		/// document is active the click is ignored. The cast to LVProbeEventArgs throws if the
		/// toolbar raises the event with another argument type.
		/// </summary>
		private void probeToolBar_ProbeClicked(object sender, System.EventArgs e)
		{
			LVTpDrawingDocument doc = CurrentTpDrawingDoc;
			if(doc!= null)
				doc.DragProbe(((LVProbeEventArgs)e).ID);
		}
		/// <summary>
		/// Cancels any drag in every TP document, not just the active one, because the drag may
		/// have started in a document that is no longer active.
		/// </summary>
		private void probeToolBar_ReleaseCurrentProbe(object sender, System.EventArgs e)
		{
			LVTpDrawingDocument[] docs = TpDrawingDocs;
			foreach(LVTpDrawingDocument doc in docs)
				doc.PanelControl.ReleaseDragingProbe();
		}
		/// <summary>
		/// A double-click removes that probe ID from every TP document and ends any drag in each,
		/// so the probe disappears from all drawings at once.
		/// </summary>
		private void probeToolBar_ProbeDoubleClicked(object sender, System.EventArgs e)
		{
			LVTpDrawingDocument[] docs = TpDrawingDocs;
			for(int i=0; i<docs.Length; i++){
				docs[i].PanelControl.DeleteProbe(((LVProbeEventArgs)e).ID);
				docs[i].PanelControl.ReleaseDragingProbe();
			}
		}
		/// <summary>
		/// Raised by a document's panel through the subscription made in AddDrawingDocument; it
		/// undocks the matching probe ID in the floating toolbar.
		/// </summary>
		private void PanelControl_ReplaceProbeInToolBar(object sender, System.EventArgs e)
		{
			probeToolBar.UnDockProbe(((LVProbeEventArgs)e).ID);
		}

		#endregion

		/// <summary>
		/// The ID comes from mIdProvider, matching the strings given to SetId in
		/// InitializeComponent. Unknown IDs fall through to the base class. Any exception thrown by
		/// a handler is caught and shown in a message box, so a failing action does not end the
		/// application.
		/// </summary>
		protected override void OnMenuItemClick(object sender, System.EventArgs e) 
		{
			string iId = ((LVModuleMenuEventArgs)e).Id;

			try{
				switch(iId)
				{
					case("File.New"):
						ResetSystem();
						break;

					case("File.Exit"):
						this.Close();
						break;

					case("View.StatusBar"):
						// Simple toggle: hides the status bar if shown, shows it if hidden.
						// OnMenuPopUp later mirrors the new state into the menu check.
						if(mStatusBar.Visible){
							mStatusBar.Visible = false;		
						}
						else{ 
							mStatusBar.Visible= true;		
						}
						break;
					case("View.InstrumentProbeBar"):
						// Toggles the floating probe toolbar; the toolbar button tagged "Probe"
						// only shows it, so the menu is the way to hide it.
						if(probeToolBar.Visible)
							probeToolBar.Hide();
						else
							probeToolBar.Show();
						break;

					// Does nothing when the generator panel was never created, which happens when
					// the generator combination was NONE at construction.
					case("View.FuncGenSettings"):
						if(generatorSettingsPanel!= null)
							if(!generatorSettingsPanel.IsHidden)
								generatorSettingsPanel.Hide();
							else generatorSettingsPanel.Show();
						break;

					case("View.Home"):
						// Home refits the active document's drawing, and Previous View asks the
						// same document to step back. Both do nothing when no document is active.
						if(CurrentDrawingDoc!= null)
							CurrentDrawingDoc.AutoFitDrawing();
						break;

					case("View.PreviousView"):
						if(CurrentDrawingDoc != null)
							CurrentDrawingDoc.PreviousView();
						break;

					case("View.Mode.PanSelect"):
						SetPanMode();
						break;

					case("View.Mode.Zoom"):
						SetZoomMode();
						break;

					case("View.Mode.ZoomWindow"):
						SetZoomWindowMode();
						break;

					case("Instruments.Oscilloscope"):
						StartScope();
						break;

					case("Instruments.Spectrum"):
						StartSpectrum();
						break;

					case("Instruments.TRMS"):
						StartTrms();
						break;

					case("Instruments.LogicAnalyser"):
						StartLogicAnalyser();
						break;

					case("Tools.SoltaDexistrator"):
						MelvoTo.GetApp().StartRtmAdmin();
						break;

					case("Tools.Options"):
						optionsForm.ShowDialog();
						break;

					case("Help.ContentAndIndex"):
						// Opens the help file named by the help provider's namespace, which
						// InitializeComponent set to the compiled help file under the program
						// files folder.
						Help.ShowHelp(this, mHelpProvider.HelpNamespace);
						break;

					case("Help.AboutCyriNia"):
						mAboutForm.ShowDialog();
						break;

					case("Help.HomePage"):
						MelvoTo.GetApp().OpenBrowser("http://www.vendor.example");
						break;

					case("Help.ContactTechSupport"):
						MelvoTo.GetApp().OpenEmailClient(
							"support@vendor.example",
							null,
							null,
							LVLanguage.GetText("LKEY_125", Assembly.GetExecutingAssembly()),
							LVLanguage.GetText("LKEY_126", Assembly.GetExecutingAssembly()));
						break;

					case("Help.Update"):
						// Product name and version are read from the version resource of this
						// assembly's file and passed to the update check.
						FileVersionInfo fileVersions = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
						LVSoftwareUpdater.CheckForUpdate(true, fileVersions.ProductName, fileVersions.ProductVersion);
						break;

					case("View.Settings"):
						break;

					default:
						base.OnMenuItemClick (sender, e);
						break;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Runs when a menu is about to open; only for the View menu it syncs the check marks of
		/// the generator, probe bar and status bar items with the actual visibility of those
		/// windows, since the toggles in OnMenuItemClick do not update the checks themselves.
		/// </summary>
		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			if(((LVModuleMenuEventArgs)e).Id == "View")
			{
				// Assignation du check sur le menu Generator Settings
				if(generatorSettingsPanel!= null)
					if(generatorSettingsPanel.IsHidden)
						funcGenMenuItem.Checked = false;
					else funcGenMenuItem.Checked = true;

				// Assignation du check sur le menu Instrument ProbeBar	
				if(probeToolBar.Visible)
					InstrumentPBMenuItem.Checked = true;
				else
					InstrumentPBMenuItem.Checked = false;

				// Assignation du check sur le menu Status Bar		
				if(mStatusBar.Visible)
					StatusbarMenuItem.Checked = true;
				else
					StatusbarMenuItem.Checked = false;
			}
		}
		#region ModuleFrm Code
		/// <summary>
		/// Builds menus, toolbar, dock panel and status bar. Each clickable menu item gets a string
		/// ID for OnMenuItemClick and a translation ID for mLanguageProvider. Each toolbar button
		/// gets a Tag for OnToolBarButtonClick and an index into mTBImageList. It also subscribes
		/// Closing and Resize. The form is an MDI container and starts maximized.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyriNiaModuleFrm));
			WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
			WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
			WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
			WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			mMainMenu = new RaltaLia.Windows.Forms.LVModuleMenu();
			this.mIdProvider = new RaltaLia.Windows.Forms.LVIdPropertyProvider(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.restoreMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.viewMenuItem = new System.Windows.Forms.MenuItem();
			this.homeMenuItem = new System.Windows.Forms.MenuItem();
			this.PreviousViewMenuItem = new System.Windows.Forms.MenuItem();
			this.separatorMenuItem1 = new System.Windows.Forms.MenuItem();
			this.StatusbarMenuItem = new System.Windows.Forms.MenuItem();
			this.InstrumentPBMenuItem = new System.Windows.Forms.MenuItem();
			this.funcGenMenuItem = new System.Windows.Forms.MenuItem();
			this.SettingsMenuItem = new System.Windows.Forms.MenuItem();
			this.separatorMenuItem2 = new System.Windows.Forms.MenuItem();
			this.DiagramsMenuItem = new System.Windows.Forms.MenuItem();
			this.separatorMenuItem3 = new System.Windows.Forms.MenuItem();
			this.viewModeMenuItem = new System.Windows.Forms.MenuItem();
			this.panMenuItem = new System.Windows.Forms.MenuItem();
			this.zoomMenuItem = new System.Windows.Forms.MenuItem();
			this.zoomWindowMenuItem = new System.Windows.Forms.MenuItem();
			this.toolsMenuItem = new System.Windows.Forms.MenuItem();
			this.faultsMenuItem = new System.Windows.Forms.MenuItem();
			this.optionsMenuItem = new System.Windows.Forms.MenuItem();
			this.separatorMenuItem4 = new System.Windows.Forms.MenuItem();
			this.rtmAdminMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.contentMenuItem = new System.Windows.Forms.MenuItem();
			this.separatorMenuItem5 = new System.Windows.Forms.MenuItem();
			this.homepageMenuItem = new System.Windows.Forms.MenuItem();
			this.supportMenuItem = new System.Windows.Forms.MenuItem();
			this.separatorMenuItem6 = new System.Windows.Forms.MenuItem();
			this.updateMenuItem = new System.Windows.Forms.MenuItem();
			this.separatorMenuItem7 = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.scopeMenuItem = new System.Windows.Forms.MenuItem();
			this.spectrumMenuItem = new System.Windows.Forms.MenuItem();
			this.trmsMenuItem = new System.Windows.Forms.MenuItem();
			this.LogicAMenuItem = new System.Windows.Forms.MenuItem();
			this.mMenuItemLogoZallevia = new System.Windows.Forms.MenuItem();
			this.instrumentsMenuItem = new System.Windows.Forms.MenuItem();
			mToolBar = new RaltaLia.Windows.Forms.LVToolBar();
			this.mTBBtnPan = new System.Windows.Forms.ToolBarButton();
			this.mTBBtnZoom = new System.Windows.Forms.ToolBarButton();
			this.mTBBtnZoomBox = new System.Windows.Forms.ToolBarButton();
			this.mTBSeparator2 = new System.Windows.Forms.ToolBarButton();
			this.mTBBtnHome = new System.Windows.Forms.ToolBarButton();
			this.mTBBtnPreviousZoom = new System.Windows.Forms.ToolBarButton();
			this.mTBSeparator3 = new System.Windows.Forms.ToolBarButton();
			this.mTBBtnProbe = new System.Windows.Forms.ToolBarButton();
			this.mTBBtnScope = new System.Windows.Forms.ToolBarButton();
			this.mTBBtnSpectrum = new System.Windows.Forms.ToolBarButton();
			this.mTBBtnTrms = new System.Windows.Forms.ToolBarButton();
			this.mTBBtnLogicA = new System.Windows.Forms.ToolBarButton();
			this.mTBImageList = new System.Windows.Forms.ImageList(this.components);
			this.mDockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
			this.mLanguageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.mStatusBar = new RaltaLia.Windows.Forms.LVStatusBar();
			this.mPanelInfo = new System.Windows.Forms.StatusBarPanel();
			this.mPanelIpRtm = new System.Windows.Forms.StatusBarPanel();
			this.mPanelCon = new System.Windows.Forms.StatusBarPanel();
			((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).BeginInit();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + @"\Zallevia Didactic\Helps\LVCT0.chm";
			// 
			// mMainMenu
			// 
			mMainMenu.IdProvider = this.mIdProvider;
			this.mMainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.fileMenuItem,
																								  this.viewMenuItem,
																								  this.instrumentsMenuItem,
																								  toolsMenuItem,
																								  this.helpMenuItem,
																								  this.mMenuItemLogoZallevia});
			// 
			// mIdProvider
			// 
			this.mIdProvider.SetId(this.fileMenuItem, "File");
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											 this.restoreMenuItem,
																											 this.exitMenuItem});
			this.fileMenuItem.Text = "&File";
			this.mLanguageProvider.SetTranslationID(this.fileMenuItem, "LKEY_2");
			// 
			// restoreMenuItem
			// 
			this.mIdProvider.SetId(this.restoreMenuItem, "File.New");
			this.restoreMenuItem.Index = 0;
			this.restoreMenuItem.Text = "&Restore Default Settings";
			this.mLanguageProvider.SetTranslationID(this.restoreMenuItem, "LKEY_3");
			// 
			// exitMenuItem
			// 
			this.mIdProvider.SetId(this.exitMenuItem, "File.Exit");
			this.exitMenuItem.Index = 1;
			this.exitMenuItem.Text = "E&xit";
			this.mLanguageProvider.SetTranslationID(this.exitMenuItem, "LKEY_4");
			// 
			// viewMenuItem
			// 
			this.mIdProvider.SetId(this.viewMenuItem, "View");
			this.viewMenuItem.Index = 1;
			this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										 this.homeMenuItem,
																										 this.PreviousViewMenuItem,
																										 this.separatorMenuItem1,
																										 this.StatusbarMenuItem,
																										 this.InstrumentPBMenuItem,
																										 this.funcGenMenuItem,
																										 this.SettingsMenuItem,
																										 this.separatorMenuItem2,
																										 this.DiagramsMenuItem,
																										 this.separatorMenuItem3,
																										 this.viewModeMenuItem});
			this.viewMenuItem.Text = "&View";
			this.mLanguageProvider.SetTranslationID(this.viewMenuItem, "LKEY_5");
			// 
			// homeMenuItem
			// 
			this.mIdProvider.SetId(this.homeMenuItem, "View.Home");
			this.homeMenuItem.Index = 0;
			this.homeMenuItem.Text = "&Home";
			this.mLanguageProvider.SetTranslationID(this.homeMenuItem, "LKEY_6");
			// 
			// PreviousViewMenuItem
			// 
			this.mIdProvider.SetId(this.PreviousViewMenuItem, "View.PreviousView");
			this.PreviousViewMenuItem.Index = 1;
			this.PreviousViewMenuItem.Text = "&Previous View";
			this.mLanguageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY_7");
			// 
			// separatorMenuItem1
			// 
			this.separatorMenuItem1.Index = 2;
			this.separatorMenuItem1.Text = "-";
			// 
			// StatusbarMenuItem
			// 
			this.mIdProvider.SetId(this.StatusbarMenuItem, "View.StatusBar");
			this.StatusbarMenuItem.Index = 3;
			this.StatusbarMenuItem.Text = "&Status Bar";
			this.mLanguageProvider.SetTranslationID(this.StatusbarMenuItem, "LKEY_8");
			// 
			// InstrumentPBMenuItem
			// 
			this.mIdProvider.SetId(this.InstrumentPBMenuItem, "View.InstrumentProbeBar");
			this.InstrumentPBMenuItem.Index = 4;
			this.InstrumentPBMenuItem.Text = "&Instrument Probe Bar";
			this.mLanguageProvider.SetTranslationID(this.InstrumentPBMenuItem, "LKEY_9");
			// 
			// funcGenMenuItem
			// 
			this.mIdProvider.SetId(this.funcGenMenuItem, "View.FuncGenSettings");
			this.funcGenMenuItem.Index = 5;
			this.funcGenMenuItem.Text = "&Generator Settings";
			this.mLanguageProvider.SetTranslationID(this.funcGenMenuItem, "LKEY_28");
			// 
			// SettingsMenuItem
			// 
			this.mIdProvider.SetId(this.SettingsMenuItem, "View.Settings");
			this.SettingsMenuItem.Index = 6;
			this.SettingsMenuItem.Text = "&Settings";
			this.mLanguageProvider.SetTranslationID(this.SettingsMenuItem, "LKEY_10");
			// 
			// separatorMenuItem2
			// 
			this.separatorMenuItem2.Index = 7;
			this.separatorMenuItem2.Text = "-";
			// 
			// DiagramsMenuItem
			// 
			this.DiagramsMenuItem.Index = 8;
			this.DiagramsMenuItem.Text = "&Diagrams";
			this.mLanguageProvider.SetTranslationID(this.DiagramsMenuItem, "LKEY_11");
			// 
			// separatorMenuItem3
			// 
			this.separatorMenuItem3.Index = 9;
			this.separatorMenuItem3.Text = "-";
			// 
			// viewModeMenuItem
			// 
			this.mIdProvider.SetId(this.viewModeMenuItem, "View.Mode");
			this.viewModeMenuItem.Index = 10;
			this.viewModeMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										 this.panMenuItem,
																										 this.zoomMenuItem,
																										 this.zoomWindowMenuItem});
			this.viewModeMenuItem.Text = "&View Mode";
			this.mLanguageProvider.SetTranslationID(this.viewModeMenuItem, "LKEY_12");
			// 
			// panMenuItem
			// 
			this.mIdProvider.SetId(this.panMenuItem, "View.Mode.PanSelect");
			this.panMenuItem.Index = 0;
			this.panMenuItem.Text = "&Pan / Select";
			this.mLanguageProvider.SetTranslationID(this.panMenuItem, "LKEY_13");
			// 
			// zoomMenuItem
			// 
			this.mIdProvider.SetId(this.zoomMenuItem, "View.Mode.Zoom");
			this.zoomMenuItem.Index = 1;
			this.zoomMenuItem.Text = "&Zoom";
			this.mLanguageProvider.SetTranslationID(this.zoomMenuItem, "LKEY_14");
			// 
			// zoomWindowMenuItem
			// 
			this.mIdProvider.SetId(this.zoomWindowMenuItem, "View.Mode.ZoomWindow");
			this.zoomWindowMenuItem.Index = 2;
			this.zoomWindowMenuItem.Text = "Zoom &Window";
			this.mLanguageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY_15");
			// 
			// toolsMenuItem
			// 
			this.mIdProvider.SetId(toolsMenuItem, "Tools");
			toolsMenuItem.Index = 3;
			toolsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									 faultsMenuItem,
																									 this.optionsMenuItem,
																									 this.separatorMenuItem4,
																									 this.rtmAdminMenuItem});
			toolsMenuItem.Text = "&Tools";
			this.mLanguageProvider.SetTranslationID(toolsMenuItem, "LKEY_17");
			// 
			// faultsMenuItem
			// 
			this.mIdProvider.SetId(faultsMenuItem, "Tools.Faults");
			faultsMenuItem.Index = 0;
			faultsMenuItem.Text = "&Faults...";
			this.mLanguageProvider.SetTranslationID(faultsMenuItem, "LKEY_18");
			// 
			// optionsMenuItem
			// 
			this.mIdProvider.SetId(this.optionsMenuItem, "Tools.Options");
			this.optionsMenuItem.Index = 1;
			this.optionsMenuItem.Text = "&Options...";
			this.mLanguageProvider.SetTranslationID(this.optionsMenuItem, "LKEY_19");
			// 
			// separatorMenuItem4
			// 
			this.separatorMenuItem4.Index = 2;
			this.separatorMenuItem4.Text = "-";
			// 
			// rtmAdminMenuItem
			// 
			this.mIdProvider.SetId(this.rtmAdminMenuItem, "Tools.SoltaDexistrator");
			this.rtmAdminMenuItem.Index = 3;
			this.rtmAdminMenuItem.Text = "&SoltaDexistrator";
			this.mLanguageProvider.SetTranslationID(this.rtmAdminMenuItem, "LKEY_20");
			// 
			// helpMenuItem
			// 
			this.mIdProvider.SetId(this.helpMenuItem, "Help");
			this.helpMenuItem.Index = 4;
			this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										 this.contentMenuItem,
																										 this.separatorMenuItem5,
																										 this.homepageMenuItem,
																										 this.supportMenuItem,
																										 this.separatorMenuItem6,
																										 this.updateMenuItem,
																										 this.separatorMenuItem7,
																										 this.aboutMenuItem});
			this.helpMenuItem.Text = "&Help";
			this.mLanguageProvider.SetTranslationID(this.helpMenuItem, "LKEY_21");
			// 
			// contentMenuItem
			// 
			this.mIdProvider.SetId(this.contentMenuItem, "Help.ContentAndIndex");
			this.contentMenuItem.Index = 0;
			this.contentMenuItem.Text = "&Content and Index...";
			this.mLanguageProvider.SetTranslationID(this.contentMenuItem, "LKEY_22");
			// 
			// separatorMenuItem5
			// 
			this.separatorMenuItem5.Index = 1;
			this.separatorMenuItem5.Text = "-";
			// 
			// homepageMenuItem
			// 
			this.mIdProvider.SetId(this.homepageMenuItem, "Help.HomePage");
			this.homepageMenuItem.Index = 2;
			this.homepageMenuItem.Text = "Visit our Website";
			this.mLanguageProvider.SetTranslationID(this.homepageMenuItem, "VisitOurWebsite");
			// 
			// supportMenuItem
			// 
			this.mIdProvider.SetId(this.supportMenuItem, "Help.ContactTechSupport");
			this.supportMenuItem.Index = 3;
			this.supportMenuItem.Text = "Contact Technical &Support";
			this.mLanguageProvider.SetTranslationID(this.supportMenuItem, "ContactTechnicalSupport");
			// 
			// separatorMenuItem6
			// 
			this.separatorMenuItem6.Index = 4;
			this.separatorMenuItem6.Text = "-";
			// 
			// updateMenuItem
			// 
			this.mIdProvider.SetId(this.updateMenuItem, "Help.Update");
			this.updateMenuItem.Index = 5;
			this.updateMenuItem.Text = "Check for Update";
			this.mLanguageProvider.SetTranslationID(this.updateMenuItem, "CheckForUpdate");
			// 
			// separatorMenuItem7
			// 
			this.separatorMenuItem7.Index = 6;
			this.separatorMenuItem7.Text = "-";
			// 
			// aboutMenuItem
			// 
			this.mIdProvider.SetId(this.aboutMenuItem, "Help.AboutCyriNia");
			this.aboutMenuItem.Index = 7;
			this.aboutMenuItem.Text = "&About LVCT...";
			this.mLanguageProvider.SetTranslationID(this.aboutMenuItem, "LKEY_23");
			// 
			// scopeMenuItem
			// 
			this.mIdProvider.SetId(this.scopeMenuItem, "Instruments.Oscilloscope");
			this.scopeMenuItem.Index = 0;
			this.scopeMenuItem.Text = "&Oscilloscope";
			this.mLanguageProvider.SetTranslationID(this.scopeMenuItem, "LKEY_83");
			// 
			// spectrumMenuItem
			// 
			this.mIdProvider.SetId(this.spectrumMenuItem, "Instruments.Spectrum");
			this.spectrumMenuItem.Index = 1;
			this.spectrumMenuItem.Text = "&Spectrum Analyzer";
			this.mLanguageProvider.SetTranslationID(this.spectrumMenuItem, "LKEY_84");
			// 
			// trmsMenuItem
			// 
			this.mIdProvider.SetId(this.trmsMenuItem, "Instruments.TRMS");
			this.trmsMenuItem.Index = 2;
			this.trmsMenuItem.Text = "&TRMS";
			this.mLanguageProvider.SetTranslationID(this.trmsMenuItem, "LKEY_85");
			// 
			// LogicAMenuItem
			// 
			this.mIdProvider.SetId(this.LogicAMenuItem, "Instruments.LogicAnalyser");
			this.LogicAMenuItem.Index = 3;
			this.LogicAMenuItem.Text = "&Logic Analyzer";
			this.mLanguageProvider.SetTranslationID(this.LogicAMenuItem, "LKEY_113");
			// 
			// mMenuItemLogoZallevia
			// 
			this.mIdProvider.SetId(this.mMenuItemLogoZallevia, "LogoZallevia");
			this.mMenuItemLogoZallevia.Index = 5;
			this.mMenuItemLogoZallevia.OwnerDraw = true;
			this.mMenuItemLogoZallevia.Text = "A";
			// 
			// instrumentsMenuItem
			// 
			this.instrumentsMenuItem.Index = 2;
			this.instrumentsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											this.scopeMenuItem,
																											this.spectrumMenuItem,
																											this.trmsMenuItem,
																											this.LogicAMenuItem});
			this.instrumentsMenuItem.Text = "&Instruments";
			this.mLanguageProvider.SetTranslationID(this.instrumentsMenuItem, "LKEY_16");
			// 
			// mToolBar
			// 
			mToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			mToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																												 this.mTBBtnPan,
																												 this.mTBBtnZoom,
																												 this.mTBBtnZoomBox,
																												 this.mTBSeparator2,
																												 this.mTBBtnHome,
																												 this.mTBBtnPreviousZoom,
																												 this.mTBSeparator3,
																												 this.mTBBtnProbe,
																												 this.mTBBtnScope,
																												 this.mTBBtnSpectrum,
																												 this.mTBBtnTrms,
																												 this.mTBBtnLogicA});
			mToolBar.DropDownArrows = true;
			mToolBar.ImageList = mTBImageList;
			mToolBar.Location = new System.Drawing.Point(0, 0);
			mToolBar.Name = "mToolBar";
			mToolBar.ShowToolTips = true;
			mToolBar.Size = new System.Drawing.Size(640, 28);
			mToolBar.TabIndex = 1;
			mToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.OnToolBarButtonClick);
			// 
			// mTBBtnPan
			// 
			this.mTBBtnPan.ImageIndex = 4;
			this.mTBBtnPan.Name = "mTBBtnPan";
			this.mTBBtnPan.Tag = "Pan";
			this.mTBBtnPan.ToolTipText = "Pan";
			// 
			// mTBBtnZoom
			// 
			this.mTBBtnZoom.ImageIndex = 5;
			this.mTBBtnZoom.Name = "mTBBtnZoom";
			this.mTBBtnZoom.Tag = "Zoom";
			this.mTBBtnZoom.ToolTipText = "Zoom";
			// 
			// mTBBtnZoomBox
			// 
			this.mTBBtnZoomBox.ImageIndex = 6;
			this.mTBBtnZoomBox.Name = "mTBBtnZoomBox";
			this.mTBBtnZoomBox.Tag = "ZoomBox";
			this.mTBBtnZoomBox.ToolTipText = "Zoom Window";
			// 
			// mTBSeparator2
			// 
			this.mTBSeparator2.Name = "mTBSeparator2";
			this.mTBSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// mTBBtnHome
			// 
			this.mTBBtnHome.ImageIndex = 7;
			this.mTBBtnHome.Name = "mTBBtnHome";
			this.mTBBtnHome.Tag = "Home";
			this.mTBBtnHome.ToolTipText = "Home";
			// 
			// mTBBtnPreviousZoom
			// 
			this.mTBBtnPreviousZoom.ImageIndex = 8;
			this.mTBBtnPreviousZoom.Name = "mTBBtnPreviousZoom";
			this.mTBBtnPreviousZoom.Tag = "PreviousView";
			this.mTBBtnPreviousZoom.ToolTipText = "Previous View";
			// 
			// mTBSeparator3
			// 
			this.mTBSeparator3.Name = "mTBSeparator3";
			this.mTBSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// mTBBtnProbe
			// 
			this.mTBBtnProbe.ImageIndex = 9;
			this.mTBBtnProbe.Name = "mTBBtnProbe";
			this.mTBBtnProbe.Tag = "Probe";
			this.mTBBtnProbe.ToolTipText = "Show Probe bar";
			// 
			// mTBBtnScope
			// 
			this.mTBBtnScope.ImageIndex = 10;
			this.mTBBtnScope.Name = "mTBBtnScope";
			this.mTBBtnScope.Tag = "Scope";
			this.mTBBtnScope.ToolTipText = "Oscilloscope";
			// 
			// mTBBtnSpectrum
			// 
			this.mTBBtnSpectrum.ImageIndex = 11;
			this.mTBBtnSpectrum.Name = "mTBBtnSpectrum";
			this.mTBBtnSpectrum.Tag = "Spectrum Analyzer";
			this.mTBBtnSpectrum.ToolTipText = "Spectrum Analyzer";
			// 
			// mTBBtnTrms
			// 
			this.mTBBtnTrms.ImageIndex = 12;
			this.mTBBtnTrms.Name = "mTBBtnTrms";
			this.mTBBtnTrms.Tag = "Trms";
			this.mTBBtnTrms.ToolTipText = "True RMS Voltmeter";
			// 
			// mTBBtnLogicA
			// 
			this.mTBBtnLogicA.ImageIndex = 13;
			this.mTBBtnLogicA.Name = "mTBBtnLogicA";
			this.mTBBtnLogicA.Tag = "LogicAnalyser";
			this.mTBBtnLogicA.ToolTipText = "Logic Analyzer";
			// 
			// mTBImageList
			// 
			this.mTBImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mTBImageList.ImageStream")));
			this.mTBImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.mTBImageList.Images.SetKeyName(0, "");
			this.mTBImageList.Images.SetKeyName(1, "");
			this.mTBImageList.Images.SetKeyName(2, "");
			this.mTBImageList.Images.SetKeyName(3, "");
			this.mTBImageList.Images.SetKeyName(4, "");
			this.mTBImageList.Images.SetKeyName(5, "");
			this.mTBImageList.Images.SetKeyName(6, "");
			this.mTBImageList.Images.SetKeyName(7, "");
			this.mTBImageList.Images.SetKeyName(8, "");
			this.mTBImageList.Images.SetKeyName(9, "");
			this.mTBImageList.Images.SetKeyName(10, "");
			this.mTBImageList.Images.SetKeyName(11, "");
			this.mTBImageList.Images.SetKeyName(12, "");
			this.mTBImageList.Images.SetKeyName(13, "");
			// 
			// mDockPanel
			// 
			this.mDockPanel.ActiveAutoHideContent = null;
			this.mDockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mDockPanel.DockBackColor = System.Drawing.SystemColors.Control;
			this.mDockPanel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.mDockPanel.Location = new System.Drawing.Point(0, 28);
			this.mDockPanel.Name = "mDockPanel";
			this.mDockPanel.Size = new System.Drawing.Size(640, 408);
			dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
			dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
			autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
			tabGradient1.EndColor = System.Drawing.SystemColors.Control;
			tabGradient1.StartColor = System.Drawing.SystemColors.Control;
			tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
			autoHideStripSkin1.TabGradient = tabGradient1;
			dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
			tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
			tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
			tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
			dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
			dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
			dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
			tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
			tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
			tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
			dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
			tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
			tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
			tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
			dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
			tabGradient5.EndColor = System.Drawing.SystemColors.Control;
			tabGradient5.StartColor = System.Drawing.SystemColors.Control;
			tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
			dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
			dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
			dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
			tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
			tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
			tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
			tabGradient7.EndColor = System.Drawing.Color.Transparent;
			tabGradient7.StartColor = System.Drawing.Color.Transparent;
			tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
			dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
			dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
			dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
			this.mDockPanel.TabIndex = 0;
			// 
			// mStatusBar
			// 
			this.mStatusBar.Location = new System.Drawing.Point(0, 436);
			this.mStatusBar.Name = "mStatusBar";
			this.mStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.mPanelInfo,
																						  this.mPanelIpRtm,
																						  this.mPanelCon});
			this.mStatusBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.mStatusBar.ShowPanels = true;
			this.mStatusBar.Size = new System.Drawing.Size(640, 23);
			this.mStatusBar.TabIndex = 5;
			// 
			// mPanelInfo
			// 
			this.mPanelInfo.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.mPanelInfo.Name = "mPanelInfo";
			this.mPanelInfo.Width = 383;
			// 
			// mPanelIpRtm
			// 
			this.mPanelIpRtm.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.mPanelIpRtm.Name = "mPanelIpRtm";
			this.mPanelIpRtm.Width = 120;
			// 
			// mPanelCon
			// 
			this.mPanelCon.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.mPanelCon.Name = "mPanelCon";
			this.mPanelCon.Width = 120;
			// 
			// CyriNiaModuleFrm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 459);
			this.Controls.Add(this.mDockPanel);
			this.Controls.Add(mToolBar);
			this.Controls.Add(this.mStatusBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.HelpKeyword = "Html/Diagrams.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + @"\Zallevia Didactic\Helps\LVCT0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Menu = this.mMainMenu;
			this.Name = "CyriNiaModuleFrm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "LVCT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.Resize += new System.EventHandler(this.OnResize);
			((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion ModuleFrm Code


		#region Event
		/// <summary>
		/// After the base load, the current module's acquisition factory returns the RTM controller
		/// instance. That instance is cast through IIo to IGeneratorController and sent the
		/// TRANSMIT_INFO_BYTE parameter with value 1. Either cast throws InvalidCastException if
		/// the instance lacks that interface.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if(MelvoTo.GetApp() != null){
				((IGeneratorController)((IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController)))).WriteGenerator(GeneralParameter.TRANSMIT_INFO_BYTE, (uint)1);
			}
		}
		#endregion

		#region AilbarClickEvents
		/// <summary>
		/// Dispatches on the button's Tag string set in InitializeComponent; a Tag with no matching
		/// case, or a null Tag, does nothing.
		/// </summary>
		private void OnToolBarButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(e.Button.Tag as string){
				case "New":
					this.ResetSystem();
					break;

				case "Home":
					if(CurrentDrawingDoc!= null)
						CurrentDrawingDoc.AutoFitDrawing();
					break;

				case "Pan":
					this.SetPanMode();
					break;

				case "Zoom":
					this.SetZoomMode();
					break;

				case "ZoomBox":
					this.SetZoomWindowMode();
					break;

				case "Probe":
					this.probeToolBar.Show();
					break;

				case "PreviousView":
					if(CurrentDrawingDoc!= null)
						CurrentDrawingDoc.PreviousView();
					break;

				case "Scope":
					StartScope();
					break;

				case "Spectrum Analyzer":
					StartSpectrum();
					break;

				case "Trms":
					StartTrms();
					break;

				case "LogicAnalyser":
					StartLogicAnalyser();
					break;
			}
		}


		/// <summary>
		/// Pan, Zoom and Zoom Window modes are mutually exclusive: each setter pushes its own
		/// toolbar button and checks its own menu item, clears the other two, then applies the mode
		/// to every registered drawing document.
		/// </summary>
		public void SetPanMode ()
		{
			mTBBtnPan.Pushed = true;
			mTBBtnZoom.Pushed = false;
			mTBBtnZoomBox.Pushed = false;

			panMenuItem.Checked = true;
			zoomMenuItem.Checked = false;
			zoomWindowMenuItem.Checked = false;

			foreach(LVDrawingDocument doc in this.DrawingDocs)
				doc.PanMode();
		}

		public void SetZoomMode ()
		{
			mTBBtnPan.Pushed = false;
			mTBBtnZoom.Pushed = true;
			mTBBtnZoomBox.Pushed = false;

			panMenuItem.Checked = false;
			zoomMenuItem.Checked = true;
			zoomWindowMenuItem.Checked = false;

			foreach(LVDrawingDocument doc in DrawingDocs)
				doc.ZoomMode();
		}

		public void SetZoomWindowMode ()
		{
			mTBBtnPan.Pushed = false;
			mTBBtnZoom.Pushed = false;
			mTBBtnZoomBox.Pushed = true;

			panMenuItem.Checked = false;
			zoomMenuItem.Checked = false;
			zoomWindowMenuItem.Checked = true;

			foreach(LVDrawingDocument doc in DrawingDocs)
				doc.ZoomWindowMode();
		}

		#endregion
		#region StatusBar
		/// <summary>
		/// Stores both arguments for LVLanguage_Translate. The connection panel shows the
		/// translated description of the mode, and the address panel is blanked when the mode is
		/// NOCONNECTION and shows the given address otherwise.
		/// </summary>
		public void SetStatusBarText ( ModuleConnectionMode aConnectionMode, string asIpRtm )
		{
			mConnectionMode = aConnectionMode;
			mIpRtm = asIpRtm;

			mPanelCon.Text = LVDescGetter.GetTranslateDesc(aConnectionMode);

			if( aConnectionMode == ModuleConnectionMode.NOCONNECTION)
			{
				mPanelIpRtm.Text  = "" ;
			}
			else
			{
				mPanelIpRtm.Text = asIpRtm ;
			}
		}
		#endregion

		#region Generator Combination
		/// <summary>
		/// Reads and writes the static field shared by all instances; it only changes the generator
		/// panel for forms constructed after it is set.
		/// </summary>
		public static GeneratorCombination GeneratorCombination
		{
			get{
				return generators;
			}
			set{
				generators = value;
			}
		}
		#endregion

		#region Language
		/// <summary>
		/// Redraws the status bar from the stored connection mode and address, retranslates the
		/// about form and reloads six toolbar tooltips from the translation table. The Scope,
		/// Spectrum, TRMS and Logic Analyser tooltips keep their InitializeComponent text.
		/// </summary>
		private void LVLanguage_Translate(object sender, EventArgs e)
		{
			SetStatusBarText(mConnectionMode, mIpRtm);
			TranslateAboutDialog();
			mTBBtnPan.ToolTipText = LVLanguage.GetText("LKEY_255", Assembly.GetExecutingAssembly());
			mTBBtnZoom.ToolTipText = LVLanguage.GetText("LKEY_256", Assembly.GetExecutingAssembly());
			mTBBtnZoomBox.ToolTipText = LVLanguage.GetText("LKEY_257", Assembly.GetExecutingAssembly());
			mTBBtnPreviousZoom.ToolTipText = LVLanguage.GetText("LKEY_259", Assembly.GetExecutingAssembly());
			mTBBtnHome.ToolTipText = LVLanguage.GetText("LKEY_258", Assembly.GetExecutingAssembly());
			mTBBtnProbe.ToolTipText = LVLanguage.GetText("LKEY_262", Assembly.GetExecutingAssembly());
		}
		#endregion

		#region WaitCursor
		/// <summary>
		/// Sets current cursor to Wait Cursor
		/// </summary>
		public void setWaitCursor()
		{
			// Cursor.Current lasts only until the application processes messages again, so it
			// shows the wait cursor during the synchronous instrument start that follows each
			// call.
			Cursor.Current=Cursors.WaitCursor;
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Disposes the application object when the window starts closing; the CancelEventArgs is
		/// not inspected, so this happens on every close request.
		/// </summary>
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			MelvoTo.GetApp().Dispose();
		}

		private void OnResize(object sender, System.EventArgs e)
		{
			// Keeps the dock panel matching the client area, then refits the active document's
			// drawing to the new size when one is active.
			mDockPanel.Size = this.ClientSize;

			if(CurrentDrawingDoc!= null)
				CurrentDrawingDoc.AutoFitDrawing();
		}

		private void disposePanel(){
			if(this.generatorSettingsPanel!= null)
				this.generatorSettingsPanel.Dispose();
		}
		#endregion

		#region Instruments
		/// <summary>
		/// Each starter shows the wait cursor and asks the current module to start the instrument
		/// type resolved from an assembly-qualified name. Type.GetType returns null when the name
		/// cannot be resolved.
		/// </summary>
		private void StartScope(){
			setWaitCursor();
			MelvoTo.GetApp().CurrentModule.StartInstrument(
				Type.GetType("RaltaLia.Instruments.LVScope.LVScope, RaltaLia"));
		}
		private void StartSpectrum(){
			setWaitCursor();
			MelvoTo.GetApp().CurrentModule.StartInstrument(
				Type.GetType("RaltaLia.Instruments.MelvaVan.MelvaVan, RaltaLia"));
		}
		private void StartTrms(){
			setWaitCursor();
			MelvoTo.GetApp().CurrentModule.StartInstrument(
				Type.GetType("RaltaLia.Instruments.LVTrms.LVTrms, RaltaLia"));
		}
		private void StartLogicAnalyser(){
			setWaitCursor();
			MelvoTo.GetApp().CurrentModule.StartInstrument(
				Type.GetType("RaltaLia.Instruments.LVLogicAnalyser.LVLogicAnalyser, RaltaLia"));
		}
		#endregion
	
		
	}
}
