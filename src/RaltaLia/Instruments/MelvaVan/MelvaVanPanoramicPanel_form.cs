/*
 * Builds the panoramic panel's child controls in code. Two transparent, clickable 24-pixel labels
 * sit at the left edge and at x 567. The graphic panel fills the space between them from x 25,
 * with a 20-pixel south strip for the frequency axis, and a kHz label sits below the right arrow.
 * Load is wired to OnLoad.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.MelvaVan
{
	partial class MelvaVanPanoramicPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;
       
		#region Windows Forms Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.mLVLanguagePropertyProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider( this.components);
            this.labelRight = new System.Windows.Forms.Label();
            this.labelLeft = new System.Windows.Forms.Label();
            this.panoramicGraphicPanel = new RaltaLia.Windows.Forms.LVGraphicPanel();
            this.unitsLabel = new RaltaLia.Windows.Forms.LVLabel();
            this.SuspendLayout();
            // 
            // labelRight
            // 
            this.labelRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRight.BackColor = System.Drawing.Color.Transparent;
            this.labelRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelRight.ForeColor = System.Drawing.Color.Transparent;
            this.labelRight.Location = new System.Drawing.Point(567, 0);
            this.labelRight.Name = "labelRight";
            this.labelRight.Size = new System.Drawing.Size(24, 24);
            this.labelRight.TabIndex = 35;
            this.labelRight.Click += new System.EventHandler(this.OnLabelRightClick);
            // 
            // labelLeft
            // 
            this.labelLeft.BackColor = System.Drawing.Color.Transparent;
            this.labelLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelLeft.ForeColor = System.Drawing.Color.Transparent;
            this.labelLeft.Location = new System.Drawing.Point(0, 0);
            this.labelLeft.Name = "labelLeft";
            this.labelLeft.Size = new System.Drawing.Size(24, 24);
            this.labelLeft.TabIndex = 34;
            this.labelLeft.Click += new System.EventHandler(this.OnLabelLeftClick);
            // 
            // panoramicGraphicPanel
            // 
            this.panoramicGraphicPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panoramicGraphicPanel.EastPanelcolor = System.Drawing.Color.Black;
            this.panoramicGraphicPanel.EastPanelWidth = 0;
            this.panoramicGraphicPanel.Location = new System.Drawing.Point(25, 0);
            this.panoramicGraphicPanel.MainPanelcolor = System.Drawing.Color.Black;
            this.panoramicGraphicPanel.Name = "panoramicGraphicPanel";
            this.panoramicGraphicPanel.NorthPanelcolor = System.Drawing.Color.Black;
            this.panoramicGraphicPanel.NorthPanelWidth = 0;
            this.panoramicGraphicPanel.ScalePanel = 1;
            this.panoramicGraphicPanel.ScrollablePanel = false;
            this.panoramicGraphicPanel.SelectableCurve = false;
            this.panoramicGraphicPanel.Size = new System.Drawing.Size(542, 42);
            this.panoramicGraphicPanel.SouthPanelcolor = System.Drawing.Color.Black;
            this.panoramicGraphicPanel.SouthPanelWidth = 20;
            this.panoramicGraphicPanel.TabIndex = 37;
            this.panoramicGraphicPanel.WestPanelcolor = System.Drawing.Color.Black;
            this.panoramicGraphicPanel.WestPanelWidth = 0;
            // 
            // unitsLabel
            // 
            this.unitsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.unitsLabel.BackColor = System.Drawing.Color.Black;
            this.unitsLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.unitsLabel.Location = new System.Drawing.Point(568, 28);
            this.unitsLabel.Name = "unitsLabel";
            this.unitsLabel.Size = new System.Drawing.Size(32, 23);
            this.unitsLabel.TabIndex = 38;
            this.unitsLabel.Text = "kHz";
            // 
            // MelvaVanPanoramicPanel
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.unitsLabel);
            this.Controls.Add(this.panoramicGraphicPanel);
            this.Controls.Add(this.labelRight);
            this.Controls.Add(this.labelLeft);
            this.Name = "MelvaVanPanoramicPanel";
            this.Size = new System.Drawing.Size(592, 56);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

		}
        #region Panoramic Panel

        // Little squares to scroll across the spectrum
        private Label labelRight;
        private Label labelLeft;

        // Allow to use the axis and noise level
        private LVGraphicPanel panoramicGraphicPanel;
        #endregion Panoramic Panel  
              
        private LVLabel unitsLabel;        
		#endregion
	}
}
