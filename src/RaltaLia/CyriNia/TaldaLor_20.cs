/*
 * Translates numeric parameter identifiers into device memory addresses and field sizes for an
 * LVRtmParameterInfoProvider. The constructor picks five block base addresses out of the list held
 * by the base class. GetParamAddress either adds a fixed offset to one of those block bases, or
 * sets an offset that is added to mBaseAddress at the end. GetParamSize covers the same
 * identifiers and gives a width of 0, 2 or 4 for each. Both methods first split on the value 1000:
 * identifiers at or above it are read as GeneralParameterCell values and lower ones as
 * GeneralParameter values.
 */
using System;
using RaltaLia.Acq.Rtm;
using System.Diagnostics;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// Summary description for TaldaLor_20.
	/// </summary>
	public class TaldaLor_20 : LVRtmParameterInfoProvider
	{
		/// <summary>
		/// Shared by every instance and writable from outside. GetStartFlagOffset reads it on each
		/// call, so changing it moves that result: the initial 0x0400 gives 0x0420.
		/// </summary>
		public static uint mStartAddress = 0x0400;
		
		/// <summary>
		/// Base of the general block. It is the fallback for every identifier that sets an offset
		/// instead of returning, and the base for the PRBS2 identifiers in the cell range.
		/// </summary>
		private uint mBaseAddress;
		/// <summary>
		/// Base of the detect block: Detect_9466, Detect_9467 and Detect_9468 sit at +0x00, +0x02
		/// and +0x04 from it.
		/// </summary>
		private uint mModDetectAddress;
		private uint mScopeAddress;
		private uint mSpectrumAddress;
		/// <summary>
		/// Logic analyser block base. It is filled from list index 4, while the spectrum base
		/// declared before it comes from index 5.
		/// </summary>
		private uint mLogicAnalyserAddress;
		
		/// <summary>
		/// Unsafe pointer fields, which can only be declared when the assembly is compiled with
		/// unsafe code allowed.
		/// </summary>
		private unsafe str_app_data_ptr*	mAppDataPtr; 
		private unsafe str_data* mStrData;	
		private unsafe str_mod_detect* 	mStrModDetect;
		private unsafe str_lvscope* mScopeData;		
		private unsafe str_spectrum* mSpectrumData;
		private unsafe str_logic_analyzer* mLogicAnalyserData;

		/// <summary>
		/// Block bases are read from the inherited mBaseAddresses after the base constructor has
		/// run with the raw list.
		/// </summary>
		public TaldaLor_20(ulong[] baseAddresses) : base (baseAddresses)
		{
			// Indices 0, 2, 3, 5 and 4 go to the general, detect, scope, spectrum and logic
			// analyser bases, and index 1 is not read here. The list therefore needs at least six
			// entries, or indexing throws.
			mBaseAddress = (uint)mBaseAddresses[0];
			mModDetectAddress = (uint)mBaseAddresses[2];
			mScopeAddress = (uint)mBaseAddresses[3];
			mSpectrumAddress = (uint)mBaseAddresses[5];
			mLogicAnalyserAddress = (uint)mBaseAddresses[4];
		}

		/// <summary>
		/// Two result paths exist. Cases that return directly give an address built from a block
		/// base, while cases that only set offset fall through to mBaseAddress + offset at the end.
		/// Example: Gen_B_Gain sets 0x2C, so with mBaseAddress 0x1000 the result is 0x102C;
		/// ScopeTimeBase returns mScopeAddress + 0x04 without touching offset.
		/// </summary>
		public override uint GetParamAddress(int param)
		{
			int offset = 0;
		
		
			// Any identifier of 1000 or more is routed to the cell switch, so a GeneralParameter
			// value at or above 1000 would never reach the second switch.
			if(param >= 1000)
			{
				switch(param) 
				{
					// PRBS2 fields lie in the general block after the first PRBS set, e.g. PRBS2_n
					// at +0x64 versus PRBS_n at +0x40.
					case((int)GeneralParameterCell.PRBS2_n) :
						return mBaseAddress + 0x64;
					case((int)GeneralParameterCell.PRBS2_Fixed_Delay):
						return mBaseAddress + 0x66;
					case((int)GeneralParameterCell.PRBS2_Variable_Delay):
						return mBaseAddress + 0x6C;
					case((int)GeneralParameterCell.PRBS2_Frequency):
						return mBaseAddress + 0x68;
					case((int)GeneralParameterCell.PRBS2_Sequence):
						return mBaseAddress + 0x60;
					case((int)GeneralParameterCell.PRBS2_SequenceLength):
						return mBaseAddress + 0x5C;
					case((int)GeneralParameterCell.Detect_9468):
						return mModDetectAddress + 0x04;
					// An unknown cell identifier trips the assert in debug builds only. In release
					// builds it leaves the switch with offset 0 and yields mBaseAddress.
					default:
						Debug.Assert(false, "Adresse de l'élément non définie");
						offset = 0x00;
						break;
				}
			}
			else
			{
				switch(param) 
				{
					// StartFlag is an absolute literal, independent of every block base. It equals
					// GetStartFlagOffset only while mStartAddress keeps its initial 0x0400.
					case((int)GeneralParameter.StartFlag) :
						return 0x0420;
					// InterfaceReady and Gen_Freq_Mode both resolve to offset 0, so they share the
					// address mBaseAddress with any unknown identifier.
					case((int)GeneralParameter.InterfaceReady):
						offset = 0x00;
						break;
					case((int)GeneralParameter.Detect_9466):
						return mModDetectAddress;                    
					case((int)GeneralParameter.Detect_9467):
						return mModDetectAddress + 0x02;
					case((int)GeneralParameter.Gen_Freq_Mode):
						offset = 0x00;
						break;
					// Offsets do not follow declaration order: WaveForm at 0x08 sits before DC at
					// 0x0C, and Dc_Gain at 0x10 before Gain at 0x14. Channel B repeats the A
					// layout shifted by 0x18, e.g. Gen_A_Frequency 0x04 and Gen_B_Frequency 0x1C.
					case((int)GeneralParameter.Gen_A_Frequency):
						offset = 0x04;
						break;
					case((int)GeneralParameter.Gen_A_DC):
						offset = 0x0C;
						break;
					case((int)GeneralParameter.Gen_A_WaveForm):
						offset = 0x08;
						break;
					case((int)GeneralParameter.Gen_A_Gain):
						offset = 0x14;
						break;
					case((int)GeneralParameter.Gen_A_Dc_Gain):
						offset = 0x10;
						break;
					case((int)GeneralParameter.Gen_A_Pulse_Sync_Mode):
						offset = 0x18;
						break;
					case((int)GeneralParameter.Gen_B_Frequency):
						offset = 0x1C;
						break;
					case((int)GeneralParameter.Gen_B_DC):
						offset = 0x24;
						break;
					case((int)GeneralParameter.Gen_B_WaveForm):
						offset = 0x20;
						break;
					case((int)GeneralParameter.Gen_B_Gain):
						offset = 0x2C;
						break;
					case((int)GeneralParameter.Gen_B_Dc_Gain):
						offset = 0x28;
						break;
					case((int)GeneralParameter.Gen_B_Pulse_Sync_Mode):
						offset = 0x30;
						break;
					case((int)GeneralParameter.PRBS_n):
						offset = 0x40;
						break;
					case((int)GeneralParameter.PRBS_Fixed_Delay):
						offset = 0x42;
						break;
					case((int)GeneralParameter.PRBS_Variable_Delay):
						offset = 0x48;
						break;
					case((int)GeneralParameter.PRBS_Frequency):
						offset = 0x44;
						break;
					case((int)GeneralParameter.PRBS_Sequence):
						offset = 0x3C;
						break;
					case((int)GeneralParameter.PRBS_SequenceLength):
						offset = 0x38;
						break;
					case ((int) GeneralParameter.TrmsProbe):
						offset = 0x54;
						break;
					case((int)GeneralParameter.Clock_Frequency):
						offset = 0x4C;
						break;
					// From here on every case returns directly, so offset is not consulted. Scope,
					// spectrum and logic analyser fields are relative to their own block bases.
					case ((int) GeneralParameter.ScopeRequestData):
						return mScopeAddress;
					case ((int) GeneralParameter.ScopeTimeBase):
						return mScopeAddress + 0x04;
					case ((int) GeneralParameter.ScopeCoupling):
						return mScopeAddress + 0x02;
					case ((int) GeneralParameter.ScopeCh2Ch1Probe):
						return mScopeAddress + 0x08;
					case ((int) GeneralParameter.ScopeExtProbe):
						return mScopeAddress + 0x0C;
					case ((int) GeneralParameter.SpectrumError):
						return mSpectrumAddress + 0x24;
					case ((int) GeneralParameter.SpectrumAveraging):
						return mSpectrumAddress + 0x04;
					case ((int) GeneralParameter.SpectrumRequestData):
						return mSpectrumAddress + 0x08;
					case ((int) GeneralParameter.SpectrumProbe):
						return mSpectrumAddress + 0x0C;
					case ((int) GeneralParameter.SpectrumSpan):
						return mSpectrumAddress + 0x10;
					case ((int) GeneralParameter.SpectrumStartFreq):
						return mSpectrumAddress + 0x14;
					case ((int) GeneralParameter.SpectrumDb_Div):
						return mSpectrumAddress + 0x18;
					case ((int) GeneralParameter.SpectrumRefLevel):
						return mSpectrumAddress + 0x1C;
					case ((int) GeneralParameter.SpectrumLogLin):
						return mSpectrumAddress + 0x20;
					case ((int) GeneralParameter.SpectrumFrequencyMax):
						return mSpectrumAddress + 0x30;
					// SpectrumTimeWindow sits at the block start. SpectrumError at 0x24 and
					// SpectrumFrequencyMax at 0x30 come after the 4-wide fields running from 0x04
					// to 0x20.
					case ((int) GeneralParameter.SpectrumTimeWindow):
						return mSpectrumAddress + 0x00;
					case ((int) GeneralParameter.LogicAnalyserSamplingTime):
						return mLogicAnalyserAddress + 0x00;
					// Record, Stop, ClockPolarity and TriggerPolarity are 2-wide fields packed
					// from 0x04 to 0x0A. From TriggerChannel at 0x0C the fields step by 4 up to
					// LogicAnalyserExtBit at 0x5C.
					case ((int) GeneralParameter.LogicAnalyserRecord):
						return mLogicAnalyserAddress + 0x04;
					case ((int) GeneralParameter.LogicAnalyserStop):
						return mLogicAnalyserAddress + 0x06;
					case ((int) GeneralParameter.LogicAnalyserClockPolarity):
						return mLogicAnalyserAddress + 0x08;
					case ((int) GeneralParameter.LogicAnalyserTriggerPolarity):
						return mLogicAnalyserAddress + 0x0A;
					case ((int) GeneralParameter.LogicAnalyserTriggerChannel):
						return mLogicAnalyserAddress + 0x0C;
					case ((int) GeneralParameter.LogicAnalyserClockProbe):
						return mLogicAnalyserAddress + 0x10;
					case ((int) GeneralParameter.LogicAnalyserBit0Probe):
						return mLogicAnalyserAddress + 0x14;
					case ((int) GeneralParameter.LogicAnalyserBit1Probe):
						return mLogicAnalyserAddress + 0x18;
					case ((int) GeneralParameter.LogicAnalyserBit2Probe):
						return mLogicAnalyserAddress + 0x1C;
					case ((int) GeneralParameter.LogicAnalyserBit3Probe):
						return mLogicAnalyserAddress + 0x20;
					case ((int) GeneralParameter.LogicAnalyserBit4Probe):
						return mLogicAnalyserAddress + 0x24;
					case ((int) GeneralParameter.LogicAnalyserBit5Probe):
						return mLogicAnalyserAddress + 0x28;
					case ((int) GeneralParameter.LogicAnalyserBit6Probe):
						return mLogicAnalyserAddress + 0x2C;
					case ((int) GeneralParameter.LogicAnalyserBit7Probe):
						return mLogicAnalyserAddress + 0x30;
					case ((int) GeneralParameter.LogicAnalyserExtProbe):
						return mLogicAnalyserAddress + 0x34;
					case ((int) GeneralParameter.LogicAnalyserClockBit):
						return mLogicAnalyserAddress + 0x38;
					case ((int) GeneralParameter.LogicAnalyserBit0Bit):
						return mLogicAnalyserAddress + 0x3C;
					case ((int) GeneralParameter.LogicAnalyserBit1Bit):
						return mLogicAnalyserAddress + 0x40;
					case ((int) GeneralParameter.LogicAnalyserBit2Bit):
						return mLogicAnalyserAddress + 0x44;
					case ((int) GeneralParameter.LogicAnalyserBit3Bit):
						return mLogicAnalyserAddress + 0x48;
					case ((int) GeneralParameter.LogicAnalyserBit4Bit):
						return mLogicAnalyserAddress + 0x4C;
					case ((int) GeneralParameter.LogicAnalyserBit5Bit):
						return mLogicAnalyserAddress + 0x50;
					case ((int) GeneralParameter.LogicAnalyserBit6Bit):
						return mLogicAnalyserAddress + 0x54;
					case ((int) GeneralParameter.LogicAnalyserBit7Bit):
						return mLogicAnalyserAddress + 0x58;
					case ((int) GeneralParameter.LogicAnalyserExtBit):
						return mLogicAnalyserAddress + 0x5C;
					default:
						Debug.Assert(false, "Adresse de l'élément non définie");
						offset = 0x00;
						break;
				}
			}
			// Reached only by cases that set offset and by both defaults. The uint addition wraps
			// rather than throwing when the code runs in the default unchecked context.
			return mBaseAddress + (uint)offset;
		}
		
		/// <summary>
		/// Returns the width of the field that GetParamAddress locates for the same identifier, 2
		/// or 4 for known fields. Cell identifiers return at once, while the rest set paramSize and
		/// leave through the common exit.
		/// </summary>
		public override int GetParamSize(int param)
		{
			int paramSize = 0;

			// Uses the same 1000 threshold as GetParamAddress, so an identifier is sized by the
			// same enum that locates it.
			if (param >= 1000)
			{
                switch ((GeneralParameterCell)param)
                {
                    case (GeneralParameterCell.PRBS2_n):
                        return 2;
                    case (GeneralParameterCell.PRBS2_Fixed_Delay):
                        return 2;
                    case (GeneralParameterCell.PRBS2_Variable_Delay):
                        return 4;
                    case (GeneralParameterCell.PRBS2_Frequency):
                        return 4;
                    case (GeneralParameterCell.PRBS2_Sequence):
                        return 4;
                    case (GeneralParameterCell.PRBS2_SequenceLength):
                        return 4;
                    case (GeneralParameterCell.Detect_9468):
                        return 2;
                    // An unknown cell identifier breaks out here, reaches the common exit and
                    // returns the initial paramSize of 0.
                    default:
                        Debug.Assert(false, "Grosseur de l'élément non défini");
                        break;
                }
			}
			else
			{
				switch(param) 
				{
					case((int)GeneralParameter.StartFlag) :
						paramSize = 4;
						break;
					case((int)GeneralParameter.InterfaceReady):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Detect_9466):
						paramSize = 2;
						break;
					case((int)GeneralParameter.Detect_9467):
						paramSize = 2;
						break;
					case((int)GeneralParameter.Gen_Freq_Mode):
						// Gen_Freq_Mode reports size 0, the same value an unknown identifier
						// returns in release builds, so callers cannot tell the two apart by size
						// alone.
						paramSize = 0;
						break;
					case((int)GeneralParameter.Gen_A_Frequency):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_A_DC):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_A_WaveForm):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_A_Gain):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_A_Dc_Gain):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_A_Pulse_Sync_Mode):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_B_Frequency):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_B_DC):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_B_WaveForm):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_B_Gain):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_B_Dc_Gain):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Gen_B_Pulse_Sync_Mode):
						paramSize = 4;
						break;
					case((int)GeneralParameter.PRBS_n):
						paramSize = 2;
						break;
					case((int)GeneralParameter.PRBS_Fixed_Delay):
						paramSize = 2;
						break;
					case((int)GeneralParameter.PRBS_Variable_Delay):
						paramSize = 4;
						break;
					case((int)GeneralParameter.PRBS_Frequency):
						paramSize = 4;
						break;
					case((int)GeneralParameter.PRBS_Sequence):
						paramSize = 4;
						break;
					case((int)GeneralParameter.PRBS_SequenceLength):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.TrmsProbe):
						paramSize = 4;
						break;
					case((int)GeneralParameter.Clock_Frequency):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.ScopeRequestData):
						paramSize = 2;
						break;
					case ((int) GeneralParameter.ScopeTimeBase):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.ScopeCoupling):
						paramSize = 2;
						break;
					case ((int) GeneralParameter.ScopeCh2Ch1Probe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.ScopeExtProbe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumError):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumAveraging):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumRequestData):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumProbe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumSpan):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumStartFreq):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumDb_Div):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumRefLevel):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumLogLin):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumFrequencyMax):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.SpectrumTimeWindow):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserSamplingTime):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserRecord):
						paramSize = 2;
						break;
					case ((int) GeneralParameter.LogicAnalyserStop):
						paramSize = 2;
						break;
					case ((int) GeneralParameter.LogicAnalyserClockPolarity):
						paramSize = 2;
						break;
					case ((int) GeneralParameter.LogicAnalyserTriggerPolarity):
						paramSize = 2;
						break;
					case ((int) GeneralParameter.LogicAnalyserTriggerChannel):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserClockProbe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit0Probe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit1Probe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit2Probe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit3Probe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit4Probe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit5Probe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit6Probe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit7Probe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserExtProbe):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserClockBit):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit0Bit):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit1Bit):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit2Bit):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit3Bit):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit4Bit):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit5Bit):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit6Bit):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserBit7Bit):
						paramSize = 4;
						break;
					case ((int) GeneralParameter.LogicAnalyserExtBit):
						paramSize = 4;
						break;
					default:
						Debug.Assert(false, "Grosseur de l'élément non défini");                        
						break;                          
				}
			}

			// Keeps this instance reachable up to this point of the call, so the garbage collector
			// cannot treat it as collectable while the method is still running.
			GC.KeepAlive(this);
			
			// Every non-cell identifier, known or not, leaves through this line.
			return paramSize;
		}

		/// <summary>
		/// Returns mStartAddress + 0x20 as an int. With the initial 0x0400 that is 0x0420, the same
		/// value GetParamAddress gives for StartFlag.
		/// </summary>
		public static int GetStartFlagOffset()
		{
			return(int)(mStartAddress + 0x20);
		}

	}
}
