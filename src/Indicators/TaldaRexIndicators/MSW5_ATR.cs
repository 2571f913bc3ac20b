/*
 * Plots an average true range. For the first PDS+1 bars it plots the plain mean of all true ranges
 * so far. After that, each bar blends the previous plotted value with the newest true range at
 * weight 1/PDS.
 */
#region Using declarations

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;

#endregion

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	public class MSW5_ATR : Indicator
	{
		private TrueRange	tr;
        private SUM sum;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_ATR";
				Calculate									= Calculate.OnPriceChange;
				MaximumBarsLookBack							= MaximumBarsLookBack.Infinite;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= false;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= false;
				PDS											= 10;
				AddPlot(Brushes.Orange, "ATR");

			}
			else if (State == State.DataLoaded)
			{
				tr = TrueRange();
                sum = SUM(tr, PDS + 1);
			}
		}

		protected override void OnBarUpdate()
		{
            if (CurrentBar <= PDS)
            {
                // Warm-up: the SUM window of PDS+1 still spans every loaded bar. With PDS 10, bar
                // 4 averages its five true ranges.
                Value[0] = sum[0] / (CurrentBar + 1);
            }
            else
            {
                // With PDS 10, a prior value of 2.0 and a true range of 3.0 give (2.0*9+3.0)/10 =
                // 2.1. On the first bar here, Value[1] is the last warm-up mean.
                Value[0] = (Value[1] * (PDS - 1) + tr[0]) / PDS;
            }
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name="PDS", Order=1, GroupName="Parameters")]
		[Range(1, int.MaxValue)]
		public int PDS
		{ get; set; }

		/// <summary>
		/// Exposes the plot so other scripts can read the value.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> ATRValue
		{
			get { return Values[0]; }
		}
		#endregion
	}
}
