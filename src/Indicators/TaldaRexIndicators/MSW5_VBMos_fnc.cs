/*
 * Computes an oscillator from where the close sits relative to the lowest low and highest high
 * over Pds1 bars. Each of the two ratios is smoothed by an SMA of Pds2 bars into value2 and
 * value4. Bollinger bands over those smoothed series (Pds3 deviations, Pds4 period) give an
 * upper-band distance and a lower-band distance, and the plot is their difference. When Adaptive
 * is 1, the MIN/MAX period is reset on every update from MSW5_Cycles' current value. The order
 * inside OnBarUpdate matters: series1 and series2 are written before the SMAs read them, and
 * value2 and value4 are written before the bands read them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	public class MSW5_VBMos_fnc : Indicator
	{
		/// <summary>
		/// Supplies the cycle length that becomes the MIN/MAX period when Adaptive is 1.
		/// </summary>
		private MSW5_Cycles ind;

		/// <summary>
		/// The four internal series are bar-aligned with this indicator because they are
		/// constructed with this.
		/// </summary>
		private Series<double> series1;
		private Series<double> series2;
		private Series<double> value2;
		private Series<double> value4;

		/// <summary>
		/// The bands are built over the internal smoothed series, not over price.
		/// </summary>
		private Bollinger bb1;
		private Bollinger bb2;
		private MAX max;
		private MIN min;
		private SMA sma1;
		private SMA sma2;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_VBMos_fnc";
				Calculate									= Calculate.OnEachTick;
				MaximumBarsLookBack							= MaximumBarsLookBack.Infinite;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= false;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive					= true;
				AddPlot(Brushes.Blue, "PlotValue");
				Adaptive									= 3;
				Pds1										= 20;
				Pds2										= 2;
				Pds3										= 1.8;
				Pds4										= 18;
			}
			else if (State == State.Configure)
			{
			}
			else if (State == State.DataLoaded)
			{
				series1 = new Series<double>(this);
				series2 = new Series<double>(this);
				value2 = new Series<double>(this);
				value4 = new Series<double>(this);

				ind = MSW5_Cycles();

				bb1 = Bollinger(value2, Pds3, Pds4);
				bb2 = Bollinger(value4, Pds3, Pds4);
				
				int pds1 = Pds1;
				if (Adaptive == 1) pds1 = 1;		// Initial value only for adaptive because we need to update it every tick
				
				// MIN is taken over lows and MAX over highs, both with the same period.
				min = MIN(Low, pds1);
				max = MAX(High, pds1);

				sma1 = SMA(series1, Pds2);
				sma2 = SMA(series2, Pds2);
			}
		}

		protected override void OnBarUpdate()
		{
			try {
				
				// Only the value 1 turns this on; the default of 3 and any other value keep the
				// fixed Pds1.
				if (Adaptive == 1)
				{
					// The cast truncates, so a cycle value of 17.9 gives a period of 17.
					min.Period = (int)ind[0];
					max.Period = (int)ind[0];
					// Called after both periods change and before min[0] and max[0] are read.
					Update();
				}
				
				double min1 = min[0];
				// The 0.000001 keeps the divisor non-zero when the minimum is 0. For example, min
				// 98 and close 100 give (98 − 100) / 98.000001 ≈ −0.0204.
				series1[0] = (min1 - Close[0]) / (min1 + 0.000001);			
				value2[0] = sma1[0];

				double max1 = max[0];
				// Here the close is added, not subtracted. For example, max 102 and close 100 give
				// 202 / 102.000001 ≈ 1.980.
				series2[0] = (max1 + Close[0]) / (max1 + 0.000001);		
				value4[0] = sma2[0];			

				// upper is the distance from value2 up to its upper band, and lower is the
				// distance from value4 to its lower band.
				double upper = bb1.Upper[0] - value2[0];
				double lower = bb2.Lower[0] - value4[0];

				// For example, upper 0.010 and lower −0.008 give a plot of 0.018.
				Value[0] = upper - lower;
				}
		
			catch (Exception e) {
				Log(e.ToString(), LogLevel.Error);	// Show 'deep' exception errors in the Control Center \ Log
				// A bare throw rethrows the original exception after logging, so the error is not
				// swallowed.
				throw;
			}
			
		}

		#region Properties
		/// <summary>
		/// Any value other than 1 leaves the MIN/MAX period at Pds1.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Adaptive", Order=1, GroupName="Parameters")]
		public int Adaptive
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Pds1", Order=2, GroupName="Parameters")]
		public int Pds1
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Pds2", Order=3, GroupName="Parameters")]
		public int Pds2
		{ get; set; }

		/// <summary>
		/// The number of standard deviations for both Bollinger bands; it may be 0, which puts the
		/// bands on their mean.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name="Pds3", Order=4, GroupName="Parameters")]
		public double Pds3
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Pds4", Order=5, GroupName="Parameters")]
		public int Pds4
		{ get; set; }
		#endregion

	}
}
