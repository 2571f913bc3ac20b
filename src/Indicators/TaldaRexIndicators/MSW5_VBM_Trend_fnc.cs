/*
 * Builds one series per bar, equal to MSW5_VBMos_fnc minus MSW5_VBMob_fnc. Both helpers get the
 * same four parameters, in the same order, and their adaptive argument is fixed at 0. For
 * MSW5_VBMos_fnc the arguments map by position: Lookback becomes Pds1 (the MIN/MAX period),
 * Smoothing becomes Pds2 (the SMA period), StDevs becomes Pds3 (the Bollinger width) and SDMean
 * becomes Pds4 (the Bollinger period).
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	public class MSW5_VBM_Trend_fnc : Indicator
	{
		/// <summary>
		/// Oscillator side of the difference; it is created in DataLoaded.
		/// </summary>
		private MSW5_VBMos_fnc mos;
		/// <summary>
		/// Subtracted side of the difference; it is created in DataLoaded.
		/// </summary>
		private MSW5_VBMob_fnc mob;
		
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_VBM_Trend_fnc";
				Calculate									= Calculate.OnEachTick;
				MaximumBarsLookBack							= MaximumBarsLookBack.Infinite;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= false;
				TradingHoursBreakLineBrush					= null;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive					= true;
				AddPlot(Brushes.Blue, "PlotValue");
				// These defaults of 1 apply only when the indicator is added on its own.
				// MSW5_VBM_Trend always passes its own values.
				Lookback									= 1;
				Smoothing									= 1;
				StDevs										= 1;
				SDMean										= 1;
			}
			else if (State == State.Configure)
			{
			}
			else if (State == State.DataLoaded)
			{
				// The 0 keeps MSW5_VBMos_fnc on the fixed Lookback period, because only an
				// Adaptive value of 1 switches it to cycle-driven periods.
				mos = MSW5_VBMos_fnc(0, Lookback, Smoothing, StDevs, SDMean);
				mob = MSW5_VBMob_fnc(0, Lookback, Smoothing, StDevs, SDMean);
			}
		}

		protected override void OnBarUpdate()
		{
			// The result is positive when mos is above mob and negative when it is below. For
			// example, 0.05 − 0.02 gives 0.03.
			PlotValue[0] = mos[0] - mob[0];
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name="Lookback", Order=1, GroupName="Parameters")]
		public int Lookback
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Smoothing", Order=2, GroupName="Parameters")]
		public int Smoothing
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="StDevs", Order=3, GroupName="Parameters")]
		public double StDevs
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="SDMean", Order=4, GroupName="Parameters")]
		public int SDMean
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PlotValue
		{
			get { return Values[0]; }
		}
		#endregion

	}
}
