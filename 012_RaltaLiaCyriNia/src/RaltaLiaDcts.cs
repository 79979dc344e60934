using System.IO.Ports;
using Microsoft.Win32;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// Values are implicit ordinals from 0, so inserting or reordering a member renumbers
	/// everything after it. Every member must stay below 1000, because GetParamAddress and
	/// GetParamSize send values of 1000 or more to GeneralParameterCell.
	/// </summary>
	public enum GeneralParameter
	{
		StartFlag = 0,
		InterfaceReady,
		Detect_9466,
		Detect_9467,
		Gen_Freq_Mode,
		Gen_A_Frequency,
		Gen_A_DC,
		Gen_A_WaveForm,
		Gen_A_Gain,
		Gen_A_Dc_Gain,
		Gen_A_Pulse_Sync_Mode,
		Gen_B_Frequency,
		Gen_B_DC,
		Gen_B_WaveForm,
		Gen_B_Gain,
		Gen_B_Dc_Gain,
		Gen_B_Pulse_Sync_Mode,
		PRBS_n,
		PRBS_Fixed_Delay,
		PRBS_Variable_Delay,
		PRBS_Frequency,
		PRBS_Sequence,
		PRBS_SequenceLength,
		BSG_Jitter_Ampl,
		Clock_Frequency,
		TrmsProbe,
		ScopeRequestData,
		ScopeTimeBase,
		ScopeCoupling,
		ScopeCh2Ch1Probe,
		ScopeExtProbe,

		SpectrumError,
		SpectrumAveraging,
		SpectrumRequestData,
		SpectrumProbe,
		SpectrumSpan,
		SpectrumStartFreq,
		SpectrumDb_Div,
		SpectrumRefLevel,
		SpectrumLogLin,
		SpectrumFrequencyMax,
		SpectrumTimeWindow,
		LogicAnalyserSamplingTime,
		LogicAnalyserRecord,
		LogicAnalyserStop,
        LogicAnalyserClockPolarity,
        LogicAnalyserTriggerPolarity,
        LogicAnalyserTriggerChannel,
		LogicAnalyserClockProbe,
		LogicAnalyserBit0Probe, 
		LogicAnalyserBit1Probe, 
		LogicAnalyserBit2Probe, 
		LogicAnalyserBit3Probe, 
		LogicAnalyserBit4Probe, 
		LogicAnalyserBit5Probe, 
		LogicAnalyserBit6Probe, 
		LogicAnalyserBit7Probe,
		LogicAnalyserExtProbe,
		LogicAnalyserClockBit,
		LogicAnalyserBit0Bit, 
		LogicAnalyserBit1Bit, 
		LogicAnalyserBit2Bit, 
		LogicAnalyserBit3Bit, 
		LogicAnalyserBit4Bit, 
		LogicAnalyserBit5Bit, 
		LogicAnalyserBit6Bit, 
		LogicAnalyserBit7Bit,
		LogicAnalyserExtBit,
		NoiseLevel,
		};

	/// <summary>
	/// Starts at 1000 so its values never collide with GeneralParameter. This range marks the
	/// parameters that GetParamAddress and GetParamSize handle in their first branch.
	/// </summary>
	public enum GeneralParameterCell
	{
		PRBS2_n = 1000,
		PRBS2_Fixed_Delay,
		PRBS2_Variable_Delay,
		PRBS2_Frequency,
		PRBS2_Sequence,
		PRBS2_SequenceLength,
		Detect_9468
		};
}
