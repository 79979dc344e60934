/*
 * Shows the BPSK generator diagram as a zoomable, interactive document and keeps a gain knob form,
 * a frequency knob form and an on/off label in step with the current module's settings 0, 1 and 2.
 * Clicks on diagram circles or context-menu items open a knob form. Moving a knob writes the value
 * into its setting, and each setting's SettingChanged event comes back through OnSettingChanged to
 * update the form or label. Clicking the rectangle flips setting 2, which redraws the label
 * through SynchronizeDrawing. OnLoad makes both knob forms owned forms of the module window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;


namespace RaltaLia.CyriNia.TelreRa
{
public class BpskGeneratorDocument : TpDrawingCmDocument , ITranslatableContainer
	{
	private System.Windows.Forms.MenuItem gainMenuItem;
	private System.Windows.Forms.MenuItem frequencyMenuItem;
	private System.ComponentModel.IContainer components;
	protected GainForm gainForm;
	protected FrequencyForm frequencyForm;

	public BpskGeneratorDocument() : base( MelvoTo.GetApp().CurrentModule.AcqFactory )
	{
	InitializeComponent();
	LVLanguage.LanguagePropertyProviderHashtable.Add( this , languageProvider );

	this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel( true );
	this.mXmlRessource = "RaltaLia.CyriNia.TelreRa.Resources.XmlDiagrams.BpskGenerator.xml";
	this.mRessourcesFile = "BpskGenerator_res";
	this.mSchemasDisplayPanel.MaxPreviousViews = 200;
	// These codes are the vocabulary that DrawingContextMenuPop picks subsets from to decide which
	// menu items appear.
	this.contextMenu.Codes = new String[] { "None" , "Always" , "Default" , "Probes" , "Gain" , "Frequency" };

	this.InitializeControl();

	this.mSchemasDisplayPanel.SetZoomBounds( 0.1f , 5.0f );

	this.gainForm = new GainForm();
	this.gainForm.Text = LVLanguage.GetText( "LKEY2_49" , System.Reflection.Assembly.GetExecutingAssembly() );
	this.gainForm.Min = 0f;
	this.gainForm.Max = 1f;
	this.gainForm.FineStep = 0.1f;
	this.gainForm.Value = (float)MelvoTo.GetApp().CurrentModule.Settings[0].Value;
	this.gainForm.ValueChanged +=new RaltaLia.Windows.Forms.KnobButtonChanged(gainForm_ValueChanged);

	this.frequencyForm = new FrequencyForm();
	this.frequencyForm.Text = LVLanguage.GetText( "LKEY2_50" , System.Reflection.Assembly.GetExecutingAssembly() );
	this.frequencyForm.Min = 300;
	this.frequencyForm.Max = 8000;
	this.frequencyForm.FineStep = 100;
	// The frequency is stored as a float but the form takes an int, so a stored 1250.7 shows as
	// 1250 because the cast truncates toward zero.
	this.frequencyForm.Value = (int)(float)MelvoTo.GetApp().CurrentModule.Settings[1].Value;
	this.frequencyForm.ValueChanged +=new RaltaLia.Windows.Forms.KnobButtonChanged(frequencyForm_ValueChanged);

Controls.Add(mSchemasDisplayPanel);
this.mSchemasDisplayPanel.CursorPan            = new Cursor( this.GetType() , "Resources.CursorOpenedHand.cur" );
this.mSchemasDisplayPanel.CursorGrab           = new Cursor( this.GetType() , "Resources.CursorClosedHand.cur" );
this.mSchemasDisplayPanel.CursorZoom           = new Cursor( this.GetType() , "Resources.CursorZoom.cur" );
this.mSchemasDisplayPanel.CursorZoomWindow     = new Cursor( this.GetType() , "Resources.CursorZoomWindow.cur" );
this.mSchemasDisplayPanel.CursorPutProbe       = new Cursor( this.GetType() , "Resources.CursorPickHand.cur" );

// All three subscriptions share one handler, which tells the settings apart by their Id.
MelvoTo.GetApp().CurrentModule.Settings[0].SettingChanged +=new System.EventHandler(this.OnSettingChanged);
MelvoTo.GetApp().CurrentModule.Settings[2].SettingChanged +=new System.EventHandler(this.OnSettingChanged);
MelvoTo.GetApp().CurrentModule.Settings[1].SettingChanged +=new System.EventHandler(this.OnSettingChanged);

		// Sets the label text from setting 2 before the document is first shown.
		SynchronizeDrawing();

    this.mSchemasDisplayPanel.BackColor = Color.LightGoldenrodYellow;
    // Only these three drawing objects raise InteractiveMouseClick; clicks on other shapes are not
    // routed to this class.
    this.mSchemasDisplayPanel.InteractiveObjects.Add( "CIRCLE_0" );
    this.mSchemasDisplayPanel.InteractiveObjects.Add( "CIRCLE_12" );
    this.mSchemasDisplayPanel.InteractiveObjects.Add( "RECTANGLE_14" );
    // The label's text is set directly by SynchronizeDrawing rather than through the translation
    // pass.
    this.SetDoTranslation( "MultiText_36" , false );
    this.mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);

SetLanguage( System.Threading.Thread.CurrentThread.CurrentUICulture.Name );

        }



	/// <summary>
	/// Id 0 updates the gain form, 1 the frequency form and 2 the label; any other Id is ignored.
	/// Setting a form's Value here can raise its ValueChanged, which the compare in the
	/// ValueChanged handlers stops from writing the same value back.
	/// </summary>
	public void OnSettingChanged( object sender , EventArgs args )
	{
		switch( ((LVSetting) sender).Id )
		{
			case 0:
			{
				this.gainForm.Value = (float)((LVSetting) sender).Value;
			}break;

			case 1:
			{
				this.frequencyForm.Value = (int)(float)((LVSetting) sender).Value;
			}break;

			case 2:
			{
				SynchronizeDrawing();
			}break;
		}
	}

	public void SynchronizeDrawing()
	{
		// Only On selects the first text; Off or any other value selects the second.
		if( (OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[2].Value == OnOffEnum.On )
			((LVMultiText)GetObject( "MultiText_36" )).Text = LVLanguage.GetText( "LKEY2_66" , System.Reflection.Assembly.GetExecutingAssembly() );
		else
			((LVMultiText)GetObject( "MultiText_36" )).Text = LVLanguage.GetText( "LKEY2_67" , System.Reflection.Assembly.GetExecutingAssembly() );
		Refresh();
	}

	protected override void PrepareTps()
	{
		// Assigns test point numbers to seven named drawing objects and enables the same four
		// instruments on each before handing over to the base class. The mapping is not in name
		// order, for example TestPoint_10 gets 19 and TestPoint_5 gets 5.
		LVTestPoint vTp;
		vTp = (LVTestPoint)GetObject( "TestPoint_0" );
		vTp.TP = 1;
		vTp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS | LVInstruments.ExternalMeter | LVInstruments.vectorial;
		vTp = (LVTestPoint)GetObject( "TestPoint_10" );
		vTp.TP = 19;
		vTp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS | LVInstruments.ExternalMeter | LVInstruments.vectorial;
		vTp = (LVTestPoint)GetObject( "TestPoint_8" );
		vTp.TP = 2;
		vTp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS | LVInstruments.ExternalMeter | LVInstruments.vectorial;
		vTp = (LVTestPoint)GetObject( "TestPoint_7" );
		vTp.TP = 3;
		vTp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS | LVInstruments.ExternalMeter | LVInstruments.vectorial;
		vTp = (LVTestPoint)GetObject( "TestPoint_9" );
		vTp.TP = 4;
		vTp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS | LVInstruments.ExternalMeter | LVInstruments.vectorial;
		vTp = (LVTestPoint)GetObject( "TestPoint_5" );
		vTp.TP = 5;
		vTp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS | LVInstruments.ExternalMeter | LVInstruments.vectorial;
		vTp = (LVTestPoint)GetObject( "TestPoint_6" );
		vTp.TP = 6;
		vTp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS | LVInstruments.ExternalMeter | LVInstruments.vectorial;
		base.PrepareTps();
	}

	/// <summary>
	/// Builds a comma-separated code list from what lies under the cursor. With no probe and
	/// CIRCLE_12 hit, the list is "Always, Frequency". With a probe on CIRCLE_0, it is "Always,
	/// Probes, Gain". With nothing hit, it is "Always, Default". A ProbeId of -1 means no probe. An
	/// object id listed twice appends its code twice.
	/// </summary>
	protected override void DrawingContextMenuPop( object sender , EventArgs e) 
		{
			base.DrawingContextMenuPop(sender, e);
			
			string codes = "Always";
			bool bDefault = true;

			if( ((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				codes = codes + ", Probes";
				bDefault = false;
			}

			for( int i = 0 ; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length ; i++ )
			{
				if( ((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_0" )
				{
					codes = codes + ", Gain"; 
					bDefault = false;
				}
			}

			for( int i = 0 ; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length ; i++ )
			{
				if( ((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_12" )
				{
					codes = codes + ", Frequency"; 
					bDefault = false;
				}
			}

			if( bDefault )
				codes = codes + ", Default"; 

			contextMenu.SetCode(codes);
		}

		#region LVAccessibleMemberGenerator generated code
		/// <summary>
		/// Creates the two extra menu items and tags them with the codes "Gain" and "Frequency",
		/// which the context-menu filter and MenuItemClick match on.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider( this.components );
			this.gainMenuItem = new System.Windows.Forms.MenuItem();
			this.frequencyMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu.Codes = new String[] { "None" , "Always" , "Default" , "Probes" , "Gain" , "Frequency" };
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.gainMenuItem,
																						this.frequencyMenuItem}
				);
			this.languageProvider.SetTranslationID( this.panMenuItem , "LKEY2_65" );
			this.languageProvider.SetTranslationID( this.zoomMenuItem , "LKEY2_66" );
			this.languageProvider.SetTranslationID( this.zoomWindowMenuItem , "LKEY2_67" );
			this.languageProvider.SetTranslationID( this.homeMenuItem , "LKEY2_68" );
			this.languageProvider.SetTranslationID( this.PreviousViewMenuItem , "LKEY2_69" );
			this.codeProvider.SetCode( this.gainMenuItem , "Gain" );
			this.idProvider.SetId(this.gainMenuItem, "Gain");
			this.gainMenuItem.Index = 7;
			//LVAccessibleMemberGenerator- Original Property Value = Adjust Gain...
			this.gainMenuItem.Text = "Adjust Gain...";
			this.languageProvider.SetTranslationID( this.gainMenuItem , "LKEY2_46" );
			this.codeProvider.SetCode( this.frequencyMenuItem , "Frequency" );
			this.idProvider.SetId(this.frequencyMenuItem, "Frequency");
			this.frequencyMenuItem.Index = 8;
			//LVAccessibleMemberGenerator- Original Property Value = Adjust Cutoff Frequency...
			this.frequencyMenuItem.Text = "Adjust Cutoff Frequency...";
			this.languageProvider.SetTranslationID( this.frequencyMenuItem , "LKEY2_47" );
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "BpskGeneratorDocument";
			this.mHelpProvider.SetShowHelp(this, true);
    }

		#endregion LVAccessibleMemberGenerator generated code

	/// <summary>
	/// Ids other than "Gain" and "Frequency" fall through to the base handler, so pan, zoom and the
	/// other inherited items keep working.
	/// </summary>
	protected override void MenuItemClick(object sender, EventArgs e)
	{
		switch( ((LVModuleMenuEventArgs)e).Id )
		{
			case "Gain":
			{
				this.gainForm.Show();
			}break;
			case "Frequency":
			{
				this.frequencyForm.Show();
			}break;
			default:
			{
				base.MenuItemClick( sender , e );
			}break;
		}
	}

	/// <summary>
	/// Acts only on a left-button release, so a press or a right-click on these shapes does nothing
	/// here.
	/// </summary>
	private void InteractiveMouseClick(object sender, EventArgs e) 
	{
		switch( ((LVInteractionEventArgs)e).ID )
		{
			case "CIRCLE_0":
			{
				if( ((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Up )
				{
					this.gainForm.Show();
				}
			}break;

			case "CIRCLE_12":
			{
				if( ((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Up )
				{
					this.frequencyForm.Show();
				}
			}break;

			case "RECTANGLE_14":
			{
				if( ((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Up )
				{
					// Off turns it On; any other value turns it Off. The label then refreshes
					// through the setting-2 subscription made in the constructor.
					if( (OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[2].Value == OnOffEnum.Off )
					{
						MelvoTo.GetApp().CurrentModule.Settings[2].Value = OnOffEnum.On;
					}
					else
					{
						MelvoTo.GetApp().CurrentModule.Settings[2].Value = OnOffEnum.Off;
					}
				}
			}break;
		}
	}
	#region Translation management
	public System.Resources.ResourceManager GetRessMgr() 
	{
		return LVLanguage.GetTranslateResManager( System.Reflection.Assembly.GetExecutingAssembly() );
	}
	public override void OnTranslate( Object paramSender , EventArgs paramEvent) 
	{
		base.OnTranslate(paramSender, paramEvent);
		// Translation can be requested before the constructor has created the forms, so each form
		// is checked first.
		if( this.gainForm != null )
		{
			this.gainForm.Text = LVLanguage.GetText( "LKEY2_49" , System.Reflection.Assembly.GetExecutingAssembly() );
		}
		if( this.frequencyForm != null )
		{
			this.frequencyForm.Text = LVLanguage.GetText( "LKEY2_50" , System.Reflection.Assembly.GetExecutingAssembly() );
		}
	}
	#endregion
	private void gainForm_ValueChanged(RaltaLia.Windows.Forms.KnobButtonEventArgs e)
	{
		// Writes only when the value differs, which ends the echo from setting to form and back
		// after one round.
		if( (float)MelvoTo.GetApp().CurrentModule.Settings[0].Value != ((float)e.Value) ) MelvoTo.GetApp().CurrentModule.Settings[0].Value = (float)e.Value;
	}
	private void frequencyForm_ValueChanged(RaltaLia.Windows.Forms.KnobButtonEventArgs e)
	{
		// The knob value is truncated to an int before comparing and storing, so 1250.6 is stored
		// as 1250.
		if( (float)MelvoTo.GetApp().CurrentModule.Settings[1].Value != ((int)e.Value) ) MelvoTo.GetApp().CurrentModule.Settings[1].Value = (float)((int)e.Value);
	}
	/// <summary>
	/// As owned forms, the knob windows stay in front of the module window and are minimized and
	/// closed with it.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad (e);
		((Form)MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm( this.gainForm );
		((Form)MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm( this.frequencyForm );
	}
}
}
