/*
 * Builds a lower band. Each bar's low minus an ATR is smoothed by an SMA and fitted with a linear
 * regression value. It is then passed through MSW5_StDevB with a negated multiplier. Finally the
 * script subtracts an ATR portion scaled by one minus the MSW5_VBMob_fnc value.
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
	public class MSW5_NBL_fnc : Indicator
	{
		private MSW5_VBMob_fnc vbMob;
        private MSW5_ATR ATR;
        private Series<double> value1;
        private Series<double> value2;
        private SMA sma;
        private MSW5_StDevB xBol;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_NBL_fnc";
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
				// Pds1 is the regression length, Pds2 the ATR period, Pds3 the SMA length, Pds4
				// the multiplier negated for MSW5_StDevB, Pds5 its period, and Pds6 the regression
				// target.
				Pds1										= 14;
				Pds2										= 14;
				Pds3										= 2;
				Pds4										= 2.0;
				Pds5										= 20;
				Pds6										= 0;
				AddPlot(Brushes.Blue, "PlotValue");

			}
			else if (State == State.DataLoaded)
			{
				value1 = new Series<double>(this);
				value2 = new Series<double>(this);
				// Its arguments are fixed here and are not driven by the Pds properties.
				vbMob = MSW5_VBMob_fnc(0, 20, 2, 2, 20);
                ATR = MSW5_ATR(Pds2);
                sma = SMA(value1, Pds3);
                // Pds4 is negated here, while the upper-band script passes it as is.
                xBol = MSW5_StDevB(value2, Pds5, -Pds4);
			}
		}

		protected override void OnBarUpdate()
		{
            try
            {

                // Shifts each low down by the current ATR. This raw series feeds the SMA.
                value1[0] = Low[0] - ATR[0];

                // The regression receives sma.Value as a whole series. Update() brings the SMA to
                // this bar after value1[0] was just written.
                sma.Update();
                value2[0] = NinjaTrader.NinjaScript.Indicators.TSFunctions.TS.LinearRegValue(sma.Value, Pds1, Pds6);

                double var2 = xBol[0];
                // With a VBMob value of 0.4 and an ATR of 2, this is 1.2. A value above 1 makes it
                // negative, which moves the band upward instead.
                double var3 = (1 - vbMob[0]) * ATR[0];
                // An xBol of 100 with the 1.2 above plots 98.8.
                double var4 = var2 - var3;

                Value[0] = var4;
            }
            catch (Exception exception)
            {
                Log(exception.ToString(), LogLevel.Error);
                throw;
            }

		}

		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Pds1", Order=1, GroupName="Parameters")]
		public int Pds1
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Pds2", Order=2, GroupName="Parameters")]
		public int Pds2
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Pds3", Order=3, GroupName="Parameters")]
		public int Pds3
		{ get; set; }

		/// <summary>
		/// Pds4 and Pds6 carry no Range attribute, so zero or negative entries are accepted.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Pds4", Order=4, GroupName="Parameters")]
		public double Pds4
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Pds5", Order=5, GroupName="Parameters")]
		public int Pds5
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Pds6", Order=6, GroupName="Parameters")]
		public int Pds6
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
