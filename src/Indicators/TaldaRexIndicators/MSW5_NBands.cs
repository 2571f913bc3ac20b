/*
 * Overlays four lines on the price panel. The upper and lower bands come straight from the upper
 * and lower band scripts, sharing one set of parameters. Optional resistance lines sit inside each
 * band by an ATR of ATRzone_periods. No plot value is set for the first 120 bars.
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
	public class MSW5_NBands : Indicator
	{
		private MSW5_VBMos_fnc VBMos;
        private MSW5_NBU_fnc NBU;
        private MSW5_NBL_fnc NBL;
        private MSW5_ATR ATR;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_NBands";
				Calculate									= Calculate.OnPriceChange;
				MaximumBarsLookBack							= MaximumBarsLookBack.Infinite;
				IsOverlay									= true;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= false;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= false;
                LR_periods = 14;
                ATR_periods = 14;
                LR_smoothing = 2;
                Stdevs = 2;
                SDaverage = 20;
                Regression_tgt = 0;
                Show_ATRzone = 1;
                ATRzone_periods = 40;
                // The AddPlot order fixes the Values indexes 0 to 3 read by the four plot
                // properties below.
                AddPlot(Brushes.Red, "UpperNBand");
                AddPlot(Brushes.Red, "UpperResistance");
                AddPlot(Brushes.Aqua, "LowerResistance");
                AddPlot(Brushes.Aqua, "LowerNBand");
                // Dashes only plots 1 and 2, the resistance lines.
                Plots[1].DashStyleHelper = DashStyleHelper.DashDot;
                Plots[2].DashStyleHelper = DashStyleHelper.DashDot;

			}
			else if (State == State.DataLoaded)
			{
				VBMos = MSW5_VBMos_fnc(0, 20, 2, 2, 20);
                // Positional mapping for both band scripts: LR_periods to Pds1, ATR_periods to
                // Pds2, LR_smoothing to Pds3, Stdevs to Pds4, SDaverage to Pds5, Regression_tgt to
                // Pds6.
                NBU = MSW5_NBU_fnc(LR_periods, ATR_periods, LR_smoothing, Stdevs, SDaverage, Regression_tgt);
                NBL = MSW5_NBL_fnc(LR_periods, ATR_periods, LR_smoothing, Stdevs, SDaverage, Regression_tgt);
                ATR = MSW5_ATR(ATRzone_periods);

			}
		}

		protected override void OnBarUpdate()
		{
			try
            {
                // This fixed 120-bar wait applies whatever periods are set, so early bars show no
                // lines.
                if (CurrentBar < 120)
                {
                    return;
                }

                double myVBMos = VBMos[0];
                double myNBU = NBU[0];
                double myNBL = NBL[0];
                // An upper band of 105 with an ATR of 2 puts resistance at 103. A lower band of 95
                // puts its resistance at 97.
                double myUpperResistance = myNBU - ATR[0];
                double myLowerResistance = myNBL + ATR[0];

                UpperNBand[0] = myNBU;
                LowerNBand[0] = myNBL;

                // Only the value 1 draws the zone. Any other value leaves both resistance plots
                // unset.
                if (Show_ATRzone == 1)
                {
                    UpperResistance[0] = myUpperResistance;
                    LowerResistance[0] = myLowerResistance;
                }
            }
            catch (Exception exception)
            {
                Log(exception.ToString(), LogLevel.Error);
                throw;
            }
		}

		#region Properties
		/// <summary>
		/// None of these parameters has a Range attribute, so the dialog accepts zero and negative
		/// values.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Order = 1, GroupName = "Parameters")]
		public int LR_periods
		{ get; set; }
		
		[NinjaScriptProperty]
		[Display(Order = 2, GroupName = "Parameters")]
		public int ATR_periods
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Order = 3, GroupName = "Parameters")]
		public int LR_smoothing
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Order = 4, GroupName = "Parameters")]
		public double Stdevs
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Order = 5, GroupName = "Parameters")]
		public int SDaverage
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Order = 6, GroupName = "Parameters")]
		public int Regression_tgt
		{ get; set; }

        /// <summary>
        /// Show_ATRzone and ATRzone_periods share Order 6 with Regression_tgt.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Order = 6, GroupName = "Parameters")]
        public int Show_ATRzone
        { get; set; }

        [NinjaScriptProperty]
        [Display(Order = 6, GroupName = "Parameters")]
        public int ATRzone_periods
        { get; set; }






		/// <summary>
		/// Exposes the upper band output so other scripts can read it.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> UpperNBand
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> UpperResistance
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> LowerResistance
		{
			get { return Values[2]; }
		}

        [Browsable(false)]
		[XmlIgnore]
		public Series<double> LowerNBand
		{
			get { return Values[3]; }
		}
		#endregion
	}
}
