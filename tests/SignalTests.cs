/*
 * Runs the signal, risk-reward and VBSR indicators over the sample bars or over built bars. Each
 * is compared with values the tests recompute from the band, ATR and swing indicators. Several
 * tests go through Watch, so the indicators are made by the factories at DataLoaded and per-bar
 * steps such as UpdatePct run before a value is read. The per-bar differences collected in Seen
 * must then all be zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators;
using Xunit;

namespace NinjaTrader.Custom.Tests
{
	public class SignalTests
	{
		// the valid signal's plot, and whether the low touches the lower band zone (from twice ATR(40)
		// below the lower band to ATR(40) above it) after a low above that zone
		private static (double[] Code, bool[] Touch) LowerBandTouches(List<Bar> bars)
		{
			// The expected touches are built from the default MSW5_NBL_fnc and ATR(40), so they
			// only match the signal while it uses the same band and ATR.
			var signal = new MSW5_SR_Valid_Signal { Proximity = 1 }.RunOn(bars);
			var nbl = new MSW5_NBL_fnc().RunOn(bars);
			var atr40 = new MSW5_ATR { PDS = 40 }.RunOn(bars);
			// Bars before 19 never count. Both lows are compared with the zone taken at bar b: a
			// lower band of 100 and an ATR of 2 give the zone 96 to 102, so a low of 101 after a
			// previous low of 103 is a touch.
			var touch = Enumerable.Range(0, bars.Count).Select(b => b >= 19
				&& bars[b].Low >= nbl.GetValueAt(b) - 2 * atr40.GetValueAt(b) && bars[b].Low <= nbl.GetValueAt(b) + atr40.GetValueAt(b)
				&& bars[b - 1].Low > nbl.GetValueAt(b) + atr40.GetValueAt(b)).ToArray();
			return (Enumerable.Range(0, bars.Count).Select(signal.GetValueAt).ToArray(), touch);
		}

		private static bool AfterA91(double[] code, int bar)
		{
			// Range covers up to 19 bars before bar: bar 30 looks at bars 11 to 29, bar 5 at 0 to
			// 4, and bar 0 at none.
			return Enumerable.Range(Math.Max(0, bar - 19), Math.Min(19, bar)).Any(b => code[b] == 91);
		}

		[Fact]
		public void ValidSignalIs91WhereTheLowTouchesTheLowerBandZone()
		{
			var (code, touch) = LowerBandTouches(TestBars.Sample());
			// A fresh touch has no 91 in the 19 bars before it. Those bars and the bars coded 91
			// must be the same set, in the same order, and NotEmpty makes sure the sample has
			// some.
			var fresh = Enumerable.Range(0, code.Length).Where(b => touch[b] && !AfterA91(code, b)).ToArray();

			Assert.NotEmpty(fresh);
			Assert.Equal(fresh, Enumerable.Range(0, code.Length).Where(b => code[b] == 91));
		}

		[Fact]
		public void ValidSignalDoesNotRepeatA91Within19Bars()
		{
			var (code, touch) = LowerBandTouches(TestBars.Sample());
			// Touches that follow a 91 within 19 bars must be coded 0, neither 91 nor any other
			// code.
			var repeated = Enumerable.Range(0, code.Length).Where(b => touch[b] && AfterA91(code, b)).ToArray();

			Assert.NotEmpty(repeated);
			Assert.All(repeated, b => Assert.Equal(0, code[b]));
		}

		[Theory]
		[InlineData(1)]
		[InlineData(-1)]
		public void ValidSignalTakesNoLevelReachedMoreThanTwoAtrsBeyondTheBand(int trend)
		{
			// 40 bars trending, then one bar 48 back: it reaches the lower band's last trough (the upper
			// band's last peak) from beyond, but more than two ATR(40) outside that band
			var bars = TestBars.Hlc(Enumerable.Range(0, 40).SelectMany(i => new[] { 201.0 + trend * i, 199 + trend * i, 200 + trend * i }).ToArray());
			// With trend 1 the last close is 239 and turn is 191: the added bar opens and peaks at
			// 239 and closes at its low of 191. With trend -1 the close is 161 and turn is 209, so
			// the bar rises to its high.
			double close = bars[^1].Close, turn = close - trend * 48;
			bars.Add(new Bar(bars[^1].Time.AddDays(1), close, Math.Max(close, turn), Math.Min(close, turn), turn, 1000));
			var signal = new MSW5_SR_Valid_Signal { Proximity = 1 }.RunOn(bars);
			// [0] is the added bar, whose 48-point range is part of this ATR(40).
			double atr40 = new MSW5_ATR { PDS = 40 }.RunOn(bars)[0];

			if (trend == 1)
			{
				// InRange includes both ends. The move must end within one ATR of the level yet
				// more than two ATRs beyond the band, and the signal must still be 0.
				Assert.InRange(turn, signal.SR8[0] - atr40, signal.SR8[0]);
				Assert.True(turn < new MSW5_NBL_fnc().RunOn(bars)[0] - 2 * atr40);
			}
			else
			{
				Assert.InRange(turn, signal.SR1[0], signal.SR1[0] + atr40);
				Assert.True(turn > new MSW5_NBU_fnc().RunOn(bars)[0] + 2 * atr40);
			}
			Assert.Equal(0, signal[0]);
		}

		[Fact]
		public void SrSignalDrawsTheDotAndLabelOfEachValidSignal()
		{
			var bars = TestBars.Sample();
			var codes = new Watch
			{
				Setup = s =>
				{
					// The codes come from MSW5_SR_Valid_Signal, whose percent is updated on each
					// bar to half of ATR_WS_NormC(14) before [0] is read. MSW5_SR_Signal with
					// Proximity 1 must draw exactly these codes.
					var signal = s.MSW5_SR_Valid_Signal(0, 1);
					var atrC = s.MSW5_ATR_WS_NormC(14);
					return () =>
					{
						signal.UpdatePct(atrC[0] / 2);
						return signal[0];
					};
				}
			}.RunOn(bars).Seen;
			var srSignal = new MSW5_SR_Signal { Proximity = 1 }.RunOn(bars);
			var atr = new MSW5_ATR { PDS = 14 }.RunOn(bars);
			// ToDictionary throws on a second text at the same bar, so this also requires at most
			// one label per bar.
			var texts = srSignal.DrawObjects.OfType<NinjaTrader.NinjaScript.DrawingTools.Text>().ToDictionary(t => t.BarIndex);

			Assert.Contains(91, codes);
			Assert.Contains(92, codes);
			for (int b = 0; b < bars.Count; b++)
			{
				double c = codes[b], a = atr.GetValueAt(b);
				// The last digit picks the side: 11 or 91 are supports, 22 or 92 are resistances,
				// and any other code draws nothing.
				bool support = c % 10 == 1, resistance = c % 10 == 2;
				Assert.Equal(support || resistance, texts.ContainsKey(b));
				Assert.Equal(support, srSignal.Support.IsValidDataPoint(bars.Count - 1 - b));
				Assert.Equal(resistance, srSignal.Resistance.IsValidDataPoint(bars.Count - 1 - b));
				if (support)
				{
					Assert.Equal(bars[b].Low - a * 0.5, srSignal.Support.GetValueAt(b), 9);
					// Support dots sit half an ATR(14) below the low. The label of a 91 sits 1.5
					// ATR below the low, and that of any other support 1 ATR below. Every
					// resistance label sits 1.5 ATR above the high.
					Assert.Equal(bars[b].Low - a * (c == 91 ? 1.5 : 1), texts[b].Y, 9);
				}
				if (resistance)
				{
					Assert.Equal(bars[b].High + a * 0.5, srSignal.Resistance.GetValueAt(b), 9);
					Assert.Equal(bars[b].High + a * 1.5, texts[b].Y, 9);
				}
				if (support || resistance)
					Assert.Equal(c >= 91 ? "N" : "SR" + (int)(c / 10), texts[b].DisplayText);
			}
		}

		[Fact]
		public void RiskRewardAboveTheUpperBandRewardsUpToTheHigh()
		{
			var bars = TestBars.Sample();
			// A close 30 % above the last one puts the added bar above the upper band, which the
			// first assertion confirms.
			double close = bars[^1].Close * 1.3;
			bars.Add(new Bar(bars[^1].Time.AddDays(1), close, close + 1, close - 1, close, 1000));
			var rrr = new MSW5_RRR_fnc().RunOn(bars);

			Assert.True(close > new MSW5_NBU_fnc().RunOn(bars)[0]);
			Assert.Equal(close + 1, rrr.RewardPrice);
			Assert.InRange(rrr.Risk, -20, 20);
			Assert.InRange(rrr.Reward, -20, 20);
			// Both terms are floored at 0.5. Reward 3 and Risk -2 give 1.5, while Reward -1 and
			// Risk 0 give 0.5 / 0.5 = 1, so a zero risk never divides by zero.
			Assert.Equal(Math.Max(rrr.Reward, 0.5) / Math.Max(-rrr.Risk, 0.5), rrr.RRR);
		}

		[Fact]
		public void RiskRewardBelowTheLowerBandRewardsUpToTheLowerBandsLastTroughPlusItsAtr()
		{
			var bars = TestBars.Sample();
			double close = bars[^1].Close * 0.6;
			// Three bars at 60 % of the last close put the price below the lower band.
			for (int k = 0; k < 3; k++)
				bars.Add(new Bar(bars[^1].Time.AddDays(1), close, close + 1, close - 1, close, 1000));
			var rrr = new MSW5_RRR_fnc().RunOn(bars);
			// the troughs take the ATR of ATRPeriods2 (24), the peaks that of ATRPeriods1 (14)
			double stop = new Watch
			{
				Setup = s =>
				{
					var nbl = s.MSW5_NBL_fnc(14, 14, 2, 2.0, 20, 0);
					var troughBarsAgo = s.MSW5_TroughBarsAgo(nbl, 1, 0);
					var troughAtr = s.MSW5_ATR(24);
					return () =>
					{
						// Bars ago comes back as a double. The band and ATR(24) are read at the
						// trough bar itself, and Seen[^1] keeps the last bar's value.
						int trough = (int)troughBarsAgo[0];
						return nbl[trough] + troughAtr[trough];
					};
				}
			}.RunOn(bars).Seen[^1];

			// The reward price must lie above the close and below the upper band.
			Assert.True(close < stop && stop < new MSW5_NBU_fnc().RunOn(bars)[0]);
			Assert.Equal(stop, rrr.RewardPrice);
		}

		[Fact]
		public void RrrPlotsTheRiskAndRewardAtHalfTheNormalizedAtr()
		{
			var watch = new Watch
			{
				Setup = s =>
				{
					var rrr = s.MSW5_RRR(14, 14, 5, 0, 0, 0, 0, 0, 0);
					// The function gets its percent each bar from half of ATR_WS_NormC(14). The
					// absolute differences are summed so that errors in Reward and Risk cannot
					// cancel each other.
					var fnc = s.MSW5_RRR_fnc(0, 14, 14, 5);
					var atrC = s.MSW5_ATR_WS_NormC(14);
					return () =>
					{
						fnc.UpdatePct(atrC[0] / 2);
						return Math.Abs(rrr.Reward[0] - fnc.Reward) + Math.Abs(rrr.Risk[0] - fnc.Risk);
					};
				}
			}.RunOn(TestBars.Sample());

			Assert.All(watch.Seen, difference => Assert.Equal(0, difference));
		}

		[Theory]
		[InlineData(1, 0)]
		[InlineData(0, 1)]
		public void RrrAlertsOnCrossingsOnlyWhereSwitchedOn(int rewardAlerts, int riskAlerts)
		{
			var rrr = new MSW5_RRR { RewardAlerts = rewardAlerts, RiskAlerts = riskAlerts, RewardAboveAlertSetting = 1, RewardBelowAlertSetting = 1,
				RiskAboveAlertSetting = -1, RiskBelowAlertSetting = -1 }.RunOn(TestBars.Sample());
			// Only the switched-on series is checked. Its alert level is 1 for Reward and -1 for
			// Risk.
			var (series, level, name) = rewardAlerts == 1 ? (rrr.Reward, 1, "Reward") : (rrr.Risk, -1, "Risk");
			var expected = new List<(int, string)>();
			// The loop starts at bar 1 because a crossing needs the previous bar. Against level 1,
			// 0.8 then 1.2 is a cross above, 1 then 0.9 is a cross below, and 1 then 1 is nothing.
			for (int b = 1; b <= rrr.CurrentBar; b++)
			{
				double now = series.GetValueAt(b), before = series.GetValueAt(b - 1);
				if (before <= level && now > level)
					expected.Add((b, name + " has crossed above alert setting"));
				else if (before >= level && now < level)
					expected.Add((b, name + " has crossed below alert setting"));
			}

			Assert.NotEmpty(expected);
			// Exact equality of the lists also rules out any alert from the switched-off series
			// and any repeated alert.
			Assert.Equal(expected, rrr.Alerts);
		}

		[Fact]
		public void VbsrLevelsAreTheBandsAtTheirLastPeakAndTroughAndOneAtrInside()
		{
			var watch = new Watch
			{
				Setup = s =>
				{
					var fnc = s.MSW5_VBSR_fnc(0.2, 10);
					var nbu = s.MSW5_NBU_fnc(14, 14, 2, 2.0, 20, 0);
					var nbl = s.MSW5_NBL_fnc(14, 14, 2, 2.0, 20, 0);
					var atr = s.MSW5_ATR(10);
					// Peaks and troughs are found on each band with 0.2 at creation and 1.5 set on
					// each bar, the same percent the function gets.
					var pba1 = s.MSW5_PeakBarsAgo(nbu, 0.2, 0);
					var tba1 = s.MSW5_TroughBarsAgo(nbu, 0.2, 0);
					var pba2 = s.MSW5_PeakBarsAgo(nbl, 0.2, 0);
					var tba2 = s.MSW5_TroughBarsAgo(nbl, 0.2, 0);
					return () =>
					{
						fnc.UpdatePct(1.5);
						pba1.UpdatePct(1.5);
						tba1.UpdatePct(1.5);
						pba2.UpdatePct(1.5);
						tba2.UpdatePct(1.5);
						int p1 = (int)pba1[0], t1 = (int)tba1[0], p2 = (int)pba2[0], t2 = (int)tba2[0];
						// Values 0 to 3 are the upper band at its last peak and trough, each
						// followed by that level less the ATR(10) of the same bar. Values 4 to 7
						// are the lower band's, with the ATR added. For example, an upper band of
						// 110 and an ATR of 2 at the peak give 110 and 108.
						double[] expected = { nbu[p1], nbu[p1] - atr[p1], nbu[t1], nbu[t1] - atr[t1], nbl[p2] + atr[p2], nbl[p2], nbl[t2] + atr[t2], nbl[t2] };
						return Enumerable.Range(0, 8).Sum(k => Math.Abs(fnc.Values[k][0] - expected[k]));
					};
				}
			}.RunOn(TestBars.Sample());

			Assert.All(watch.Seen, difference => Assert.Equal(0, difference));
		}

		[Fact]
		public void VbsrCopiesTheLevelsAfterBar150()
		{
			var watch = new Watch
			{
				Setup = s =>
				{
					var vbsr = s.MSW5_VBSR(5, 14, 1);
					var fnc = s.MSW5_VBSR_fnc(0.2, 14);
					var atrC = s.MSW5_ATR_WS_NormC(14);
					return () =>
					{
						fnc.UpdatePct(atrC[0] / 2);
						// Up to bar 150 no VBSR plot may hold a value, so the count must be 0.
						// From bar 151 on, all eight plots must equal the function's.
						if (s.CurrentBar <= 150)
							return vbsr.Values.Count(v => v.IsValidDataPoint(0));
						return Enumerable.Range(0, 8).Sum(k => Math.Abs(vbsr.Values[k][0] - fnc.Values[k][0]));
					};
				}
			}.RunOn(TestBars.Sample());

			Assert.All(watch.Seen, difference => Assert.Equal(0, difference));
		}
	}
}
