/*
 * Shows a one-line spectrum strip whose curve comes from PanoramicData, with two cursors marking
 * the frequency window around the Frequency setting and arrow labels at both ends that step the
 * window. OnLoad runs on the Load event. It attaches the setting, color and mouse handlers,
 * configures the axes, curve, cursors and borders, and hands them to panoramicGraphicPanel;
 * Dispose removes the same handlers. Setting changes come back through OnSettingsChanged into
 * UpdateLimits or UpdateAmplitudeAxis, while clicks, drags and arrow clicks only write a clamped
 * value into the Frequency setting. The curve and both cursors share curveHAxis, which runs from 0
 * to NBR_DISPLAYED_POINTS, so every frequency is scaled into that range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.MelvaVan
{
	/// <summary>
	/// Panel showing the panoramic view of the spectrum.
	/// </summary>
	public partial class MelvaVanPanoramicPanel : MelvaVanPanel
	{
		/// <summary>
		/// The styles are set before InitializeComponent, so all painting goes through OnPaint into
		/// a back buffer. ResizeRedraw repaints the frames whenever the right-anchored label moves
		/// on resize.
		/// </summary>
		public MelvaVanPanoramicPanel()
            : base()
		{
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			InitializeComponent();
		}
        #region Attributes

        /// <summary>
        /// Created in InitializeComponent with the components container, so it is released when
        /// components is disposed.
        /// </summary>
        private RaltaLia.Windows.Forms.LVLanguagePropertyProvider mLVLanguagePropertyProvider;
        /// <summary>
        /// Sample indices, limit cursor positions and mouse positions are all measured on this 0 to
        /// 300 scale.
        /// </summary>
        private const int NBR_DISPLAYED_POINTS = 300;
        private const int NB_VERTICAL_DIV = 6;

        /// <summary>
        /// Nothing in this class changes it, so the label frames and arrows stay white whatever
        /// BackgroundColor is set to.
        /// </summary>
        private Color mMainColor = Color.White;

        private LVGraphicCenterLinAxis curveHAxis = new LVGraphicCenterLinAxis();
        private LVGraphicLinAxis curveFreqAxis = new LVGraphicLinAxis();
        private LVGraphicBorders borders = new LVGraphicBorders();
        private LVGraphicCenterLinAxis curveVAxis = new LVGraphicCenterLinAxis();
        private LVGraphicCurve panoramicCurve = new LVGraphicCurve();
        private LVGraphicCursor leftLimit = new LVGraphicCursor();
        private LVGraphicCursor rightLimit = new LVGraphicCursor();


        #endregion Attribute

        #region Public Setter

        /// <summary>
        /// Write-only. Each write replaces the whole curve, and each sample's index is its x, so
        /// 300 samples span curveHAxis exactly. The curve is changed on the caller's thread; only
        /// the repaint is marshalled. An empty array leaves an empty curve with MaxDataNumber 0. A
        /// null array throws at value.Length after the old data has already been cleared.
        /// </summary>
        public float[] PanoramicData
        {
            set
            {
                panoramicCurve.ClearData();

                for (int i = 0; i < value.Length; i++)
                {
                    panoramicCurve.AddData(i, value[i]);
                }

                this.panoramicCurve.MaxDataNumber = value.Length;

                RefreshThreadSafe();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Has the same signature as RefreshThreadSafe, so the method can queue itself onto the UI
        /// thread.
        /// </summary>
        private delegate void RefreshCallback();

         /// <summary>
        /// Refreshes the display in safe mode.
        /// </summary>
        public void RefreshThreadSafe()
        {
            // From a worker thread, the call is posted with BeginInvoke and returns at once; the
            // posted call then takes the Refresh branch. Any exception is swallowed, for example
            // BeginInvoke throwing while the control has no window handle, so a failed repaint is
            // dropped without notice.
            try
            {
                if (this.InvokeRequired == true)
                {
                    RefreshCallback Callback = new RefreshCallback(RefreshThreadSafe);

                    this.BeginInvoke(Callback);
                }
                else
                {
                    this.Refresh();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Uses the same guards as OnLoad. Removing a delegate that was never added does
            // nothing, so this is harmless when OnLoad returned early. Removing with a newly
            // created delegate works because delegates compare equal by target and method.
            if (this.DesignMode == false && MelvaVan.GetApp() != null)
            {
                RaltaLia.LVModule module = MelvaVan.GetApp().Module;
                if (module != null)
                {
                    MelvaVanSettings settings = (MelvaVanSettings)module.Settings;
                    MelvaVanColorSettings mColorSettings = MelvaVan.GetApp().Module.ColorSettings;
                    if (settings != null)
                    {
                        settings[MelvaVanSettings.Setting.Frequency].SettingChanged -= new EventHandler(OnSettingsChanged);
                        settings[MelvaVanSettings.Setting.FrequencySpan].SettingChanged -= new EventHandler(OnSettingsChanged);
                        settings[MelvaVanSettings.Setting.FrequencyCursorPos].SettingChanged -= new EventHandler(OnSettingsChanged);
                        settings[MelvaVanSettings.Setting.MaximumInputLin].SettingChanged -= new EventHandler(OnSettingsChanged);
                        settings[MelvaVanSettings.Setting.MaximumInputLog].SettingChanged -= new EventHandler(OnSettingsChanged);
                        settings[MelvaVanSettings.Setting.dBByDivision].SettingChanged -= new EventHandler(OnSettingsChanged);
                        settings[MelvaVanSettings.Setting.Scale].SettingChanged -= new EventHandler(OnSettingsChanged);
                    }
                    if(mColorSettings != null)
                    {
                        mColorSettings[MelvaVanColorSettings.Setting.BackgroundColor].SettingChanged -= new EventHandler(OnColorSettingsChanged);
                        mColorSettings[MelvaVanColorSettings.Setting.GridColor].SettingChanged -= new EventHandler(OnColorSettingsChanged);
                        mColorSettings[MelvaVanColorSettings.Setting.LastAcquisitionColor].SettingChanged -= new EventHandler(OnColorSettingsChanged);
                    }
                }
            }

            // These removals run for both values of disposing. panoramicGraphicPanel always exists
            // here because InitializeComponent creates it in the constructor.
            panoramicGraphicPanel.CenterPanelObjMouseDown -= new ObjectClick(this.OnCenterPanelObjMouseDown);
            panoramicGraphicPanel.CenterPanelObjMouseUp -= new ObjectMouseUp(this.OnCenterPanelObjMouseUp);
            panoramicGraphicPanel.CenterPanelObjMove -= new ObjectMove(this.OnCenterPanelObjMove);

            // components owns the language property provider. Child controls are disposed by
            // base.Dispose.
            if(disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion Public Methods

		#region Protected Methods

        /// <summary>
        /// Represents the paint event
        /// </summary>
        /// <param name="e">parameter for the paint event</param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            // Draws three frames on this control's surface: one around each arrow label and one
            // across the gap between them. The gap frame runs from the left label's right edge to
            // the right label's left edge, at the left label's height. With the designer layout it
            // starts at x 24 and is 543 wide, and it stretches as the right label follows the
            // right edge.
            e.Graphics.DrawRectangles(new Pen(mMainColor, 1), new RectangleF[]
                {
                    labelLeft.Bounds,
                    labelRight.Bounds,
                    new RectangleF(
                        new PointF(labelLeft.Bounds.X + labelLeft.Bounds.Width,
                        labelLeft.Bounds.Y),
                        new SizeF(labelRight.Bounds.Location.X - (labelLeft.Bounds.X + labelLeft.Bounds.Width),
                        labelLeft.Bounds.Height))
                }
            );

            // arrowHasLine is false, so penSize 2 has no effect. Only two filled triangles are
            // drawn, the left one pointing left and the right one pointing right.
            DrawArrow(labelLeft, e, mMainColor, 2, true, false);
            DrawArrow(labelRight, e, mMainColor, 2, false, false);
        }

        #endregion Protected Methods

		#region Private Methods

        /// <summary>
        /// Occurs when the settings changed.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="sender">The event data as an EventArgs.</param>
        private void OnColorSettingsChanged(object sender, EventArgs e)
        {
            // sender must be the LVSetting that raised the event, and its Value is unboxed as a
            // Color. Only the two IDs below take any action; any other color setting, GridColor
            // included, is ignored here.
            int settingID = ((LVSetting)sender).Id;
            switch (settingID)
            {
                case (int)MelvaVanColorSettings.Setting.LastAcquisitionColor:
                    panoramicCurve.ItemColor = (Color)((LVSetting)sender).Value;
                    this.Refresh();
                    break;
                // The same background color goes to every region of the graphic panel and to this
                // control, so no region keeps the designer's black.
                case (int)MelvaVanColorSettings.Setting.BackgroundColor:
                    panoramicGraphicPanel.BackColor = (Color)((LVSetting)sender).Value;
                    panoramicGraphicPanel.NorthPanelcolor = (Color)((LVSetting)sender).Value;
                    panoramicGraphicPanel.SouthPanelcolor = (Color)((LVSetting)sender).Value;
                    panoramicGraphicPanel.WestPanelcolor = (Color)((LVSetting)sender).Value;
                    panoramicGraphicPanel.EastPanelcolor = (Color)((LVSetting)sender).Value;
                    panoramicGraphicPanel.MainPanelcolor = (Color)((LVSetting)sender).Value;
                    this.BackColor = (Color)((LVSetting)sender).Value;
                    this.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Occurs when the settings changed.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="sender">The event data as an EventArgs.</param>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            // Frequency, span and cursor position move the limit cursors. Scale, dB per division
            // and MaximumInputLin reset the vertical range. Any other ID, MaximumInputLog
            // included, is ignored. These paths repaint with Refresh rather than
            // RefreshThreadSafe, so they expect to be raised on the UI thread.
            int settingID = ((LVSetting)sender).Id;
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            switch (settingID)
            {
                case (int)MelvaVanSettings.Setting.Frequency:
                    UpdateLimits();
                    break;
                case (int)MelvaVanSettings.Setting.FrequencySpan:
                    UpdateLimits();
                    break;
                case (int)MelvaVanSettings.Setting.FrequencyCursorPos:
                    UpdateLimits();
                    break;
                case (int)MelvaVanSettings.Setting.dBByDivision:
                    UpdateAmplitudeAxis();
                    break;
                case (int)MelvaVanSettings.Setting.Scale:
                    UpdateAmplitudeAxis();
                    break;
                case (int)MelvaVanSettings.Setting.MaximumInputLin:
                    UpdateAmplitudeAxis();
                    break;
            }
        }

        /// <summary>
        /// Update the amplitude axis and the item to the proper configuration
        /// </summary>
        private void UpdateAmplitudeAxis()
        {
            // Only Scale decides the range. Linear gives 0 to 6, and every other scale value takes
            // the log branch with -6 to 0, so both ranges are six units tall.
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            int amplitudes = (int)settings[MelvaVanSettings.Setting.dBByDivision].Value;
            int scale = (int)settings[MelvaVanSettings.Setting.Scale].Value;

            if (scale == (int)MelvaVanSettings.Scale.Linear)
            {
                this.curveVAxis.Min = 0.0f;
                this.curveVAxis.Max = 6;
            }
            else // we are  on log scale
            {
                this.curveVAxis.Min = -6.0f;
                this.curveVAxis.Max = 0;
            }

            this.Refresh();
        }

        private void UpdateLimits()
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            float frequency = (float)settings[MelvaVanSettings.Setting.Frequency].Value;
            int frequencySpan = (int)settings[MelvaVanSettings.Setting.FrequencySpan].Value;
            float cursorPosition = (float)settings[MelvaVanSettings.Setting.FrequencyCursorPos].Value;
            float maxFrequency = (float)settings[MelvaVanSettings.Setting.MaxFrequency].Value;

            // The window is frequencySpan*10 wide, and cursorPosition/10 of it lies to the left of
            // frequency. Both edges are then scaled from 0..maxFrequency onto curveHAxis. Example:
            // frequency 5000, span 100, cursor 5 and maxFrequency 10000 give a left edge of 5000 -
            // 0.5*1000 = 4500 and a scale of 300/10000 = 0.03. The left cursor lands at 135 and
            // the right at 1000*0.03 + 135 = 165. Each setting is unboxed to an exact type (float
            // or int), so a value stored as any other type throws.
            this.leftLimit.Position = (frequency - ((((float)cursorPosition)/10) * ((float)(frequencySpan*10)))) * ((this.curveHAxis.Max - this.curveHAxis.Min) / maxFrequency);
            this.rightLimit.Position = ((float)frequencySpan*10*((this.curveHAxis.Max - this.curveHAxis.Min) / maxFrequency))+this.leftLimit.Position;

            this.Refresh();
        }

        // ===============================
        // Helper function for limits
        // ===============================
        private float GetLimitCentralFrequency(float freq)
        {
            // Clamps a requested centre frequency so that the whole window, as UpdateLimits builds
            // it, stays inside 0..maxFrequency. With span 100, cursor 5 and max 10000, the window
            // is 1000 wide with 500 on each side, so 200 becomes 500, 9800 becomes 9500, and 5000
            // is kept. The low bound is tested first, so if the window is wider than maxFrequency,
            // a low request still returns the low bound.
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            int frequencySpan = (int)settings[MelvaVanSettings.Setting.FrequencySpan].Value;
            float cursorPosition = (float)settings[MelvaVanSettings.Setting.FrequencyCursorPos].Value;
            float maxFrequency = (float)settings[MelvaVanSettings.Setting.MaxFrequency].Value;

            if (freq < (cursorPosition / 10) * (frequencySpan*10))
            {
                return ((cursorPosition / 10) * (frequencySpan*10));
            }
            else if (freq > (maxFrequency - (((10 - cursorPosition) / 10) * (frequencySpan*10))))
            {
                return ((maxFrequency) - (((10 - cursorPosition) / 10) * (frequencySpan*10)));
            }
            return freq;
        }


        /// <summary>
        /// Occurs when the control is loaded.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data as an EventArgs.</param>
        private void OnLoad(object sender, System.EventArgs e)
        {
            // Any missing piece returns before a handler is attached or a drawable is added, which
            // leaves the graphic panel empty. In the designer, this keeps the settings code from
            // running.
            if (this.DesignMode)
                return;

            if (MelvaVan.GetApp() == null)
                return;

            RaltaLia.LVModule module = MelvaVan.GetApp().Module;
            if (module == null)
                return;

            MelvaVanSettings settings = (MelvaVanSettings)module.Settings;
            if (settings == null)
                return;

            MelvaVanColorSettings mColorSettings = MelvaVan.GetApp().Module.ColorSettings;
            if (mColorSettings == null)
                return;
            
            //Settings
            //Changes event
            settings[MelvaVanSettings.Setting.Frequency].SettingChanged += new EventHandler(OnSettingsChanged);
            // Each subscription in this method, from Frequency through the three mouse events, has
            // a matching removal in Dispose. Any new one needs a removal there too.
            settings[MelvaVanSettings.Setting.FrequencySpan].SettingChanged += new EventHandler(OnSettingsChanged);
            settings[MelvaVanSettings.Setting.FrequencyCursorPos].SettingChanged += new EventHandler(OnSettingsChanged);
            settings[MelvaVanSettings.Setting.MaximumInputLin].SettingChanged += new EventHandler(OnSettingsChanged);
            settings[MelvaVanSettings.Setting.MaximumInputLog].SettingChanged += new EventHandler(OnSettingsChanged);
            settings[MelvaVanSettings.Setting.dBByDivision].SettingChanged += new EventHandler(OnSettingsChanged);
            settings[MelvaVanSettings.Setting.Scale].SettingChanged += new EventHandler(OnSettingsChanged);
            //Color Setting
            mColorSettings[MelvaVanColorSettings.Setting.BackgroundColor].SettingChanged += new EventHandler(OnColorSettingsChanged);
            mColorSettings[MelvaVanColorSettings.Setting.GridColor].SettingChanged += new EventHandler(OnColorSettingsChanged);
            mColorSettings[MelvaVanColorSettings.Setting.LastAcquisitionColor].SettingChanged += new EventHandler(OnColorSettingsChanged);

            // Mouse event handling for the panoramic
            panoramicGraphicPanel.CenterPanelObjMouseDown += new ObjectClick(this.OnCenterPanelObjMouseDown);
            panoramicGraphicPanel.CenterPanelObjMouseUp += new ObjectMouseUp(this.OnCenterPanelObjMouseUp);
            panoramicGraphicPanel.CenterPanelObjMove += new ObjectMove(this.OnCenterPanelObjMove);
            
            //-------------------------------------
            //Configure axes
            UpdateAmplitudeAxis();
            this.curveVAxis.Spacing = 1;
            this.curveVAxis.Orientation = RaltaLia.Windows.Forms.Orientation.VERTICAL;
            this.curveVAxis.DoDraw = false;

            //y=-6 -> log=0    y=0->log=6 => dif=6   lin=1 => power -5=> point=-6
            this.curveHAxis.Min = 0;
            // This axis is hidden and serves only for scaling. The curve's x values, the limit
            // cursor positions and the converted mouse positions all live on it.
            this.curveHAxis.Max = NBR_DISPLAYED_POINTS;     //300 px wide in gui
            this.curveHAxis.Spacing = 1;
            this.curveHAxis.Orientation = RaltaLia.Windows.Forms.Orientation.HORIZONTAL;
            this.curveHAxis.DoDraw = false;

            this.curveFreqAxis.Min = 0;
            // The labels show GetSpanMax() divided by 1000, next to the units label whose text is
            // kHz. The range is read only here, so later setting changes don't update it.
            this.curveFreqAxis.Max = settings.GetSpanMax() / 1000f;
            this.curveFreqAxis.Spacing = 30;
            this.curveFreqAxis.BackgroundColor = Color.Black;
            this.curveFreqAxis.ItemColor = Color.White;
            this.curveFreqAxis.TextColor = Color.White;
            this.curveFreqAxis.ShowNumbers = true;
            this.curveFreqAxis.ShowFirstNumber = true;
            this.curveFreqAxis.ShowLastNumber = false;
            this.curveFreqAxis.Orientation = RaltaLia.Windows.Forms.Orientation.SOUTH;
            this.curveFreqAxis.DoDraw = true;
            
            // -------------------------------------
            // Configure borders
            this.borders.BackgroundColor = Color.Black;
            this.borders.ItemColor = Color.White;
            this.borders.BackgroundColor = Color.Black;
            this.borders.NorthBorder = true;    //Draw the north border.
            this.borders.SouthBorder = true;    //Draw the south border.
            this.borders.WestBorder = true;     //Draw the west border.
            this.borders.EastBorder = true;     //Draw the east border.
            
            // -------------------------------------
            // Add both axises to the left curve
            this.panoramicCurve.HorizontalAxis = this.curveHAxis;
            this.panoramicCurve.VerticalAxis = this.curveVAxis;
            panoramicCurve.LineWidth = 1;
            this.panoramicCurve.ItemColor = (Color)mColorSettings[MelvaVanColorSettings.Setting.LastAcquisitionColor].Value;
            this.panoramicCurve.Id = "";
            // ShowLastAcquisition is read only here and has no change handler in this class, so
            // toggling it later doesn't change DoDraw. The curve color, by contrast, follows later
            // changes through OnColorSettingsChanged.
            if ((OnOffEnum)settings[MelvaVanSettings.Setting.ShowLastAcquisition].Value == OnOffEnum.On)
            {
                this.panoramicCurve.DoDraw = true;
            }
            else
            {
                this.panoramicCurve.DoDraw = false;
            }

            // ------------------------------------
            // Configure limits
            this.leftLimit.Axis = this.curveHAxis;
            this.leftLimit.DrawTriangles = false;
            this.leftLimit.Orientation = LVGraphicCursor.CursorOrientation.VERTICAL;
            this.leftLimit.ItemColor = Color.Tan;
            // OnLoad never calls UpdateLimits, so both limits stay at the axis ends until
            // Frequency, FrequencySpan or FrequencyCursorPos changes.
            this.leftLimit.Position = this.curveHAxis.Min;
            this.leftLimit.DoDraw = true;

            this.rightLimit.Axis = this.curveHAxis;
            this.rightLimit.DrawTriangles = false;
            this.rightLimit.Orientation = LVGraphicCursor.CursorOrientation.VERTICAL;
            this.rightLimit.ItemColor = Color.Tan;
            this.rightLimit.Position = this.curveHAxis.Max;
            this.rightLimit.DoDraw = true;

            // ------------------------------------
            // Add drawables to the LVGraphicPanels
            this.panoramicGraphicPanel.AddDrawableToPanel(this.panoramicCurve, RaltaLia.Windows.Forms.Orientation.MAIN);
            this.panoramicGraphicPanel.AddDrawableToPanel(this.curveVAxis, RaltaLia.Windows.Forms.Orientation.MAIN);
            this.panoramicGraphicPanel.AddDrawableToPanel(this.curveHAxis, RaltaLia.Windows.Forms.Orientation.MAIN);
            // Only the frequency axis goes to the south region, the 20-pixel strip set in the
            // designer. Every other drawable shares the main area.
            this.panoramicGraphicPanel.AddDrawableToPanel(this.curveFreqAxis, RaltaLia.Windows.Forms.Orientation.SOUTH);
            this.panoramicGraphicPanel.AddDrawableToPanel(this.leftLimit, RaltaLia.Windows.Forms.Orientation.MAIN);
            this.panoramicGraphicPanel.AddDrawableToPanel(this.rightLimit, RaltaLia.Windows.Forms.Orientation.MAIN);
            this.panoramicGraphicPanel.AddDrawableToPanel(this.borders, RaltaLia.Windows.Forms.Orientation.MAIN);

            // Make sure the screen is redisplayed
            this.panoramicGraphicPanel.Refresh();
        }

        /// <summary>
        /// Occurs when the control is left clicked.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data as an EventArgs.</param>
        private void OnLabelLeftClick(object sender, System.EventArgs e)
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            float frequency = (float)settings[MelvaVanSettings.Setting.Frequency].Value;
            int frequencySpan = (int)settings[MelvaVanSettings.Setting.FrequencySpan].Value;

            // Moves the centre left by one full window width (10 * span) and then clamps it. For
            // example, frequency 5000 with span 100 becomes 4000. The only effect here is this
            // setting write; the cursors move only if the setting's SettingChanged reaches
            // OnSettingsChanged.
            settings[MelvaVanSettings.Setting.Frequency].Value = GetLimitCentralFrequency((float)(frequency - (10 * frequencySpan)));
        }

        /// <summary>
        /// Occurs when the control is right clicked.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data as an EventArgs.</param>
        private void OnLabelRightClick(object sender, System.EventArgs e)
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            float frequency = (float)settings[MelvaVanSettings.Setting.Frequency].Value;
            int frequencySpan = (int)settings[MelvaVanSettings.Setting.FrequencySpan].Value;

            // Moves the centre right by the same step. With max 10000, span 100 and cursor 5, a
            // frequency of 9200 would go to 10200 and is clamped to 9500.
            settings[MelvaVanSettings.Setting.Frequency].Value = GetLimitCentralFrequency((float)(frequency + (10 * frequencySpan)));
        }

        /// <summary>
        /// Represents the pan event, occur when a mouse was pressed
        /// </summary>
        /// <param name="x">cursor position on the x axes</param>
        /// <param name="y">cursor position on the y axes</param>
        /// <param name="obj">track down the different element</param>
        private void OnCenterPanelObjMouseDown(object sender, int x, int y, LVGraphicDrawable[] obj)
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            float max = (float)settings[MelvaVanSettings.Setting.MaxFrequency].Value;
            // The pixel x is converted to a curveHAxis value, then rescaled from 0..300 to
            // 0..maxFrequency. For example, an axis value of 150 with max 10000 gives 5000. The
            // clicked point becomes the new Frequency once clamped.
            float freq = (float)(curveHAxis.GetAxisDataFromImgData(x) * max / curveHAxis.Max);
            freq = GetLimitCentralFrequency(freq);              // Prevent the panoramic from being between the limit

            settings[MelvaVanSettings.Setting.Frequency].Value = freq;
        }

        /// <summary>
        /// Represents the move event, occur when a mouse was pressed
        /// </summary>
        /// <param name="x">cursor position on the x axes</param>
        /// <param name="y">cursor position on the y axes</param>
        private void OnCenterPanelObjMove(object sender, int x, int y)
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            float max = (float)settings[MelvaVanSettings.Setting.MaxFrequency].Value;
            // Uses the same conversion as the mouse-down handler, so dragging keeps the window
            // under the pointer. Every move writes the Frequency setting again.
            float freq = (float)(curveHAxis.GetAxisDataFromImgData(x) * max / curveHAxis.Max);
            freq = GetLimitCentralFrequency(freq);  // Prevent the panoramic from being between the limit

            settings[MelvaVanSettings.Setting.Frequency].Value = freq;
        }

        /// <summary>
        /// Represents leaving the click event
        /// </summary>
        private void OnCenterPanelObjMouseUp()
        {
        }
        #endregion Private Methods
    }
}
