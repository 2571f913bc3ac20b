/*
 * Plots one band line over price. Once data is loaded, it makes an SMA and a StdDev of the input
 * over Length bars, and on each closed bar it writes their combination into the single plot that
 * Band exposes.
 */
#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators.TSIndicators
{
	/// <summary>
	/// TradeStation's BollingerBand: the average of the last Length values plus Devs population
	/// standard deviations (a negative Devs gives the lower band).
	/// </summary>
	public class BollingerBand : Indicator
	{
		private SMA		average;
		private StdDev	deviation;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"TradeStation's BollingerBand function.";
				Name										= "BollingerBand";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= true;
				Length										= 20;
				Devs										= 2;
				AddPlot(Brushes.Orange, "Band");
			}
			else if (State == State.DataLoaded)
			{
				// Built here rather than in SetDefaults, so they use the Length the user set.
				average		= SMA(Input, Length);
				deviation	= StdDev(Input, Length);
			}
		}

		protected override void OnBarUpdate()
		{
			// With Length 20 and Devs 2, an average of 100 and a deviation of 1.5 give 103; Devs
			// -2 gives 97.
			Value[0] = average[0] + Devs * deviation[0];
		}

		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Length", Order=1, GroupName="Parameters")]
		public int Length
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Devs", Order=2, GroupName="Parameters")]
		public double Devs
		{ get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Band
		{
			get { return Values[0]; }
		}
		#endregion
	}
}
