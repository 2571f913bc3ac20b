/*
 * Runs MSW5_ATR with PDS 3 over seven hand-made bars and compares every bar with the worked ATR
 * values. It then checks that MSW5_ATR_WS_NormC on the same bars equals that ATR divided by the
 * bar's close, times 100.
 */
using NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators;
using Xunit;

namespace NinjaTrader.Custom.Tests
{
	public class AtrTests
	{
		// true ranges 2, 2, 3, 5, 3, 3, 6
		private static readonly double[] Hlc = { 10, 8, 9, 11, 9, 10, 13, 10, 12, 12, 7, 8, 9, 6, 7, 10, 8, 9, 15, 9, 14 };
		// PDS 3: the average of the true ranges up to bar 3, then (previous * 2 + true range) / 3
		private static readonly double[] Atr = { 2, 2, 7 / 3.0, 3, 3, 3, 4 };

		[Fact]
		public void AtrAveragesTheTrueRangesThenSmoothsThem()
		{
			var atr = new MSW5_ATR { PDS = 3 }.RunOn(TestBars.Hlc(Hlc));

			for (int bar = 0; bar < Atr.Length; bar++)
				Assert.Equal(Atr[bar], atr.ATRValue.GetValueAt(bar), 9);
		}

		[Fact]
		public void NormalizedAtrIsAtrAsAPercentOfTheClose()
		{
			var normC = new MSW5_ATR_WS_NormC { PDS = 3 }.RunOn(TestBars.Hlc(Hlc));

			for (int bar = 0; bar < Atr.Length; bar++)
				Assert.Equal(Atr[bar] / Hlc[3 * bar + 2] * 100, normC.NormC.GetValueAt(bar), 9);
		}
	}
}
