using RaltaLia.CyriNia;
using Xunit;

namespace RaltaLia.Tests
{
	public class CoreTests
	{
		private static readonly ulong[] Blocks = new ulong[] { 0x1000, 0, 0x2000, 0x3000, 0x4000, 0x5000, 0, 0x7000 };

		[Fact]
		public void ProvidersPlaceEachGeneralParameterInItsBlock()
		{
			RenviRio rio = new RenviRio(Blocks);
			RenviRio_20 rio20 = new RenviRio_20(Blocks);
			// The 9431-10 provider computes from the block structures what the 9431-20 one lists.
			for (int param = (int)GeneralParameter.StartFlag; param <= (int)GeneralParameter.NoiseLevel; param++)
			{
				Assert.Equal(rio20.GetParamAddress(param), rio.GetParamAddress(param));
				Assert.Equal(rio20.GetParamSize(param), rio.GetParamSize(param));
			}
			Assert.Equal(0x420, RenviRio.GetStartFlagOffset());
			Assert.Equal(0x420u, rio.GetParamAddress((int)GeneralParameter.FunctionalityEnabled));
			Assert.Equal(0x2002u, rio.GetParamAddress((int)GeneralParameter.CheckFrequencyDomain));
			Assert.Equal(2, rio.GetParamSize((int)GeneralParameter.CheckFrequencyDomain));
			Assert.Equal(0x1042u, rio.GetParamAddress((int)GeneralParameter.GENERATOR_ADV_BIT_COUNT_TARGET));
			Assert.Equal(2, rio.GetParamSize((int)GeneralParameter.GENERATOR_ADV_BIT_COUNT_TARGET));
			Assert.Equal(0x3008u, rio.GetParamAddress((int)GeneralParameter.SCOPE_PROB_CA));
			Assert.Equal(0x4048u, rio.GetParamAddress((int)GeneralParameter.LogicAnalyserBit3Bit));
			Assert.Equal(0x5030u, rio.GetParamAddress((int)GeneralParameter.SpectrumFrequencyMax));
			Assert.Equal(0, rio.GetParamSize((int)GeneralParameter.Gen_Freq_Mode));

			// The part 012 program keeps the TRMS probe elsewhere, and a second PRBS above the
			// clock.
			TaldaLor_20 taldaLor = new TaldaLor_20(Blocks);
			Assert.Equal(0x1054u, taldaLor.GetParamAddress((int)GeneralParameter.TrmsProbe));
			Assert.Equal(0x104Cu, taldaLor.GetParamAddress((int)GeneralParameter.Clock_Frequency));
			Assert.Equal(0x1064u, taldaLor.GetParamAddress((int)GeneralParameterCell.PRBS2_n));
			Assert.Equal(2, taldaLor.GetParamSize((int)GeneralParameterCell.PRBS2_n));
			Assert.Equal(0x2004u, taldaLor.GetParamAddress((int)GeneralParameterCell.Detect_9468));
			Assert.Equal(0x420, TaldaLor_20.GetStartFlagOffset());
		}
	}
}
