/*
 * Plots a spectrum in a dockable form: the last acquisition and two memory traces on a ten-by-six
 * grid, with a dB or linear amplitude axis, two pairs of measurement cursors, a frequency triangle
 * cursor at the bottom and an amplitude triangle cursor at the right. OnLoad runs BuildGrid, which
 * configures each drawable from the module settings and adds it to the graphic panel, then
 * subscribes to setting and colour changes. The data setters refill the curves and make the data
 * panel recompute its cursor readings. The mouse-down, move and mouse-up handlers share
 * selectedCursor to track a drag. EvaluateStartFrequency sets nbrNegPoint, which
 * LastAcquisitionData uses to shift the plotted samples.
 */
namespace RaltaLia.Instruments.MelvaVan{using System;using System .Windows.Forms;using System.ComponentModel;using System.Drawing;using RaltaLia.Localization;using RaltaLia;using RaltaLia.Windows.Forms;using WeifenLuo.WinFormsUI.Docking;public class MelvaVanGraphicPanel:RaltaLia.DockContent{private enum Parameter{frequency,cursor}protected MelvaVanSettings.dBByDivision
oldDbByDiv;private MelvaVanDataPanel dataPanel;protected MelvaVanSettings.MaximumInputLog
oldMaxInputLog;LVGraphicCenterLinAxis xAxis=new LVGraphicCenterLinAxis();LVGraphicCenterLinAxis yAxis= new LVGraphicCenterLinAxis();LVGraphicLinAxis yAmplitude=new LVGraphicLinAxis();LVGraphicCenterLinAxis curveHAxis=new LVGraphicCenterLinAxis();LVGraphicCenterLinAxis curveVAxis=new LVGraphicCenterLinAxis();private LVGraphicDrawable selectedCursor=null;private LVGraphicCurve lastAcquisitionCurve=new LVGraphicCurve();private LVGraphicCurve memory1Curve=new LVGraphicCurve();private LVGraphicCurve memory2Curve=new LVGraphicCurve();private LVGraphicPanel graphicPanel;private LVGraphicGrid graphicGrid=new LVGraphicGrid();private LVGraphicCursor verticalCursor1=new LVGraphicCursor();private LVGraphicCursor verticalCursor2=new LVGraphicCursor();private LVGraphicCursor horizontalCursor1=new LVGraphicCursor();private LVGraphicCursor horizontalCursor2=new LVGraphicCursor();private LVGraphicCursor amplitudeCursor=new LVGraphicCursor();private LVGraphicLinTriangleCursor amplitudeTriangleCursor=new LVGraphicLinTriangleCursor(15,7);private LVGraphicLinTriangleCursor frequencyCursor=new LVGraphicLinTriangleCursor(15,7);private int nbrNegPoint=0;public const int NBR_DISPLAYED_POINTS=300;public const int NBR_MAX_POINTS=NBR_DISPLAYED_POINTS+1;public const int NB_VERTICAL_DIV=6;private IContainer components;private delegate void RefreshCallback();public MelvaVanGraphicPanel(){SetStyle(ControlStyles.DoubleBuffer,
true);SetStyle(ControlStyles.ResizeRedraw,true);SetStyle(ControlStyles.UserPaint,
true);SetStyle(ControlStyles.AllPaintingInWmPaint,true);InitializeComponent();}public LVGraphicPanel GraphicPanel{
// Returns the field that InitializeComponent creates and adds to Controls, unless the setter has
// replaced it. BuildGrid and PrintSpectrumGraphicPanel use the field directly, while
// OnColorSettingsChanged goes through this property. Assigning a new panel after OnLoad therefore
// leaves the grid, curves, cursors and mouse subscriptions on the old panel, and the new panel is
// not added to Controls.
get{return graphicPanel;}
// BuildGrid adds every drawable to whatever panel this property holds when it runs.
set{graphicPanel=value;}}public MelvaVanDataPanel DataPanel{
// The getter returns the plotted Y values in stored order, so it includes any points placed in
// front by the setter. The setter then fills the first nbrNegPoint x positions with a mirror of
// the start of the data and shifts the real samples right by the same amount. Samples that would
// land at or beyond value.Length are dropped. Example: nbrNegPoint 3 and 301 values give x 0..2 =
// value[3], value[2], value[1], then x 3..300 = value[0..297]. nbrNegPoint is set by
// EvaluateStartFrequency when the computed start frequency is below zero. The setter may be called
// from a worker thread, because the redraw goes through RefreshThreadSafe.
get{return dataPanel;}}public float[]LastAcquisitionData{get{float[]values=new float[lastAcquisitionCurve.Data.Count];for(int index=0;index<values.Length;index++){values.SetValue(((PointF)lastAcquisitionCurve.Data[index]).Y,index);}return values;}set{if(InvokeRequired){float[]valuesCopy=(float[])value.Clone();try{BeginInvoke(new MethodInvoker(delegate{LastAcquisitionData=valuesCopy;}));}catch{;}return;}lastAcquisitionCurve.ClearData();int mirrorIndex;for(mirrorIndex=0;mirrorIndex<nbrNegPoint;mirrorIndex++){ lastAcquisitionCurve.AddData(mirrorIndex,value[nbrNegPoint-mirrorIndex]);}int pointIndex;int j;for(pointIndex=nbrNegPoint,j=0;pointIndex<value.Length;pointIndex++,j++){lastAcquisitionCurve.AddData(pointIndex,value[j]);}lastAcquisitionCurve.MaxDataNumber=value.Length;dataPanel.UpdateCursorsData();RefreshThreadSafe();}}public void RefreshThreadSafe(){try{if(InvokeRequired){RefreshCallback callback=new
RefreshCallback(RefreshThreadSafe);BeginInvoke(callback);}else{this.Refresh();}}catch{;}}public float[]PanoramicData{
// Panoramic data only go to the data panel; they are not plotted as a curve here.
set{if(InvokeRequired){float[]valuesCopy=(float[])value.Clone();try{BeginInvoke(new MethodInvoker(delegate{PanoramicData=valuesCopy;}));}catch{;}return;}dataPanel.UpdatePanoramicData(value);}}public float[]Memory1Data{
// Memory traces are stored without the negative-frequency shift used for the last acquisition.
// This setter calls Refresh directly instead of RefreshThreadSafe, so it has to run on the UI
// thread.
set{memory1Curve.ClearData();for(int index=0;index<value.Length;index++){memory1Curve.AddData(index,value[index]);}memory1Curve.MaxDataNumber=value.Length;dataPanel.UpdateCursorsData();this.Refresh();}}public float[]Memory2Data{
// Same rules as Memory1Data: no shift, and a direct Refresh that needs the UI thread.
set{memory2Curve.ClearData();for(int index=0;index<value.Length;index++){memory2Curve.AddData(index,value[index]);}memory2Curve.MaxDataNumber=value.Length;dataPanel.UpdateCursorsData();this.Refresh();}}public void PrintSpectrumGraphicPanel(System.Drawing.Printing.PrintPageEventArgs e,Point offset,Size dims){MelvaVanColorSettings colorSettings=MelvaVan.GetApp().Module.ColorSettings;yAmplitude.ItemColor=Color.Black;yAmplitude.TextColor=Color.Black;xAxis.ItemColor=Color.Black;yAxis.ItemColor=Color.Black;lastAcquisitionCurve.ItemColor=Color.Black;memory1Curve.ItemColor=Color.Black;memory2Curve.ItemColor=Color.Black;horizontalCursor1.ItemColor=Color.Black;horizontalCursor2.ItemColor=Color.Black;verticalCursor1.ItemColor=Color.Black;verticalCursor2.ItemColor=Color.Black;amplitudeTriangleCursor.ItemColor=Color.Black;amplitudeTriangleCursor.TextColor=Color.White;amplitudeCursor.ItemColor=Color.Black;frequencyCursor.ItemColor=Color.Black;frequencyCursor.TextColor=Color.White;graphicGrid.BackgroundColor=Color.Black;graphicGrid.BorderColor=Color.Black;graphicGrid.ItemColor=Color.Black;e.Graphics.ResetTransform();graphicPanel.Print(e.Graphics,offset,dims);yAmplitude.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value);yAmplitude.TextColor=((Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value);xAxis.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value);yAxis.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value);lastAcquisitionCurve.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.LastAcquisitionColor].Value);memory1Curve.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.Memory1Color].Value);memory2Curve.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.Memory2Color].Value);horizontalCursor1.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.Cursor1Color].Value);horizontalCursor2.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.Cursor2Color].Value);verticalCursor1.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.Cursor1Color].Value);verticalCursor2.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.Cursor2Color].Value);amplitudeTriangleCursor.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value);amplitudeCursor.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value);frequencyCursor.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value);amplitudeTriangleCursor.TextColor=System.Drawing.Color.Black;frequencyCursor.TextColor=System.Drawing.Color.Black;graphicGrid.BackgroundColor=((Color)colorSettings[MelvaVanColorSettings.Setting.BackgroundColor].Value);graphicGrid.BorderColor=((Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value);graphicGrid.ItemColor=((Color)colorSettings[MelvaVanColorSettings.Setting.GridColor].Value);}public void PrintData(System.Drawing.Graphics g,Point offset){int left=offset.X;int top=offset.Y;int textLeft=offset.X+9;int textColumnSpacing=90;int textTop=offset.Y+8;int textRowSpacing=33;int cellWidth=90;int cellHeight=33;SolidBrush brush= new System.Drawing.SolidBrush(Color.Black);Pen pen=new Pen(Color.Black);Font regularFont=new Font("Microsoft Sans Serif",12,FontStyle.Regular,GraphicsUnit.Point,((byte)(0)));Font boldFont=new Font("Microsoft Sans Serif",12,FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));g.DrawLine(pen,left,top,left+(4*cellWidth),top);g.DrawLine(pen,left,top+cellHeight,left+(4*cellWidth),top+cellHeight);g.DrawLine(pen,left,top+(2*cellHeight),left+(4*cellWidth),top+(2*cellHeight));g.DrawLine(pen,left,top+(3*cellHeight),left+(4*cellWidth),top+(3*cellHeight));g.DrawLine(pen,left,top,left,top+(3*cellHeight));g.DrawLine(pen,left+cellWidth,top,left+cellWidth,top+(3*cellHeight));g.DrawLine(pen,left+(2*cellWidth),top,left+(2*cellWidth),top+(3*cellHeight));g.DrawLine(pen,left+(3*cellWidth),top,left+(3*cellWidth),top+(3*cellHeight));g.DrawLine(pen,left+(4*cellWidth),top,left+(4*cellWidth),top+(3*cellHeight));g.DrawString(dataPanel.TxtCursor1,boldFont,brush,textLeft+textColumnSpacing,textTop);g.DrawString(dataPanel.TxtCursor2,boldFont,brush,textLeft+(2*textColumnSpacing),textTop);g.DrawString(dataPanel.TxtCursorsDiff,boldFont,brush,textLeft+(3*textColumnSpacing),textTop);g.DrawString(dataPanel.TxtCursorsFreq,boldFont,brush,textLeft,textTop+textRowSpacing);g.DrawString(dataPanel.TxtC1F,regularFont,brush,textLeft+textColumnSpacing,textTop+textRowSpacing);g.DrawString(dataPanel.TxtC2F,regularFont,brush,textLeft+(2*textColumnSpacing),textTop+textRowSpacing);g.DrawString(dataPanel.TxtDiffF,regularFont,brush,textLeft+(3*textColumnSpacing),textTop+textRowSpacing);g.DrawString(dataPanel.TxtCursorsAmpl,boldFont,brush,textLeft,textTop+(2*textRowSpacing));g.DrawString(dataPanel.TxtC1A,regularFont,brush,textLeft+textColumnSpacing,textTop+(2*textRowSpacing));g.DrawString(dataPanel.TxtC2A,regularFont,brush,textLeft+(2*textColumnSpacing),textTop+(2*textRowSpacing));g.DrawString(dataPanel.TxtDiffA,regularFont,brush,textLeft+(3*textColumnSpacing),textTop+(2*textRowSpacing));g.DrawString(dataPanel.TxtRefFreq,regularFont,brush,textLeft,textTop+(4*textRowSpacing));g.DrawString(dataPanel.TxtFreqSpan,regularFont,brush,textLeft,textTop+(5*textRowSpacing));pen.Dispose();brush.Dispose();}protected void BuildGrid(){MelvaVanModule module=MelvaVan.GetApp().Module;MelvaVanSettings settings=(MelvaVanSettings)module.Settings;MelvaVanColorSettings colorSettings=MelvaVan.GetApp().Module.ColorSettings;int
memories=(int)settings[MelvaVanSettings.Setting.Memories].Value;dataPanel.BackColor=((Color)colorSettings[MelvaVanColorSettings.Setting.BackgroundColor].Value);dataPanel.Cursor1Color=(Color)colorSettings[MelvaVanColorSettings.Setting.Cursor1Color].Value;dataPanel.Cursor2Color=(Color)colorSettings[MelvaVanColorSettings.Setting.Cursor2Color].Value;if((int)((MelvaVanSettings.CurrentData)settings[MelvaVanSettings.Setting.CurrentData].Value)==(int)(MelvaVanSettings.CurrentData.LastAcquisition)
){ dataPanel.UpdateCurve(lastAcquisitionCurve);}else if((MelvaVanSettings.CurrentData
)settings[MelvaVanSettings.Setting.CurrentData].Value==MelvaVanSettings.CurrentData.Memory1)
{dataPanel.UpdateCurve(memory1Curve);}else if((MelvaVanSettings.CurrentData)settings[MelvaVanSettings.Setting
.CurrentData].Value==MelvaVanSettings.CurrentData.Memory2){dataPanel.UpdateCurve(memory2Curve);}yAmplitude.Max=0;yAmplitude.Min=yAmplitude.Max-((int)(MelvaVanSettings.dBByDivision)settings[MelvaVanSettings.Setting
.dBByDivision].Value*NB_VERTICAL_DIV);yAmplitude.Spacing=(int)(MelvaVanSettings.dBByDivision)((MelvaVanSettings)MelvaVan.GetApp().Module.Settings)[MelvaVanSettings.Setting.dBByDivision].Value;yAmplitude.ScaleFormat="0.0";yAmplitude.Orientation=RaltaLia.Windows.Forms.Orientation.West;yAmplitude.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value;yAmplitude.TextColor=yAmplitude.ItemColor;yAmplitude.ShowLastNumber=true;yAmplitude.ShowFirstNumber=true;xAxis.Min=0;xAxis.Max=10;xAxis.Spacing=1;xAxis.DivInOtherAxis=6;xAxis.NoOtherDiv=3;xAxis.NbrSubDivision=5;xAxis.ShowUnits=false;xAxis.ShowNumbers=false;xAxis.Orientation=RaltaLia.Windows.Forms.Orientation.North;xAxis.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value;xAxis.ShowLastNumber=false;xAxis.ShowFirstNumber=false;yAxis.Max=0;yAxis.Min=-NB_VERTICAL_DIV;yAxis.Spacing=1;yAxis.DivInOtherAxis=10;yAxis.NoOtherDiv=5;yAxis.NbrSubDivision=5;yAxis.ShowUnits=false;yAxis.ShowNumbers=false;yAxis.Orientation=RaltaLia.Windows.Forms.Orientation.West;yAxis.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value;yAxis.ShowLastNumber=false;yAxis.ShowFirstNumber=false;curveVAxis.Min=-NB_VERTICAL_DIV;curveVAxis.Max=0;curveVAxis.Spacing=1;curveVAxis.Orientation=RaltaLia.Windows.Forms.Orientation.East;curveVAxis.DoDraw=false;curveHAxis.Min=0;curveHAxis.Max=NBR_DISPLAYED_POINTS;curveHAxis.Spacing=1;curveHAxis.Orientation=RaltaLia.Windows.Forms.Orientation.North;curveHAxis.DoDraw=false;lastAcquisitionCurve.HorizontalAxis=curveHAxis;lastAcquisitionCurve.VerticalAxis=curveVAxis;lastAcquisitionCurve.LineWidth=1;lastAcquisitionCurve.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.LastAcquisitionColor].Value;lastAcquisitionCurve.Id="";if((RaltaLia.OnOffEnum)
settings[MelvaVanSettings.Setting.ShowLastAcquisition].Value==RaltaLia.OnOffEnum.On
){lastAcquisitionCurve.DoDraw=true;}else{lastAcquisitionCurve.DoDraw=false;}memory1Curve.HorizontalAxis=curveHAxis;memory1Curve.VerticalAxis=curveVAxis;memory1Curve.LineWidth=1;memory1Curve.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.Memory1Color].Value;memory1Curve.Id="";if(memories==1||memories==3){memory1Curve.DoDraw=true;}else{memory1Curve.DoDraw=false;}memory2Curve.HorizontalAxis=curveHAxis;memory2Curve.VerticalAxis=curveVAxis;memory2Curve.LineWidth=1;memory2Curve.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.Memory2Color].Value;memory2Curve.Id="";if(memories==2||memories==3){memory2Curve.DoDraw=true;}else{memory2Curve.DoDraw=false;}horizontalCursor1.Axis=yAxis;horizontalCursor1.DrawTriangles=false;horizontalCursor1.Orientation=LVGraphicCursor.CursorOrientation.Horizontal;horizontalCursor1.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.Cursor1Color].Value;horizontalCursor1.Position=-2;horizontalCursor2.Axis=yAxis;horizontalCursor2.DrawTriangles=false;horizontalCursor2.Orientation=LVGraphicCursor.CursorOrientation.Horizontal;horizontalCursor2.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.Cursor2Color].Value;horizontalCursor2.Position=-4;verticalCursor1.Axis=xAxis;verticalCursor1.DrawTriangles=false;verticalCursor1.Orientation=LVGraphicCursor.CursorOrientation.Vertical;verticalCursor1.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.Cursor1Color].Value;verticalCursor1.Position=3;verticalCursor2.Axis=xAxis;verticalCursor2.DrawTriangles=false;verticalCursor2.Orientation=LVGraphicCursor.CursorOrientation.Vertical;verticalCursor2.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.Cursor2Color].Value;verticalCursor2.Position=7;int cursorMethod=(int)module.Settings[(int)MelvaVanSettings.Setting.Cursors].Value;horizontalCursor1.DoDraw=cursorMethod!=(int)MelvaVanSettings.Cursors.Off&&cursorMethod!=(int)MelvaVanSettings.Cursors.Vertical;horizontalCursor2.DoDraw=cursorMethod!=(int)MelvaVanSettings.Cursors.Off&&cursorMethod!=(int)MelvaVanSettings.Cursors.Vertical;verticalCursor1.DoDraw=cursorMethod!=(int)MelvaVanSettings.Cursors.Off&&cursorMethod!=(int)MelvaVanSettings.Cursors.Horizontal;verticalCursor2.DoDraw=cursorMethod!=(int)MelvaVanSettings.Cursors.Off&&cursorMethod!=(int)MelvaVanSettings.Cursors.Horizontal;amplitudeTriangleCursor.MoveabledPos=0;amplitudeTriangleCursor.LockedPos=xAxis.Min;amplitudeTriangleCursor.MoveabledAxis=yAxis;amplitudeTriangleCursor.LockedAxis=xAxis;amplitudeTriangleCursor.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value;amplitudeTriangleCursor.LineWidth=1;amplitudeTriangleCursor.DoDraw=true;amplitudeTriangleCursor.CanBeSelected=true;amplitudeTriangleCursor.Inverted=false;amplitudeTriangleCursor.AxisRef=false;amplitudeCursor.Axis=yAxis;amplitudeCursor.DrawTriangles=false;amplitudeCursor.DoDraw=false;amplitudeCursor.Orientation=LVGraphicCursor.CursorOrientation.Horizontal;amplitudeCursor.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value;frequencyCursor.MoveabledPos=xAxis.Min;frequencyCursor.LockedPos=yAxis.Max;frequencyCursor.MoveabledAxis=xAxis;frequencyCursor.LockedAxis=yAxis;frequencyCursor.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value;frequencyCursor.LineWidth=1;frequencyCursor.DoDraw=true;frequencyCursor.CanBeSelected=true;frequencyCursor.Inverted=true;frequencyCursor.AxisRef=false;frequencyCursor.Text="R";graphicGrid=new LVGraphicGrid();graphicGrid.VerticalDivisionNb=10;graphicGrid.HorizontalDivisionNb=NB_VERTICAL_DIV;graphicGrid.BackgroundColor=(Color)colorSettings[MelvaVanColorSettings.Setting.BackgroundColor].Value;graphicGrid.BorderColor=(Color)colorSettings[MelvaVanColorSettings.Setting.AxisColor].Value;graphicGrid.ItemColor=(Color)colorSettings[MelvaVanColorSettings.Setting.GridColor].Value;graphicPanel.AddDrawableToPanel(graphicGrid,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(xAxis,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(yAxis,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(yAmplitude,RaltaLia.Windows.Forms.Orientation.West);graphicPanel.AddDrawableToPanel(lastAcquisitionCurve,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(memory1Curve,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(memory2Curve,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(horizontalCursor1,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(horizontalCursor2,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(verticalCursor1,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(verticalCursor2,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(amplitudeTriangleCursor,RaltaLia.Windows.Forms.Orientation.East);graphicPanel.AddDrawableToPanel(amplitudeCursor,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(frequencyCursor,RaltaLia.Windows.Forms.Orientation.South);graphicPanel.AddDrawableToPanel(curveVAxis,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.AddDrawableToPanel(curveHAxis,RaltaLia.Windows.Forms.Orientation.Center);graphicPanel.CenterPanelObjMouseDown+=new RaltaLia.Windows.Forms.ObjectClick(this.OnCenterPanelObjMouseDown);graphicPanel.CenterPanelObjMouseUp+=new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnCenterPanelObjMouseUp);graphicPanel.CenterPanelObjMove+=
new RaltaLia.Windows.Forms.ObjectMove(this.OnCenterPanelObjMove);graphicPanel.RightPanelObjMouseDown+=new RaltaLia.Windows.Forms.ObjectClick(this.OnRightPanelObjMouseDown);graphicPanel.RightPanelObjMouseUp+=
new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnRightPanelObjMouseUp);graphicPanel.RightPanelObjMove+=new RaltaLia.Windows.Forms.ObjectMove
(this.OnRightPanelObjMove);graphicPanel.BottomPanelObjMouseDown+=new RaltaLia.Windows.Forms.ObjectClick(this.OnBottomPanelObjMouseDown);
// Every BuildGrid call adds another subscription to these panel events. A second call would run
// each handler once more per mouse event.
graphicPanel.BottomPanelObjMouseUp+=new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnBottomPanelObjMouseUp);graphicPanel.BottomPanelObjMove+=new
RaltaLia.Windows.Forms.ObjectMove(this.OnBottomPanelObjMove);yAmplitude.ScaleFormat=(int)settings[MelvaVanSettings.Setting.Scale].Value==(int)MelvaVanSettings.Scale.Logarithmic?"0.0":"0.00";UpdateAmplitudeAxis();graphicPanel.Refresh();}private void OnCenterPanelObjMouseDown(object sender,
int x,int y,RaltaLia.Windows.Forms.LVGraphicDrawable[]obj){int cursorMethod=(int)((MelvaVanSettings)MelvaVan.GetApp()
.Module.Settings)[MelvaVanSettings.Setting.Cursors].Value;if(cursorMethod==(int)MelvaVanSettings.Cursors.BothH||cursorMethod==(int)
MelvaVanSettings.Cursors.Horizontal){for(int i=0;i<obj.Length;i++){if(obj.GetValue(i)is LVGraphicGrid){float valY=yAxis.GetAxisDataFromImgData(y);if(Math.Abs(valY-horizontalCursor1.Position)<=Math.Abs(valY-horizontalCursor2.Position)){selectedCursor=horizontalCursor1;
}else{selectedCursor=horizontalCursor2;}if(ModifierKeys==Keys.Control){if(
(LVGraphicCursor)selectedCursor==horizontalCursor2){horizontalCursor1.Position+=(valY-horizontalCursor2.Position);if(horizontalCursor1.Position>horizontalCursor1.Axis.Max){
// With Ctrl held, the other horizontal cursor moves by the same amount, so the gap between the two
// is kept. It is clamped separately to its axis, so the gap shrinks once it reaches an edge.
horizontalCursor1.Position=horizontalCursor1.Axis.Max;}if(horizontalCursor1.Position<horizontalCursor1.Axis.Min){horizontalCursor1
.Position=horizontalCursor1.Axis.Min;}}else if((LVGraphicCursor)selectedCursor==horizontalCursor1){horizontalCursor2.Position+=(valY- horizontalCursor1.Position);
// This is the mirror case: dragging cursor 1 with Ctrl carries cursor 2 by the same offset,
// clamped to the axis.
if(horizontalCursor2.Position>horizontalCursor2.Axis.Max){horizontalCursor2.Position=horizontalCursor2.Axis.Max;}if(horizontalCursor2
.Position<horizontalCursor2.Axis.Min){horizontalCursor2.Position=horizontalCursor2.Axis.Min;}}}((LVGraphicCursor)selectedCursor).Position=
valY;break;}}dataPanel.UpdateCursorsData();this.Refresh();}else if(cursorMethod==(int)MelvaVanSettings.Cursors.BothV||cursorMethod==(int)MelvaVanSettings.Cursors
.Vertical){for(int i=0;i<obj.Length;i++){if(obj.GetValue(i)is LVGraphicGrid){float valX=xAxis.GetAxisDataFromImgData(x);if(Math.Abs(valX-verticalCursor1.Position)<=Math.Abs(valX-verticalCursor2.Position))
{selectedCursor=verticalCursor1;}else{selectedCursor=verticalCursor2;}if(ModifierKeys==Keys.Control){if((LVGraphicCursor)selectedCursor==verticalCursor2)
{verticalCursor1.Position+=(valX-verticalCursor2.Position);if(verticalCursor1.Position>verticalCursor1.Axis.Max){verticalCursor1.Position=verticalCursor1.Axis.Max;
}if(verticalCursor1.Position<verticalCursor1.Axis.Min){verticalCursor1.Position=verticalCursor1.Axis.Min;}}else if((LVGraphicCursor)selectedCursor==verticalCursor1
){verticalCursor2.Position+=(valX-verticalCursor1.Position);if(verticalCursor2.Position>verticalCursor2.Axis.Max){verticalCursor2.Position=verticalCursor2.Axis.Max;
}if(verticalCursor2.Position<verticalCursor2.Axis.Min){verticalCursor2.Position=verticalCursor2.Axis.Min;}}}((LVGraphicCursor)selectedCursor).Position=
valX;break;}}dataPanel.UpdateCursorsData();this.Refresh();}}private void OnCenterPanelObjMove(object sender,int x,int y){int cursorMethod=(int)((MelvaVanSettings)MelvaVan.GetApp().Module.Settings)
[MelvaVanSettings.Setting.Cursors].Value;if(selectedCursor!=null){if(cursorMethod==(int)MelvaVanSettings.Cursors.BothH||cursorMethod==(int
)MelvaVanSettings.Cursors.Horizontal){float valY=yAxis.GetAxisDataFromImgData(y);if(valY>yAxis.Max){valY=yAxis.Max;}else if(valY<yAxis.Min){valY=yAxis.Min;}if(ModifierKeys==Keys.Control){
// The partner is shifted before the selected cursor takes its new value, because the shift is
// measured from the selected cursor's old position. Reversing the order would make the shift zero.
// valY is clamped to the axis first, so the selected cursor never leaves the grid.
if((LVGraphicCursor)selectedCursor==horizontalCursor2){horizontalCursor1.Position+=(valY-horizontalCursor2.Position);if(horizontalCursor1.Position>horizontalCursor1.Axis.Max){
// Clamping the partner on its own axis is what lets the pair's spacing change at the limits.
horizontalCursor1.Position=horizontalCursor1.Axis.Max;}if(horizontalCursor1.Position<horizontalCursor1.Axis.Min){horizontalCursor1.Position=horizontalCursor1
.Axis.Min;}}else if((LVGraphicCursor)selectedCursor==horizontalCursor1){horizontalCursor2.Position+=(valY-horizontalCursor1.Position);if(horizontalCursor2
.Position>horizontalCursor2.Axis.Max){horizontalCursor2.Position=horizontalCursor2.Axis.Max;}if(horizontalCursor2.Position<horizontalCursor2.Axis
.Min){horizontalCursor2.Position=horizontalCursor2.Axis.Min;}}}((LVGraphicCursor)selectedCursor).Position=valY;}else if(cursorMethod==(int)MelvaVanSettings.Cursors
.BothV||cursorMethod==(int)MelvaVanSettings.Cursors.Vertical){float valX=xAxis.GetAxisDataFromImgData(x);float xMax=xAxis.Max*NBR_DISPLAYED_POINTS/
(NBR_DISPLAYED_POINTS+1);if(valX>xMax){valX=xMax;}else if(valX<xAxis.Min){valX=xAxis.Min;}if(ModifierKeys==Keys.Control){if((LVGraphicCursor)selectedCursor==verticalCursor2)
{verticalCursor1.Position+=(valX-verticalCursor2.Position);if(verticalCursor1.Position>verticalCursor1.Axis.Max){verticalCursor1.Position=verticalCursor1.Axis.Max;
}if(verticalCursor1.Position<verticalCursor1.Axis.Min){verticalCursor1.Position=verticalCursor1.Axis.Min;}}else if((LVGraphicCursor)selectedCursor==verticalCursor1
){verticalCursor2.Position+=(valX-verticalCursor1.Position);if(verticalCursor2.Position>verticalCursor2.Axis.Max){verticalCursor2.Position=verticalCursor2.Axis.Max;
}if(verticalCursor2.Position<verticalCursor2.Axis.Min){verticalCursor2.Position=verticalCursor2.Axis.Min;}}}((LVGraphicCursor)selectedCursor).Position=
valX;}dataPanel.UpdateCursorsData();this.Refresh();}}public void ResetCursors(){verticalCursor1.Position=3;verticalCursor2.Position=7;horizontalCursor1.Position=-2;
// These are the same start positions that BuildGrid sets. This method neither refreshes nor
// updates the data panel, so the caller has to do that.
horizontalCursor2.Position=-4;}private void OnCenterPanelObjMouseUp(){selectedCursor=null;}private void OnBottomPanelObjMouseDown(object sender,
int x,int y,RaltaLia.Windows.Forms.LVGraphicDrawable[]obj){if(frequencyCursor.IsTargeted(x,y)){selectedCursor=frequencyCursor;}}private void OnBottomPanelObjMove(object
sender,int x,int y){LVGraphicLinTriangleCursor selected=(LVGraphicLinTriangleCursor)selectedCursor;MelvaVanSettings settings=(MelvaVanSettings)MelvaVan.GetApp
().Module.Settings;if(selected!=null){float val=selected.MoveabledAxis.GetAxisDataFromImgData(x);if(val>selected.MoveabledAxis.Max){val=selected.MoveabledAxis.Max;
}else if(val<selected.MoveabledAxis.Min){val=selected.MoveabledAxis.Min;}selected.MoveabledPos=val;settings[MelvaVanSettings.Setting.FrequencyCursorPos].Value=
val;this.Refresh();}}private void OnBottomPanelObjMouseUp(){selectedCursor=null;}private void OnRightPanelObjMouseDown(object sender,int x,int
y,RaltaLia.Windows.Forms.LVGraphicDrawable[]obj){if(amplitudeTriangleCursor.IsTargeted(x,y)){selectedCursor=amplitudeTriangleCursor;amplitudeCursor.DoDraw=
true;this.Refresh();}}private void OnRightPanelObjMove(object sender,int x,int y){LVGraphicLinTriangleCursor selected=(LVGraphicLinTriangleCursor
)selectedCursor;MelvaVanSettings settings=(MelvaVanSettings)MelvaVan.GetApp().Module.Settings;if(selected!=null){float val=selected.MoveabledAxis.GetAxisDataFromImgData
(y);if(val>selected.MoveabledAxis.Max){val=selected.MoveabledAxis.Max;}else if(val<selected.MoveabledAxis.Min){val=selected.MoveabledAxis.Min;
}selected.MoveabledPos=val;amplitudeCursor.Position=selected.MoveabledPos;settings[MelvaVanSettings.Setting.AmplitudeCursorPos].Value=val;this.Refresh
();}}private void OnRightPanelObjMouseUp(){selectedCursor=null;amplitudeCursor.DoDraw=false;this.Refresh();}private void OnLoad(object sender,
System.EventArgs e){MelvaVanSettings settings=(MelvaVanSettings)MelvaVan.GetApp().Module.Settings;MelvaVanColorSettings colorSettings=MelvaVan.GetApp().Module
.ColorSettings;BuildGrid();settings[MelvaVanSettings.Setting.CurrentData].SettingChanged+=new System.EventHandler(OnSettingsChanged);settings[MelvaVanSettings.Setting
.Cursors].SettingChanged+=new System.EventHandler(OnSettingsChanged);settings[MelvaVanSettings.Setting.Frequency].SettingChanged+=new System.EventHandler(OnSettingsChanged
);settings[MelvaVanSettings.Setting.FrequencySpan].SettingChanged+=new System.EventHandler(OnSettingsChanged);settings[MelvaVanSettings.Setting.MaximumInputLin].SettingChanged+=
new System.EventHandler(OnSettingsChanged);settings[MelvaVanSettings.Setting.MaximumInputLog].SettingChanged+=new System.EventHandler(OnSettingsChanged);settings[MelvaVanSettings
.Setting.Scale].SettingChanged+=new System.EventHandler(OnSettingsChanged);settings[MelvaVanSettings.Setting.ShowLastAcquisition].SettingChanged+=
new System.EventHandler(OnSettingsChanged);settings[MelvaVanSettings.Setting.Memories].SettingChanged+=new System.EventHandler(OnSettingsChanged);settings[MelvaVanSettings.Setting
.dBByDivision].SettingChanged+=new System.EventHandler(OnSettingsChanged);settings[MelvaVanSettings.Setting.FrequencyCursorPos].SettingChanged+=
new System.EventHandler(OnSettingsChanged);settings[MelvaVanSettings.Setting.MaxFrequency].SettingChanged+=new System.EventHandler(OnSettingsChanged);colorSettings[MelvaVanColorSettings.Setting.AxisColor].SettingChanged+=new System.EventHandler(OnColorSettingsChanged
);colorSettings[MelvaVanColorSettings.Setting.BackgroundColor].SettingChanged+=new System.EventHandler(OnColorSettingsChanged);colorSettings[MelvaVanColorSettings.Setting
.Cursor1Color].SettingChanged+=new System.EventHandler(OnColorSettingsChanged);colorSettings[MelvaVanColorSettings.Setting.Cursor2Color].SettingChanged+=
new System.EventHandler(OnColorSettingsChanged);colorSettings[MelvaVanColorSettings.Setting.GridColor].SettingChanged+=new System.EventHandler(OnColorSettingsChanged
);colorSettings[MelvaVanColorSettings.Setting.LastAcquisitionColor].SettingChanged+=new System.EventHandler(OnColorSettingsChanged);colorSettings[MelvaVanColorSettings
.Setting.Memory1Color].SettingChanged+=new System.EventHandler(OnColorSettingsChanged);colorSettings[MelvaVanColorSettings.Setting.Memory2Color].SettingChanged+=
new System.EventHandler(OnColorSettingsChanged);dataPanel.CursorChanged+=new System.EventHandler(OnCursorChanged);LVLanguage.Translate+=new System.EventHandler
(LVLanguage_Translate);oldDbByDiv=(MelvaVanSettings.dBByDivision)settings[MelvaVanSettings.Setting.dBByDivision].Value;oldMaxInputLog=(MelvaVanSettings
.MaximumInputLog)settings[MelvaVanSettings.Setting.MaximumInputLog].Value;settings[MelvaVanSettings.Setting.ShowSpanMsg].Value=true;}private void OnColorSettingsChanged(object
 sender,System.EventArgs e){switch(((LVSetting)sender).Id){case(int)MelvaVanColorSettings.Setting.BackgroundColor:dataPanel.BackColor=(Color)((
LVSetting)sender).Value;GraphicPanel.NorthPanelcolor=((Color)((LVSetting)sender).Value);GraphicPanel.SouthPanelcolor=((Color)((LVSetting)sender).Value);
// The background colour covers all five regions of the graphic panel, the form itself and the data
// panel, so that no strip keeps the old colour.
GraphicPanel.WestPanelcolor=((Color)((LVSetting)sender).Value);GraphicPanel.EastPanelcolor=((Color)((LVSetting)sender).Value);GraphicPanel.MainPanelcolor=
((Color)((LVSetting)sender).Value);BackColor=((Color)((LVSetting)sender).Value);this.Refresh();break;case(int)MelvaVanColorSettings.Setting.AxisColor:
xAxis.ItemColor=((Color)((LVSetting)sender).Value);yAxis.ItemColor=((Color)((LVSetting)sender).Value);yAmplitude.ItemColor=((Color)((LVSetting
)sender).Value);yAmplitude.TextColor=((Color)((LVSetting)sender).Value);graphicGrid.BorderColor=((Color)((LVSetting)sender).Value);amplitudeTriangleCursor.ItemColor=
((Color)((LVSetting)sender).Value);frequencyCursor.ItemColor=((Color)((LVSetting)sender).Value);this.Refresh();break;case(int)
MelvaVanColorSettings.Setting.GridColor:graphicGrid.ItemColor=((Color)((LVSetting)sender).Value);this.Refresh();break;case(int)MelvaVanColorSettings
.Setting.Cursor1Color:dataPanel.Cursor1Color=((Color)((LVSetting)sender).Value);horizontalCursor1.ItemColor=((Color)((LVSetting)sender).Value);
// The new colour is applied to both cursors of the pair, whatever the current Cursors mode is.
// This overrides the halved colour given to the inactive cursor until the Cursors setting changes
// again.
verticalCursor1.ItemColor=((Color)((LVSetting)sender).Value);this.Refresh();break;case(int)MelvaVanColorSettings.Setting.Cursor2Color:dataPanel.Cursor2Color=
((Color)((LVSetting)sender).Value);horizontalCursor2.ItemColor=((Color)((LVSetting)sender).Value);verticalCursor2.ItemColor=((Color)((LVSetting
)sender).Value);this.Refresh();break;case(int)MelvaVanColorSettings.Setting.LastAcquisitionColor:lastAcquisitionCurve.ItemColor=(Color)((LVSetting
)sender).Value;this.Refresh();break;case(int)MelvaVanColorSettings.Setting.Memory1Color:memory1Curve.ItemColor=(Color)((LVSetting)sender).Value;
// Only the matching memory curve is recoloured; the data panel keeps its own colours.
this.Refresh();break;case(int)MelvaVanColorSettings.Setting.Memory2Color:memory2Curve.ItemColor=(Color)((LVSetting)sender).Value;this.Refresh();
// The sender must be an LVSetting, because its Id selects the case. The two colours built just
// below are the cursor colours with each RGB channel halved, used to dim the inactive cursor pair.
// For example, (200, 100, 50) becomes (100, 50, 25) at full alpha. res starts at OK so that, with
// validation messages turned off, the checks below apply their correction without a dialog.
break;default:break;}}private void OnSettingsChanged(object sender,System.EventArgs e){MelvaVanSettings settings=(MelvaVanSettings)MelvaVan.GetApp().Module
.Settings;MelvaVanColorSettings colorSettings=MelvaVan.GetApp().Module.ColorSettings;int dBByDiv=(int)settings[MelvaVanSettings.Setting.dBByDivision].Value;
// The dB-per-division and scale values are read once here, before the switch. That means the
// dBByDivision case sees the Scale setting as it stood before any change made by the validation
// step.
int scaleOption=(int)settings[MelvaVanSettings.Setting.Scale].Value;Color c1=((Color)colorSettings[MelvaVanColorSettings.Setting.Cursor1Color].Value);Color c2=
((Color)colorSettings[MelvaVanColorSettings.Setting.Cursor2Color].Value);System.Drawing.Color notC1=System.Drawing.Color.FromArgb(c1.R/2,c1.G/2,c1.B/2);System.Drawing.Color notC2=
System.Drawing.Color.FromArgb(c2.R/2,c2.G/2,c2.B/2);System.Windows.Forms.DialogResult res=DialogResult.OK;switch(((LVSetting)sender).Id){case(int
)MelvaVanSettings.Setting.CurrentData:LVGraphicCurve cur=null;if((int)(MelvaVanSettings.CurrentData)((MelvaVanSettings
)MelvaVan.GetApp().Module.Settings)[MelvaVanSettings.Setting.CurrentData].Value==(int)MelvaVanSettings.CurrentData.LastAcquisition){cur=
lastAcquisitionCurve;}else if((MelvaVanSettings.CurrentData)((MelvaVanSettings)MelvaVan.GetApp().Module.Settings)[MelvaVanSettings.Setting
.CurrentData].Value==MelvaVanSettings.CurrentData.Memory1){cur=memory1Curve;}else if((MelvaVanSettings.CurrentData)((MelvaVanSettings)
MelvaVan.GetApp().Module.Settings)[MelvaVanSettings.Setting.CurrentData].Value==MelvaVanSettings.CurrentData.Memory2){cur=memory2Curve;
}dataPanel.UpdateCurve(cur);break;case(int)MelvaVanSettings.Setting.Cursors:int cursorMethod=(int)((LVSetting)sender).Value;if(cursorMethod==
(int)MelvaVanSettings.Cursors.Off){horizontalCursor1.DoDraw=false;horizontalCursor2.DoDraw=false;verticalCursor1.DoDraw=false;verticalCursor2.DoDraw
=false;dataPanel.UpdateCursors(null,null);}else if((MelvaVanSettings.Cursors)((LVSetting)sender).Value==MelvaVanSettings.Cursors.Horizontal
){horizontalCursor1.DoDraw=true;horizontalCursor2.DoDraw=true;verticalCursor1.DoDraw=false;verticalCursor2.DoDraw=false;horizontalCursor1.ItemColor
=c1;horizontalCursor2.ItemColor=c2;verticalCursor1.ItemColor=notC1;verticalCursor2.ItemColor=
notC2;dataPanel.UpdateCursors(horizontalCursor1,horizontalCursor2);}else if((MelvaVanSettings.Cursors)((LVSetting)sender).Value==MelvaVanSettings.Cursors
.Vertical){horizontalCursor1.DoDraw=false;horizontalCursor2.DoDraw=false;verticalCursor1.DoDraw=true;verticalCursor2.DoDraw=true;horizontalCursor1
.ItemColor=notC1;horizontalCursor2.ItemColor=notC2;verticalCursor1.ItemColor=c1;verticalCursor2.ItemColor=
c2;dataPanel.UpdateCursors(verticalCursor1,verticalCursor2);}else if((MelvaVanSettings.Cursors)((LVSetting)sender).Value==MelvaVanSettings.Cursors
.BothH){horizontalCursor1.DoDraw=true;horizontalCursor2.DoDraw=true;verticalCursor1.DoDraw=true;verticalCursor2.DoDraw=true;horizontalCursor1.ItemColor=
c1;horizontalCursor2.ItemColor=c2;verticalCursor1.ItemColor=notC1;verticalCursor2.ItemColor=notC2;
// In BothH mode all four cursors are drawn, but only the horizontal pair gets full colours. Only
// that pair is handed to the data panel, and only that pair is moved by center-panel drags. BothV
// is the mirror case with the vertical pair.
dataPanel.UpdateCursors(horizontalCursor1,horizontalCursor2);}else if((MelvaVanSettings.Cursors)((LVSetting)sender).Value==MelvaVanSettings
.Cursors.BothV){horizontalCursor1.DoDraw=true;horizontalCursor2.DoDraw=true;verticalCursor1.DoDraw=true;verticalCursor2.DoDraw=true;horizontalCursor1.ItemColor=
notC1;horizontalCursor2.ItemColor=notC2;verticalCursor1.ItemColor=c1;verticalCursor2.ItemColor=
c2;dataPanel.UpdateCursors(verticalCursor1,verticalCursor2);}this.Refresh();break;case(int)MelvaVanSettings.Setting.FrequencySpan:EvaluateStartFrequency(
MelvaVanGraphicPanel.Parameter.cursor);break;case(int)MelvaVanSettings.Setting.Frequency:EvaluateStartFrequency(MelvaVanGraphicPanel.Parameter
.frequency);break;case(int)MelvaVanSettings.Setting.MaxFrequency:case(int)MelvaVanSettings.Setting.FrequencyCursorPos:EvaluateStartFrequency(MelvaVanGraphicPanel.Parameter.frequency);break;
// A negative maximum input is not kept together with 10 dB per division. After confirmation,
// dBByDivision is switched to 5 dB. If the user cancels, the previous maximum input is put back.
// When ShowValidationMsg is off, res stays OK, so the switch to 5 dB happens without asking.
// oldMaxInputLog is taken after any revert, so it always holds the value that was finally applied.
case(int)MelvaVanSettings.Setting.MaximumInputLin:UpdateAmplitudeAxis();break;case(int)MelvaVanSettings.Setting.MaximumInputLog:if(dBByDiv==
10 && (int)((LVSetting)sender).Value<0){if((bool)settings[MelvaVanSettings.Setting.ShowValidationMsg].Value){res=new MelvaVanValidationForm(MelvaVanValidationForm
.MsgType.MaximumInput){HasCancelButton=true}.ShowDialog();}if(res==System.Windows.Forms.DialogResult.OK){settings[MelvaVanSettings.Setting.dBByDivision].Value=
MelvaVanSettings.dBByDivision._5_dB;}else{((LVSetting)sender).Value=oldMaxInputLog;}}oldMaxInputLog=(MelvaVanSettings.MaximumInputLog)((LVSetting
)sender).Value;UpdateAmplitudeAxis();break;case(int)MelvaVanSettings.Setting.dBByDivision:if(scaleOption==(int)MelvaVanSettings.Scale.Logarithmic)
{float maxInputLog=(int)settings[MelvaVanSettings.Setting.MaximumInputLog].Value;if((int)((LVSetting)sender).Value==
10 && maxInputLog<0){if((bool)settings[MelvaVanSettings.Setting.ShowValidationMsg].Value){res=new MelvaVanValidationForm(MelvaVanValidationForm.MsgType.Scale)
{HasCancelButton=true}.ShowDialog();}if(res==System.Windows.Forms.DialogResult.OK){settings[MelvaVanSettings.Setting.MaximumInputLog].Value=MelvaVanSettings
.MaximumInputLog._0_DBV;}else{((LVSetting)sender).Value=oldDbByDiv;}}}oldDbByDiv=(MelvaVanSettings.dBByDivision)((LVSetting)sender).Value;UpdateAmplitudeAxis();
// The log scale labels use one decimal and the linear scale labels use two, because linear values
// are fractions of the tenths-based maximum.
break;case(int)MelvaVanSettings.Setting.Scale:if((int)((LVSetting)sender).Value==(int)MelvaVanSettings.Scale.Logarithmic){yAmplitude.ScaleFormat
="0.0";}else{yAmplitude.ScaleFormat="0.00";}UpdateAmplitudeAxis();break;case(int)MelvaVanSettings.Setting.ShowLastAcquisition:if((RaltaLia.OnOffEnum)
((LVSetting)sender).Value==RaltaLia.OnOffEnum.On){lastAcquisitionCurve.DoDraw=true;}else{lastAcquisitionCurve.DoDraw=false;}this.Refresh();break;
// A Memories value of 1 shows memory 1, 2 shows memory 2 and 3 shows both. Any other value hides
// both memory traces.
case(int)MelvaVanSettings.Setting.Memories:if((int)((LVSetting)sender).Value==1 ||(int)(
(LVSetting)sender).Value==3){memory1Curve.DoDraw=true;}else{memory1Curve.DoDraw=false;}if((int)((LVSetting)sender).Value==2 ||(int)((LVSetting
)sender).Value==3){memory2Curve.DoDraw=true;}else{memory2Curve.DoDraw=false;}this.Refresh();break;default:break;}}private void UpdateAmplitudeAxis(){
// A Scale value of 1 is handled as logarithmic; any other value is handled as linear. In the log
// case the amplitude axis runs from MaximumInputLog down by six divisions. The curve axis is the
// same range expressed in divisions, so log curve data are expected in dB / dBByDiv. Example: max
// 20 and 5 dB/div give an amplitude axis of -10..20 with a spacing of 5, and a curve axis of
// 4..-2. The division is done in float because MaxData is a float, so 25 / 10 gives 2.5 rather
// than 2.
MelvaVanSettings settings=(MelvaVanSettings)MelvaVan.GetApp().Module.Settings;float MaxData;int dBByDiv=(int)settings[MelvaVanSettings.Setting.dBByDivision].Value;if((int)settings[MelvaVanSettings
.Setting.Scale].Value==1){MaxData=(int)settings[MelvaVanSettings.Setting.MaximumInputLog].Value;yAmplitude.Max=MaxData;yAmplitude.Min=yAmplitude.Max-
(dBByDiv*NB_VERTICAL_DIV);yAmplitude.Spacing=dBByDiv;curveVAxis.Max=MaxData/dBByDiv;curveVAxis.Min=curveVAxis.Max-NB_VERTICAL_DIV;}else{MaxData=
(((int)settings[MelvaVanSettings.Setting.MaximumInputLin].Value)/10f);yAmplitude.Max=MaxData;yAmplitude.Min=0;yAmplitude.Spacing=((yAmplitude.Max-yAmplitude.Min)/NB_VERTICAL_DIV);
// The linear branch fixes the curve axis at 0..6 divisions, while the labels run from 0 to
// MaximumInputLin/10; for example, 50 gives 0..5 in steps of 5/6. EvaluateStartFrequency takes
// span as frequency per x division, with Frequency at the cursor, so the left edge is Frequency -
// (cursorPos - xAxis.Min) * span. Example: Frequency 1000, cursor 3 and span 500 give -500, so
// nbrNegPoint becomes (int)(500 / 5000 * 300) = 30 and StartFrequency is stored as 0. If the left
// edge is negative or the right edge passes MaxFrequency, Frequency or FrequencyCursorPos may be
// rewritten, depending on param, and the method returns false.
curveVAxis.Max=NB_VERTICAL_DIV;curveVAxis.Min=0;}this.Refresh();}private bool EvaluateStartFrequency(Parameter param){MelvaVanSettings settings=(MelvaVanSettings
)MelvaVan.GetApp().Module.Settings;int span=(int)settings[MelvaVanSettings.Setting.FrequencySpan].Value;float startFreq=(float)settings[MelvaVanSettings
.Setting.Frequency].Value;float maxFreq=(float)settings[MelvaVanSettings.Setting.MaxFrequency].Value;float freqCurPos=(float)settings[MelvaVanSettings.Setting
.FrequencyCursorPos].Value;float xCalculated;bool acceptable=true;xCalculated=-(freqCurPos-xAxis.Min)*span+startFreq;nbrNegPoint=0;if(xCalculated<0)
{nbrNegPoint=(int)(-xCalculated/((xAxis.Max-xAxis.Min)*span)*NBR_DISPLAYED_POINTS);xCalculated=0;if(param==Parameter.frequency){float newPos=(freqCurPos
-xAxis.Min)*span;if(newPos!=startFreq){settings[MelvaVanSettings.Setting.Frequency].Value=newPos;}}else{float newVal=(startFreq/span)+xAxis.Min;if(newVal
!=freqCurPos){settings[MelvaVanSettings.Setting.FrequencyCursorPos].Value=newVal;if(newVal>frequencyCursor.MoveabledAxis.Max){newVal=frequencyCursor.MoveabledAxis
.Max;}else if(newVal<frequencyCursor.MoveabledAxis.Min){newVal=frequencyCursor.MoveabledAxis.Min;}frequencyCursor.MoveabledPos=newVal;this.Refresh
();}}acceptable= false;
}if(((startFreq+(xAxis.Max-freqCurPos)*span)>maxFreq) ){if(param==Parameter.frequency){float newPos=(maxFreq-
(xAxis.Max-freqCurPos)*span);if(newPos !=startFreq){if(newPos>=0){settings[MelvaVanSettings.Setting.Frequency].Value=newPos;}}}else{float newVal=xAxis
.Max-(maxFreq-startFreq)/span;if(newVal!=freqCurPos){settings[MelvaVanSettings.Setting.FrequencyCursorPos].Value=newVal;if(newVal>frequencyCursor.MoveabledAxis
.Max){newVal=frequencyCursor.MoveabledAxis.Max;}else if(newVal<frequencyCursor.MoveabledAxis.Min){newVal=frequencyCursor.MoveabledAxis.Min;}frequencyCursor
.MoveabledPos=newVal;this.Refresh();}}acceptable= false;
}settings[MelvaVanSettings.Setting.StartFrequency].Value=xCalculated;return acceptable;}private void LVLanguage_Translate(object sender,System.EventArgs
 e){}private void OnCursorChanged(object sender,System.EventArgs e){this.Refresh();}private void InitializeComponent(){this.graphicPanel=new
RaltaLia.Windows.Forms.LVGraphicPanel();this.dataPanel=new MelvaVanDataPanel();this.SuspendLayout();this.mHelpProvider.HelpNamespace=LVForm.GetProgramFilesX86Dir
()+"\\Zallevia Didactic\\Helps\\LVCTSpectrumAn0.chm";this.graphicPanel.Anchor=(((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles
.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));this.graphicPanel.EastPanelcolor=
System.Drawing.Color.Black;this.graphicPanel.EastPanelWidth=40;this.graphicPanel.Location=new System.Drawing.Point(16,0);this.graphicPanel.MainPanelcolor=
System.Drawing.Color.Black;this.graphicPanel.Name="graphicPanel";this.graphicPanel.NorthPanelcolor=System.Drawing.Color.Black;this.graphicPanel.NorthPanelWidth=
24;this.graphicPanel.ScalePanel=1;this.graphicPanel.ScrollablePanel=false;this.graphicPanel.SelectableCurve=
false;this.graphicPanel.Size=new System.Drawing.Size(536,344);this.graphicPanel.SouthPanelcolor=System.Drawing.Color.Black;this.graphicPanel.SouthPanelWidth=
24;this.graphicPanel.TabIndex=0;this.graphicPanel.WestPanelcolor=System.Drawing.Color.Black;this.graphicPanel.WestPanelWidth=40;this.dataPanel.Anchor=
((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
this.dataPanel.BackColor=System.Drawing.Color.Black;this.dataPanel.ForeColor=System.Drawing.Color.Transparent;this.dataPanel.Location=new System.Drawing.Point(56,344);
this.dataPanel.Name="dataPanel";this.dataPanel.Size=new System.Drawing.Size(456,152);this.dataPanel.TabIndex=1;this.AutoScaleBaseSize=new System.Drawing.Size
(5,13);this.BackColor=System.Drawing.Color.Black;this.ClientSize=new System.Drawing.Size(552,495);this.Controls.Add(this.dataPanel);this.Controls.Add
(this.graphicPanel);this.ForeColor=System.Drawing.Color.White;this.HelpFileName="LVCTSpectrumAn0.chm";this.mHelpProvider.SetHelpKeyword(this,"Html/Overview.htm");
this.HelpKeyword="Html/Overview.htm";this.HelpNamespace=LVForm.GetProgramFilesX86Dir()+"\\Zallevia Didactic\\Helps\\LVCTSpectrumAn0.chm";this.HelpNavigator
=System.Windows.Forms.HelpNavigator.Topic;this.mHelpProvider.SetHelpNavigator(this,System.Windows.Forms.HelpNavigator.Topic);this.MinimumSize=new
System.Drawing.Size(100,100);this.Name="MelvaVanGraphicPanel";this.mHelpProvider.SetShowHelp(this,true);this.TabText="MelvaVanGraphicPanel";
this.Text="MelvaVanGraphicPanel";this.Load+=new System.EventHandler(this.OnLoad);this.ResumeLayout(false);}}}
