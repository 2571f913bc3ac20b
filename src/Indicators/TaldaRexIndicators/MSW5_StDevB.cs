/*
 * Plots one band offset from an EMA of the input by NumDevs standard deviations, with both the EMA
 * and the standard deviation taken over Length bars. The EMA and StdDev helpers are created once
 * data loads and are read on each closed bar.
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
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	/// <summary>
	/// Enter the description of your new custom Indicator here.
	/// </summary>
	public class MSW5_StDevB : Indicator
	{
		#region input
		
		private EMA				ema;
		private StdDev				std;
		
		
		/// <summary>
		/// The range keeps Length at 1 or more for both EMA and StdDev.
		/// </summary>
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="Length", Order=1, GroupName="Parameters")]
		public int Length
		{ get; set; }

		/// <summary>
		/// A negative value puts the band below the EMA.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="NumDevs", Order=2, GroupName="Parameters")]
		public double NumDevs
		{ get; set; }

		#endregion
		
		
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> Band
		{
			get { return Values[0]; }
		}
		
        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description									= @"Enter the description for your new custom Indicator here.";
                Name										= "MSW5_StDevB";
                Calculate									= Calculate.OnBarClose;
                MaximumBarsLookBack							= MaximumBarsLookBack.Infinite;
                IsOverlay									= true;
                DisplayInDataBox							= true;
                DrawOnPricePanel							= true;
                DrawHorizontalGridLines						= true;
                DrawVerticalGridLines						= true;
                PaintPriceMarkers							= false;
                ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
                IsSuspendedWhileInactive					= true;
				Length = 14;
				NumDevs = 2;
				AddPlot(new Stroke(Brushes.Orange, 2), PlotStyle.Line, "Band");
            }
            else if (State == State.DataLoaded)
            {				
				// Both helpers are built on Inputs[0], so the band follows whatever series this
				// indicator is applied to.
				ema		= EMA(Inputs[0], Length);
				std 	= StdDev(Inputs[0], Length);
            }
        }
		
		protected override void OnBarUpdate()
		{
			// Example: ema[0]=100, std[0]=1.5 and NumDevs=2 give a band of 103, while NumDevs=-2
			// would give 97.
			Band[0]	= ema[0] + NumDevs * std[0];
		}
	}
}
