/*
 * Plots the value of MSW5_VBM_Trend_fnc in its own panel, together with a horizontal line at zero.
 * The helper is built once data is loaded, using the four parameters set on this indicator. Each
 * bar update copies the helper's current value into the single plot. The zero line is always
 * added, but it is hidden unless PlotBaseline equals 1.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
    /// <summary>
    /// This indicator attempts to emulate the Taldarex indicator VBM Trend [VBMosc - VBMobr].
    /// </summary>
	public class MSW5_VBM_Trend : Indicator
	{

		/// <summary>
		/// Helper that does the whole calculation; it is null until the DataLoaded state, so
		/// OnBarUpdate relies on that state having run first.
		/// </summary>
		private MSW5_VBM_Trend_fnc vbm;
		
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_VBM_Trend";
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
				AddLine(Brushes.White, 0, "Baseline");
				AddPlot(Brushes.Aqua, "VBM Trend");
				Lookback									= 40;
				Smoothing									= 40;
				StDevs										= 2;
				SDMean										= 40;
				PlotBaseline								= 1;
			}
			else if (State == State.Configure)
			{
				// Lines[0] exists here because AddLine ran in SetDefaults. Only the value 1 keeps
				// the line visible; 0, 2 or any other value makes it transparent.
				if (PlotBaseline != 1) Lines[0].Brush = Brushes.Transparent;
			}
			else if (State == State.DataLoaded)
			{
				// Built here rather than in SetDefaults so the user's values reach the helper
				// instead of the defaults (40, 40, 2, 40).
				vbm = MSW5_VBM_Trend_fnc(Lookback, Smoothing, StDevs, SDMean);
			}
		}

		protected override void OnBarUpdate()
		{
			// With OnEachTick this rewrites the forming bar's value on every tick.
			VBMTrend[0] = vbm[0];
		}

		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Lookback", Order=1, GroupName="Parameters")]
		public int Lookback
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Smoothing", Order=2, GroupName="Parameters")]
		public int Smoothing
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="StDevs", Order=3, GroupName="Parameters")]
		public double StDevs
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="SDMean", Order=4, GroupName="Parameters")]
		public int SDMean
		{ get; set; }

		/// <summary>
		/// Read as a flag, but only the exact value 1 shows the baseline.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="PlotBaseline", Order=5, GroupName="Parameters")]
		public int PlotBaseline
		{ get; set; }

		/// <summary>
		/// Exposes the single plot so other scripts can read the trend values.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> VBMTrend
		{
			get { return Values[0]; }
		}
		#endregion
	}
}
