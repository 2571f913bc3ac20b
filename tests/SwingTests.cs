using System.Linq;
using NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators;
using Xunit;

namespace NinjaTrader.Custom.Tests
{
	public class SwingTests
	{
		// peaks at bar 2 (14) and bar 8 (16), troughs at bar 5 (8) and bar 11 (9): every turn is over 5 %
		private static readonly double[] Zigzag = { 10, 12, 14, 12, 10, 8, 10, 12, 16, 13, 11, 9, 12 };

		[Fact]
		public void PeakTroughLineFollowsTheInputAndTurnsOnlyOnTheMinimumChange()
		{
			var line = new MSW5_PT_PCT { PCTMinChange = 2 }.RunOn(TestBars.Closes(100, 101, 103, 102, 100, 99, 100.5, 101.5));

			// 7 bars ago is bar 0: the first bar has no value.
			Assert.False(line.PlotValue.IsValidDataPoint(7));
			// From 103, 102 is a 1 % drop, so the line holds. 100 is 2.9 %, so it turns. From 99,
			// 100.5 is a 1.5 % rise and holds; 101.5 is 2.5 % and turns.
			Assert.Equal(new[] { 101, 103, 103, 100, 99, 99, 101.5 }, Enumerable.Range(1, 7).Select(line.PlotValue.GetValueAt));
		}

		[Fact]
		public void PeakTroughLineOnNegativeInputsTurnsOnTheMinimumChangeOfItsMagnitude()
		{
			var line = new MSW5_PT_PCT { PCTMinChange = 2 }.RunOn(TestBars.Closes(-100, -99, -98, -99, -100.5, -99.5, -98.3));

			// The change is measured against the magnitude: from -98, -99 is a 1 % fall and holds.
			// -100.5 is 2.6 % and turns. From there, -98.3 is 2.2 % and turns.
			Assert.Equal(new[] { -99, -98, -98, -100.5, -100.5, -98.3 }, Enumerable.Range(1, 6).Select(line.PlotValue.GetValueAt));
		}

		[Theory]
		[InlineData(1, 16, 4, 9, 1)]
		[InlineData(2, 14, 10, 8, 7)]
		public void NthPeakAndTroughAndTheBarsSinceThem(int nth, double peak, double peakBarsAgo, double trough, double troughBarsAgo)
		{
			// The last bar is 12. Peak 16 at bar 8 is 4 bars ago and trough 9 at bar 11 is 1 ago;
			// peak 14 at bar 2 is 10 ago and trough 8 at bar 5 is 7 ago.
			var bars = TestBars.Closes(Zigzag);

			Assert.Equal(peak, new MSW5_Peak { PctMinChange = 5, Nth = nth }.RunOn(bars)[0]);
			Assert.Equal(peakBarsAgo, new MSW5_PeakBarsAgo { PctMinChange = 5, Nth = nth }.RunOn(bars)[0]);
			Assert.Equal(trough, new MSW5_Trough { PctMinChange = 5, Nth = nth }.RunOn(bars)[0]);
			Assert.Equal(troughBarsAgo, new MSW5_TroughBarsAgo { PctMinChange = 5, Nth = nth }.RunOn(bars)[0]);
		}

		[Theory]
		[InlineData(10, 160, 9)]
		[InlineData(120, 1300, 100)]
		public void PriceCycleIsThePeakSpacingCappedAt100(int period, int count, double cycle)
		{
			// a triangle wave in steps of 4: a peak every period bars. The nine spacings less the largest,
			// over 8; the 10th peak is past the 9 that MSW5_PeakBarsAgo keeps, so its spacing is 0.
			// 7 * 120 / 8 = 105 is capped although the last peak is only 39 bars ago
			double[] closes = Enumerable.Range(0, count).Select(i => i % period).Select(k => 100.0 + 4 * (k < period / 2 ? k : period - k)).ToArray();

			Assert.Equal(cycle, new MSW5_Cycles().RunOn(TestBars.Closes(closes))[0]);
		}

		[Fact]
		public void PriceCycleIsTheBarsSinceTheLastPeakCappedAt100()
		{
			var cycles = new MSW5_Cycles().RunOn(TestBars.Closes(Enumerable.Range(0, 130).Select(i => 100.0 + i).ToArray()));

			// On a steady rise the cycle counts bars, 50 at bar 50, and by bar 129 it is held at
			// 100.
			Assert.Equal(50, cycles.PriceCycle.GetValueAt(50));
			Assert.Equal(100, cycles.PriceCycle.GetValueAt(129));
		}
	}
}
