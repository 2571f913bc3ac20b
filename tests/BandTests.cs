/*
 * Checks the band indicators against values worked by hand. MSW5_StDevB is tested as an EMA plus
 * NumDevs population deviations. MSW5_NBU_fnc and MSW5_NBL_fnc are run on bars rising 1 per bar,
 * where ATR is a constant 2 and only the MSW5_VBMos_fnc and MSW5_VBMob_fnc momentum terms move
 * them off a straight line. MSW5_NBands must copy those functions from bar 120 on, and adds
 * resistance lines one ATR(20) inside only when its zone switch is 1.
 */
using System;
using System.Linq;
using NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators;
using Xunit;

namespace NinjaTrader.Custom.Tests
{
	public class BandTests
	{
		[Fact]
		public void StDevBandIsTheEmaPlusNumDevsStandardDeviations()
		{
			// Length 3 gives the EMA weight 2 / (3 + 1) = 0.5, and the deviation covers only the
			// last three closes, so the expected band at bar 4 is about 4.5625 + 2.494 = 7.057.
			var band = new MSW5_StDevB { Length = 3, NumDevs = 2 }.RunOn(TestBars.Closes(1, 2, 3, 4, 6));

			// EMA (k = 0.5): 1, 1.5, 2.25, 3.125, 4.5625; population deviation of 3, 4, 6: sqrt(14 / 9)
			Assert.Equal(4.5625 + 2 * Math.Sqrt(14.0 / 9), band.Band.GetValueAt(4), 9);
		}

		/// <summary>
		/// With regression target -1 every expected value is 1 higher than with 0, which on lines
		/// rising 1 per bar is the line one bar further on.
		/// </summary>
		[Theory]
		[InlineData(0, 102.5, 96.5)]
		[InlineData(-1, 103.5, 97.5)]
		public void NBandsFunctionsAreTheRegressionLineOneAtrOutsideThePriceMovedByMomentum(int regressionTarget, double upperAt0, double lowerAt0)
		{
			// closes 100 + i, high and low 1 away: true range and ATR 2, so high + ATR and low - ATR are
			// lines, their 2-bar averages 102.5 + i and 96.5 + i, and the regression gives the line back
			var bars = TestBars.Hlc(Enumerable.Range(0, 40).SelectMany(i => new[] { 101.0 + i, 99 + i, 100 + i }).ToArray());
			var nbu = new MSW5_NBU_fnc { Pds1 = 3, Pds5 = 1, Pds6 = regressionTarget }.RunOn(bars);
			var nbl = new MSW5_NBL_fnc { Pds1 = 3, Pds5 = 1, Pds6 = regressionTarget }.RunOn(bars);
			// These momentum settings must match the ones the band functions use for their own
			// momentum term, because the expected values below are built from these series.
			var mos = new MSW5_VBMos_fnc { Adaptive = 0, Pds1 = 20, Pds2 = 2, Pds3 = 2, Pds4 = 20 }.RunOn(bars);
			var mob = new MSW5_VBMob_fnc { Adaptive = 0, Pds1 = 20, Pds2 = 2, Pds3 = 2, Pds4 = 20 }.RunOn(bars);

			// Bars 0 to 2 are not checked. From bar 3 on, momentum 1 leaves the upper band on its
			// line, and momentum 0 puts it the full ATR of 2 above: at bar 10 with target 0 that
			// is 102.5 + 10 + 2 = 114.5.
			for (int bar = 3; bar < bars.Count; bar++)
			{
				Assert.Equal(upperAt0 + bar + (1 - mos.GetValueAt(bar)) * 2, nbu.GetValueAt(bar), 9);
				Assert.Equal(lowerAt0 + bar - (1 - mob.GetValueAt(bar)) * 2, nbl.GetValueAt(bar), 9);
			}
		}

		[Theory]
		[InlineData(1)]
		[InlineData(0)]
		public void NBandsStartAtBar120WithResistancesOneAtrInsideTheBands(int showAtrZone)
		{
			var bars = TestBars.Wave(160);
			var bands = new MSW5_NBands { Show_ATRzone = showAtrZone, ATRzone_periods = 20 }.RunOn(bars);
			var nbu = new MSW5_NBU_fnc().RunOn(bars);
			var nbl = new MSW5_NBL_fnc().RunOn(bars);
			// PDS 20 mirrors ATRzone_periods, so the resistances are expected one ATR(20) inside
			// each band.
			var atr = new MSW5_ATR { PDS = 20 }.RunOn(bars);

			// Bar 119, which is 40 bars before the last bar (159), must have no value.
			// IsValidDataPoint takes bars ago, while GetValueAt takes an absolute index.
			Assert.False(bands.UpperNBand.IsValidDataPoint(160 - 120));
			for (int bar = 120; bar < bars.Count; bar++)
			{
				Assert.Equal(nbu.GetValueAt(bar), bands.UpperNBand.GetValueAt(bar), 9);
				Assert.Equal(nbl.GetValueAt(bar), bands.LowerNBand.GetValueAt(bar), 9);
				// Count - 1 - bar turns the absolute bar into bars ago. With the zone switch at 0,
				// the resistance plots must stay empty on every bar.
				Assert.Equal(showAtrZone == 1, bands.UpperResistance.IsValidDataPoint(bars.Count - 1 - bar));
				if (showAtrZone == 1)
				{
					Assert.Equal(nbu.GetValueAt(bar) - atr.GetValueAt(bar), bands.UpperResistance.GetValueAt(bar), 9);
					Assert.Equal(nbl.GetValueAt(bar) + atr.GetValueAt(bar), bands.LowerResistance.GetValueAt(bar), 9);
				}
			}
		}
	}
}
