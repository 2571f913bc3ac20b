/*
 * Follows the MSW5_PT_PCT line built from the input and records turning points where that line,
 * while equal to the input, changes direction. Up to nine recent troughs and peaks are kept with
 * their ages in bars, newest at index 1, and lookForLow alternates between waiting for a peak and
 * waiting for a trough. The plot shows the Nth newest trough value. UpdatePct forwards a new
 * percentage to the line and recomputes.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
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
	public class MSW5_Trough : Indicator
	{
		#region local abr input
		
		private MSW5_PT_PCT	ptLine;
		
		/// <summary>
		/// bsT and bsP count bars since the line last fell or rose while equal to the input; that
		/// count becomes the age stored with a new trough or peak.
		/// </summary>
		private int			bsT		= 0;
			
		/// <summary>
		/// Slots 1 to 9 hold stored values, with slot 1 the newest.
		/// </summary>
		private double[]	troughA		= new double[11];
		private int[]		troughBarA	= new int[11];
		
		private int			bsP		= 0;
		
		private double[]	peakA		= new double[11];
		private int[]		peakBarA	= new int[11];
		
		/// <summary>
		/// Kept as a series so the search direction carries from bar to bar; it is copied forward
		/// at the start of each bar.
		/// </summary>
		private Series<bool>	lookForLow;
		#endregion
		

		#region public parameter
		
       [NinjaScriptProperty]
        [Display(Name="PctMinChange", Order=1, GroupName="Parameters")]
        public double PctMinChange
        { get; set; }

       [NinjaScriptProperty]
        [Display(Name="Nth", Order=2, GroupName="Parameters")]
        public int Nth
        { get; set; }

		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> PlotValue
		{
			get { return Values[0]; }
		}
		
		#endregion
		
        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description									= @"Enter the description for your new custom Indicator here.";
                Name										= "MSW5_Trough";
                Calculate									= Calculate.OnBarClose;
                MaximumBarsLookBack							= MaximumBarsLookBack.Infinite;
                IsOverlay									= false;
                DisplayInDataBox							= true;
                DrawOnPricePanel							= true;
                DrawHorizontalGridLines						= true;
                DrawVerticalGridLines						= true;
                PaintPriceMarkers							= false;
                ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
                IsSuspendedWhileInactive					= true;
				PctMinChange								= 1;
				Nth											= 1;
                AddPlot(new Stroke(Brushes.Orange, 2), PlotStyle.Line, "PlotValue");
            }
            else if (State == State.DataLoaded)
            {				
				// Created in DataLoaded because PctMinChange must already hold its configured
				// value.
				ptLine = MSW5_PT_PCT(Input, PctMinChange);
				lookForLow = new Series<bool>(this);
            }
        }
		
		#region updatePct
		/// <summary>
		/// Forwards pct to ptLine, then calls Update() to recompute.
		/// </summary>
		public void UpdatePct(double pct)
		{
			ptLine.UpdatePct(pct);
			
			Update();
		}
		#endregion
		
		protected override void OnBarUpdate()
		{
			try
			{
				// Skips bar 0 so every [1] lookup has a prior bar.
				if (CurrentBar <= 0)		{	return;		}
				
				lookForLow[0] = lookForLow[1];
				
				//======== Trough - local min
				if (ptLine[0] == Input[0] && ptLine[0] < ptLine[1] )			{	bsT = 0;	}
				else 									{	bsT++;		}
					
				// A flat line sitting on a flat input also resets the trough counter, and the same
				// test resets the peak counter below.
				if (ptLine[0] == ptLine[1] && Input[0] == Input[1] && Input[0] == ptLine[0] )	{	bsT = 0;	}
				
			
			
				
				//======== Peak - local max
				if (ptLine[0] == Input[0] && ptLine[0] > ptLine[1] )			{	bsP = 0;	}
				else 									{	bsP++;		}
				
				if (ptLine[0] == ptLine[1] && Input[0] == Input[1] && Input[0] == ptLine[0] )	{	bsP = 0;	}
				
			
				
				//======== store value and barsAgo
				for (int i = 9; i >= 1; i--)
				{
					// Every stored entry ages by one bar on each bar, before any new turn is
					// inserted.
					peakBarA[i]	= peakBarA[i] + 1;
					troughBarA[i]	= troughBarA[i] + 1;
				}
				
				// While looking for a low, a downturn of the line records ptLine[1] as the newest
				// peak with age bsP; older entries shift down one slot, slot 9 is dropped, and the
				// search flips to troughs.
				if ( lookForLow[1])
				{
					if (ptLine[0] == Input[0] && ptLine[0] < ptLine[1])
					{
						for (int i = 9; i >= 2; i--)
						{
							peakBarA[i]	= peakBarA[(i - 1)];
							peakA[i]	= peakA[(i - 1)];
						}						
						
						peakA[1]	= ptLine[1];
						peakBarA[1]	= bsP;
						lookForLow[0]	= false;					
					}
				}
				else 
				{
					// Mirror case: an upturn records ptLine[1] as the newest trough with age bsT
					// and flips the search back to lows.
					if (ptLine[0] == Input[0] && ptLine[0] > ptLine[1])
					{
						// shift stored troughs from index 9 - 2 
						for (int i = 9; i >= 2; i--)
						{
							troughBarA[i]	= troughBarA[(i - 1)];
							troughA[i]	= troughA[(i - 1)];
						}	
						
						// reset current to 1st index
						troughA[1]	= ptLine[1];
						troughBarA[1]	= bsT;							
						lookForLow[0]	= true;					
					}
				}
				
				// When the input returns to the newest trough value and that trough is newer than
				// the newest peak, the trough's age resets to 0; the next line does the same for
				// the peak when the peak is the newer one.
				if (Input[0] == troughA[1] && troughBarA[1] < peakBarA[1])	{	troughBarA[1] = 0;		}
				if (Input[0] == peakA[1] && troughBarA[1] > peakBarA[1])	{	peakBarA[1] = 0;		}
				
				
				//======== plot value
				int	nth		= Math.Max(1, Math.Min(9, Nth));
				PlotValue[0] 	= troughA[nth];
			}
			catch (Exception e)
			{
			    NinjaScript.Log(e.ToString(), LogLevel.Error);        // Writes the exception to the Log tab of the Control Center
			                    throw;                    // Passes it to the platform
			}
		}
	}
}
