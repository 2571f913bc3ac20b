/*
 * Keeps the last nine confirmed peaks and troughs of an MSW5_PT_PCT swing line and plots the price
 * of the Nth most recent peak. Each bar, bsT and bsP count bars since the line last set a new low
 * or high, and every stored age grows by one. While lookForLow is set, the line making a new low
 * confirms a peak; otherwise a new high confirms a trough. Each confirmation flips lookForLow.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	public class MSW5_Peak : Indicator
	{
		/// <summary>
		/// Source swing line; its threshold starts at PctMinChange and changes through UpdatePct.
		/// </summary>
		private MSW5_PT_PCT	ptLine;
		/// <summary>
		/// Bars since the line last made a new low equal to the input; bsP does the same for highs.
		/// </summary>
		private int			bsT;
		private int			bsP;
		
		private Series<bool>	lookForLow;
		
		/// <summary>
		/// Slot 1 is newest and slot 9 oldest; slots 0 and 10 are never written. Unfilled slots
		/// read 0.
		/// </summary>
		private double[]	troughA = new double[11];
		private double[]	peakA = new double[11];
		private int[]		troughBarA = new int[11];
		private int[]		peakBarA = new int[11];
		
		protected override void OnStateChange()
		{
			if(State == State.SetDefaults)
			{

				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_Peak";
				Calculate									= Calculate.OnBarClose;
				MaximumBarsLookBack							= MaximumBarsLookBack.TwoHundredFiftySix;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= false;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= true;

				// Micro-Swings
				PctMinChange	= 1;
				Nth				= 1;

				AddPlot(Brushes.Orange, "PlotValue");
			}
			else if(State == State.DataLoaded)
			{
				ptLine		= MSW5_PT_PCT(Input, PctMinChange);
				lookForLow	= new Series<bool>(this);
			}
		}
		
		/// <summary>
		/// Pushes the new percentage into the swing line before updating this indicator.
		/// </summary>
		public void UpdatePct(double pct)
		{
			ptLine.UpdatePct(pct);
			Update();
		}

		protected override void OnBarUpdate()
		{
            try
            {
				if (CurrentBar > 0)
				{
					lookForLow[0]		= lookForLow[1];
					
					if(ptLine[0] == Input[0] && ptLine[0] < ptLine[1])
					{
						bsT	= 0;
					}
					else
					{
						++bsT;
					}
					
					// A flat bar, where input and line both repeat, counts as a fresh extreme for
					// the low counter; the same test below resets the high counter.
					if(ptLine[0] == ptLine[1] && Input[0] == Input[1] && Input[0] == ptLine[0])
					{
						bsT	= 0;
					}
	
					if(ptLine[0] == Input[0] && ptLine[0] > ptLine[1])
					{
						bsP	= 0;
					}
					else
					{
						++bsP;
					}
					
					if(ptLine[0] == ptLine[1] && Input[0] == Input[1] && Input[0] == ptLine[0])
					{
						bsP	= 0;
					}

					// Age every stored count before a new swing is inserted at slot 1.
					for(int countBackward = 9; countBackward >= 1; --countBackward)
					{
						peakBarA[countBackward]++;
						troughBarA[countBackward]++;
					}
					
					if(lookForLow[1])
					{
						// The line falling to a new low ends the up swing. The previous line value
						// is the peak, and bsP is its age in bars.
						if(ptLine[0] == Input[0] && ptLine[0] < ptLine[1])
						{
							// Shift older peaks toward slot 9; the entry in slot 9 is dropped.
							for(int countBackward = 9; countBackward >= 2; --countBackward)
							{
								peakBarA[countBackward]	= peakBarA[countBackward-1];
								peakA[countBackward]		= peakA[countBackward-1];
							}
							
							peakA[1]			= ptLine[1];
							peakBarA[1]			= bsP;
							lookForLow[0]		= false;
						}
					}
					else
					{
						if(ptLine[0] == Input[0] && ptLine[0] > ptLine[1])
						{
							for(int countBackward = 9; countBackward >= 2; --countBackward)
							{
								troughBarA[countBackward]		= troughBarA[countBackward-1];
								troughA[countBackward]		= troughA[countBackward-1];
							}
							
							troughA[1]			= ptLine[1];
							troughBarA[1]		= bsT;
							lookForLow[0]		= true;
						}
					}

					// If the input returns to the newest trough price while that trough is newer
					// than the newest peak, its age resets to this bar.
					if(Input[0] == troughA[1] && troughBarA[1] < peakBarA[1])
					{
						troughBarA[1]	= 0;
					}
					
					if(Input[0] == peakA[1] && troughBarA[1] > peakBarA[1])
					{
						peakBarA[1]	= 0;
					}

					// Nth is limited to 1..9: 0 becomes 1 and 12 becomes 9.
					int	nth		= Math.Max(1, Math.Min(9, Nth));
					PlotValue[0]	= peakA[nth];

				}
			}
			catch(Exception exc)
            {
				NinjaTrader.NinjaScript.NinjaScript.Log(exc.ToString(), LogLevel.Error);
                throw;
            }
		}

		#region Properties

		[NinjaScriptProperty]
		[Display(Name="PctMinChange", Order=1, GroupName="Parameters")]
		public double	PctMinChange
		{ get; set; }	

		[NinjaScriptProperty]
		[Display(Name="Nth", Order=2, GroupName="Parameters")]
		public int	Nth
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
