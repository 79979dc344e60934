using System;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The generators a module shows in its generator settings panel. Each flag adds its token to
	/// the settings category the panel shows: both function generators give "DFG", one alone
	/// "FGA" or "FGB", then "Clock", "PRBS" and "Noise".
	/// </summary>
	[Flags]
	public enum GeneratorCombination
	{
		NONE = 0,
		FuncGeneratorA = 1,
		FuncGeneratorB = 2,
		Clock = 4,
		PRBS = 8,
		Noise = 16,
		BOTH = FuncGeneratorA | FuncGeneratorB
	}
}
