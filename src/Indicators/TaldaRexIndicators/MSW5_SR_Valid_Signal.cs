/*
 * Turns two band series and their recent peaks and troughs into eight support and resistance
 * levels per bar, then classifies the bar's Low against support zones and its High against
 * resistance zones and plots a numeric zone code. OnStateChange builds the band, ATR, peak/trough,
 * MIN and MAX helpers once data is loaded. OnBarUpdate reads them on each closed bar, fills sr1 to
 * sr8, and writes signalS and signalR from those levels. UpdatePct lets a caller pass a new
 * percentage to the four peak/trough helpers and recompute. Support codes end in 1, resistance
 * codes end in 2, and the plot shows the larger of the two.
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
	public class MSW5_SR_Valid_Signal : Indicator
	{
		/// <summary>
		/// Band series that every level is read from: sr1 to sr4 come from nbu, and sr5 to sr8 come
		/// from nbl.
		/// </summary>
		private MSW5_NBU_fnc	nbu;
		private MSW5_NBL_fnc	nbl;
		
		/// <summary>
		/// atr (14 bars) offsets each level by the ATR at that level's own peak or trough bar,
		/// while atr40 (40 bars) sets the zone widths around the current bar.
		/// </summary>
		private MSW5_ATR	atr;
		private MSW5_ATR	atr40;
		
		/// <summary>
		/// pba1 and tba1 work on nbu, and pba2 and tba2 work on nbl; their current values are cast
		/// to int and used as bars-ago indexes into the bands and atr.
		/// </summary>
		private MSW5_PeakBarsAgo	pba1;
		private MSW5_PeakBarsAgo	pba2;
		private MSW5_TroughBarsAgo	tba1;
		private MSW5_TroughBarsAgo	tba2;
		
		/// <summary>
		/// Lowest Low and highest High over Proximity bars; they are read at [1] so the
		/// confirmation looks only at bars before the current one.
		/// </summary>
		private MIN			min;
		private MAX			max;
		
		/// <summary>
		/// Level series in pairs: sr1/sr2 come from pba1, sr3/sr4 from tba1, sr5/sr6 from pba2, and
		/// sr7/sr8 from tba2.
		/// </summary>
		private NinjaTrader.NinjaScript.Series<double>	sr1, sr2, sr3, sr4, sr5, sr6, sr7, sr8;
		private NinjaTrader.NinjaScript.Series<double>	signalS, signalR;
		
		#region public parameter
		
		/// <summary>
		/// Serves as both the warm-up bar count and the MRO window used to clear a repeated 91 or
		/// 92 code.
		/// </summary>
		private int			lookBack		= 19;
		
		
        /// <summary>
        /// Passed to all four peak/trough helpers at load; UpdatePct later passes a new value to
        /// them.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name="PTpcnt", Order=1, GroupName="Parameters")]
        public double PTpcnt
        { get; set; }

        /// <summary>
        /// Bar count for min and max; with the default of 1, min[1] is simply the previous bar's
        /// Low.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name="Proximity", Order=2, GroupName="Parameters")]
        public int Proximity
        { get; set; }

		[Browsable(false)]
		[XmlIgnore]
		public NinjaTrader.NinjaScript.Series<double> PlotValue
		{
			get { return Values[0]; }
		}
		
		/// <summary>
		/// SR1 to SR8 expose the level series so other scripts can read them.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR1
		{
			get { return sr1; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR2
		{
			get { return sr2; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR3
		{
			get { return sr3; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR4
		{
			get { return sr4; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR5
		{
			get { return sr5; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR6
		{
			get { return sr6; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR7
		{
			get { return sr7; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR8
		{
			get { return sr8; }
		}
        #endregion
		
        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description									= @"Enter the description for your new custom Indicator here.";
                Name										= "MSW5_SR_Valid_Signal";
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
				PTpcnt										= 0;
				Proximity									= 1;
                AddPlot(new Stroke(Brushes.Orange, 2), PlotStyle.Line, "PlotValue");
            }
            else if (State == State.DataLoaded)
            {				
                // Helpers are created in DataLoaded because PTpcnt and Proximity must already hold
                // their configured values when they are passed in as arguments.
                nbu			= MSW5_NBU_fnc(14,		14,		2,	2.0,	20,		0);
				nbl			= MSW5_NBL_fnc(14,		14,		2,	2.0,	20,		0);
				
				atr			= MSW5_ATR(14);
				atr40		= MSW5_ATR(40);
				
				pba1		= MSW5_PeakBarsAgo(nbu, PTpcnt, 0	);
				tba1		= MSW5_TroughBarsAgo(nbu, PTpcnt, 0	);
				
				pba2		= MSW5_PeakBarsAgo(nbl, PTpcnt, 0	);
				tba2		= MSW5_TroughBarsAgo(nbl, PTpcnt, 0	);
				
				min			= MIN(Low, Proximity);
				max			= MAX(High, Proximity);
				

				// Series owned by this indicator stay in step with its bars, so their [0] and [1]
				// line up with Low and High.
				sr1			= new NinjaTrader.NinjaScript.Series<double>(this);
				sr2			= new NinjaTrader.NinjaScript.Series<double>(this);
				sr3			= new NinjaTrader.NinjaScript.Series<double>(this);
				sr4			= new NinjaTrader.NinjaScript.Series<double>(this);
				sr5			= new NinjaTrader.NinjaScript.Series<double>(this);
				sr6			= new NinjaTrader.NinjaScript.Series<double>(this);
				sr7			= new NinjaTrader.NinjaScript.Series<double>(this);
				sr8			= new NinjaTrader.NinjaScript.Series<double>(this);
				
				signalS		= new NinjaTrader.NinjaScript.Series<double>(this);
				signalR		= new NinjaTrader.NinjaScript.Series<double>(this);
				
            }
        }
		
		/// <summary>
		/// Passes pct to each of the four peak/trough helpers, then calls Update() so the levels
		/// and signals are recomputed.
		/// </summary>
		public void UpdatePct(double pct)
		{
			pba1.UpdatePct(pct);
			tba1.UpdatePct(pct);
				
			pba2.UpdatePct(pct);
			tba2.UpdatePct(pct);
			
			Update();
		}
		
		protected override void OnBarUpdate()
		{
			try
			{
				// No values are written for the first lookBack (19) bars.
				if (CurrentBar < lookBack) 	{	return;	}
				
				// For example, pba1[0]=5, nbu[5]=100 and atr[5]=2 give sr1=100 and sr2=98; sr2 and
				// sr4 sit one ATR below their nbu level, while sr5 and sr7 sit one ATR above their
				// nbl level.
				int	p1		= (int) pba1[0];
				sr1[0]		= nbu[p1];
				sr2[0]		= sr1[0] - atr[p1];
				
				int	t1		= (int) tba1[0];
				sr3[0]		= nbu[t1];
				sr4[0]		= sr3[0] - atr[t1];
				
				int	p2		= (int) pba2[0];
				sr6[0]		= nbl[p2];
				sr5[0]		= sr6[0] + atr[p2];
				
				int	tb2		= (int) tba2[0];
				sr8[0]		= nbl[tb2];
				sr7[0]		= sr8[0] + atr[tb2];
				
				
				#region S: between bands
				
				// Support zones are tested in order and only the first match sets signalS, so
				// where zones overlap the earlier branch wins; this first zone runs from 2*atr40
				// below nbl to atr40 above it.
				if (Low[0] >= nbl[0] - 2 * atr40[0] && Low[0] <= nbl[0] + atr40[0])
				{
					// The final 91 rests on min[1] > temp, meaning the lows before this bar stayed
					// above nbl+atr40 so price came down into the zone; the MRO test then zeroes
					// it if a 91 appeared within the last lookBack bars.
					double	temp	=  nbl[0] + atr40[0];
					
					// buy Long
					if (Low[0] <= nbl[0] + atr40[0])	{	signalS[0] = 91;	}
					else						{	signalS[0] = 0;		}
					
					// peak-trough confirm
					if (min[1] > temp)					{	signalS[0] = 91;	}
					else						{	signalS[0] = 0;		}
					
					// check conflict buy signal, and re-confirm no previous buy signal
					if (MRO(() => signalS[1] == 91, 1, lookBack) != -1)		{	signalS[0] = 0;		}
				}
				
				else if (Low[0] >= sr8[0] - atr40[0] && Low[0] <= sr8[0])
				{
					// Zones 81 to 11 share one pattern: Low lies in the zone and above nbl+atr40,
					// and min[1] is above temp, the zone's upper level. Example with Proximity 1:
					// sr8=50, atr40=1, Low=49.5, previous Low=51 and nbl+atr40 below 49.5 give 81.
					double	temp	=  sr8[0];
					
					// buy Long
					if (Low[0] <= sr8[0] && Low[0] > nbl[0] + atr40[0])	{	signalS[0] = 81;	}
					else						{	signalS[0] = 0;		}
					
					// peak-trough confirm
					if (signalS[0] == 81 && min[1] > temp)	{	signalS[0] = 81;	}
					else						{	signalS[0] = 0;		}
				}
				
				else if (Low[0] >= sr8[0] && Low[0] <= sr7[0])
				{
					// Zones alternate between a band of width atr40 below a level (sr8, sr6, sr4,
					// sr2) and the span between a level pair (sr8 to sr7, sr6 to sr5, sr4 to sr3,
					// sr2 to sr1).
					double	temp	=  sr7[0];
					
					// buy Long
					if (Low[0] <= sr7[0] && Low[0] > nbl[0] + atr40[0])	{	signalS[0] = 71;	}
					else						{	signalS[0] = 0;		}
					
					// peak-trough confirm
					if (signalS[0] == 71 && min[1] > temp)	{	signalS[0] = 71;	}
					else						{	signalS[0] = 0;		}
				}
				
				else if (Low[0] >= sr6[0] - atr40[0] && Low[0] <= sr6[0])
				{
					double	temp	=  sr6[0];
					
					// buy Long
					if (Low[0] <= sr6[0] && Low[0] > nbl[0] + atr40[0])	{	signalS[0] = 61;	}
					else						{	signalS[0] = 0;		}
					
					// peak-trough confirm
					if (signalS[0] == 61 && min[1] > temp)	{	signalS[0] = 61;	}
					else						{	signalS[0] = 0;		}
				}
								
				else if (Low[0] >= sr6[0] && Low[0] <= sr5[0])
				{
					double	temp	=  sr5[0];
					// buy Long
					if (Low[0] <= sr5[0] && Low[0] > nbl[0] + atr40[0])	{	signalS[0] = 51;	}
					else						{	signalS[0] = 0;		}
					
					// peak-trough confirm
					if (signalS[0] == 51 && min[1] > temp)	{	signalS[0] = 51;	}
					else						{	signalS[0] = 0;		}
				}
				
				else if (Low[0] >= sr4[0] - atr40[0] && Low[0] <= sr4[0])
				{
					// Only this zone prints the bar time, min[1] and temp to the output window.
					double	temp	=  sr4[0];
					
					// buy Long
					if (Low[0] <= sr4[0] && Low[0] > nbl[0] + atr40[0])	{	signalS[0] = 41;	}
					else						{	signalS[0] = 0;		}
					
					// peak-trough confirm
					Print(Time[0].ToString() + ": " + min[1] + ", " + temp);	
					if (signalS[0] == 41 && min[1] > temp)	{	signalS[0] = 41;	}
					else						{	signalS[0] = 0;		}
				}
				
				else if (Low[0] >= sr4[0] && Low[0] <= sr3[0])
				{
					double	temp	=  sr3[0];
					// buy Long
					if (Low[0] <= sr3[0] && Low[0] > nbl[0] + atr40[0])	{	signalS[0] = 31;	}
					else						{	signalS[0] = 0;		}
					
					// peak-trough confirm
					if (signalS[0] == 31 && min[1] > temp)	{	signalS[0] = 31;	}
					else						{	signalS[0] = 0;		}
				}
				
				else if (Low[0] >= sr2[0] - atr40[0] && Low[0] <= sr2[0])
				{
					double	temp	=  sr2[0];
					// buy Long
					if (Low[0] <= sr2[0] && Low[0] > nbl[0] + atr40[0])	{	signalS[0] = 21;	}
					else						{	signalS[0] = 0;		}
					
					// peak-trough confirm
					if (signalS[0] == 21 && min[1] > temp)	{	signalS[0] = 21;	}
					else						{	signalS[0] = 0;		}
				}
				
				else if (Low[0] >= sr2[0] && Low[0] <= sr1[0])
				{
					// This is the last support zone; a Low outside every zone leaves signalS at 0.
					double	temp	=  sr1[0];
					
					// buy Long
					if (Low[0] <= sr1[0] && Low[0] > nbl[0] + atr40[0])	{	signalS[0] = 11;	}
					else						{	signalS[0] = 0;		}
					
					// peak-trough confirm
					if (signalS[0] == 11 && min[1] > temp)	{	signalS[0] = 11;	}
					else						{	signalS[0] = 0;		}
				}
				
				else															{	signalS[0] = 0;		}
				#endregion
				
				#region R: bands struggle
				// Resistance zones mirror the support ones, and the first match wins; this zone
				// runs from atr40 below nbu to 2*atr40 above it.
				if (High[0] >= nbu[0] - atr40[0] && High[0] <= nbu[0] + 2 * atr40[0])
				{
					// The final 92 needs max[1] below nbu-atr40, meaning the prior highs were
					// under the zone; MRO zeroes it if a 92 appeared in the last lookBack bars.
					double	temp	=  nbu[0] - atr40[0];
					
					// Sell Short
					if (High[0] >= nbu[0] - atr40[0])	{	signalR[0] = 92;	}
					else						{	signalR[0] = 0;		}
					
					// peak-trough confirm
					if (max[1] < temp)					{	signalR[0] = 92;	}
					else						{	signalR[0] = 0;		}
					
					// check conflict Sell signal, and re-confirm no previous Sell signal
					if (MRO(() => signalR[1] == 92, 1, lookBack) != -1)		{	signalR[0] = 0;		}
				}
				
				else if (High[0] >= sr1[0] && High[0] <= sr1[0] + atr40[0])
				{
					// Zones 12 to 82 need High in the zone and below nbu-atr40, and max[1] under
					// temp, the zone's lower level, so price rose into the zone.
					double	temp	=  sr1[0];
					
					// Sell Short
					if (High[0] >= sr1[0] && High[0] < nbu[0] - atr40[0])	{	signalR[0] = 12;	}
					else							{	signalR[0] = 0;		}
					
					// peak-trough confirm
					if (signalR[0] == 12 && max[1] < temp)	{	signalR[0] = 12;	}
					else							{	signalR[0] = 0;		}
				}
				
				else if (High[0] >= sr2[0] && High[0] <= sr1[0])
				{
					double	temp	=  sr2[0];
					
					// Sell Short
					if (High[0] >= sr2[0] && High[0] < nbu[0] - atr40[0])	{	signalR[0] = 22;	}
					else							{	signalR[0] = 0;		}
					
					// peak-trough confirm
					if (signalR[0] == 22 && max[1] < temp)	{	signalR[0] = 22;	}
					else							{	signalR[0] = 0;		}
				}
				
				else if (High[0] >= sr3[0] && High[0] <= sr3[0] + atr40[0])
				{
					double	temp	=  sr3[0];
					
					// Sell Short
					if (High[0] >= sr3[0] && High[0] < nbu[0] - atr40[0])	{	signalR[0] = 32;	}
					else							{	signalR[0] = 0;		}
					
					// peak-trough confirm
					if (signalR[0] == 32 && max[1] < temp)	{	signalR[0] = 32;	}
					else							{	signalR[0] = 0;		}
				}
				
				else if (High[0] >= sr4[0] && High[0] <= sr3[0])
				{
					double	temp	=  sr4[0];
					
					// Sell Short
					if (High[0] >= sr4[0] && High[0] < nbu[0] - atr40[0])	{	signalR[0] = 42;	}
					else							{	signalR[0] = 0;		}
					
					// peak-trough confirm
					if (signalR[0] == 42 && max[1] < temp)	{	signalR[0] = 42;	}
					else							{	signalR[0] = 0;		}
				}
				
				else if (High[0] >= sr5[0] && High[0] <= sr5[0] + atr40[0])
				{
					double	temp	=  sr5[0];
					
					// Sell Short
					if (High[0] >= sr5[0] && High[0] < nbu[0] - atr40[0])	{	signalR[0] = 52;	}
					else							{	signalR[0] = 0;		}
					
					// peak-trough confirm
					if (signalR[0] == 52 && max[1] < temp)	{	signalR[0] = 52;	}
					else							{	signalR[0] = 0;		}
				}
				
				else if (High[0] >= sr6[0] && High[0] <= sr5[0])
				{
					double	temp	=  sr6[0];
					
					// Sell Short
					if (High[0] >= sr6[0] && High[0] < nbu[0] - atr40[0])	{	signalR[0] = 62;	}
					else							{	signalR[0] = 0;		}
					
					// peak-trough confirm
					if (signalR[0] == 62 && max[1] < temp)	{	signalR[0] = 62;	}
					else							{	signalR[0] = 0;		}
				}
				
				else if (High[0] >= sr7[0] && High[0] <= sr7[0] + atr40[0])
				{
					double	temp =  sr7[0];
					
					// Sell Short
					if (High[0] >= sr7[0] && High[0] < nbu[0] - atr40[0])	{	signalR[0] = 72;	}
					else							{	signalR[0] = 0;		}
					
					// peak-trough confirm
					if (signalR[0] == 72 && max[1] < temp)	{	signalR[0] = 72;	}
					else							{	signalR[0] = 0;		}
				}
				
				else if (High[0] >= sr8[0] && High[0] <= sr7[0])
				{
					// This is the last resistance zone; a High outside every zone leaves signalR
					// at 0.
					double	temp =  sr8[0];
					
					// Sell Short
					if (High[0] >= sr8[0] && High[0] < nbu[0] - atr40[0])	{	signalR[0] = 82;	}
					else							{	signalR[0] = 0;		}
					
					// peak-trough confirm
					if (signalR[0] == 82 && max[1] < temp)	{	signalR[0] = 82;	}
					else							{	signalR[0] = 0;		}
				}
				
				else														{	signalR[0] = 0;		}
				#endregion
				
				// When both signals fire, the larger code is plotted; for example, 41 and 22 give
				// 41.
				PlotValue[0] = Math.Max(signalR[0], signalS[0]);
			}
			catch (Exception e)
			{
			    NinjaScript.Log(e.ToString(), LogLevel.Error);        // Writes the exception to the Log tab of the Control Center
			                    throw;                    // Passes it to the platform
			}
		}
	}
}
