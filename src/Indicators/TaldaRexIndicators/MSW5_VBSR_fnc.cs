/*
 * Turns the upper and lower N-band series into eight levels. In DataLoaded it fetches both bands,
 * an ATR over ATRPeriods, and a peak and a trough bars-ago finder on each band. On every tick,
 * Level reads each finder's count and writes the band's value at that bar, plus that value shifted
 * by the bar's ATR. UpdatePct pushes a new threshold to all four finders, then recomputes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	/// <summary>
	/// The eight support / resistance levels of MSW5_VBSR: each band's value at its last peak and
	/// trough, and that value moved one ATR into the channel (as MSW5_SR_Valid_Signal's sr1..sr8).
	/// </summary>
	public class MSW5_VBSR_fnc : Indicator
	{
		private MSW5_NBU_fnc nbu;
		private MSW5_NBL_fnc nbl;
		private MSW5_ATR atr;
		private MSW5_PeakBarsAgo pba1;
		private MSW5_TroughBarsAgo tba1;
		private MSW5_PeakBarsAgo pba2;
		private MSW5_TroughBarsAgo tba2;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Support and resistance levels of the N-bands' peaks and troughs.";
				Name										= "MSW5_VBSR_fnc";
				Calculate									= Calculate.OnEachTick;
				MaximumBarsLookBack							= MaximumBarsLookBack.Infinite;
				IsOverlay									= false;
				IsSuspendedWhileInactive					= true;
				// Plot order fixes the Values indexes: SR1..SR4 (red) are Values[0..3] from the
				// upper band, and SR5..SR8 (aqua) are Values[4..7] from the lower band.
				for (int k = 1; k <= 8; k++)
					AddPlot(k <= 4 ? Brushes.Red : Brushes.Aqua, "SR" + k);
				PTpcnt										= 0.2;
				ATRPeriods									= 14;
			}
			else if (State == State.DataLoaded)
			{
				// The band parameters are fixed here, not read from properties, so only PTpcnt and
				// ATRPeriods change the levels.
				nbu = MSW5_NBU_fnc(14, 14, 2, 2.0, 20, 0);
				nbl = MSW5_NBL_fnc(14, 14, 2, 2.0, 20, 0);
				atr = MSW5_ATR(ATRPeriods);
				// The finders run on the band series, so a peak is a peak of the band, not of
				// price.
				pba1 = MSW5_PeakBarsAgo(nbu, PTpcnt, 0);
				tba1 = MSW5_TroughBarsAgo(nbu, PTpcnt, 0);
				pba2 = MSW5_PeakBarsAgo(nbl, PTpcnt, 0);
				tba2 = MSW5_TroughBarsAgo(nbl, PTpcnt, 0);
			}
		}

		public void UpdatePct(double pct)
		{
			pba1.UpdatePct(pct);
			tba1.UpdatePct(pct);
			pba2.UpdatePct(pct);
			tba2.UpdatePct(pct);
			Update();
		}

		protected override void OnBarUpdate()
		{
			try {
				// Upper-band levels shift down (-1) and lower-band ones up (+1). An upper peak at
				// 105 with ATR 2 gives SR1 105 and SR2 103; a lower trough at 95 gives SR8 95 and
				// SR7 97. The cast drops any fraction of the bars-ago value.
				Level(SR1, SR2, nbu, (int) pba1[0], -1);
				Level(SR3, SR4, nbu, (int) tba1[0], -1);
				Level(SR6, SR5, nbl, (int) pba2[0], 1);
				Level(SR8, SR7, nbl, (int) tba2[0], 1);
			}
			catch (Exception e) {
				Log(e.ToString(), LogLevel.Error);
				throw;
			}
		}

		// the band's value barsAgo, and that value one ATR (of the same bar) towards the other band
		private void Level(Series<double> onBand, Series<double> inside, Indicator band, int barsAgo, int direction)
		{
			onBand[0] = band[barsAgo];
			inside[0] = onBand[0] + direction * atr[barsAgo];
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name="PTpcnt", Order=1, GroupName="Parameters")]
		public double PTpcnt
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="ATRPeriods", Order=2, GroupName="Parameters")]
		public int ATRPeriods
		{ get; set; }

		[Browsable(false), XmlIgnore] public Series<double> SR1 { get { return Values[0]; } }
		[Browsable(false), XmlIgnore] public Series<double> SR2 { get { return Values[1]; } }
		[Browsable(false), XmlIgnore] public Series<double> SR3 { get { return Values[2]; } }
		[Browsable(false), XmlIgnore] public Series<double> SR4 { get { return Values[3]; } }
		[Browsable(false), XmlIgnore] public Series<double> SR5 { get { return Values[4]; } }
		[Browsable(false), XmlIgnore] public Series<double> SR6 { get { return Values[5]; } }
		[Browsable(false), XmlIgnore] public Series<double> SR7 { get { return Values[6]; } }
		[Browsable(false), XmlIgnore] public Series<double> SR8 { get { return Values[7]; } }
		#endregion
	}
}
