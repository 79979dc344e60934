/*
 * Builds the logic analyser display: the waveform panel, labels for each channel, two rows of
 * eight toggle buttons, and cursor and trigger panels.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;

using RaltaLia.Windows.GuiComponents;

using WeifenLuo.WinFormsUI.Docking;

#endregion

namespace RaltaLia.Instruments.LVLogicAnalyser
{
    /// <summary>
    ///		Graphic panel of the logic analyser.
    /// </summary>
    public partial class LVLogicAnalyserGraphicPanel : DockContent, ITranslatableContainer
    {
        /// <summary>
        /// Layout stays suspended while the controls are configured, then resumes without forcing a
        /// layout pass; all sixteen toggle buttons share one CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.clockLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit0Label = new RaltaLia.Windows.Forms.LVLabel();
            this.bit1Label = new RaltaLia.Windows.Forms.LVLabel();
            this.bit2Label = new RaltaLia.Windows.Forms.LVLabel();
            this.bit3Label = new RaltaLia.Windows.Forms.LVLabel();
            this.bit4Label = new RaltaLia.Windows.Forms.LVLabel();
            this.bit5Label = new RaltaLia.Windows.Forms.LVLabel();
            this.bit6Label = new RaltaLia.Windows.Forms.LVLabel();
            this.bit7Label = new RaltaLia.Windows.Forms.LVLabel();
            this.s1Label = new RaltaLia.Windows.Forms.LVLabel();
            this.s2Label = new RaltaLia.Windows.Forms.LVLabel();
            this.bit7Symbol2Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit6Symbol2Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit5Symbol2Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit4Symbol2Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit3Symbol2Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit2Symbol2Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit1Symbol2Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit0Symbol2Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit7Symbol1Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit6Symbol1Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit5Symbol1Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit4Symbol1Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit3Symbol1Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit2Symbol1Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit1Symbol1Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.bit0Symbol1Btn = new RaltaLia.Windows.Forms.LVCheckBox();
            this.symbol2Label = new RaltaLia.Windows.Forms.LVLabel();
            this.symbol1Label = new RaltaLia.Windows.Forms.LVLabel();
            this.xLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.yLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.mHelpProvider = new System.Windows.Forms.HelpProvider();
            this.graphicPanel = new RaltaLia.Windows.Forms.LVGraphicPanel();
            this.scrollBar = new System.Windows.Forms.HScrollBar();
            this.bitsSelectedPanel = new System.Windows.Forms.Panel();
            this.cursorsPanel = new System.Windows.Forms.Panel();
            this.cursorDeltaTLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.cursorYLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.cursorXLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.clockXLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.clockYLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit0XLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit0YLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit1XLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit1YLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit2XLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit2YLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit3XLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit3YLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit4XLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit4YLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit5XLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit5YLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit6XLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit6YLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit7XLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bit7YLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.s1XLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.s1YLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.s2XLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.s2YLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.triggerPanel = new System.Windows.Forms.Panel();
            this.slopeLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.triggerLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.bitsSelectedPanel.SuspendLayout();
            this.cursorsPanel.SuspendLayout();
            this.triggerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // clockLabel
            // 
            this.clockLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.clockLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.clockLabel.ForeColor = System.Drawing.Color.Coral;
            this.clockLabel.Location = new System.Drawing.Point(8, 16);
            this.clockLabel.Name = "clockLabel";
            this.clockLabel.Size = new System.Drawing.Size(48, 16);
            this.clockLabel.TabIndex = 4;
            this.clockLabel.Text = "Clock";
            this.clockLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.languageProvider.SetTranslationID(this.clockLabel, "LKEY_79");
            // 
            // bit0Label
            // 
            this.bit0Label.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit0Label.ForeColor = System.Drawing.Color.Coral;
            this.bit0Label.Location = new System.Drawing.Point(16, 40);
            this.bit0Label.Name = "bit0Label";
            this.bit0Label.Size = new System.Drawing.Size(40, 16);
            this.bit0Label.TabIndex = 5;
            this.bit0Label.Text = "Ch 1";
            this.languageProvider.SetTranslationID(this.bit0Label, "LKEY_80");
            // 
            // bit1Label
            // 
            this.bit1Label.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit1Label.ForeColor = System.Drawing.Color.Coral;
            this.bit1Label.Location = new System.Drawing.Point(16, 64);
            this.bit1Label.Name = "bit1Label";
            this.bit1Label.Size = new System.Drawing.Size(40, 16);
            this.bit1Label.TabIndex = 6;
            this.bit1Label.Text = "Ch 2";
            this.languageProvider.SetTranslationID(this.bit1Label, "LKEY_81");
            // 
            // bit2Label
            // 
            this.bit2Label.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit2Label.ForeColor = System.Drawing.Color.Coral;
            this.bit2Label.Location = new System.Drawing.Point(16, 88);
            this.bit2Label.Name = "bit2Label";
            this.bit2Label.Size = new System.Drawing.Size(40, 16);
            this.bit2Label.TabIndex = 7;
            this.bit2Label.Text = "Ch 3";
            this.languageProvider.SetTranslationID(this.bit2Label, "LKEY_82");
            // 
            // bit3Label
            // 
            this.bit3Label.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit3Label.ForeColor = System.Drawing.Color.Coral;
            this.bit3Label.Location = new System.Drawing.Point(16, 112);
            this.bit3Label.Name = "bit3Label";
            this.bit3Label.Size = new System.Drawing.Size(40, 16);
            this.bit3Label.TabIndex = 8;
            this.bit3Label.Text = "Ch 4";
            this.languageProvider.SetTranslationID(this.bit3Label, "LKEY_83");
            // 
            // bit4Label
            // 
            this.bit4Label.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit4Label.ForeColor = System.Drawing.Color.Coral;
            this.bit4Label.Location = new System.Drawing.Point(16, 136);
            this.bit4Label.Name = "bit4Label";
            this.bit4Label.Size = new System.Drawing.Size(40, 16);
            this.bit4Label.TabIndex = 9;
            this.bit4Label.Text = "Ch 5";
            this.languageProvider.SetTranslationID(this.bit4Label, "LKEY_84");
            // 
            // bit5Label
            // 
            this.bit5Label.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit5Label.ForeColor = System.Drawing.Color.Coral;
            this.bit5Label.Location = new System.Drawing.Point(16, 160);
            this.bit5Label.Name = "bit5Label";
            this.bit5Label.Size = new System.Drawing.Size(40, 16);
            this.bit5Label.TabIndex = 10;
            this.bit5Label.Text = "Ch 6";
            this.languageProvider.SetTranslationID(this.bit5Label, "LKEY_85");
            // 
            // bit6Label
            // 
            this.bit6Label.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit6Label.ForeColor = System.Drawing.Color.Coral;
            this.bit6Label.Location = new System.Drawing.Point(16, 184);
            this.bit6Label.Name = "bit6Label";
            this.bit6Label.Size = new System.Drawing.Size(40, 16);
            this.bit6Label.TabIndex = 11;
            this.bit6Label.Text = "Ch 7";
            this.languageProvider.SetTranslationID(this.bit6Label, "LKEY_86");
            // 
            // bit7Label
            // 
            this.bit7Label.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit7Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit7Label.ForeColor = System.Drawing.Color.Coral;
            this.bit7Label.Location = new System.Drawing.Point(16, 208);
            this.bit7Label.Name = "bit7Label";
            this.bit7Label.Size = new System.Drawing.Size(40, 16);
            this.bit7Label.TabIndex = 12;
            this.bit7Label.Text = "Ch 8";
            this.languageProvider.SetTranslationID(this.bit7Label, "LKEY_87");
            // 
            // s1Label
            // 
            this.s1Label.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.s1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.s1Label.ForeColor = System.Drawing.Color.Coral;
            this.s1Label.Location = new System.Drawing.Point(16, 232);
            this.s1Label.Name = "s1Label";
            this.s1Label.Size = new System.Drawing.Size(40, 16);
            this.s1Label.TabIndex = 13;
            this.s1Label.Text = "S1";
            this.languageProvider.SetTranslationID(this.s1Label, "LKEY_88");
            // 
            // s2Label
            // 
            this.s2Label.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.s2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.s2Label.ForeColor = System.Drawing.Color.Coral;
            this.s2Label.Location = new System.Drawing.Point(16, 256);
            this.s2Label.Name = "s2Label";
            this.s2Label.Size = new System.Drawing.Size(40, 16);
            this.s2Label.TabIndex = 14;
            this.s2Label.Text = "S2";
            this.languageProvider.SetTranslationID(this.s2Label, "LKEY_89");
            // 
            // bit7Symbol2Btn
            // 
            this.bit7Symbol2Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit7Symbol2Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit7Symbol2Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit7Symbol2Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit7Symbol2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit7Symbol2Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit7Symbol2Btn.Location = new System.Drawing.Point(312, 46);
            this.bit7Symbol2Btn.Name = "bit7Symbol2Btn";
            this.bit7Symbol2Btn.Size = new System.Drawing.Size(32, 20);
            this.bit7Symbol2Btn.TabIndex = 33;
            this.bit7Symbol2Btn.Text = "ch8";
            this.bit7Symbol2Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit7Symbol2Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit7Symbol2Btn, "LKEY_97");
            this.bit7Symbol2Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit6Symbol2Btn
            // 
            this.bit6Symbol2Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit6Symbol2Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit6Symbol2Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit6Symbol2Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit6Symbol2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit6Symbol2Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit6Symbol2Btn.Location = new System.Drawing.Point(280, 46);
            this.bit6Symbol2Btn.Name = "bit6Symbol2Btn";
            this.bit6Symbol2Btn.Size = new System.Drawing.Size(32, 20);
            this.bit6Symbol2Btn.TabIndex = 32;
            this.bit6Symbol2Btn.Text = "ch7";
            this.bit6Symbol2Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit6Symbol2Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit6Symbol2Btn, "LKEY_96");
            this.bit6Symbol2Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit5Symbol2Btn
            // 
            this.bit5Symbol2Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit5Symbol2Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit5Symbol2Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit5Symbol2Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit5Symbol2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit5Symbol2Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit5Symbol2Btn.Location = new System.Drawing.Point(248, 46);
            this.bit5Symbol2Btn.Name = "bit5Symbol2Btn";
            this.bit5Symbol2Btn.Size = new System.Drawing.Size(32, 20);
            this.bit5Symbol2Btn.TabIndex = 31;
            this.bit5Symbol2Btn.Text = "ch6";
            this.bit5Symbol2Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit5Symbol2Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit5Symbol2Btn, "LKEY_95");
            this.bit5Symbol2Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit4Symbol2Btn
            // 
            this.bit4Symbol2Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit4Symbol2Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit4Symbol2Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit4Symbol2Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit4Symbol2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit4Symbol2Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit4Symbol2Btn.Location = new System.Drawing.Point(216, 46);
            this.bit4Symbol2Btn.Name = "bit4Symbol2Btn";
            this.bit4Symbol2Btn.Size = new System.Drawing.Size(32, 20);
            this.bit4Symbol2Btn.TabIndex = 30;
            this.bit4Symbol2Btn.Text = "ch5";
            this.bit4Symbol2Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit4Symbol2Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit4Symbol2Btn, "LKEY_94");
            this.bit4Symbol2Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit3Symbol2Btn
            // 
            this.bit3Symbol2Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit3Symbol2Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit3Symbol2Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit3Symbol2Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit3Symbol2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit3Symbol2Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit3Symbol2Btn.Location = new System.Drawing.Point(184, 46);
            this.bit3Symbol2Btn.Name = "bit3Symbol2Btn";
            this.bit3Symbol2Btn.Size = new System.Drawing.Size(32, 20);
            this.bit3Symbol2Btn.TabIndex = 29;
            this.bit3Symbol2Btn.Text = "ch4";
            this.bit3Symbol2Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit3Symbol2Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit3Symbol2Btn, "LKEY_93");
            this.bit3Symbol2Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit2Symbol2Btn
            // 
            this.bit2Symbol2Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit2Symbol2Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit2Symbol2Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit2Symbol2Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit2Symbol2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit2Symbol2Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit2Symbol2Btn.Location = new System.Drawing.Point(152, 46);
            this.bit2Symbol2Btn.Name = "bit2Symbol2Btn";
            this.bit2Symbol2Btn.Size = new System.Drawing.Size(32, 20);
            this.bit2Symbol2Btn.TabIndex = 28;
            this.bit2Symbol2Btn.Text = "ch3";
            this.bit2Symbol2Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit2Symbol2Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit2Symbol2Btn, "LKEY_92");
            this.bit2Symbol2Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit1Symbol2Btn
            // 
            this.bit1Symbol2Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit1Symbol2Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit1Symbol2Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit1Symbol2Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit1Symbol2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit1Symbol2Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit1Symbol2Btn.Location = new System.Drawing.Point(120, 46);
            this.bit1Symbol2Btn.Name = "bit1Symbol2Btn";
            this.bit1Symbol2Btn.Size = new System.Drawing.Size(32, 20);
            this.bit1Symbol2Btn.TabIndex = 27;
            this.bit1Symbol2Btn.Text = "ch2";
            this.bit1Symbol2Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit1Symbol2Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit1Symbol2Btn, "LKEY_91");
            this.bit1Symbol2Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit0Symbol2Btn
            // 
            this.bit0Symbol2Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit0Symbol2Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit0Symbol2Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit0Symbol2Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit0Symbol2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit0Symbol2Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit0Symbol2Btn.Location = new System.Drawing.Point(88, 46);
            this.bit0Symbol2Btn.Name = "bit0Symbol2Btn";
            this.bit0Symbol2Btn.Size = new System.Drawing.Size(32, 20);
            this.bit0Symbol2Btn.TabIndex = 26;
            this.bit0Symbol2Btn.Text = "ch1";
            this.bit0Symbol2Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit0Symbol2Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit0Symbol2Btn, "LKEY_90");
            this.bit0Symbol2Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit7Symbol1Btn
            // 
            this.bit7Symbol1Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit7Symbol1Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit7Symbol1Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit7Symbol1Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit7Symbol1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit7Symbol1Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit7Symbol1Btn.Location = new System.Drawing.Point(312, 14);
            this.bit7Symbol1Btn.Name = "bit7Symbol1Btn";
            this.bit7Symbol1Btn.Size = new System.Drawing.Size(32, 20);
            this.bit7Symbol1Btn.TabIndex = 25;
            this.bit7Symbol1Btn.Text = "ch8";
            this.bit7Symbol1Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit7Symbol1Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit7Symbol1Btn, "LKEY_97");
            this.bit7Symbol1Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit6Symbol1Btn
            // 
            this.bit6Symbol1Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit6Symbol1Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit6Symbol1Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit6Symbol1Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit6Symbol1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit6Symbol1Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit6Symbol1Btn.Location = new System.Drawing.Point(280, 14);
            this.bit6Symbol1Btn.Name = "bit6Symbol1Btn";
            this.bit6Symbol1Btn.Size = new System.Drawing.Size(32, 20);
            this.bit6Symbol1Btn.TabIndex = 24;
            this.bit6Symbol1Btn.Text = "ch7";
            this.bit6Symbol1Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit6Symbol1Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit6Symbol1Btn, "LKEY_96");
            this.bit6Symbol1Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit5Symbol1Btn
            // 
            this.bit5Symbol1Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit5Symbol1Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit5Symbol1Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit5Symbol1Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit5Symbol1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit5Symbol1Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit5Symbol1Btn.Location = new System.Drawing.Point(248, 14);
            this.bit5Symbol1Btn.Name = "bit5Symbol1Btn";
            this.bit5Symbol1Btn.Size = new System.Drawing.Size(32, 20);
            this.bit5Symbol1Btn.TabIndex = 23;
            this.bit5Symbol1Btn.Text = "ch6";
            this.bit5Symbol1Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit5Symbol1Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit5Symbol1Btn, "LKEY_95");
            this.bit5Symbol1Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit4Symbol1Btn
            // 
            this.bit4Symbol1Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit4Symbol1Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit4Symbol1Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit4Symbol1Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit4Symbol1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit4Symbol1Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit4Symbol1Btn.Location = new System.Drawing.Point(216, 14);
            this.bit4Symbol1Btn.Name = "bit4Symbol1Btn";
            this.bit4Symbol1Btn.Size = new System.Drawing.Size(32, 20);
            this.bit4Symbol1Btn.TabIndex = 22;
            this.bit4Symbol1Btn.Text = "ch5";
            this.bit4Symbol1Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit4Symbol1Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit4Symbol1Btn, "LKEY_94");
            this.bit4Symbol1Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit3Symbol1Btn
            // 
            this.bit3Symbol1Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit3Symbol1Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit3Symbol1Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit3Symbol1Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit3Symbol1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit3Symbol1Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit3Symbol1Btn.Location = new System.Drawing.Point(184, 14);
            this.bit3Symbol1Btn.Name = "bit3Symbol1Btn";
            this.bit3Symbol1Btn.Size = new System.Drawing.Size(32, 20);
            this.bit3Symbol1Btn.TabIndex = 21;
            this.bit3Symbol1Btn.Text = "ch4";
            this.bit3Symbol1Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit3Symbol1Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit3Symbol1Btn, "LKEY_93");
            this.bit3Symbol1Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit2Symbol1Btn
            // 
            this.bit2Symbol1Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit2Symbol1Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit2Symbol1Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit2Symbol1Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit2Symbol1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit2Symbol1Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit2Symbol1Btn.Location = new System.Drawing.Point(152, 14);
            this.bit2Symbol1Btn.Name = "bit2Symbol1Btn";
            this.bit2Symbol1Btn.Size = new System.Drawing.Size(32, 20);
            this.bit2Symbol1Btn.TabIndex = 20;
            this.bit2Symbol1Btn.Text = "ch3";
            this.bit2Symbol1Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit2Symbol1Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit2Symbol1Btn, "LKEY_92");
            this.bit2Symbol1Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit1Symbol1Btn
            // 
            this.bit1Symbol1Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit1Symbol1Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit1Symbol1Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit1Symbol1Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit1Symbol1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit1Symbol1Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit1Symbol1Btn.Location = new System.Drawing.Point(120, 14);
            this.bit1Symbol1Btn.Name = "bit1Symbol1Btn";
            this.bit1Symbol1Btn.Size = new System.Drawing.Size(32, 20);
            this.bit1Symbol1Btn.TabIndex = 19;
            this.bit1Symbol1Btn.Text = "ch2";
            this.bit1Symbol1Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit1Symbol1Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit1Symbol1Btn, "LKEY_91");
            this.bit1Symbol1Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // bit0Symbol1Btn
            // 
            this.bit0Symbol1Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.bit0Symbol1Btn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(63)), ((System.Byte)(53)), ((System.Byte)(0)));
            this.bit0Symbol1Btn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit0Symbol1Btn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(117)), ((System.Byte)(100)), ((System.Byte)(0)));
            this.bit0Symbol1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bit0Symbol1Btn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(0)));
            this.bit0Symbol1Btn.Location = new System.Drawing.Point(88, 14);
            this.bit0Symbol1Btn.Name = "bit0Symbol1Btn";
            this.bit0Symbol1Btn.Size = new System.Drawing.Size(32, 20);
            this.bit0Symbol1Btn.TabIndex = 18;
            this.bit0Symbol1Btn.Text = "ch1";
            this.bit0Symbol1Btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bit0Symbol1Btn.UseVisualStyleBackColor = false;
            this.languageProvider.SetTranslationID(this.bit0Symbol1Btn, "LKEY_90");
            this.bit0Symbol1Btn.CheckedChanged += new System.EventHandler(this.OnBtnCheckedChanged);
            // 
            // symbol2Label
            // 
            this.symbol2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.symbol2Label.Location = new System.Drawing.Point(0, 48);
            this.symbol2Label.Name = "symbol2Label";
            this.symbol2Label.Size = new System.Drawing.Size(88, 20);
            this.symbol2Label.TabIndex = 1;
            this.symbol2Label.Text = "Symbol 2:";
            this.symbol2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.symbol2Label, "LKEY_102");
            // 
            // symbol1Label
            // 
            this.symbol1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.symbol1Label.Location = new System.Drawing.Point(0, 16);
            this.symbol1Label.Name = "symbol1Label";
            this.symbol1Label.Size = new System.Drawing.Size(88, 20);
            this.symbol1Label.TabIndex = 0;
            this.symbol1Label.Text = "Symbol 1:";
            this.symbol1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.languageProvider.SetTranslationID(this.symbol1Label, "LKEY_101");
            // 
            // xLabel
            // 
            this.xLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.xLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.xLabel.ForeColor = System.Drawing.Color.Coral;
            this.xLabel.Location = new System.Drawing.Point(472, 24);
            this.xLabel.Name = "xLabel";
            this.xLabel.Size = new System.Drawing.Size(16, 16);
            this.xLabel.TabIndex = 15;
            this.xLabel.Text = "X";
            this.languageProvider.SetTranslationID(this.xLabel, "LKEY_103");
            // 
            // yLabel
            // 
            this.yLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.yLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.yLabel.ForeColor = System.Drawing.Color.Coral;
            this.yLabel.Location = new System.Drawing.Point(504, 24);
            this.yLabel.Name = "yLabel";
            this.yLabel.Size = new System.Drawing.Size(16, 16);
            this.yLabel.TabIndex = 16;
            this.yLabel.Text = "Y";
            this.languageProvider.SetTranslationID(this.yLabel, "LKEY_104");
            // 
            // graphicPanel
            // 
            this.graphicPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphicPanel.BackColor = System.Drawing.Color.Black;
            this.graphicPanel.EastPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.EastPanelWidth = 70;
            this.graphicPanel.Location = new System.Drawing.Point(0, 0);
            this.graphicPanel.MainPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.Name = "graphicPanel";
            this.graphicPanel.NorthPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.NorthPanelWidth = 10;
            this.graphicPanel.ScalePanel = 1;
            this.graphicPanel.ScrollablePanel = false;
            this.graphicPanel.SelectableCurve = false;
            this.graphicPanel.Size = new System.Drawing.Size(808, 392);
            this.graphicPanel.SouthPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.SouthPanelWidth = 20;
            this.graphicPanel.TabIndex = 0;
            this.graphicPanel.WestPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.WestPanelWidth = 60;
            this.graphicPanel.RightPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnRightPanelObjMouseUp);
            this.graphicPanel.LeftPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnLeftPanelObjMove);
            this.graphicPanel.BottomPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnBottomPanelObjMove);
            this.graphicPanel.BottomPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnBottomPanelObjMouseUp);
            this.graphicPanel.CenterPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnCenterPanelObjMouseUp);
            this.graphicPanel.BottomPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnBottomPanelObjMouseDown);
            this.graphicPanel.RightPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnRightPanelObjMouseDown);
            this.graphicPanel.CenterPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnCenterPanelObjMove);
            this.graphicPanel.LeftPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnLeftPanelObjMouseDown);
            this.graphicPanel.CenterPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnCenterPanelObjMouseDown);
            this.graphicPanel.RightPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnRightPanelObjMove);
            this.graphicPanel.LeftPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnLeftPanelObjMouseUp);
            // 
            // scrollBar
            // 
            this.scrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollBar.LargeChange = 1;
            this.scrollBar.Location = new System.Drawing.Point(352, 360);
            this.scrollBar.Maximum = 0;
            this.scrollBar.Name = "scrollBar";
            this.scrollBar.Size = new System.Drawing.Size(424, 17);
            this.scrollBar.TabIndex = 1;
            this.scrollBar.ValueChanged += new System.EventHandler(this.OnScrollBarValueChanged);
            // 
            // bitsSelectedPanel
            // 
            this.bitsSelectedPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bitsSelectedPanel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bitsSelectedPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bitsSelectedPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.bit7Symbol2Btn,
                                                                                            this.bit6Symbol2Btn,
                                                                                            this.bit5Symbol2Btn,
                                                                                            this.bit4Symbol2Btn,
                                                                                            this.bit3Symbol2Btn,
                                                                                            this.bit2Symbol2Btn,
                                                                                            this.bit1Symbol2Btn,
                                                                                            this.bit0Symbol2Btn,
                                                                                            this.bit7Symbol1Btn,
                                                                                            this.bit6Symbol1Btn,
                                                                                            this.bit5Symbol1Btn,
                                                                                            this.bit4Symbol1Btn,
                                                                                            this.bit3Symbol1Btn,
                                                                                            this.bit2Symbol1Btn,
                                                                                            this.bit1Symbol1Btn,
                                                                                            this.bit0Symbol1Btn,
                                                                                            this.symbol2Label,
                                                                                            this.symbol1Label});
            this.bitsSelectedPanel.ForeColor = System.Drawing.Color.Coral;
            this.bitsSelectedPanel.Location = new System.Drawing.Point(136, 384);
            this.bitsSelectedPanel.Name = "bitsSelectedPanel";
            this.bitsSelectedPanel.Size = new System.Drawing.Size(352, 80);
            this.bitsSelectedPanel.TabIndex = 2;
            // 
            // cursorsPanel
            // 
            this.cursorsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cursorsPanel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.cursorsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cursorsPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.cursorDeltaTLabel,
                                                                                       this.cursorYLabel,
                                                                                       this.cursorXLabel});
            this.cursorsPanel.ForeColor = System.Drawing.Color.Coral;
            this.cursorsPanel.Location = new System.Drawing.Point(16, 384);
            this.cursorsPanel.Name = "cursorsPanel";
            this.cursorsPanel.Size = new System.Drawing.Size(112, 80);
            this.cursorsPanel.TabIndex = 3;
            // 
            // cursorDeltaTLabel
            // 
            this.cursorDeltaTLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cursorDeltaTLabel.ForeColor = System.Drawing.Color.Coral;
            this.cursorDeltaTLabel.Location = new System.Drawing.Point(16, 56);
            this.cursorDeltaTLabel.Name = "cursorDeltaTLabel";
            this.cursorDeltaTLabel.Size = new System.Drawing.Size(80, 16);
            this.cursorDeltaTLabel.TabIndex = 2;
            this.cursorDeltaTLabel.Text = "dt:";
            // 
            // cursorYLabel
            // 
            this.cursorYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cursorYLabel.ForeColor = System.Drawing.Color.Coral;
            this.cursorYLabel.Location = new System.Drawing.Point(16, 32);
            this.cursorYLabel.Name = "cursorYLabel";
            this.cursorYLabel.Size = new System.Drawing.Size(80, 16);
            this.cursorYLabel.TabIndex = 1;
            this.cursorYLabel.Text = "Y:";
            // 
            // cursorXLabel
            // 
            this.cursorXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cursorXLabel.ForeColor = System.Drawing.Color.Coral;
            this.cursorXLabel.Location = new System.Drawing.Point(16, 8);
            this.cursorXLabel.Name = "cursorXLabel";
            this.cursorXLabel.Size = new System.Drawing.Size(80, 16);
            this.cursorXLabel.TabIndex = 0;
            this.cursorXLabel.Text = "X:";
            // 
            // clockXLabel
            // 
            this.clockXLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.clockXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.clockXLabel.ForeColor = System.Drawing.Color.Coral;
            this.clockXLabel.Location = new System.Drawing.Point(472, 56);
            this.clockXLabel.Name = "clockXLabel";
            this.clockXLabel.Size = new System.Drawing.Size(16, 16);
            this.clockXLabel.TabIndex = 17;
            this.clockXLabel.Text = "0";
            // 
            // clockYLabel
            // 
            this.clockYLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.clockYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.clockYLabel.ForeColor = System.Drawing.Color.Coral;
            this.clockYLabel.Location = new System.Drawing.Point(504, 56);
            this.clockYLabel.Name = "clockYLabel";
            this.clockYLabel.Size = new System.Drawing.Size(16, 16);
            this.clockYLabel.TabIndex = 18;
            this.clockYLabel.Text = "0";
            // 
            // bit0XLabel
            // 
            this.bit0XLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit0XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit0XLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit0XLabel.Location = new System.Drawing.Point(472, 88);
            this.bit0XLabel.Name = "bit0XLabel";
            this.bit0XLabel.Size = new System.Drawing.Size(16, 16);
            this.bit0XLabel.TabIndex = 19;
            this.bit0XLabel.Text = "0";
            // 
            // bit0YLabel
            // 
            this.bit0YLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit0YLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit0YLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit0YLabel.Location = new System.Drawing.Point(504, 88);
            this.bit0YLabel.Name = "bit0YLabel";
            this.bit0YLabel.Size = new System.Drawing.Size(16, 16);
            this.bit0YLabel.TabIndex = 20;
            this.bit0YLabel.Text = "0";
            // 
            // bit1XLabel
            // 
            this.bit1XLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit1XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit1XLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit1XLabel.Location = new System.Drawing.Point(472, 112);
            this.bit1XLabel.Name = "bit1XLabel";
            this.bit1XLabel.Size = new System.Drawing.Size(16, 16);
            this.bit1XLabel.TabIndex = 21;
            this.bit1XLabel.Text = "0";
            // 
            // bit1YLabel
            // 
            this.bit1YLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit1YLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit1YLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit1YLabel.Location = new System.Drawing.Point(504, 112);
            this.bit1YLabel.Name = "bit1YLabel";
            this.bit1YLabel.Size = new System.Drawing.Size(16, 16);
            this.bit1YLabel.TabIndex = 22;
            this.bit1YLabel.Text = "0";
            // 
            // bit2XLabel
            // 
            this.bit2XLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit2XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit2XLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit2XLabel.Location = new System.Drawing.Point(472, 136);
            this.bit2XLabel.Name = "bit2XLabel";
            this.bit2XLabel.Size = new System.Drawing.Size(16, 16);
            this.bit2XLabel.TabIndex = 23;
            this.bit2XLabel.Text = "0";
            // 
            // bit2YLabel
            // 
            this.bit2YLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit2YLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit2YLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit2YLabel.Location = new System.Drawing.Point(504, 136);
            this.bit2YLabel.Name = "bit2YLabel";
            this.bit2YLabel.Size = new System.Drawing.Size(16, 16);
            this.bit2YLabel.TabIndex = 24;
            this.bit2YLabel.Text = "0";
            // 
            // bit3XLabel
            // 
            this.bit3XLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit3XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit3XLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit3XLabel.Location = new System.Drawing.Point(472, 160);
            this.bit3XLabel.Name = "bit3XLabel";
            this.bit3XLabel.Size = new System.Drawing.Size(16, 16);
            this.bit3XLabel.TabIndex = 25;
            this.bit3XLabel.Text = "0";
            // 
            // bit3YLabel
            // 
            this.bit3YLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit3YLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit3YLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit3YLabel.Location = new System.Drawing.Point(504, 160);
            this.bit3YLabel.Name = "bit3YLabel";
            this.bit3YLabel.Size = new System.Drawing.Size(16, 16);
            this.bit3YLabel.TabIndex = 26;
            this.bit3YLabel.Text = "0";
            // 
            // bit4XLabel
            // 
            this.bit4XLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit4XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit4XLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit4XLabel.Location = new System.Drawing.Point(472, 184);
            this.bit4XLabel.Name = "bit4XLabel";
            this.bit4XLabel.Size = new System.Drawing.Size(16, 16);
            this.bit4XLabel.TabIndex = 27;
            this.bit4XLabel.Text = "0";
            // 
            // bit4YLabel
            // 
            this.bit4YLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit4YLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit4YLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit4YLabel.Location = new System.Drawing.Point(504, 184);
            this.bit4YLabel.Name = "bit4YLabel";
            this.bit4YLabel.Size = new System.Drawing.Size(16, 16);
            this.bit4YLabel.TabIndex = 28;
            this.bit4YLabel.Text = "0";
            // 
            // bit5XLabel
            // 
            this.bit5XLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit5XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit5XLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit5XLabel.Location = new System.Drawing.Point(472, 208);
            this.bit5XLabel.Name = "bit5XLabel";
            this.bit5XLabel.Size = new System.Drawing.Size(16, 16);
            this.bit5XLabel.TabIndex = 29;
            this.bit5XLabel.Text = "0";
            // 
            // bit5YLabel
            // 
            this.bit5YLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit5YLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit5YLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit5YLabel.Location = new System.Drawing.Point(504, 208);
            this.bit5YLabel.Name = "bit5YLabel";
            this.bit5YLabel.Size = new System.Drawing.Size(16, 16);
            this.bit5YLabel.TabIndex = 30;
            this.bit5YLabel.Text = "0";
            // 
            // bit6XLabel
            // 
            this.bit6XLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit6XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit6XLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit6XLabel.Location = new System.Drawing.Point(472, 232);
            this.bit6XLabel.Name = "bit6XLabel";
            this.bit6XLabel.Size = new System.Drawing.Size(16, 16);
            this.bit6XLabel.TabIndex = 31;
            this.bit6XLabel.Text = "0";
            // 
            // bit6YLabel
            // 
            this.bit6YLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit6YLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit6YLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit6YLabel.Location = new System.Drawing.Point(504, 232);
            this.bit6YLabel.Name = "bit6YLabel";
            this.bit6YLabel.Size = new System.Drawing.Size(16, 16);
            this.bit6YLabel.TabIndex = 32;
            this.bit6YLabel.Text = "0";
            // 
            // bit7XLabel
            // 
            this.bit7XLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit7XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit7XLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit7XLabel.Location = new System.Drawing.Point(472, 256);
            this.bit7XLabel.Name = "bit7XLabel";
            this.bit7XLabel.Size = new System.Drawing.Size(16, 16);
            this.bit7XLabel.TabIndex = 33;
            this.bit7XLabel.Text = "0";
            // 
            // bit7YLabel
            // 
            this.bit7YLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bit7YLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bit7YLabel.ForeColor = System.Drawing.Color.Coral;
            this.bit7YLabel.Location = new System.Drawing.Point(504, 256);
            this.bit7YLabel.Name = "bit7YLabel";
            this.bit7YLabel.Size = new System.Drawing.Size(16, 16);
            this.bit7YLabel.TabIndex = 34;
            this.bit7YLabel.Text = "0";
            // 
            // s1XLabel
            // 
            this.s1XLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.s1XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.s1XLabel.ForeColor = System.Drawing.Color.Coral;
            this.s1XLabel.Location = new System.Drawing.Point(472, 288);
            this.s1XLabel.Name = "s1XLabel";
            this.s1XLabel.Size = new System.Drawing.Size(24, 16);
            this.s1XLabel.TabIndex = 35;
            this.s1XLabel.Text = "0";
            // 
            // s1YLabel
            // 
            this.s1YLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.s1YLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.s1YLabel.ForeColor = System.Drawing.Color.Coral;
            this.s1YLabel.Location = new System.Drawing.Point(504, 288);
            this.s1YLabel.Name = "s1YLabel";
            this.s1YLabel.Size = new System.Drawing.Size(24, 16);
            this.s1YLabel.TabIndex = 36;
            this.s1YLabel.Text = "0";
            // 
            // s2XLabel
            // 
            this.s2XLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.s2XLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.s2XLabel.ForeColor = System.Drawing.Color.Coral;
            this.s2XLabel.Location = new System.Drawing.Point(472, 312);
            this.s2XLabel.Name = "s2XLabel";
            this.s2XLabel.Size = new System.Drawing.Size(24, 16);
            this.s2XLabel.TabIndex = 37;
            this.s2XLabel.Text = "0";
            // 
            // s2YLabel
            // 
            this.s2YLabel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.s2YLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.s2YLabel.ForeColor = System.Drawing.Color.Coral;
            this.s2YLabel.Location = new System.Drawing.Point(504, 312);
            this.s2YLabel.Name = "s2YLabel";
            this.s2YLabel.Size = new System.Drawing.Size(24, 16);
            this.s2YLabel.TabIndex = 38;
            this.s2YLabel.Text = "0";
            // 
            // triggerPanel
            // 
            this.triggerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.triggerPanel.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.triggerPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.triggerPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.slopeLabel,
                                                                                       this.triggerLabel});
            this.triggerPanel.ForeColor = System.Drawing.Color.Coral;
            this.triggerPanel.Location = new System.Drawing.Point(496, 384);
            this.triggerPanel.Name = "triggerPanel";
            this.triggerPanel.Size = new System.Drawing.Size(128, 80);
            this.triggerPanel.TabIndex = 39;
            // 
            // slopeLabel
            // 
            this.slopeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.slopeLabel.Location = new System.Drawing.Point(8, 48);
            this.slopeLabel.Name = "slopeLabel";
            this.slopeLabel.Size = new System.Drawing.Size(112, 32);
            this.slopeLabel.TabIndex = 1;
            this.slopeLabel.Text = "Slope:";
            // 
            // triggerLabel
            // 
            this.triggerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.triggerLabel.Location = new System.Drawing.Point(8, 8);
            this.triggerLabel.Name = "triggerLabel";
            this.triggerLabel.Size = new System.Drawing.Size(112, 32);
            this.triggerLabel.TabIndex = 0;
            this.triggerLabel.Text = "Trigger:";
            // 
            // LVLogicAnalyserGraphicPanel
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(808, 480);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.triggerPanel,
                                                                          this.s2YLabel,
                                                                          this.s2XLabel,
                                                                          this.s1YLabel,
                                                                          this.s1XLabel,
                                                                          this.bit7YLabel,
                                                                          this.bit7XLabel,
                                                                          this.bit6YLabel,
                                                                          this.bit6XLabel,
                                                                          this.bit5YLabel,
                                                                          this.bit5XLabel,
                                                                          this.bit4YLabel,
                                                                          this.bit4XLabel,
                                                                          this.bit3YLabel,
                                                                          this.bit3XLabel,
                                                                          this.bit2YLabel,
                                                                          this.bit2XLabel,
                                                                          this.bit1YLabel,
                                                                          this.bit1XLabel,
                                                                          this.bit0YLabel,
                                                                          this.bit0XLabel,
                                                                          this.clockYLabel,
                                                                          this.clockXLabel,
                                                                          this.yLabel,
                                                                          this.xLabel,
                                                                          this.s2Label,
                                                                          this.s1Label,
                                                                          this.bit7Label,
                                                                          this.bit6Label,
                                                                          this.bit5Label,
                                                                          this.bit4Label,
                                                                          this.bit3Label,
                                                                          this.bit2Label,
                                                                          this.bit1Label,
                                                                          this.bit0Label,
                                                                          this.clockLabel,
                                                                          this.cursorsPanel,
                                                                          this.bitsSelectedPanel,
                                                                          this.scrollBar,
                                                                          this.graphicPanel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpFileName = "LVCTLogicAn0.chm";
            this.HelpKeyword = "Html/Display.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Display.htm");
            this.HelpNamespace = LVForm.GetProgramFilesX86Dir()+"\\Zallevia Didactic\\Helps\\LVCTLogicAn0.chm";
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LVLogicAnalyserGraphicPanel";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Resize += new System.EventHandler(this.OnResize);
            this.Load += new System.EventHandler(this.OnLoad);
            this.bitsSelectedPanel.ResumeLayout(false);
            this.cursorsPanel.ResumeLayout(false);
            this.triggerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
