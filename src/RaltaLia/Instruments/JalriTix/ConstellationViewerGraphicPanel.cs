/*
 * Shows a docked constellation display: each batch of I/Q points goes into trace 0 of a fixed ring
 * of sixteen point curves, and older batches shift down as fading traces. OnLoad must run
 * BuildGraphic before it subscribes OnSettingsChanged to the viewer settings, because the handler
 * and AdjustPersistence index into the point array that BuildGraphic fills. New data goes through
 * AddNewPoints, which calls MovePersistence and then refreshes. Calls from other threads are
 * posted back to the UI thread through BeginInvoke. Settings are read from App.Module.Settings
 * each time they are needed, not cached, so every change in them takes effect on the next call.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Instruments.JalriTix
{
    /// <summary>
    /// Summary description for ConstellationViewerGraphicPanel.
    /// </summary>
    public class ConstellationViewerGraphicPanel : DockContent
    {

        private Label cursorPositionLabel;

        private LVGraphicPanel graphicPanel;
        protected ConstellationViewer app;
        private Label toneInfoLabel;
        /// <summary>
        /// Depth of the trace history: a persistence setting can show at most this many traces,
        /// counting the newest one.
        /// </summary>
        private const int NBR_TRACE_MAX = 16;

        /// <summary>
        /// Index 0 always holds the newest batch and higher indices hold older ones. The slots stay
        /// null until BuildGraphic creates them, so printing or adding points before the form loads
        /// would hit null entries.
        /// </summary>
        private LVGraphicPointCurve [] points = new LVGraphicPointCurve[NBR_TRACE_MAX];
        private LVGraphicCenterLinAxis     xAxis       = new LVGraphicCenterLinAxis();
        private LVGraphicCenterLinAxis     yAxis       = new LVGraphicCenterLinAxis();
        private LVGraphicCursor       xCursor       = new LVGraphicCursor();
        private LVGraphicCursor       yCursor       = new LVGraphicCursor();
        /// <summary>
        /// The grid takes both axes as its references in BuildGraphic and draws either the symbol
        /// limits or the symbol positions, depending on the Grid setting and on NbBits.
        /// </summary>
        private LVGraphicConstellationGrid      graphicGrid = new LVGraphicConstellationGrid();

        public ConstellationViewerGraphicPanel()
        {
            // Double buffering together with AllPaintingInWmPaint lets the control draw in one
            // pass, which keeps the frequent refreshes from flickering; ResizeRedraw repaints the
            // whole control when it is resized.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Drawables are attached to whatever panel this property holds when BuildGraphic runs, so
        /// replacing the panel after load leaves the curves, axes and cursors on the old one.
        /// </summary>
        public LVGraphicPanel GraphicPanel
        {
            get
            {
                return graphicPanel;
            }
            set
            {
                graphicPanel = value;
            }
        }

 
        /// <summary>
        /// Prints in monochrome: grid, axes, cursors and every dot are forced to black, then the
        /// panel is printed. Afterwards the grid, axis and cursor colors are read back from the
        /// settings. Dot colors are put back from a saved copy instead, because they are per-trace
        /// gradient values computed by AdjustPersistence and have no single setting to restore them
        /// from.
        /// </summary>
        public void PrintGraphicPanel(System.Drawing.Printing.PrintPageEventArgs e, Point offset, Size dims)
        {
            Color[] prevDotColor;
            ConstellationViewerSettings settings = (ConstellationViewerSettings)ConstellationViewer.GetApp().Module.Settings;

            // Use black for printing
            graphicGrid.BackgroundColor = Color.Black;
            graphicGrid.ItemColor       = Color.Black;
            xCursor.ItemColor       = Color.Black;
            yCursor.ItemColor       = Color.Black;
            xAxis.ItemColor             = Color.Black;
            xAxis.TextColor             = Color.Black;
            yAxis.ItemColor             = Color.Black;
            yAxis.TextColor             = Color.Black;

            // Saves each trace's gradient color so it can be restored exactly after printing.
            prevDotColor = new Color[points.Length];

            for(int i = 0 ; i < points.Length ; i++ )
            {
                prevDotColor[i] = points[i].DotColor;
                points[i].DotColor = Color.Black;
            }


            // Print the graph
            e.Graphics.ResetTransform();
            this.graphicPanel.Print(e.Graphics, offset, dims);
            
            
            // Reload the settings colors
            graphicGrid.BackgroundColor = (Color)settings[ConstellationViewerSettings.Setting.BackgroundColor].Value;
            graphicGrid.ItemColor       = (Color)settings[ConstellationViewerSettings.Setting.GridColor].Value;
            xCursor.ItemColor       = (Color)settings[ConstellationViewerSettings.Setting.CursorsColor].Value;
            yCursor.ItemColor       = (Color)settings[ConstellationViewerSettings.Setting.CursorsColor].Value;
            xAxis.ItemColor             = (Color)settings[ConstellationViewerSettings.Setting.AxisColor].Value;
            xAxis.TextColor             = (Color)settings[ConstellationViewerSettings.Setting.AxisColor].Value;
            yAxis.ItemColor             = (Color)settings[ConstellationViewerSettings.Setting.AxisColor].Value;
            yAxis.TextColor             = (Color)settings[ConstellationViewerSettings.Setting.AxisColor].Value;
 
            for(int i = 0 ; i < points.Length ; i++ )
            {
                points[i].DotColor = prevDotColor[i];
            }
            
        }


        /// <summary>
        /// Prints the footer text in black at the given offset. When the cursor label is visible
        /// and non-empty it is drawn first and the tone text follows on the same line. Otherwise
        /// the tone text starts at the offset.
        /// </summary>
        public void PrintData(System.Drawing.Graphics g, Point offset)
        {
            SolidBrush  sb;
            Pen         p;

            sb  = new SolidBrush(Color.Black);
            p = new Pen(Color.Black);
            Font f = new Font("Microsoft Sans Serif", 14,FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));

            // The cursor text is printed only when it is visible on screen, so a printout matches
            // what the user sees.
            if(!cursorPositionLabel.Text.Equals("") && cursorPositionLabel.Visible)
            {
                g.DrawString(cursorPositionLabel.Text, f, sb, offset.X, offset.Y);
                // The tone text starts 20 units past the measured width of the cursor text. For
                // example, a cursor string 200 units wide at offset.X = 50 puts the tone text at X
                // = 270.
                g.DrawString(toneInfoLabel.Text, f, sb, offset.X + (int)g.MeasureString(cursorPositionLabel.Text, f).Width + 20, offset.Y);
                
            }
            else
            {
                g.DrawString(toneInfoLabel.Text, f, sb, offset.X, offset.Y);
            }



            p.Dispose();
        }


        /// <summary>
        /// Entry point for tone updates from any thread; it just forwards to the marshalled
        /// version.
        /// </summary>
        public void ToneInfo(int tone, int nbBits)
        {
            ToneInfoThreadSafe(tone, nbBits);
        }


        private delegate void ToneInfoCallback(int tone, int nbBits);
        /// <summary>
        /// Modify the tone info label text
        /// </summary>
        /// <param name="tone"></param>
        /// <param name="nbBits"></param>
        public void ToneInfoThreadSafe(int tone, int nbBits)
        {

            try
            {
                if (this.InvokeRequired)
                {
                    ToneInfoCallback d = new ToneInfoCallback(ToneInfoThreadSafe);
                    BeginInvoke(d, new object[] { tone, nbBits });
                }
                else
                {
                    // Notify the new number of bits to the grid
                    this.graphicGrid.NbBits = nbBits;

                    this.toneInfoLabel.Text =
                        string.Format(LVLanguage.GetText("LKEY_79", Assembly.GetExecutingAssembly()), tone, nbBits);
                }
            }
            catch
            {
            }


        }


        /// <summary>
        /// Ages the history by one step, then loads the whole batch into trace 0 and asks for a
        /// repaint. An empty array still shifts the history and leaves trace 0 empty.
        /// </summary>
        public void AddNewPoints(PointF[] p)
        {
            MovePersistence();
            for(int i = 0 ; i < p.Length ; i++ )
            {
                this.points[0].AddData(p[i].X, p[i].Y);
            }

            GPRefreshThreadSafe();

        }


        private delegate void GPRefreshCallback();
        /// <summary>
        /// This method calls the Refresh() method of the graphic panel
        /// from the thread it was created. This method is very usefull
        /// when a system is using multiple threads and allows to overcome
        /// the cross-thread bug
        /// </summary>
        public void GPRefreshThreadSafe()
        {

            // The refresh is posted with BeginInvoke rather than Invoke, so a data thread calling
            // AddNewPoints never blocks waiting on the UI thread. Exceptions are swallowed here as
            // in ToneInfoThreadSafe.
            try
            {
                if (this.InvokeRequired)
                {
                    GPRefreshCallback d = new GPRefreshCallback(GPRefreshThreadSafe);
                    BeginInvoke(d);
                }
                else
                {
                    this.graphicPanel.Refresh();
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Move each trace according to the persistence value
        /// </summary>
        public void MovePersistence()
        {
            ConstellationViewerSettings set1 = (ConstellationViewerSettings)App.Module.Settings;
            int per = (int)(ConstellationViewerSettings.Persistence)set1[ConstellationViewerSettings.Setting.Persistence].Value;

            int i;
            for(i = points.Length-1; i >= 1 ; i--)
            {
                // Only slots inside the persistence window keep history; slots beyond it are
                // cleared, which also drops data left in them after the persistence setting was
                // lowered.
                if( i < per+1)
                {
                    points[i].CopyDataFrom(points[i-1]);        // Copy trace from upper record
                }
                else
                {
                    points[i].ClearData();
                }

            }
            // Free first trace
            points[0].ClearData();
        }


        public ConstellationViewer App
        {
            get { return this.app; }
            set { this.app = value; }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets both axes to a fixed range of -1.5 to 1.5 with major steps of 0.5 and five
        /// subdivisions, and sets the grid, cursors and traces from the current settings.
        /// Everything is then added to the panel in this order: grid, the two axes, the two
        /// cursors, then the traces from the oldest to the newest. It finishes by colouring the
        /// traces, showing the tone label with a bit count of 0, and requesting a repaint. It must
        /// run only once, since each call adds another set of drawables to the panel.
        /// </summary>
        protected void BuildGraphic()
        {
            
            ConstellationViewerSettings set1 = (ConstellationViewerSettings)App.Module.Settings;

            // X axis  properties
            this.xAxis.Min                          = -1.5F;
            this.xAxis.Max                          = +1.5F;
            this.xAxis.Spacing                      = 0.5F;
            this.xAxis.NbrSubDivision               = 5;
            this.xAxis.ShowLastNumber               = true;
            this.xAxis.ShowFirstNumber              = true;
            this.xAxis.ScaleFormat                  = "0.0";
            this.xAxis.TicksPosition                = LVGraphicCenterLinAxis.TicksPositionEnum.Both;
            this.xAxis.ShowUnits                    = false;
            this.xAxis.ShowNumbers                  = false;
            this.xAxis.DrawCentralDivision          = false;
            // SOUTH and WEST below place the horizontal and vertical axes; both keep numbers and
            // units hidden, so only tick marks are drawn.
            this.xAxis.Orientation                  = RaltaLia.Windows.Forms.Orientation.SOUTH;

            if((OnOffEnum)set1[ConstellationViewerSettings.Setting.Axis].Value == OnOffEnum.On)
            {
                this.xAxis.DoDraw = true;
            }
            else
            {
                this.xAxis.DoDraw = false;
            }

            this.xAxis.ItemColor       = (Color)set1[ConstellationViewerSettings.Setting.AxisColor].Value;
            this.xAxis.TextColor       = (Color)set1[ConstellationViewerSettings.Setting.AxisColor].Value;

            // Horizontal axis  properties
            this.yAxis.Min                          = -1.5F;
            this.yAxis.Max                          = +1.5F;
            this.yAxis.Spacing                      = 0.5F;
            this.yAxis.NbrSubDivision               = 5;
            this.yAxis.ShowLastNumber               = true;
            this.yAxis.ShowFirstNumber              = true;
            this.yAxis.ScaleFormat                  = "0.0";
            this.yAxis.TicksPosition                = LVGraphicCenterLinAxis.TicksPositionEnum.Both;
            this.yAxis.ShowUnits                    = false;
            this.yAxis.ShowNumbers                  = false;
            this.yAxis.DrawCentralDivision          = false;
            this.yAxis.Orientation                  = RaltaLia.Windows.Forms.Orientation.WEST;

            if((OnOffEnum)set1[ConstellationViewerSettings.Setting.Axis].Value == OnOffEnum.On)
            {
                this.yAxis.DoDraw = true;
            }
            else
            {
                this.yAxis.DoDraw = false;
            }

            this.yAxis.ItemColor       = (Color)set1[ConstellationViewerSettings.Setting.AxisColor].Value;
            this.yAxis.TextColor       = (Color)set1[ConstellationViewerSettings.Setting.AxisColor].Value;

   



            // Background grid
            if((int)(ConstellationViewerSettings.BackgroundGrid)set1[ConstellationViewerSettings.Setting.Grid].Value == (int)ConstellationViewerSettings.BackgroundGrid.None)
            {
                this.graphicGrid.DoDraw = false;
            }
            else if((ConstellationViewerSettings.BackgroundGrid)set1[ConstellationViewerSettings.Setting.Grid].Value == ConstellationViewerSettings.BackgroundGrid.Limit)
            {
                this.graphicGrid.DoDraw = true;
                this.graphicGrid.DisplayMode = LVGraphicConstellationGrid.ConstellationDisplayMode.Limit;
            }
            else
            {
                this.graphicGrid.DoDraw = true;
                this.graphicGrid.DisplayMode = LVGraphicConstellationGrid.ConstellationDisplayMode.Position;
            }

            
             
            // Cursor X properties
            this.xCursor.Axis = this.xAxis;
            this.xCursor.CursorWidth = 1.0F;
            this.xCursor.DrawTriangles = false;
            this.xCursor.ItemColor = Color.Yellow;
            this.xCursor.Orientation   = LVGraphicCursor.CursorOrientation.VERTICAL;
            this.xCursor.Position      = 0.0F;
            this.xCursor.ItemColor = (Color)set1[ConstellationViewerSettings.Setting.CursorsColor].Value;


            // Cursor Y properties
            this.yCursor.Axis = this.yAxis;
            this.yCursor.CursorWidth = 1.0F;
            this.yCursor.DrawTriangles = false;
            this.yCursor.ItemColor = Color.Yellow;
            this.yCursor.Orientation   = LVGraphicCursor.CursorOrientation.HORIZONTAL;
            this.yCursor.Position      = 0.0F;
            this.yCursor.ItemColor = (Color)set1[ConstellationViewerSettings.Setting.CursorsColor].Value;


            // The cursor-position label is shown and hidden together with the cursor lines, so its
            // text never lingers when the cursors are off.
            if((OnOffEnum)set1[ConstellationViewerSettings.Setting.Cursors].Value == OnOffEnum.On)
            {
                this.cursorPositionLabel.Visible = true;
                this.xCursor.DoDraw = true;
                this.yCursor.DoDraw = true;
            }
            else
            {
                this.cursorPositionLabel.Visible = false;
                this.xCursor.DoDraw = false;
                this.yCursor.DoDraw = false;
            }

            graphicGrid.HorizontalAxis = this.xAxis;
            graphicGrid.VerticalAxis   = this.yAxis;
            graphicGrid.ItemColor      = (Color)set1[ConstellationViewerSettings.Setting.GridColor].Value;
            graphicGrid.NbBits         = 0;
            // Places the grid over the square from -1 to 1 on both axes, inside the ±1.5 axis
            // range, which leaves a margin around it.
            graphicGrid.Position = new RectangleF(-1.0F, -1.0F, 2.0F, 2.0F);


            this.graphicPanel.AddDrawableToPanel(this.graphicGrid, RaltaLia.Windows.Forms.Orientation.CENTER);
            this.graphicPanel.AddDrawableToPanel(this.xAxis, RaltaLia.Windows.Forms.Orientation.CENTER);
            this.graphicPanel.AddDrawableToPanel(this.yAxis, RaltaLia.Windows.Forms.Orientation.CENTER);
            this.graphicPanel.AddDrawableToPanel(this.xCursor, RaltaLia.Windows.Forms.Orientation.CENTER);
            this.graphicPanel.AddDrawableToPanel(this.yCursor, RaltaLia.Windows.Forms.Orientation.CENTER);


            // Create traces for starting
            for(int j = points.Length-1; j >= 0 ; j--)
            {
                points[j] = new LVGraphicPointCurve();
                points[j].DotRadius     =   1.0F;
                points[j].ShowCurves    =   false;
                points[j].ShowPoints    =   true;
                points[j].HorizontalAxis = this.xAxis;
                points[j].VerticalAxis   = this.yAxis;
                this.graphicPanel.AddDrawableToPanel(points[j]  , RaltaLia.Windows.Forms.Orientation.CENTER );
            }

            // Adjust persistence
            AdjustPersistence();

            // Display the tone info
            ToneInfoThreadSafe( (int)(ConstellationViewerSettings.Tone)set1[ConstellationViewerSettings.Setting.ToneNumber].Value, 0);
        
            // Refresh display
            GPRefreshThreadSafe();
        }



        /// <summary>
        /// Adjust the color of each points according to the
        /// persistence color gradient
        /// </summary>
        protected void AdjustPersistence()
        {
            ConstellationViewerSettings set1 = (ConstellationViewerSettings)App.Module.Settings;
            int r,g,b;
            Color newColor;
            Color ptsColor = (Color)set1[ConstellationViewerSettings.Setting.PointsColor].Value;
            Color bgColor = (Color)set1[ConstellationViewerSettings.Setting.BackgroundColor].Value;
            int persis = (int)(ConstellationViewerSettings.Persistence)set1[ConstellationViewerSettings.Setting.Persistence].Value;

            for(int i = 0 ; i< points.Length ; i++ )
            {
                // Adjust color gradient
                if(i < persis+1)
                {
                    // The ratio never reaches 0 inside the window: the oldest visible trace gets
                    // 1/(persis+1), so it stays slightly distinct from the background. Casting to
                    // int truncates, so for example 191.25 becomes 191.
                    float ratio = (float)(persis + 1 - i) / (float)(persis + 1);
                    r = (int)(ratio * (ptsColor.R - bgColor.R) + bgColor.R);
                    g = (int)(ratio * (ptsColor.G - bgColor.G) + bgColor.G);
                    b = (int)(ratio * (ptsColor.B - bgColor.B) + bgColor.B);

                    this.points[i].DoDraw = true;
                    this.points[i].ItemColor = Color.Black;
                    this.points[i].DotColor = Color.FromArgb(r,g,b);

                }
                else
                {
                    // Hidden traces keep their data until the next MovePersistence clears them, so
                    // raising persistence again does not bring older points back.
                    this.points[i].DoDraw = false;
                    this.points[i].ItemColor = Color.Black;
                    this.points[i].DotColor = Color.Black;
                }


                
            }
        }
       

        /// <summary>
        /// Empties every trace without changing colours or visibility; the display stays blank
        /// until the next batch arrives.
        /// </summary>
        protected void ClearPointArray()
        {
            for(int j = 0 ; j < points.Length ; j++ )
            {
                points[j].ClearData();
            }
        }




        /// <summary>
        /// Shared handler for every setting subscribed in OnLoad. The sender is the LVSetting that
        /// changed, and its Id selects the display element to update from its new Value. A repaint
        /// is requested after every call, including for ids the switch does not list.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            ConstellationViewerSettings set = (ConstellationViewerSettings)App.Module.Settings;

            switch(((LVSetting)sender).Id)
            {
                case ((int)ConstellationViewerSettings.Setting.Axis):		
                    // Display axis
                    if((OnOffEnum)((LVSetting)sender).Value == OnOffEnum.On)
                    {
                        this.xAxis.DoDraw = true;
                        this.yAxis.DoDraw = true;
                    }
                    else
                    {
                        this.xAxis.DoDraw = false;
                        this.yAxis.DoDraw = false;
                    }
                    break;
                    
                case ((int)ConstellationViewerSettings.Setting.Grid):      
                   
                    // Background grid
                    if((ConstellationViewerSettings.BackgroundGrid)((LVSetting)sender).Value == ConstellationViewerSettings.BackgroundGrid.None)
                    {
                        this.graphicGrid.DoDraw = false;
                    }
                    else if((ConstellationViewerSettings.BackgroundGrid)((LVSetting)sender).Value == ConstellationViewerSettings.BackgroundGrid.Limit)
                    {
                        this.graphicGrid.DoDraw = true;
                        this.graphicGrid.DisplayMode = LVGraphicConstellationGrid.ConstellationDisplayMode.Limit;
                    }
                    else
                    {
                        this.graphicGrid.DoDraw = true;
                        this.graphicGrid.DisplayMode = LVGraphicConstellationGrid.ConstellationDisplayMode.Position;
                    }
                    break;

                case ((int)ConstellationViewerSettings.Setting.AxisColor):
                    // Color of the display
                    this.xAxis.ItemColor =  (Color)((LVSetting)sender).Value;
                    this.yAxis.ItemColor =  (Color)((LVSetting)sender).Value;
                    this.xAxis.TextColor = (Color)((LVSetting)sender).Value;
                    this.yAxis.TextColor = (Color)((LVSetting)sender).Value;
                    
                    break;

                // Sets the colour of the background regions only. The trace gradient is not
                // recomputed here; it is blended again on the next points colour or persistence
                // change.
                case ((int)ConstellationViewerSettings.Setting.BackgroundColor):
                    // Color of the panel background
                    this.graphicPanel.WestPanelcolor = (Color)((LVSetting)sender).Value;
					this.graphicPanel.EastPanelcolor = (Color)((LVSetting)sender).Value;
					this.graphicPanel.NorthPanelcolor = (Color)((LVSetting)sender).Value;
					this.graphicPanel.SouthPanelcolor = (Color)((LVSetting)sender).Value;
                    this.graphicPanel.MainPanelcolor = (Color)((LVSetting)sender).Value;
                    this.graphicPanel.BackColor = (Color)((LVSetting)sender).Value;
                    this.BackColor = (Color)((LVSetting)sender).Value;
                    break;

               
               

                case ((int)ConstellationViewerSettings.Setting.CursorsColor):
                    // Color of the cursors
                    this.xCursor.ItemColor = (Color)((LVSetting)sender).Value;
                    this.yCursor.ItemColor = (Color)((LVSetting)sender).Value;
                    break;



                case ((int)ConstellationViewerSettings.Setting.GridColor):
                    // Color of the background grid
                    this.graphicGrid.ItemColor = (Color)((LVSetting)sender).Value;
                    break;
                    
                // The labels follow the points colour. The gradient is recomputed because every
                // trace colour is derived from the points colour.
                case ((int)ConstellationViewerSettings.Setting.PointsColor):	
                    // Color of the text
                    this.toneInfoLabel.ForeColor = (Color)((LVSetting)sender).Value;
                    this.cursorPositionLabel.ForeColor = (Color)((LVSetting)sender).Value;
                    AdjustPersistence();
                    break;


                // Changing persistence only recolours and shows or hides traces. The stored data
                // is reshaped by the next MovePersistence.
                case ((int)ConstellationViewerSettings.Setting.Persistence):
                    // The persistence has changed
                    AdjustPersistence();
                    break;

 
                // A new tone invalidates the whole history, so all traces are emptied instead of
                // aged.
                case ((int)ConstellationViewerSettings.Setting.ToneNumber):
                    // Tone 
                    this.ClearPointArray();
                    break;
 

                case ((int)ConstellationViewerSettings.Setting.Cursors):
                    // Adjust the cursors visibility
                    if((OnOffEnum)((LVSetting)sender).Value == OnOffEnum.On)
                    {
                        this.cursorPositionLabel.Visible = true;
                        this.xCursor.DoDraw = true;
                        this.yCursor.DoDraw = true;
                    }
                    else
                    {
                        this.cursorPositionLabel.Visible = false;
                        this.xCursor.DoDraw = false;
                        this.yCursor.DoDraw = false;
                    }
                    break;
            }
    
            this.GPRefreshThreadSafe();
        }


        /// <summary>
        /// BuildGraphic has to run before the subscriptions below: a settings event that arrived
        /// before the traces existed would make AdjustPersistence touch null entries.
        /// </summary>
        private void OnLoad(object sender, System.EventArgs e)
        {
            this.BuildGraphic();

            // Connect to settings changed event
            ConstellationViewerSettings set = (ConstellationViewerSettings)App.Module.Settings;

            // Display
            set[ConstellationViewerSettings.Setting.Axis		 ].SettingChanged +=	new EventHandler(OnSettingsChanged);
			set[ConstellationViewerSettings.Setting.AxisColor	 ].SettingChanged +=	new EventHandler(OnSettingsChanged);
			set[ConstellationViewerSettings.Setting.BackgroundColor].SettingChanged +=	new EventHandler(OnSettingsChanged);
			set[ConstellationViewerSettings.Setting.Grid		 ].SettingChanged +=	new EventHandler(OnSettingsChanged);
			set[ConstellationViewerSettings.Setting.GridColor	 ].SettingChanged +=	new EventHandler(OnSettingsChanged);
			set[ConstellationViewerSettings.Setting.PointsColor	 ].SettingChanged +=	new EventHandler(OnSettingsChanged);
            

			set[ConstellationViewerSettings.Setting.Persistence  ].SettingChanged +=  new EventHandler(OnSettingsChanged);

            set[ConstellationViewerSettings.Setting.ToneNumber   ].SettingChanged +=  new EventHandler(OnSettingsChanged);
            set[ConstellationViewerSettings.Setting.Cursors      ].SettingChanged +=  new EventHandler(OnSettingsChanged);
            set[ConstellationViewerSettings.Setting.CursorsColor ].SettingChanged +=  new EventHandler(OnSettingsChanged);
            
        }

        /// <summary>
        /// The form initialization code.
        /// </summary>
        private void InitializeComponent()
        {
            this.toneInfoLabel = new System.Windows.Forms.Label();
            this.graphicPanel = new LVGraphicPanel();
            this.cursorPositionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // helpProvider1
            //
            this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir()+"\\Zallevia Didactic\\Helps\\LVCTConstViewer0.chm";
            //
            // toneInfoLabel
            //
            this.toneInfoLabel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.toneInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.toneInfoLabel.ForeColor = System.Drawing.Color.Aqua;
            this.toneInfoLabel.Location = new System.Drawing.Point(296, 392);
            this.toneInfoLabel.Name = "toneInfoLabel";
            this.toneInfoLabel.Size = new System.Drawing.Size(224, 23);
            this.toneInfoLabel.TabIndex = 0;
            this.toneInfoLabel.Text = "Tone 10 : 8 bits";
            this.toneInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // graphicPanel
            //
            this.graphicPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphicPanel.EastPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.EastPanelWidth = 5;
            this.graphicPanel.Location = new System.Drawing.Point(0, 0);
            this.graphicPanel.MainPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.Name = "graphicPanel";
            this.graphicPanel.NorthPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.NorthPanelWidth = 5;
            this.graphicPanel.ScalePanel = 1;
            this.graphicPanel.ScrollablePanel = false;
            this.graphicPanel.SelectableCurve = false;
            this.graphicPanel.Size = new System.Drawing.Size(528, 384);
            this.graphicPanel.SouthPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.SouthPanelWidth = 5;
            this.graphicPanel.TabIndex = 1;
            this.graphicPanel.WestPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.WestPanelWidth = 5;
            this.graphicPanel.CenterPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnPanelMouseMove);
            this.graphicPanel.CenterPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnPanelMouseDown);
            //
            // cursorPositionLabel
            //
            this.cursorPositionLabel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cursorPositionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F,System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cursorPositionLabel.ForeColor = System.Drawing.Color.Aqua;
            this.cursorPositionLabel.Location = new System.Drawing.Point(8, 392);
            this.cursorPositionLabel.Name = "cursorPositionLabel";
            this.cursorPositionLabel.Size = new System.Drawing.Size(280, 23);
            this.cursorPositionLabel.TabIndex = 2;
            this.cursorPositionLabel.Text = "Cursor Position : (0,0)";
            this.cursorPositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ConstellationViewerGraphicPanel
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(528, 422);
            this.Controls.Add(this.cursorPositionLabel);
            this.Controls.Add(this.graphicPanel);
            this.Controls.Add(this.toneInfoLabel);
            this.ForeColor = System.Drawing.Color.White;
            this.HelpFileName = "LVCTConstViewer0.chm";
            this.HelpKeyword = "Html/Display.htm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Display.htm");
            this.HelpNamespace = LVForm.GetProgramFilesX86Dir()+"\\Zallevia Didactic\\Helps\\LVCTConstViewer0.chm";
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "ConstellationViewerGraphicPanel";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

        }

   
        /// <summary>
        /// When the cursors are enabled, converts the pointer's image coordinates to axis units
        /// through each axis, moves both cursors there, and shows the position to two decimals in
        /// the localized label. Nothing happens while the cursors are off.
        /// </summary>
        private void OnPanelMouseMove(Object sender, int x, int y)
        {

            // Display cursor position only if the cursors are enabled
            if((OnOffEnum)((ConstellationViewerSettings)App.Module.Settings)[ConstellationViewerSettings.Setting.Cursors].Value == OnOffEnum.On)
            {
                float dispX = this.xAxis.GetAxisDataFromImgData(x);
                float dispY = this.yAxis.GetAxisDataFromImgData(y);
                this.xCursor.Position = dispX;
                this.yCursor.Position = dispY;
                this.cursorPositionLabel.Text =  string.Format(LVLanguage.GetText("LKEY_82", Assembly.GetExecutingAssembly()), dispX.ToString("0.00"), dispY.ToString("0.00"));
                this.GPRefreshThreadSafe();
            }


        }


        /// <summary>
        /// Does the same as OnPanelMouseMove, so a click places the cursors exactly as hovering
        /// does. The list of objects under the pointer is not used.
        /// </summary>
        private void OnPanelMouseDown(Object sender, int x, int y, LVGraphicDrawable[] obj)
        {
            // Display cursor position only if the cursors are enabled
            if((OnOffEnum)((ConstellationViewerSettings)App.Module.Settings)[ConstellationViewerSettings.Setting.Cursors].Value == OnOffEnum.On)
            {
                float dispX = this.xAxis.GetAxisDataFromImgData(x);
                float dispY = this.yAxis.GetAxisDataFromImgData(y);
                this.xCursor.Position = dispX;
                this.yCursor.Position = dispY;
                this.cursorPositionLabel.Text =  string.Format(LVLanguage.GetText("LKEY_82", Assembly.GetExecutingAssembly()), dispX.ToString("0.00"), dispY.ToString("0.00"));
                this.GPRefreshThreadSafe();
            }

        }

    }
}
