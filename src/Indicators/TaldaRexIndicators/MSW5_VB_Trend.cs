/*
 * Renames two MSW5_VBM_Trend parameters and turns its int PlotBaseline into a bool. TrendLookback
 * and TrendSlow read and write Lookback and Smoothing, so the base class computes with them.
 */
using System.ComponentModel.DataAnnotations;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	/// <summary>
	/// MSW5_VBM_Trend under the parameter names that the Strategy and Market Analyzer factories use.
	/// </summary>
	public class MSW5_VB_Trend : MSW5_VBM_Trend
	{
		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="TrendLookback", Order=1, GroupName="Parameters")]
		public int TrendLookback
		{
			get { return Lookback; }
			set { Lookback = value; }
		}

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="TrendSlow", Order=2, GroupName="Parameters")]
		public int TrendSlow
		{
			get { return Smoothing; }
			set { Smoothing = value; }
		}

		[NinjaScriptProperty]
		[Display(Name="Proximity", Order=3, GroupName="Parameters")]
		public int Proximity
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="PlotBaseline", Order=4, GroupName="Parameters")]
		public new bool PlotBaseline
		{
			// Hides the base int. Only 1 reads as true, so a base value of 2 shows as false;
			// writing true stores 1.
			get { return base.PlotBaseline == 1; }
			set { base.PlotBaseline = value ? 1 : 0; }
		}
		#endregion
	}
}
