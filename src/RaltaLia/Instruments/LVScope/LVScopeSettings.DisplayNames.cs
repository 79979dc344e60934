namespace RaltaLia.Instruments.LVScope
{
	public abstract partial class LVScopeSettings
	{
		#region Setting ids by group
		/// <summary>
		/// The channel settings by id, as the module form resets them: channel 1, its X position,
		/// then channel 2.
		/// </summary>
		public enum ChannelEID
		{
			ChCouplingState = BASE_CHANNEL1_SETTING + (int)ChannelSetting.Input,
			ChOffsetState = BASE_CHANNEL1_SETTING + (int)ChannelSetting.Invert,
			ChScale = BASE_CHANNEL1_SETTING + (int)ChannelSetting.Scale,
			ChCoupling = BASE_CHANNEL1_SETTING + (int)ChannelSetting.Coupling,
			ChVerticalOffset = BASE_CHANNEL1_SETTING + (int)ChannelSetting.Position,
			ExtVerticalOffset = BASE_CHANNEL1_SETTING + (int)ChannelSetting.PositionX,
			Ch2CouplingState = BASE_CHANNEL2_SETTING + (int)ChannelSetting.Input,
			Ch2OffsetState = BASE_CHANNEL2_SETTING + (int)ChannelSetting.Invert,
			Ch2Scale = BASE_CHANNEL2_SETTING + (int)ChannelSetting.Scale,
			Ch2Coupling = BASE_CHANNEL2_SETTING + (int)ChannelSetting.Coupling,
			Ch2VerticalOffset = BASE_CHANNEL2_SETTING + (int)ChannelSetting.Position
		}

		/// <summary>
		/// The horizontal settings by id.
		/// </summary>
		public enum CommonEID
		{
			XTBScale = BASE_TIMEBASE_SETTING + (int)TimeBaseSetting.TimeBase,
			XYSampling = BASE_TIMEBASE_SETTING + (int)TimeBaseSetting.XYSampling
		}

		/// <summary>
		/// The external input and trigger settings by id.
		/// </summary>
		public enum TriggerEID
		{
			TriggerLevelState = BASE_CHANNELE_SETTING + (int)ChannelExtSetting.Visible,
			TriggerLevel = BASE_CHANNELE_SETTING + (int)ChannelExtSetting.Scale,
			TriggerCoupling = BASE_CHANNELE_SETTING + (int)ChannelExtSetting.Coupling,
			TriggerSource = BASE_TRIGGER_SETTING + (int)TriggerSetting.Source,
			TriggerDelay = BASE_TRIGGER_SETTING + (int)TriggerSetting.Level,
			TriggerMode = BASE_TRIGGER_SETTING + (int)TriggerSetting.Slope,
			TriggerHFRej = BASE_TRIGGER_SETTING + (int)TriggerSetting.TrigDelay,
			TriggerThreshold = BASE_TRIGGER_SETTING + (int)TriggerSetting.Position
		}

		/// <summary>
		/// The memory view settings by id: the memories shown, the last acquisition, the memories
		/// stored and the memory trace positions.
		/// </summary>
		public enum ViewEID
		{
			ViewMemories = BASE_SHOW_SETTING + (int)ShowSetting.ViewMemories,
			ViewCh1 = BASE_SHOW_SETTING + (int)ShowSetting.ShowLastAcq,
			ViewMem1 = BASE_SHOW_SETTING + (int)ShowSetting.Enabled1,
			ViewMem2 = BASE_SHOW_SETTING + (int)ShowSetting.Enabled2,
			ViewCh2 = BASE_SHOW_SETTING + (int)ShowSetting.EnabledLastAcq,
			MemoryOffset1 = BASE_SHOW_SETTING + (int)ShowSetting.PositionM1Ch1,
			MemoryOffset2 = BASE_SHOW_SETTING + (int)ShowSetting.PositionM1Ch2,
			MemoryOffsetMath = BASE_SHOW_SETTING + (int)ShowSetting.PositionM2Ch1,
			MemoryOffsetExt = BASE_SHOW_SETTING + (int)ShowSetting.PositionM2Ch2
		}

		/// <summary>
		/// The channel math settings by id.
		/// </summary>
		public enum MathEID
		{
			ChannelMath = BASE_CHANNELMATH_SETTING + (int)ChannelMathSetting.ChannelMath,
			OffsetMath = BASE_CHANNELMATH_SETTING + (int)ChannelMathSetting.Position
		}

		/// <summary>
		/// The cursor setting by id.
		/// </summary>
		public enum CursorEID
		{
			ModeCursor = BASE_SHOW_SETTING + (int)ShowSetting.Cursors
		}

		/// <summary>
		/// The setting that chooses the data measured, by id.
		/// </summary>
		public enum MeasurementEID
		{
			CurrentData = BASE_SHOW_SETTING + (int)ShowSetting.CurrentData
		}

		/// <summary>
		/// The XY mode setting by id.
		/// </summary>
		public enum HoldEID
		{
			HoldState = BASE_DISPLAY_SETTING + (int)DisplaySetting.XYMode
		}

		/// <summary>
		/// The trace drawing settings by id.
		/// </summary>
		public enum DisplayModeEID
		{
			DisplayMode = BASE_DISPLAY_SETTING + (int)DisplaySetting.DisplayMode,
			DispPersistence = BASE_DISPLAY_SETTING + (int)DisplaySetting.Persistence
		}

		/// <summary>
		/// The refresh settings by id: the refresh mode, the display mode the refresh rate
		/// depends on, the time per division and the volts per division of both channels.
		/// </summary>
		public enum RefreshEID
		{
			RefreshRate = BASE_OTHER_SETTING + (int)OtherSetting.RefreshMode,
			RefreshRateDec = BASE_OTHER_SETTING + (int)OtherSetting.TimeBase,
			DisplayMode = BASE_DISPLAY_SETTING + (int)DisplaySetting.DisplayMode,
			RefreshDutyCycleHizMin = BASE_OTHER_SETTING + (int)OtherSetting.ScaleCh1,
			RefreshDutyCycle = BASE_OTHER_SETTING + (int)OtherSetting.ScaleCh2
		}
		#endregion

		#region Values under the names the display uses
		/// <summary>
		/// The values of the <see cref="Cursors"/> setting as the display reads them: the
		/// horizontal modes move the vertical cursors (time), the vertical modes move the
		/// horizontal cursors (voltage), and the combined modes show both pairs.
		/// </summary>
		public enum CursorsState
		{
			Off = (int)Cursors.Off,
			HorizontalIndependant = (int)Cursors.Horizontal,
			VerticalIndependant = (int)Cursors.Vertical,
			HorizontalCombined = (int)Cursors.BothH,
			VerticalCombined = (int)Cursors.BothV
		}

		/// <summary>
		/// The values of the <see cref="Cursors"/> setting as the mouse handlers read them: the X
		/// modes move the vertical cursors, the Y modes the horizontal cursors.
		/// </summary>
		public enum CursorMode
		{
			BX1 = (int)Cursors.Horizontal,
			BY1 = (int)Cursors.Vertical,
			BX2 = (int)Cursors.BothH,
			BY2 = (int)Cursors.BothV
		}

		/// <summary>
		/// The values of the trigger <see cref="Source"/> setting.
		/// </summary>
		public enum TrigSource
		{
			Ch1 = (int)Source.Ch1,
			Ch2 = (int)Source.Ch2,
			Ext = (int)Source.Ext
		}

		/// <summary>
		/// The values of the trigger <see cref="Source"/> setting as the trigger level marker
		/// reads them; the alternating sources take the axis of the channel named first.
		/// </summary>
		public enum TriggerSource
		{
			Ch1 = (int)Source.Ch1,
			Ch2 = (int)Source.Ch2,
			Ch3 = (int)Source.Ext,
			AltCh1Ch2 = 3,
			AltCh2Ch1 = 4
		}

		/// <summary>
		/// The values of the <see cref="ViewMemories"/> setting as the memory markers read them.
		/// </summary>
		public enum PathTraceMath
		{
			Off = (int)ViewMemories.Off,
			Mem1 = (int)ViewMemories.Memory1,
			Mem2 = (int)ViewMemories.Memory2,
			All = (int)ViewMemories.Both
		}

		/// <summary>
		/// The value of the <see cref="ChannelMath"/> setting that hides the math trace.
		/// </summary>
		public enum ShowAdd
		{
			Off = (int)ChannelMath.None
		}

		/// <summary>
		/// The values of the external input's visible setting.
		/// </summary>
		public enum ShowEXT
		{
			Off = (int)OnOffEnum.Off,
			On = (int)OnOffEnum.On
		}

		/// <summary>
		/// The value of the XY mode setting that draws voltage against time.
		/// </summary>
		public enum Sync
		{
			YT = (int)OnOffEnum.Off
		}

		/// <summary>
		/// The values of the <see cref="CurrentData"/> setting as the measurement titles read
		/// them.
		/// </summary>
		public enum GenSignal
		{
			On = (int)CurrentData.LastAcquisition,
			Mem1 = (int)CurrentData.Memory1,
			Mem2 = (int)CurrentData.Memory2
		}
		#endregion
	}
}
