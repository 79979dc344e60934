/*
 * Shows three data rates (net, aggregate, total) in a dockable panel, each as thousands plus a
 * translated unit text. Callers set write-only rate properties, possibly from another thread. Each
 * setter stores the raw value, and its Set method moves to the UI thread with BeginInvoke before
 * writing the label. OnTranslate rewrites the captions and redraws the stored values, and closing
 * only hides the form.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.CyriNia;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.SyvoRix
{
public class PerformanceDisplayForm : DockContent, ITranslatableContainer
{
    private LVLanguagePropertyProvider languageProvider;
    private LVLabel netLabel;
    private LVLabel aggregateLabel;
    private LVLabel totalLabel;

    private System.Windows.Forms.Label netValueLabel;
    private System.Windows.Forms.Label aggregateValueLabel;
    private System.Windows.Forms.Label totalValueLabel;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Last raw value given to each property, kept so OnTranslate can redraw a label in a new
    /// language without a new reading.
    /// </summary>
    int netDataRate = 0;
    int totalDataRate = 0;
    int aggregateDataRate = 0;
    /// <summary>
    /// Registers this form's language provider with LVLanguage, then applies the current UI
    /// culture's language.
    /// </summary>
    public PerformanceDisplayForm(){
        InitializeComponent();
        // Add the language provider to the used list
        LVLanguage.LanguagePropertyProviderHashtable.Add(this,this.languageProvider);
        this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
    }


    public int NetDataRate
    {
        // The value is stored even after disposal, but the label is only touched while the form is
        // alive.
        set{
            netDataRate = value;
            if(!this.IsDisposed && !this.Disposing)
                SetNetDataRate(value);
        }
    }

    /// <summary>
    /// Off the UI thread this queues itself with the same value through BeginInvoke and returns; on
    /// the UI thread it writes the label.
    /// </summary>
    private void SetNetDataRate(int val)
    {
        // Integer division drops the remainder: 12345 shows as "12" plus the LKEY2_185 unit text,
        // and anything under 1000 shows as 0.
        try{
            if (this.netValueLabel.InvokeRequired)
            {
                SetIntCallback d = new SetIntCallback(SetNetDataRate);
                this.BeginInvoke(d, new object[]{val});
            }
            else
                this.netValueLabel.Text = (val/1000) + " "+LVLanguage.GetText("LKEY2_185",System.Reflection.Assembly.GetExecutingAssembly()) ;
        }catch{}      
    }
    public int TotalDataRate
    {
        set{
            totalDataRate = value;
            if(!this.IsDisposed && !this.Disposing)
                SetTotalDataRate(value);
        }
    }
    
    private void SetTotalDataRate(int val)
    {
        try
        {
            if (this.totalValueLabel.InvokeRequired)
            {
                SetIntCallback d = new SetIntCallback(SetTotalDataRate);
                this.BeginInvoke(d, new object[]{val});
            }
            else
                this.totalValueLabel.Text = (val/1000) + " "+LVLanguage.GetText("LKEY2_185",System.Reflection.Assembly.GetExecutingAssembly()) ;
        }catch{}
    }
    
    public int AggregateDataRate
    {
        set{
            aggregateDataRate = value;
            if(!this.IsDisposed && !this.Disposing)
                SetAggregateDataRate(value);
        }
    }    

    private void SetAggregateDataRate(int val)
    {
        try
        {
            if (this.aggregateValueLabel.InvokeRequired)
            {
                SetIntCallback d = new SetIntCallback(SetAggregateDataRate);
                this.BeginInvoke(d, new object[]{val});
            }
            else
                this.aggregateValueLabel.Text = (val/1000) + " "+LVLanguage.GetText("LKEY2_185",System.Reflection.Assembly.GetExecutingAssembly()) ;
        }catch{}
    }

    public override void OnTranslate(object paramSender, System.EventArgs paramEvent)
    {
        base.OnTranslate (paramSender, paramEvent);
        this.netLabel.Text = LVLanguage.GetText("LKEY2_182",System.Reflection.Assembly.GetExecutingAssembly());
        this.aggregateLabel.Text = LVLanguage.GetText("LKEY2_183",System.Reflection.Assembly.GetExecutingAssembly());
        this.totalLabel.Text = LVLanguage.GetText("LKEY2_184",System.Reflection.Assembly.GetExecutingAssembly());             
        // A value label is redrawn only if it already has text, so a rate never set stays blank
        // instead of showing 0.
        if(this.netValueLabel.Text != "")
            SetNetDataRate(this.netDataRate);
        if(this.aggregateValueLabel.Text != "")
            SetAggregateDataRate(this.aggregateDataRate);
        if(this.totalValueLabel.Text != "")
            SetTotalDataRate(this.totalDataRate);
    }

    public System.Resources.ResourceManager GetRessMgr()
    {
        return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
    }



    delegate void SetCallback();	
    /// <summary>
    /// Signature the Set methods use to call themselves again on the UI thread.
    /// </summary>
    delegate void SetIntCallback(int i) ;	
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // The window handle is destroyed before the components and the base class are disposed.
        this.DestroyHandle();

        if( disposing )
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.netLabel = new LVLabel();
			this.aggregateLabel = new LVLabel();
			this.totalLabel = new LVLabel();
			this.netValueLabel = new System.Windows.Forms.Label();
			this.aggregateValueLabel = new System.Windows.Forms.Label();
			this.totalValueLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			// 
			// netLabel
			// 
			this.netLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.netLabel.Location = new System.Drawing.Point(16, 24);
			this.netLabel.Name = "netLabel";
			this.netLabel.Size = new System.Drawing.Size(160, 23);
			this.netLabel.TabIndex = 0;
			this.netLabel.Text = "Net Data Rate :";
			this.netLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.languageProvider.SetTranslationID(this.netLabel, "LKEY2_182");
			// 
			// aggregateLabel
			// 
			this.aggregateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aggregateLabel.Location = new System.Drawing.Point(16, 56);
			this.aggregateLabel.Name = "aggregateLabel";
			this.aggregateLabel.Size = new System.Drawing.Size(160, 32);
			this.aggregateLabel.TabIndex = 1;
			this.aggregateLabel.Text = "Aggregate Data Rate :";
			this.languageProvider.SetTranslationID(this.aggregateLabel, "LKEY2_183");
			// 
			// totalLabel
			// 
			this.totalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.totalLabel.Location = new System.Drawing.Point(16, 88);
			this.totalLabel.Name = "totalLabel";
			this.totalLabel.Size = new System.Drawing.Size(160, 23);
			this.totalLabel.TabIndex = 2;
			this.totalLabel.Text = "Total Data Rate :";
			this.totalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.languageProvider.SetTranslationID(this.totalLabel, "LKEY2_184");
			// 
			// netValueLabel
			// 
			this.netValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.netValueLabel.Location = new System.Drawing.Point(176, 24);
			this.netValueLabel.Name = "netValueLabel";
			this.netValueLabel.Size = new System.Drawing.Size(88, 23);
			this.netValueLabel.TabIndex = 3;
			this.netValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aggregateValueLabel
			// 
			this.aggregateValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aggregateValueLabel.Location = new System.Drawing.Point(176, 56);
			this.aggregateValueLabel.Name = "aggregateValueLabel";
			this.aggregateValueLabel.Size = new System.Drawing.Size(88, 23);
			this.aggregateValueLabel.TabIndex = 4;
			this.aggregateValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// totalValueLabel
			// 
			this.totalValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.totalValueLabel.Location = new System.Drawing.Point(176, 88);
			this.totalValueLabel.Name = "totalValueLabel";
			this.totalValueLabel.Size = new System.Drawing.Size(88, 23);
			this.totalValueLabel.TabIndex = 5;
			this.totalValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PerformanceDisplayForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(272, 126);
			this.Controls.Add(this.totalValueLabel);
			this.Controls.Add(this.aggregateValueLabel);
			this.Controls.Add(this.netValueLabel);
			this.Controls.Add(this.totalLabel);
			this.Controls.Add(this.aggregateLabel);
			this.Controls.Add(this.netLabel);
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.HelpKeyword = "Html/Diagrams.htm";
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.Name = "PerformanceDisplayForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "Performance Display";
			this.languageProvider.SetTranslationID(this, "LKEY2_181");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.ResumeLayout(false);

    }
    #endregion
    private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Cancelling the close and hiding keeps this instance, its labels and stored rates for the
        // next time it is shown.
        e.Cancel = true;
        this.Hide();
    }
}
}
