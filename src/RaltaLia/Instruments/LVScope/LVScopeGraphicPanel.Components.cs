/*
 * Builds the scope window: a black plot area with wired mouse events, plus white value labels
 * below, with title labels given translation keys.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Instruments;
using RaltaLia.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.Localization;

namespace RaltaLia.Instruments.LVScope
{
	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{
	    /// <summary>
	    /// Layout stays suspended until every control is configured, and ResumeLayout(false) then
	    /// skips an immediate layout pass.
	    /// </summary>
	    private void InitializeComponent()
	    {
		    this.components = new System.ComponentModel.Container();
		    this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
		    this.labelCh1Title = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh2Title = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelTimeTitle = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCurs1Title = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCurs2Title = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelDiffTitle = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelRMSTitle = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelAVGTitle = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelFreqTitle = new RaltaLia.Windows.Forms.LVLabel();
		    this.graphicPanel = new RaltaLia.Windows.Forms.LVGraphicPanel();
		    this.labelCh1Desc = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh2Desc = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelTimeBaseDesc = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelTrigState = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelTrigSource = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh1C1 = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh2C1 = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelTimeC1 = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh1C2 = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh2C2 = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelTimeC2 = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh1Diff = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh2Diff = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelTimeDiff = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh1RMS = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh2RMS = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh1AVG = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh2AVG = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh1Freq = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelCh2Freq = new RaltaLia.Windows.Forms.LVLabel();
		    this.labelChEDesc = new RaltaLia.Windows.Forms.LVLabel();
		    this.SuspendLayout();
            // 
            // labelCh1Title
            // 
		    this.labelCh1Title.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh1Title.AutoSize = true;
		    this.labelCh1Title.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh1Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh1Title.ForeColor = System.Drawing.Color.White;
		    this.labelCh1Title.Location = new System.Drawing.Point(16, 457);
            this.labelCh1Title.Name = "labelCh1Title";
		    this.labelCh1Title.Size = new System.Drawing.Size(48, 16);
            this.labelCh1Title.TabIndex = 6;
            this.labelCh1Title.Text = "lvLabel1";
            this.languageProvider.SetTranslationID(this.labelCh1Title, "LKEY_128");
            // 
            // labelCh2Title
            // 
		    this.labelCh2Title.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh2Title.AutoSize = true;
		    this.labelCh2Title.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh2Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh2Title.ForeColor = System.Drawing.Color.White;
		    this.labelCh2Title.Location = new System.Drawing.Point(16, 473);
            this.labelCh2Title.Name = "labelCh2Title";
		    this.labelCh2Title.Size = new System.Drawing.Size(48, 16);
            this.labelCh2Title.TabIndex = 7;
            this.labelCh2Title.Text = "lvLabel2";
            this.languageProvider.SetTranslationID(this.labelCh2Title, "LKEY_129");
            // 
            // labelTimeTitle
            // 
		    this.labelTimeTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelTimeTitle.AutoSize = true;
		    this.labelTimeTitle.BackColor = System.Drawing.Color.Transparent;
		    this.labelTimeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelTimeTitle.ForeColor = System.Drawing.Color.White;
		    this.labelTimeTitle.Location = new System.Drawing.Point(16, 489);
            this.labelTimeTitle.Name = "labelTimeTitle";
		    this.labelTimeTitle.Size = new System.Drawing.Size(56, 16);
            this.labelTimeTitle.TabIndex = 8;
            this.labelTimeTitle.Text = "lvLabel3";
            this.languageProvider.SetTranslationID(this.labelTimeTitle, "LKEY_130");
            // 
            // labelCurs1Title
            // 
		    this.labelCurs1Title.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCurs1Title.AutoSize = true;
		    this.labelCurs1Title.BackColor = System.Drawing.Color.Transparent;
		    this.labelCurs1Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCurs1Title.ForeColor = System.Drawing.Color.White;
		    this.labelCurs1Title.Location = new System.Drawing.Point(96, 433);
            this.labelCurs1Title.Name = "labelCurs1Title";
		    this.labelCurs1Title.Size = new System.Drawing.Size(48, 16);
            this.labelCurs1Title.TabIndex = 9;
		    this.labelCurs1Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCurs1Title.Text = "lvLabel4";
            this.languageProvider.SetTranslationID(this.labelCurs1Title, "LKEY_131");
            // 
            // labelCurs2Title
            // 
		    this.labelCurs2Title.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCurs2Title.AutoSize = true;
		    this.labelCurs2Title.BackColor = System.Drawing.Color.Transparent;
		    this.labelCurs2Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCurs2Title.ForeColor = System.Drawing.Color.White;
		    this.labelCurs2Title.Location = new System.Drawing.Point(160, 433);
            this.labelCurs2Title.Name = "labelCurs2Title";
		    this.labelCurs2Title.Size = new System.Drawing.Size(48, 16);
            this.labelCurs2Title.TabIndex = 13;
		    this.labelCurs2Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCurs2Title.Text = "lvLabel8";
            this.languageProvider.SetTranslationID(this.labelCurs2Title, "LKEY_132");
            // 
            // labelDiffTitle
            // 
		    this.labelDiffTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelDiffTitle.AutoSize = true;
		    this.labelDiffTitle.BackColor = System.Drawing.Color.Transparent;
		    this.labelDiffTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelDiffTitle.ForeColor = System.Drawing.Color.White;
		    this.labelDiffTitle.Location = new System.Drawing.Point(220, 433);
            this.labelDiffTitle.Name = "labelDiffTitle";
		    this.labelDiffTitle.Size = new System.Drawing.Size(48, 16);
            this.labelDiffTitle.TabIndex = 17;
		    this.labelDiffTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelDiffTitle.Text = "lvLabel12";
            this.languageProvider.SetTranslationID(this.labelDiffTitle, "LKEY_133");
            // 
            // labelRMSTitle
            // 
		    this.labelRMSTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelRMSTitle.AutoSize = true;
		    this.labelRMSTitle.BackColor = System.Drawing.Color.Transparent;
		    this.labelRMSTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelRMSTitle.ForeColor = System.Drawing.Color.White;
		    this.labelRMSTitle.Location = new System.Drawing.Point(280, 433);
            this.labelRMSTitle.Name = "labelRMSTitle";
		    this.labelRMSTitle.Size = new System.Drawing.Size(58, 16);
            this.labelRMSTitle.TabIndex = 21;
		    this.labelRMSTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelRMSTitle.Text = "lvLabel16";
            this.languageProvider.SetTranslationID(this.labelRMSTitle, "LKEY_134");
            // 
            // labelAVGTitle
            // 
		    this.labelAVGTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelAVGTitle.AutoSize = true;
		    this.labelAVGTitle.BackColor = System.Drawing.Color.Transparent;
		    this.labelAVGTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelAVGTitle.ForeColor = System.Drawing.Color.White;
		    this.labelAVGTitle.Location = new System.Drawing.Point(420, 433);
            this.labelAVGTitle.Name = "labelAVGTitle";
		    this.labelAVGTitle.Size = new System.Drawing.Size(58, 16);
            this.labelAVGTitle.TabIndex = 24;
		    this.labelAVGTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelAVGTitle.Text = "lvLabel19";
            this.languageProvider.SetTranslationID(this.labelAVGTitle, "LKEY_135");
            // 
            // labelFreqTitle
            // 
		    this.labelFreqTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelFreqTitle.AutoSize = true;
		    this.labelFreqTitle.BackColor = System.Drawing.Color.Transparent;
		    this.labelFreqTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelFreqTitle.ForeColor = System.Drawing.Color.White;
		    this.labelFreqTitle.Location = new System.Drawing.Point(360, 433);
            this.labelFreqTitle.Name = "labelFreqTitle";
		    this.labelFreqTitle.Size = new System.Drawing.Size(96, 16);
            this.labelFreqTitle.TabIndex = 27;
		    this.labelFreqTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelFreqTitle.Text = "lvLabel22";
            this.languageProvider.SetTranslationID(this.labelFreqTitle, "LKEY_136");
            // 
            // graphicPanel
            // 
		    this.graphicPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			    | System.Windows.Forms.AnchorStyles.Left) 
			    | System.Windows.Forms.AnchorStyles.Right;
		    this.graphicPanel.BackColor = System.Drawing.Color.Black;
		    this.graphicPanel.EastPanelcolor = System.Drawing.Color.Black;
		    this.graphicPanel.EastPanelWidth = 20;
		    this.graphicPanel.Location = new System.Drawing.Point(0, 0);
		    this.graphicPanel.MainPanelcolor = System.Drawing.Color.Black;
		    this.graphicPanel.Name = "graphicPanel";
		    this.graphicPanel.NorthPanelcolor = System.Drawing.Color.Black;
		    this.graphicPanel.NorthPanelWidth = 10;
            this.graphicPanel.ScalePanel = 1;
            this.graphicPanel.ScrollablePanel = false;
		    this.graphicPanel.SelectableCurve = false;
		    this.graphicPanel.Size = new System.Drawing.Size(592, 353);
		    this.graphicPanel.SouthPanelcolor = System.Drawing.Color.Black;
		    this.graphicPanel.SouthPanelWidth = 20;
		    this.graphicPanel.TabIndex = 0;
		    this.graphicPanel.WestPanelcolor = System.Drawing.Color.Black;
		    this.graphicPanel.WestPanelWidth = 20;
		    this.graphicPanel.CenterPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnCenterPanelObjMouseUp);
		    this.graphicPanel.BottomPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnBottomPanelObjMouseDown);
		    this.graphicPanel.LeftPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnLeftPanelObjMouseUp);
		    this.graphicPanel.LeftPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnLeftPanelObjMove);
		    this.graphicPanel.RightPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnRightPanelObjMouseUp);
		    this.graphicPanel.LeftPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnLeftPanelObjMouseDown);
		    this.graphicPanel.BottomPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnBottomPanelObjMove);
		    this.graphicPanel.RightPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnRightPanelObjMouseDown);
		    this.graphicPanel.CenterPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnCenterPanelObjMove);
		    this.graphicPanel.RightPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnRightPanelObjMove);
		    this.graphicPanel.BottomPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnBottomPanelObjMouseUp);
		    this.graphicPanel.CenterPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnCenterPanelObjMouseDown);
            // 
            // labelCh1Desc
            // 
		    this.labelCh1Desc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelCh1Desc.AutoSize = true;
		    this.labelCh1Desc.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh1Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh1Desc.ForeColor = System.Drawing.Color.White;
		    this.labelCh1Desc.Location = new System.Drawing.Point(16, 377);
            this.labelCh1Desc.Name = "labelCh1Desc";
		    this.labelCh1Desc.Size = new System.Drawing.Size(128, 16);
            this.labelCh1Desc.TabIndex = 1;
            this.labelCh1Desc.Text = "lvLabel1";
            // 
            // labelCh2Desc
            // 
		    this.labelCh2Desc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelCh2Desc.AutoSize = true;
		    this.labelCh2Desc.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh2Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh2Desc.ForeColor = System.Drawing.Color.White;
		    this.labelCh2Desc.Location = new System.Drawing.Point(16, 393);
            this.labelCh2Desc.Name = "labelCh2Desc";
		    this.labelCh2Desc.Size = new System.Drawing.Size(128, 16);
            this.labelCh2Desc.TabIndex = 2;
            this.labelCh2Desc.Text = "lvLabel1";
            // 
            // labelTimeBaseDesc
            // 
		    this.labelTimeBaseDesc.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelTimeBaseDesc.AutoSize = true;
		    this.labelTimeBaseDesc.BackColor = System.Drawing.Color.Transparent;
		    this.labelTimeBaseDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelTimeBaseDesc.ForeColor = System.Drawing.Color.White;
		    this.labelTimeBaseDesc.Location = new System.Drawing.Point(168, 377);
            this.labelTimeBaseDesc.Name = "labelTimeBaseDesc";
		    this.labelTimeBaseDesc.Size = new System.Drawing.Size(184, 16);
            this.labelTimeBaseDesc.TabIndex = 3;
		    this.labelTimeBaseDesc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelTimeBaseDesc.Text = "lvLabel1";
            // 
            // labelTrigState
            // 
		    this.labelTrigState.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.labelTrigState.AutoSize = true;
		    this.labelTrigState.BackColor = System.Drawing.Color.Transparent;
		    this.labelTrigState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelTrigState.ForeColor = System.Drawing.Color.White;
		    this.labelTrigState.Location = new System.Drawing.Point(424, 377);
            this.labelTrigState.Name = "labelTrigState";
		    this.labelTrigState.Size = new System.Drawing.Size(120, 16);
            this.labelTrigState.TabIndex = 4;
            this.labelTrigState.Text = "lvLabel1";
            // 
            // labelTrigSource
            // 
		    this.labelTrigSource.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.labelTrigSource.AutoSize = true;
		    this.labelTrigSource.BackColor = System.Drawing.Color.Transparent;
		    this.labelTrigSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelTrigSource.ForeColor = System.Drawing.Color.White;
		    this.labelTrigSource.Location = new System.Drawing.Point(424, 397);
            this.labelTrigSource.Name = "labelTrigSource";
		    this.labelTrigSource.Size = new System.Drawing.Size(160, 16);
            this.labelTrigSource.TabIndex = 5;
            this.labelTrigSource.Text = "lvLabel1";
            // 
            // labelCh1C1
            // 
		    this.labelCh1C1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh1C1.AutoSize = true;
		    this.labelCh1C1.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh1C1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh1C1.ForeColor = System.Drawing.Color.White;
		    this.labelCh1C1.Location = new System.Drawing.Point(96, 457);
            this.labelCh1C1.Name = "labelCh1C1";
		    this.labelCh1C1.Size = new System.Drawing.Size(48, 16);
            this.labelCh1C1.TabIndex = 10;
		    this.labelCh1C1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh1C1.Text = "lvLabel5";
            // 
            // labelCh2C1
            // 
		    this.labelCh2C1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh2C1.AutoSize = true;
		    this.labelCh2C1.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh2C1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh2C1.ForeColor = System.Drawing.Color.White;
		    this.labelCh2C1.Location = new System.Drawing.Point(96, 473);
            this.labelCh2C1.Name = "labelCh2C1";
		    this.labelCh2C1.Size = new System.Drawing.Size(48, 16);
            this.labelCh2C1.TabIndex = 11;
		    this.labelCh2C1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh2C1.Text = "lvLabel6";
            // 
            // labelTimeC1
            // 
		    this.labelTimeC1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelTimeC1.AutoSize = true;
		    this.labelTimeC1.BackColor = System.Drawing.Color.Transparent;
		    this.labelTimeC1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelTimeC1.ForeColor = System.Drawing.Color.White;
		    this.labelTimeC1.Location = new System.Drawing.Point(96, 489);
            this.labelTimeC1.Name = "labelTimeC1";
		    this.labelTimeC1.Size = new System.Drawing.Size(48, 16);
            this.labelTimeC1.TabIndex = 12;
		    this.labelTimeC1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelTimeC1.Text = "lvLabel7";
            // 
            // labelCh1C2
            // 
		    this.labelCh1C2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh1C2.AutoSize = true;
		    this.labelCh1C2.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh1C2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh1C2.ForeColor = System.Drawing.Color.White;
		    this.labelCh1C2.Location = new System.Drawing.Point(160, 457);
            this.labelCh1C2.Name = "labelCh1C2";
		    this.labelCh1C2.Size = new System.Drawing.Size(48, 16);
            this.labelCh1C2.TabIndex = 14;
		    this.labelCh1C2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh1C2.Text = "lvLabel9";
            // 
            // labelCh2C2
            // 
		    this.labelCh2C2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh2C2.AutoSize = true;
		    this.labelCh2C2.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh2C2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh2C2.ForeColor = System.Drawing.Color.White;
		    this.labelCh2C2.Location = new System.Drawing.Point(160, 473);
            this.labelCh2C2.Name = "labelCh2C2";
		    this.labelCh2C2.Size = new System.Drawing.Size(48, 16);
            this.labelCh2C2.TabIndex = 15;
		    this.labelCh2C2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh2C2.Text = "lvLabel10";
            // 
            // labelTimeC2
            // 
		    this.labelTimeC2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelTimeC2.AutoSize = true;
		    this.labelTimeC2.BackColor = System.Drawing.Color.Transparent;
		    this.labelTimeC2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelTimeC2.ForeColor = System.Drawing.Color.White;
		    this.labelTimeC2.Location = new System.Drawing.Point(160, 489);
            this.labelTimeC2.Name = "labelTimeC2";
		    this.labelTimeC2.Size = new System.Drawing.Size(48, 16);
            this.labelTimeC2.TabIndex = 16;
		    this.labelTimeC2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelTimeC2.Text = "lvLabel11";
            // 
            // labelCh1Diff
            // 
		    this.labelCh1Diff.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh1Diff.AutoSize = true;
		    this.labelCh1Diff.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh1Diff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh1Diff.ForeColor = System.Drawing.Color.White;
		    this.labelCh1Diff.Location = new System.Drawing.Point(220, 457);
            this.labelCh1Diff.Name = "labelCh1Diff";
		    this.labelCh1Diff.Size = new System.Drawing.Size(48, 16);
            this.labelCh1Diff.TabIndex = 18;
		    this.labelCh1Diff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh1Diff.Text = "lvLabel13";
            // 
            // labelCh2Diff
            // 
		    this.labelCh2Diff.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh2Diff.AutoSize = true;
		    this.labelCh2Diff.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh2Diff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh2Diff.ForeColor = System.Drawing.Color.White;
		    this.labelCh2Diff.Location = new System.Drawing.Point(220, 473);
            this.labelCh2Diff.Name = "labelCh2Diff";
		    this.labelCh2Diff.Size = new System.Drawing.Size(48, 16);
            this.labelCh2Diff.TabIndex = 19;
		    this.labelCh2Diff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh2Diff.Text = "lvLabel14";
            // 
            // labelTimeDiff
            // 
		    this.labelTimeDiff.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelTimeDiff.AutoSize = true;
		    this.labelTimeDiff.BackColor = System.Drawing.Color.Transparent;
		    this.labelTimeDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelTimeDiff.ForeColor = System.Drawing.Color.White;
		    this.labelTimeDiff.Location = new System.Drawing.Point(220, 489);
            this.labelTimeDiff.Name = "labelTimeDiff";
		    this.labelTimeDiff.Size = new System.Drawing.Size(48, 16);
            this.labelTimeDiff.TabIndex = 20;
		    this.labelTimeDiff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelTimeDiff.Text = "lvLabel15";
            // 
            // labelCh1RMS
            // 
		    this.labelCh1RMS.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh1RMS.AutoSize = true;
		    this.labelCh1RMS.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh1RMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh1RMS.ForeColor = System.Drawing.Color.White;
		    this.labelCh1RMS.Location = new System.Drawing.Point(280, 457);
            this.labelCh1RMS.Name = "labelCh1RMS";
		    this.labelCh1RMS.Size = new System.Drawing.Size(58, 16);
            this.labelCh1RMS.TabIndex = 22;
		    this.labelCh1RMS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh1RMS.Text = "lvLabel17";
            // 
            // labelCh2RMS
            // 
		    this.labelCh2RMS.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh2RMS.AutoSize = true;
		    this.labelCh2RMS.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh2RMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh2RMS.ForeColor = System.Drawing.Color.White;
		    this.labelCh2RMS.Location = new System.Drawing.Point(280, 473);
            this.labelCh2RMS.Name = "labelCh2RMS";
		    this.labelCh2RMS.Size = new System.Drawing.Size(58, 16);
            this.labelCh2RMS.TabIndex = 23;
		    this.labelCh2RMS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh2RMS.Text = "lvLabel18";
            // 
            // labelCh1AVG
            // 
		    this.labelCh1AVG.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh1AVG.AutoSize = true;
		    this.labelCh1AVG.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh1AVG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh1AVG.ForeColor = System.Drawing.Color.White;
		    this.labelCh1AVG.Location = new System.Drawing.Point(420, 457);
            this.labelCh1AVG.Name = "labelCh1AVG";
		    this.labelCh1AVG.Size = new System.Drawing.Size(58, 16);
            this.labelCh1AVG.TabIndex = 25;
		    this.labelCh1AVG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh1AVG.Text = "lvLabel20";
            // 
            // labelCh2AVG
            // 
		    this.labelCh2AVG.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh2AVG.AutoSize = true;
		    this.labelCh2AVG.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh2AVG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh2AVG.ForeColor = System.Drawing.Color.White;
		    this.labelCh2AVG.Location = new System.Drawing.Point(420, 473);
            this.labelCh2AVG.Name = "labelCh2AVG";
		    this.labelCh2AVG.Size = new System.Drawing.Size(58, 16);
            this.labelCh2AVG.TabIndex = 26;
		    this.labelCh2AVG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh2AVG.Text = "lvLabel21";
            // 
            // labelCh1Freq
            // 
		    this.labelCh1Freq.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh1Freq.AutoSize = true;
		    this.labelCh1Freq.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh1Freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh1Freq.ForeColor = System.Drawing.Color.White;
		    this.labelCh1Freq.Location = new System.Drawing.Point(360, 457);
            this.labelCh1Freq.Name = "labelCh1Freq";
		    this.labelCh1Freq.Size = new System.Drawing.Size(48, 16);
            this.labelCh1Freq.TabIndex = 28;
		    this.labelCh1Freq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh1Freq.Text = "lvLabel23";
            // 
            // labelCh2Freq
            // 
		    this.labelCh2Freq.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelCh2Freq.AutoSize = true;
		    this.labelCh2Freq.BackColor = System.Drawing.Color.Transparent;
		    this.labelCh2Freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelCh2Freq.ForeColor = System.Drawing.Color.White;
		    this.labelCh2Freq.Location = new System.Drawing.Point(360, 473);
            this.labelCh2Freq.Name = "labelCh2Freq";
		    this.labelCh2Freq.Size = new System.Drawing.Size(48, 16);
            this.labelCh2Freq.TabIndex = 29;
		    this.labelCh2Freq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelCh2Freq.Text = "lvLabel23";
            // 
            // labelChEDesc
            // 
		    this.labelChEDesc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelChEDesc.AutoSize = true;
		    this.labelChEDesc.BackColor = System.Drawing.Color.Transparent;
		    this.labelChEDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labelChEDesc.ForeColor = System.Drawing.Color.White;
		    this.labelChEDesc.Location = new System.Drawing.Point(16, 409);
            this.labelChEDesc.Name = "labelChEDesc";
		    this.labelChEDesc.Size = new System.Drawing.Size(128, 16);
            this.labelChEDesc.TabIndex = 30;
            this.labelChEDesc.Text = "lvLabel1";
            // 
            // LVScopeGraphicPanel
            // 
		    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		    this.BackColor = System.Drawing.Color.Black;
		    this.ClientSize = new System.Drawing.Size(592, 513);
		    this.ControlBox = false;
		    this.Controls.Add(this.graphicPanel);
		    this.Controls.Add(this.labelChEDesc);
		    this.Controls.Add(this.labelCh2Freq);
		    this.Controls.Add(this.labelCh1Freq);
		    this.Controls.Add(this.labelFreqTitle);
		    this.Controls.Add(this.labelCh2AVG);
		    this.Controls.Add(this.labelCh1AVG);
		    this.Controls.Add(this.labelAVGTitle);
		    this.Controls.Add(this.labelCh2RMS);
		    this.Controls.Add(this.labelCh1RMS);
		    this.Controls.Add(this.labelRMSTitle);
		    this.Controls.Add(this.labelTimeDiff);
		    this.Controls.Add(this.labelCh2Diff);
		    this.Controls.Add(this.labelCh1Diff);
		    this.Controls.Add(this.labelDiffTitle);
		    this.Controls.Add(this.labelTimeC2);
		    this.Controls.Add(this.labelCh2C2);
		    this.Controls.Add(this.labelCh1C2);
		    this.Controls.Add(this.labelCurs2Title);
		    this.Controls.Add(this.labelTimeC1);
		    this.Controls.Add(this.labelCh2C1);
		    this.Controls.Add(this.labelCh1C1);
		    this.Controls.Add(this.labelCurs1Title);
		    this.Controls.Add(this.labelTimeTitle);
		    this.Controls.Add(this.labelCh2Title);
		    this.Controls.Add(this.labelCh1Title);
		    this.Controls.Add(this.labelTrigSource);
		    this.Controls.Add(this.labelTrigState);
		    this.Controls.Add(this.labelTimeBaseDesc);
		    this.Controls.Add(this.labelCh2Desc);
		    this.Controls.Add(this.labelCh1Desc);
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "LVScopeGraphicPanel";
		    this.mHelpProvider.SetShowHelp(this, true);
		    this.ShowInTaskbar = false;
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Load += new System.EventHandler(this.OnLoad);
		    this.Resize += new System.EventHandler(this.OnResize);
		    this.ResumeLayout(false);
        }
    }
}
