/*
 * Derives a cycle length from eleven MSW5_PeakBarsAgo instances over Close, which differ only in
 * their last argument, 0 to 10. On each bar, a percent taken from the 14-period normalized ATR is
 * pushed into every instance before any of them is read. The nine gaps between the values of
 * instances 1 through 10 are averaged with the largest gap left out. The plot is then chosen from
 * that average, the instance-0 value and a fixed cap.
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
	public class MSW5_Cycles : Indicator
	{
		private MSW5_ATR_WS_NormC	atr;
        private MSW5_PeakBarsAgo pp0;
        private MSW5_PeakBarsAgo pp1;
        private MSW5_PeakBarsAgo pp2;
        private MSW5_PeakBarsAgo pp3;
        private MSW5_PeakBarsAgo pp4;
        private MSW5_PeakBarsAgo pp5;
        private MSW5_PeakBarsAgo pp6;
        private MSW5_PeakBarsAgo pp7;
        private MSW5_PeakBarsAgo pp8;
        private MSW5_PeakBarsAgo pp9;
        private MSW5_PeakBarsAgo pp10;
        private double cy1;
        private double cy2;
        private double cy3;
        private double cy4;
        private double cy5;
        private double cy6;
        private double cy7;
        private double cy8;
        private double cy9;
        private double maxcy;
        private double avgcy;
        /// <summary>
        /// Upper bound on the plotted cycle value.
        /// </summary>
        private double cap = 100;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_Cycles";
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
				AddPlot(Brushes.Orange, "PriceCycle");

			}
			else if (State == State.DataLoaded)
			{
				atr = MSW5_ATR_WS_NormC(14);
                pp0 = MSW5_PeakBarsAgo(Close, 1, 0);
                pp1 = MSW5_PeakBarsAgo(Close, 1, 1);
                pp2 = MSW5_PeakBarsAgo(Close, 1, 2);
                pp3 = MSW5_PeakBarsAgo(Close, 1, 3);
                pp4 = MSW5_PeakBarsAgo(Close, 1, 4);
                pp5 = MSW5_PeakBarsAgo(Close, 1, 5);
                pp6 = MSW5_PeakBarsAgo(Close, 1, 6);
                pp7 = MSW5_PeakBarsAgo(Close, 1, 7);
                pp8 = MSW5_PeakBarsAgo(Close, 1, 8);
                pp9 = MSW5_PeakBarsAgo(Close, 1, 9);
                pp10 = MSW5_PeakBarsAgo(Close, 1, 10);
			}
		}

        /// <summary>
        /// Passes the same pct to all eleven instances, then calls Update() on this indicator.
        /// </summary>
        public void UpdatePct(double pct)
        {
            pp0.UpdatePct(pct);
            pp1.UpdatePct(pct);
            pp2.UpdatePct(pct);
            pp3.UpdatePct(pct);
            pp4.UpdatePct(pct);
            pp5.UpdatePct(pct);
            pp6.UpdatePct(pct);
            pp7.UpdatePct(pct);
            pp8.UpdatePct(pct);
            pp9.UpdatePct(pct);
            pp10.UpdatePct(pct);
            Update();
        }

		protected override void OnBarUpdate()
		{
			try
            {

                // The normalized ATR is a percent of close. Scaled by 3.14, it becomes the pct
                // each instance receives this bar.
                double myATR = atr[0] * 3.14;
                UpdatePct(myATR);
                cy1 = pp2[0] - pp1[0];
                cy2 = pp3[0] - pp2[0];
                cy3 = pp4[0] - pp3[0];
                cy4 = pp5[0] - pp4[0];
                cy5 = pp6[0] - pp5[0];
                cy6 = pp7[0] - pp6[0];
                cy7 = pp8[0] - pp7[0];
                cy8 = pp9[0] - pp8[0];
                cy9 = pp10[0] - pp9[0];

                // Only one copy of the largest gap is dropped, so the average below always divides
                // by eight.
                maxcy = maxlist(cy1, cy2, cy3, cy4, cy5, cy6, cy7, cy8, cy9);
                // Gaps of 4,5,6,5,7,20,6,5,6 sum to 64. Dropping 20 leaves 44, and 44/8 gives 5.5.
                avgcy = (cy1 + cy2 + cy3 + cy4 + cy5 + cy6 + cy7 + cy8 + cy9 - maxcy) / 8;

                // The four tests run in order, and a later match overwrites an earlier one.
                // Together they plot the larger of pp0[0] and avgcy, rounded, but never above cap.
                // For example, pp0 12 with avgcy 15.4 plots 15, and pp0 130 with avgcy 40 plots
                // 100.
                if (avgcy <= pp0[0] && avgcy <= cap)
                {
                    PriceCycle[0] = Math.Round(pp0[0], 0);
                }


                if (avgcy >= pp0[0] && avgcy <= cap)
                {
                    PriceCycle[0] = Math.Round(avgcy, 0);
                }


                if (avgcy >= pp0[0] && avgcy >= cap)
                {
                    PriceCycle[0] = cap;
                }

                // This catches pp0[0] above cap when avgcy is smaller. The first test may already
                // have set the rounded pp0 value, and this replaces it with cap.
                if (avgcy <= pp0[0] && pp0[0] >= cap)
                {
                    PriceCycle[0] = cap;
                }
            }
            catch (Exception exception)
            {
                // Logs the full exception and rethrows it, so the platform still sees the failure.
                Log(exception.ToString(), LogLevel.Error);
                throw;
            }
		}

        /// <summary>
        /// Starts from Double.MinValue, the most negative double, so any argument replaces it. With
        /// no arguments, that value is returned.
        /// </summary>
        private double maxlist(params double[] list)
        {
            double maxOfParams = Double.MinValue;
            foreach (double num in list)
            {
                maxOfParams = Math.Max(maxOfParams, num);
            }
            return maxOfParams;
        }

		#region Properties
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PriceCycle
		{
			get { return Values[0]; }
		}
		#endregion
	}
}
