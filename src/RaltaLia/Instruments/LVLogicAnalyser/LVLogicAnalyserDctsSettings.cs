/*
 * Sends logic analyser settings to the generator controller, one setting per Write(LVSetting)
 * call, each mapped to a GeneralParameter value. Write() sends the display type, the trigger
 * source and the detection type in that order. DisplayMode is written only when it is passed on
 * its own. Every failure, from a missing module to an exception from the controller, is traced and
 * swallowed, so callers never learn whether a write succeeded.
 */
using System;
using System.Diagnostics;
using RaltaLia.CyriNia;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public class LVLogicAnalyserDctsSettings : LVLogicAnalyserSettings
	{
		#region Constructor
		public LVLogicAnalyserDctsSettings()
		{
		}
		#endregion
		
		#region Methods
		public override void Write()
		{
			Write(this[Setting.DisplayTypeTime]);
			Write(this[Setting.TriggerSource]);
			Write(this[Setting.DetectionType]);
		}

		public override void Write(LVSetting setting)
		{
			// The module is looked up on each call, so writes made before it exists are dropped
			// with a trace.
			LVModule module = LVLogicAnalyser.GetApp().Module;
			if (module == null)
			{
				Trace.WriteLine("Module non créé!");
				return;
			}
			try
			{
				// The controller is requested on every call as an IRtmController and cast to
				// IGeneratorController. A failed cast lands in the catch below.
				IGeneratorController controller = (IGeneratorController) module.AcqFactory.GetInstanceOf(typeof(Acq.Rtm.IRtmController));
				switch ((LVLogicAnalyserSettings.Setting) setting.Id)
				{
					case Setting.DisplayMode:
						if ((int) setting.Value == (int) LogicAnalyserDisplayType.DigitalGraphic)
						{
							controller.WriteGenerator(RaltaLia.CyriNia.GeneralParameter.LOGIC_ANALYSER_MODE, (uint)0);
							controller.WriteGenerator(RaltaLia.CyriNia.GeneralParameter.LOGIC_ANALYSER_NO_ANALOG, (uint)1);
						}
						else if ((int) setting.Value == (int) LogicAnalyserDisplayType.AnalogicGraphic)
						{
							// Analog graphic writes mode 1 and clears the no-analog flag to 0;
							// any other display mode writes nothing.
							controller.WriteGenerator(RaltaLia.CyriNia.GeneralParameter.LOGIC_ANALYSER_MODE, (uint)1);
							controller.WriteGenerator(RaltaLia.CyriNia.GeneralParameter.LOGIC_ANALYSER_NO_ANALOG, (uint)0);
						}
						break;

					case Setting.DisplayTypeTime:
						// DigitsAndTime writes 0; every other value writes 1.
						if ((int) setting.Value == (int) LogicAnalyserDisplayType.DigitsAndTime)
						{
							controller.WriteGenerator(RaltaLia.CyriNia.GeneralParameter.LOGIC_ANALYSER_DISPLAY_TYPE, (uint) 0);
						}
						else
						{
							controller.WriteGenerator(RaltaLia.CyriNia.GeneralParameter.LOGIC_ANALYSER_DISPLAY_TYPE, (uint) 1);
						}
						break;

					case Setting.TriggerSource:
						int triggerSource;
						// OffDirectSampling writes 9. Any other source is shifted down by one, so
						// a setting value of 3 writes 2.
						if ((int) setting.Value == (int) LogicAnalyserSource.OffDirectSampling)
						{
							triggerSource = 9;
						}
						else
						{
							triggerSource = (int) setting.Value - 1;
						}
						controller.WriteGenerator(RaltaLia.CyriNia.GeneralParameter.LOGIC_ANALYSER_SOURCE_TRIGGER, (uint) triggerSource);
						break;

					case Setting.DetectionType:
						// Descending writes 0; any other detection type writes 1.
						if ((int) setting.Value == (int) LogicAnalyserDetectionType.Descending)
						{
							controller.WriteGenerator(RaltaLia.CyriNia.GeneralParameter.LOGIC_ANALYSER_DETECTION, (uint) 0);
						}
						else
						{
							controller.WriteGenerator(RaltaLia.CyriNia.GeneralParameter.LOGIC_ANALYSER_DETECTION, (uint) 1);
						}
						break;

					// Settings with no controller mapping are traced and not sent.
					default:
						Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
						break;
				}
			}
			catch (System.Exception e)
			{
				Trace.WriteLine(e.Message);
			}
		}

		public override void Read()
		{
			// Looks up the module and its settings, then requests the controller the same way
			// Write(LVSetting) does.
			LVLogicAnalyserModule module = LVLogicAnalyser.GetApp().Module;
			LVLogicAnalyserSettings settings = (LVLogicAnalyserSettings) LVLogicAnalyser.GetApp().Module.Settings;
			// As for the writes, a controller that cannot be reached is only traced.
			try
			{
				IGeneratorController controller = (IGeneratorController) module.AcqFactory.GetInstanceOf(typeof(Acq.Rtm.IRtmController));
			}
			catch (System.Exception e)
			{
				Trace.WriteLine(e.Message);
			}
		}
		#endregion
	}
}
