/*
 * Tests the momentum family. MSW5_VBMos_fnc and MSW5_VBMob_fnc are run on tiny close series with
 * hand-worked values, and the adaptive lookback is checked on a rising series. The Peaks and
 * Troughs indicators are compared with seven MSW5_Peak or MSW5_Trough readings of the same
 * momentum. MSW5_VBM, MSW5_VBM_Trend and MSW5_VB_Trend are compared with the functions they wrap.
 * Where indicators must come from the factories and be read bar by bar, the Watch strategy
 * collects one difference per bar in Seen, and the test asserts each one is zero.
 */
using System;
using System.Linq;
using NinjaTrader.Gui.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators;
using Xunit;

namespace NinjaTrader.Custom.Tests
{
	public class MomentumTests
	{
		/// <summary>
		/// Pds1 and Pds4 are 2 and Pds2 and Pds3 are 1, small enough that the three-close series
		/// below can be worked by hand; only Adaptive varies.
		/// </summary>
		private static MSW5_VBMos_fnc Mos(int adaptive) { return new MSW5_VBMos_fnc { Adaptive = adaptive, Pds1 = 2, Pds2 = 1, Pds3 = 1, Pds4 = 2 }; }

		[Fact]
		public void OversoldMomentumIsTheDistanceToTheUpperBandLessTheDistanceToTheLowerBand()
		{
			// lows 10 then 10 over 2 bars: (low - close) / low 0, then -0.1, 2-bar band top 0;
			// highs 12 then 11: (high + close) / high 22/12, then 2, 2-bar band bottom 22/12
			var mos = Mos(0).RunOn(TestBars.Closes(12, 10, 11));

			// mos[0] is the last bar. The expected value is 0.1 + 1/6 ≈ 0.26667, compared to 5
			// decimal places.
			Assert.Equal((0 - -0.1) - (22 / 12.0 - 2), mos[0], 5);
		}

		[Fact]
		public void OverboughtMomentumUsesTheTradeStationBollingerBands()
		{
			// (low + close) / low 2.2, then 2; (high - close) / high 0, then 1/12
			var mob = new MSW5_VBMob_fnc { Adaptive = 0, Pds1 = 2, Pds2 = 1, Pds3 = 1, Pds4 = 2 }.RunOn(TestBars.Closes(10, 12, 11));

			// Worked out, this is 1/12 + 0.2 ≈ 0.28333 on the last bar.
			Assert.Equal((1 / 12.0 - 0) - (2 - 2.2), mob[0], 5);
		}

		[Fact]
		public void AdaptiveMomentumTakesItsLookbackFromThePriceCycle()
		{
			// rising closes 100 + i: the price cycle is the bar number, so the lowest low is always 101
			var mos = Mos(1).RunOn(TestBars.Closes(Enumerable.Range(0, 30).Select(i => 100.0 + i).ToArray()));

			Assert.Equal(1 / 101.0, mos[0], 5);
		}

		[Fact]
		public void PeaksAndTroughsAverageTheSevenLatestLessTheHighestPlusThreeTimesTheLowest()
		{
			// Each Peaks or Troughs indicator is matched against MSW5_Peak or MSW5_Trough of the
			// momentum function with the same five arguments. The second argument is 90 for peaks
			// and -90 for troughs, and the third is k, from 0 to 6.
			Check(s => s.MSW5_VBMos_Peaks(1, 20, 2, 2, 20), (s, k) => s.MSW5_Peak(s.MSW5_VBMos_fnc(1, 20, 2, 2, 20), 90, k));
			Check(s => s.MSW5_VBMos_Troughs(1, 20, 2, 2, 20), (s, k) => s.MSW5_Trough(s.MSW5_VBMos_fnc(1, 20, 2, 2, 20), -90, k));
			Check(s => s.MSW5_VBMob_Peaks(1, 20, 2, 2, 20), (s, k) => s.MSW5_Peak(s.MSW5_VBMob_fnc(1, 20, 2, 2, 20), 90, k));
			Check(s => s.MSW5_VBMob_Troughs(1, 20, 2, 2, 20), (s, k) => s.MSW5_Trough(s.MSW5_VBMob_fnc(1, 20, 2, 2, 20), -90, k));
		}

		private static void Check(Func<Watch, IndicatorRenderBase> indicator, Func<Watch, int, IndicatorRenderBase> extreme)
		{
			int averaged = 0;
			var watch = new Watch
			{
				Setup = s =>
				{
					var average = indicator(s);
					// All eight indicators are created once, in Setup; the returned reader only
					// reads them on each bar.
					var extremes = Enumerable.Range(0, 7).Select(k => extreme(s, k)).ToArray();
					double expected = 0;
					return () =>
					{
						double[] values = extremes.Select(e => e[0]).ToArray();
						// The expected average is recomputed only on bars where all seven extremes
						// are above zero. On other bars it keeps its last value, and before the
						// first such bar it is 0, so the indicator must hold its value there too.
						if (values.Min() > 0)
						{
							// The highest value is dropped and the lowest is added three more
							// times. For the values 1 to 7 that gives (28 - 7 + 3) / 7 ≈ 3.43.
							expected = (values.Sum() - values.Max() + 3 * values.Min()) / 7;
							averaged++;
						}
						return average[0] - expected;
					};
				}
			}.RunOn(TestBars.Sample());

			// Without at least one bar where every extreme is positive, the test would only
			// compare against 0.
			Assert.True(averaged > 0);
			Assert.All(watch.Seen, difference => Assert.Equal(0, difference, 12));
		}

		[Fact]
		public void VbmPlotsTheMomentumAndItsPeaksAndTroughsThatAreSwitchedOn()
		{
			var bars = TestBars.Sample();
			// PlotOSPeks and PlotOBTroughs switch those plots on, and PlotOB switches Overbought
			// off. OBPeaks and OSTroughs are left unset, and the loop expects them off as well.
			var vbm = new MSW5_VBM { Adaptive = 1, PlotOSPeks = 1, PlotOBTroughs = 1, PlotOB = 0 }.RunOn(bars);
			var mos = new MSW5_VBMos_fnc { Adaptive = 1, Pds1 = 20, Pds2 = 2, Pds3 = 2, Pds4 = 20 }.RunOn(bars);
			// StDevs and SDMean take the places of Pds3 and Pds4 of the momentum function, as the
			// Check calls above pair them.
			var mosPeaks = new MSW5_VBMos_Peaks { Adaptive = 1, Pds1 = 20, Pds2 = 2, StDevs = 2, SDMean = 20 }.RunOn(bars);
			var mobTroughs = new MSW5_VBMob_Troughs { Adaptive = 1, Pds1 = 20, Pds2 = 2, StDevs = 2, SDMean = 20 }.RunOn(bars);

			for (int bar = 0; bar < bars.Count; bar++)
			{
				Assert.Equal(mos.GetValueAt(bar), vbm.Oversold.GetValueAt(bar));
				Assert.Equal(mosPeaks.GetValueAt(bar), vbm.OSPeaks.GetValueAt(bar));
				Assert.Equal(mobTroughs.GetValueAt(bar), vbm.OBTroughs.GetValueAt(bar));
				// IsValidDataPoint takes bars ago, hence Count - 1 - bar: the switched-off plots
				// must hold no value on any bar.
				foreach (var off in new[] { vbm.Overbought, vbm.OBPeaks, vbm.OSTroughs })
					Assert.False(off.IsValidDataPoint(bars.Count - 1 - bar));
			}
		}

		[Fact]
		public void VbmTrendIsOversoldLessOverboughtMomentum()
		{
			var bars = TestBars.Sample();
			var trendFnc = new MSW5_VBM_Trend_fnc { Lookback = 10, Smoothing = 3, StDevs = 2, SDMean = 15 }.RunOn(bars);
			var trend = new MSW5_VBM_Trend { Lookback = 10, Smoothing = 3, StDevs = 2, SDMean = 15 }.RunOn(bars);
			// Lookback, Smoothing, StDevs and SDMean map to Pds1 to Pds4, so these are 10, 3, 2
			// and 15 with Adaptive 0. The trend must equal the difference exactly, with no
			// tolerance.
			var mos = new MSW5_VBMos_fnc { Adaptive = 0, Pds1 = 10, Pds2 = 3, Pds3 = 2, Pds4 = 15 }.RunOn(bars);
			var mob = new MSW5_VBMob_fnc { Adaptive = 0, Pds1 = 10, Pds2 = 3, Pds3 = 2, Pds4 = 15 }.RunOn(bars);

			for (int bar = 0; bar < bars.Count; bar++)
			{
				Assert.Equal(mos.GetValueAt(bar) - mob.GetValueAt(bar), trendFnc.GetValueAt(bar));
				Assert.Equal(trendFnc.GetValueAt(bar), trend.VBMTrend.GetValueAt(bar));
			}
		}

		[Theory]
		[InlineData(true, "White")]
		[InlineData(false, "Transparent")]
		public void VbTrendIsVbmTrendWithTrendLookbackAndTrendSlowAndABaselineSwitch(bool plotBaseline, string baseline)
		{
			var bars = TestBars.Sample();
			var vbTrend = new MSW5_VB_Trend { TrendLookback = 10, TrendSlow = 3, Proximity = 5, PlotBaseline = plotBaseline }.RunOn(bars);
			// Only Lookback and Smoothing are set here, so MSW5_VB_Trend must agree with this
			// indicator's other defaults; Proximity does not change the compared values.
			var trend = new MSW5_VBM_Trend { Lookback = 10, Smoothing = 3 }.RunOn(bars);

			// Lines[0] is the baseline. When switched off it is still there, but drawn with a
			// Transparent brush.
			Assert.Equal(baseline, vbTrend.Lines[0].Brush.Name);
			Assert.Equal(Enumerable.Range(0, bars.Count).Select(trend.GetValueAt), Enumerable.Range(0, bars.Count).Select(vbTrend.GetValueAt));
		}
	}
}
