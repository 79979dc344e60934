using System;

namespace RaltaLia
{
	/// <summary>
	/// The instruments a probe belongs to and a test point accepts; a test point takes a probe
	/// when they share a flag. The four instrument programs of the suite and the vectorial
	/// display have their own flag; the other names are instruments some diagrams list that the
	/// suite has no probe for.
	/// </summary>
	[Flags]
	public enum LVInstruments
	{
		None = 0,
		OSCILLOSCOPE = 0x1,
		SPECTRUM_ANALYZER = 0x2,
		TRMS = 0x4,
		LOGIC_ANALYSER = 0x8,
		vectorial = 0x10,
		Audio = 0x20,
		Sweep = 0x40,
		ExternalMeter = 0x80,
		CableAnalyzer = 0x100,
		LVCurrentProbe = 0x200,
		Oscillator = 0x400,
		StandardMeasurementSystem = 0x800,
		Differential = 0x1000,
		TraceSingle = 0x2000,
		GENERATOR_A = 0x4000,
		LAB_VIEW = 0x8000,
		ACQ = 0x10000,
		ALL = OSCILLOSCOPE | SPECTRUM_ANALYZER | TRMS | LOGIC_ANALYSER | vectorial
	}
}
