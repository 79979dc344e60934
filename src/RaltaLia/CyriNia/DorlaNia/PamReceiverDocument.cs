using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.DorlaNia
{
    /// <summary>
    /// This class represents a DorlaNia receiver document.
    /// </summary>
    public class PamReceiverDocument : TpDrawingCmDocument, ITranslatableContainer
    {
        // ------------------ ATTRIBUTES -------------------

        // ---------------------- Menus specific

        /// <summary> Local reference to the gain menu item. </summary> 
        protected MenuItem gainMenuItem;
        /// <summary> Local reference to the frequency menu item. </summary>
        private MenuItem freqMenuItem;
        /// <summary> Contains all the components. </summary>
        private IContainer components;

        // ------------------- Forms
        /// <summary> Reference to the gain form. </summary>
        protected GainForm gainForm;
        /// <summary> Reference to the frequency form. </summary>
        protected FrequencyForm frequencyForm;

        // ------------------- OPERATIONS -------------------
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PamReceiverDocument() : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			// InitializeComponent must run first, since it creates languageProvider, which the
			// next line registers, and fills the context menu items that InitializeControl later
			// uses.
			InitializeComponent();

            // Renders this class translatable. 
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			// The display panel is created before the diagram resource names are set and before
			// any configuration is applied to it, so every later step here assumes this instance
			// exists.
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

			// --- XML DIAGRAM
			mXmlRessource = "RaltaLia.CyriNia.DorlaNia.Resources.XmlDiagrams.PamReceiver.xml";
			// The diagram and its resource file are named here, and objects such as
			// "MultiText_21", "CIRCLE_1" and "TestPoint_1" are later looked up by these ids, so
			// the XML must keep them.
			mRessourcesFile = "PamReceiver_res";

			// Sets the number of previous diagrams to remember.
			mSchemasDisplayPanel.MaxPreviousViews = 200;

            // Context menu configuration codes
            contextMenu.Codes = new string[] { "None", "Always", "Default", 
                "Probes", "Gain", "Frequency" };

            // Initializes the context menu
			InitializeControl();

            // Sets zoom bounds.
            mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);

            // Initializes the gainForm.
            gainForm = new GainForm();
            // The title is set again in OnTranslate, so it follows language changes after
            // construction.
            gainForm.Text = LVLanguage.GetText("LKEY2_45",Assembly.GetExecutingAssembly());
            // Min and Max match the receiver gain domain validator in PamSettings (0.0 to 10.0),
            // so the knob cannot offer a value the setting would reject.
            gainForm.Min = 0.0f;
            gainForm.Max = 10.0f;
            // The knob starts from the stored setting rather than its own default, so reopening
            // the document shows the current receiver gain.
            gainForm.Value = (float)MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverGain].Value;
            gainForm.ValueChanged += this.gainForm_ValueChanged;

            // Initializes the frequency form.
            frequencyForm = new FrequencyForm();
            frequencyForm.Text = LVLanguage.GetText("LKEY2_57", Assembly.GetExecutingAssembly());
            // The 300 to 8000 range matches the LVDomainValidater on ReceiverFilterFreq in
            // PamSettings.
            frequencyForm.Min = 300;
            frequencyForm.Max = 8000;
            // A step of 100 matches the Inc100IntTypeConverter that PamSettings gives this
            // setting.
            frequencyForm.FineStep = 100.0f;
            // The setting holds a boxed int, so it is unboxed as int first; unboxing straight to
            // another numeric type would throw.
            frequencyForm.Value = Convert.ToInt32((int)MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilterFreq].Value);
            frequencyForm.ValueChanged += this.frequencyForm_ValueChanged;

			// The panel is added to Controls only after its content resources are set but before
			// cursors and handlers are attached.
			Controls.Add(mSchemasDisplayPanel);
			
			//Initializes the diagram
			this.mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
            this.mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
            this.mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
            this.mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");
			this.mSchemasDisplayPanel.BackColor = Color.LightCyan;

            // Setting changed management.
            MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverGain].SettingChanged += this.OnSettingChanged;
            MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilterFreq].SettingChanged += this.OnSettingChanged;
            MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilerOrder].SettingChanged += this.OnSettingChanged;

            // Synchronizes the drawing
            this.SynchronizeDrawing();

            // Set the interactive object click function.
            this.mSchemasDisplayPanel.InteractiveMouseClick += this.InteractiveMouseClick;

            // Adds interactive object
            this.mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_1");
            // Only these ids react to clicks; InteractiveMouseClick handles "CIRCLE_1", "CIRCLE_4"
            // and "RECTANGLE_7", and an id added here without a case there does nothing.
            this.mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_4");
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_7");

            // Custom keyword handling synchronization for MultiText translation.
            SetDoTranslation("MultiText_21", false);
            
            // Set the current language for all derived classes.
            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

        /// <summary>
        /// Synchronizes the drawing.
        /// </summary>
        public void SynchronizeDrawing()
        {
            // The cast fails if the diagram has no "MultiText_21" object or it is not an
            // LVMultiText.
            LVMultiText FilterOrderText = (LVMultiText)GetObject("MultiText_21");

            // Order 2 shows "LKEY2_46" and order 4 shows "LKEY2_47"; any other value, including 6,
            // falls to "LKEY2_49", matching the Description keys of Order6.
            if ((PamSettings.Order6)MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilerOrder].Value == PamSettings.Order6._2th)
            {
                FilterOrderText.Text = LVLanguage.GetText("LKEY2_46", Assembly.GetExecutingAssembly());
            }
            else if ((PamSettings.Order6)MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilerOrder].Value == PamSettings.Order6._4th)
            {
                FilterOrderText.Text = LVLanguage.GetText("LKEY2_47", Assembly.GetExecutingAssembly());
            }
            else
            {
                FilterOrderText.Text = LVLanguage.GetText("LKEY2_49", Assembly.GetExecutingAssembly());
            }

            // The text change alone does not repaint, so the diagram is refreshed here.
            Refresh();
        }

        /// <summary>
        /// Changes content's language.
        /// </summary>
        /// <param name="paramSender">Object that throw the event.</param>
        /// <param name="paramEvent">Event's arguments.</param>
        public override void OnTranslate(object paramSender, EventArgs paramEvent)
        {
            // The base pass translates first, then the form titles and the filter order label are
            // set again because they are assigned in code rather than through languageProvider.
            base.OnTranslate(paramSender, paramEvent);

            // The null checks allow a translate call before the constructor has created the forms.
            if (gainForm != null)
            {
                gainForm.Text = LVLanguage.GetText("LKEY2_45", Assembly.GetExecutingAssembly());
            }

            if (frequencyForm != null)
            {
                frequencyForm.Text = LVLanguage.GetText("LKEY2_57", Assembly.GetExecutingAssembly());
            }

            SynchronizeDrawing();
        }

        /// <summary>
        /// Called when a setting of the module has changed.
        /// </summary>
        /// <param name="sender">The signal that raised the event.</param>
        /// <param name="args">The arguments of the event.</param>
        public void OnSettingChanged(object sender, EventArgs args)
        {
            // Only the three receiver settings subscribed in the constructor arrive here; any
            // other id is ignored.
            switch (((LVSetting)sender).Id)
            {
                case (int)PamSettings.Setting.ReceiverFilerOrder:
                    SynchronizeDrawing();
                    break;

                case (int)PamSettings.Setting.ReceiverGain:
                    // Setting the knob value may raise ValueChanged again; gainForm_ValueChanged
                    // only writes when the value differs, which stops the loop.
                    gainForm.Value = (float)((LVSetting)sender).Value;
                    break;

                case (int)PamSettings.Setting.ReceiverFilterFreq:
                    frequencyForm.Value = Convert.ToInt32((int)((LVSetting)sender).Value);
                    break;
            }
        }

        /// <summary>
		/// Adds the test point used by the PAM receiver.
		/// </summary>
		protected override void PrepareTps() 
		{
			// Test point 9 pour oscilloscope, 
			// Probe automatic connection 
			
			// PAM Receiver Input
            LVTestPoint tp = (LVTestPoint)GetObject("TestPoint_1");
            // Each diagram test point is bound to a hardware test point number: receiver input to
            // 9, receiver output to 10, generator input to 11.
            tp.TP = 9;
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS;

            // PAM Receiver Output
            tp = (LVTestPoint)GetObject("TestPoint_2");
            tp.TP = 10;
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS;
			
			// Generator input
			tp = (LVTestPoint)GetObject("TestPoint_3");
            tp.TP = 11;
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS;

			// The base call comes after the numbers and instruments are assigned, so it sees the
			// configured test points.
			base.PrepareTps();
        }

        /// <summary>
        /// The menu appropriate to the place (object) where the user made a right click with the mouse, is shown.
        /// This function calls the base's function and add specific behaviour.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void DrawingContextMenuPop(object sender, EventArgs e)
        {
            // The base pass runs first; the code computed below then replaces the context menu
            // configuration.
            base.DrawingContextMenuPop(sender, e);

            // Builds the configuration id.
            String newConfId = "Always";
            // hasAdded stays true only when nothing specific was hit, so "Default" is added only
            // for a click on empty diagram space.
            Boolean hasAdded = true;
            // ProbeId is -1 when the click is not on a probe.
            if (((LVContextMenuPopEventArgs)e).ProbeId != -1) { newConfId += ", Probes"; hasAdded = false; }

            // Several objects can lie under the cursor; each matching one adds its menu, and a
            // repeated id adds its code again.
            for (int i = 0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
            {
                if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_1") { newConfId += ", Gain"; hasAdded = false; }
                if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_4") { newConfId += ", Frequency"; hasAdded = false; }
            }

            // Example: a right click on "CIRCLE_1" alone gives "Always, Gain"; on blank space it
            // gives "Always, Default".
            if (hasAdded) { newConfId += ", Default"; }

            // Sets the new configuration id.
            contextMenu.SetCode(newConfId);
        }

        /// <summary>
        /// A menu has been clicked.
        /// </summary>
        /// <param name="sender">The signal that raised the event.</param>
        /// <param name="e">The event's arguments.</param>
        protected override void MenuItemClick(object sender, EventArgs e)
        {
            switch (((LVModuleMenuEventArgs)e).Id)
            {
                // Circuit specifi items.
                case "Gain":

                    // The gain form is shown modeless, so the same instance is reused and keeps
                    // its state between openings.
                    gainForm.Show();
                    break;

                case "Frequency":
                    frequencyForm.Show();
                    break;

                // Call base function for inherited items.
                default:
                    // Ids other than "Gain" and "Frequency" are inherited menu items and go to the
                    // base handler.
                    base.MenuItemClick(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Called when an interactive object is clicked.
        /// </summary>
        /// <param name="sender">The signal that raised the event.</param>
        /// <param name="e">The event's arguments.</param>
        private void InteractiveMouseClick(object sender, EventArgs e)
        {
            String id = ((LVInteractionEventArgs)e).ID;

            switch (id)
            {
                case "RECTANGLE_7":

                    // Only a left single click cycles the order; other buttons or events leave it
                    // unchanged.
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                    {
                        // Each click steps 2 to 4 to 6 and back to 2. Setting the value raises
                        // SettingChanged, which redraws the label and writes the order to the
                        // hardware.
                        if ((PamSettings.Order6)MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilerOrder].Value 
                            == PamSettings.Order6._2th)
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilerOrder].Value = PamSettings.Order6._4th;
                        }
                        else if ((PamSettings.Order6)MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilerOrder].Value 
                            == PamSettings.Order6._4th)
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilerOrder].Value = PamSettings.Order6._6th;
                        }
                        else
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilerOrder].Value = PamSettings.Order6._2th;
                        }
                    }

                    break;

                case "CIRCLE_1":

                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                    {
                        gainForm.Show();
                    }

                    break;

                case "CIRCLE_4":

                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                    {
                        frequencyForm.Show();
                    }

                    break;
            }
        }

        #region Components Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.freqMenuItem = new System.Windows.Forms.MenuItem();
            this.gainMenuItem = new System.Windows.Forms.MenuItem();
            this.contextMenu.Codes = new string[] {
        "None",
        "Always",
        "Probes",
        "Gain",
        "Frequency"};
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.gainMenuItem,
            this.freqMenuItem});
            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_64");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_65");
            this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_66");
            this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_67");
            this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_68");
            this.languageProvider.SetTranslationID(this.disconnectProbeMenuItem, "LKEY2_69");
            this.codeProvider.SetCode(this.freqMenuItem, "Frequency");
            this.idProvider.SetId(this.freqMenuItem, "Frequency");
            this.freqMenuItem.Index = 8;
            this.freqMenuItem.Text = "Adjust Frequency...";
            this.languageProvider.SetTranslationID(this.freqMenuItem, "LKEY2_58");
            this.codeProvider.SetCode(this.gainMenuItem, "Gain");
            this.idProvider.SetId(this.gainMenuItem, "Gain");
            this.gainMenuItem.Index = 7;
            this.gainMenuItem.Text = "Adjust Gain...";
            this.languageProvider.SetTranslationID(this.gainMenuItem, "LKEY2_70");
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1292, 1015);
            this.DockPadding.All = 2;
            this.Name = "PamReceiverDocument";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Load += new System.EventHandler(this.OnLoad);

        }

        #endregion

        /// <summary>
        /// Allows you to retrieve the resources manager for this class.
        /// </summary>
        /// <returns>The resources manager for this class.</returns>
        public ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Owned forms stay above the module form and close with it; this is done on Load because
        /// the module form must already exist.
        /// </summary>
        private void OnLoad(object sender, System.EventArgs e)
        {
            ((Form)MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm(gainForm);
            ((Form)MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm(frequencyForm);
        }

        /// <summary>
        /// Called when the value of a gain knob has changed.
        /// </summary>
        /// <param name="e">Event's args</param>
        private void gainForm_ValueChanged(KnobButtonEventArgs e)
        {
            // The write happens only on a real change, so echoes from OnSettingChanged do not
            // raise the setting again.
            if ((float)MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverGain].Value != e.Value)
            {
                MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverGain].Value = e.Value;
            }
        }

        /// <summary>
        /// Called when the value of the frequency knobs has changed.
        /// </summary>
        /// <param name="e">Event's args.</param>
        private void frequencyForm_ValueChanged(KnobButtonEventArgs e)
        {
            // Both sides are compared as int, so knob values differing only by a fraction do not
            // rewrite the setting.
            if ((int)MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilterFreq].Value != (int)e.Value)
            {
                MelvoTo.GetApp().CurrentModule.Settings[(int)PamSettings.Setting.ReceiverFilterFreq].Value = (int)e.Value;
            }
        }
	}
}
