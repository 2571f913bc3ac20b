/*
 * Plots eight levels, SR1 to SR8, copied from MSW5_VBSR_fnc; the first four are red and the last
 * four aqua. Every update first takes half of a 14-period MSW5_ATR_WS_NormC value and hands it
 * through UpdatePct to the VBSR helper and to an MSW5_RRR_fnc helper. That handoff happens on
 * every bar, including the early ones where nothing is plotted. Plots are written only once
 * CurrentBar passes 150. Any exception is logged with its full text and then rethrown.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	public class MSW5_VBSR : Indicator
	{
		private MSW5_ATR_WS_NormC atr;
		private MSW5_VBSR_fnc vbsr;
		private MSW5_RRR_fnc rrr;
		/// <summary>
		/// Bar-aligned store of half the ATR, so each bar's value stays available.
		/// </summary>
		private Series<double> halfATR;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_VBSR";
				Calculate									= Calculate.OnEachTick;
				MaximumBarsLookBack							= MaximumBarsLookBack.Infinite;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= false;
				TradingHoursBreakLineBrush					= null;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive					= true;
				AddPlot(Brushes.Red, "SR1");
				AddPlot(Brushes.Red, "SR2");
				AddPlot(Brushes.Red, "SR3");
				AddPlot(Brushes.Red, "SR4");
				AddPlot(Brushes.Aqua, "SR5");
				AddPlot(Brushes.Aqua, "SR6");
				AddPlot(Brushes.Aqua, "SR7");
				AddPlot(Brushes.Aqua, "SR8");
				PricePds									= 5;
				ATRPeriods									= 14;
				PlotSRLines									= 1;
			}
			else if (State == State.Configure)
			{
			}
			else if (State == State.DataLoaded)
			{
				halfATR = new Series<double>(this);
				// The period here is fixed at 14 and does not follow ATRPeriods.
				atr = MSW5_ATR_WS_NormC(14);
				// ATRPeriods reaches the calculation only through this helper; the 0.2 is passed
				// as given.
				vbsr = MSW5_VBSR_fnc(0.2, ATRPeriods);
				// PricePds is used only by this helper.
				rrr = MSW5_RRR_fnc(0.2, 14, 14, PricePds);
			}
		}

		protected override void OnBarUpdate()
		{
			try {
				
				// For example, an ATR of 3.0 stores 1.5, which both helpers then receive.
				halfATR[0] = atr[0]/2.0;
				vbsr.UpdatePct(halfATR[0]);
				rrr.UpdatePct(halfATR[0]);
				
				// CurrentBar is zero-based, so the first plotted bar is index 151, the 152nd bar.
				// Before that, the helpers are still updated but the plots stay unset.
				if (CurrentBar <= 150) {
					return;
				}
				
				// Each plot copies the matching helper output one-to-one for the current bar.
				SR1[0] = vbsr.SR1[0];
				SR2[0] = vbsr.SR2[0];
				SR3[0] = vbsr.SR3[0];
				SR4[0] = vbsr.SR4[0];
				SR5[0] = vbsr.SR5[0];
				SR6[0] = vbsr.SR6[0];
				SR7[0] = vbsr.SR7[0];
				SR8[0] = vbsr.SR8[0];
				}		
		
			catch (Exception e) {
				Log(e.ToString(), LogLevel.Error);	// Show 'deep' exception errors in the Control Center \ Log
				throw;
			}				
		}

		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="PricePds", Order=6, GroupName="Parameters")]
		public int PricePds
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="ATRPeriods", Order=7, GroupName="Parameters")]
		public int ATRPeriods
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="PlotSRLines", Order=10, GroupName="Parameters")]
		public int PlotSRLines
		{ get; set; }

		/// <summary>
		/// SR1 to SR8 map to Values[0] to Values[7] in AddPlot order, so reordering the AddPlot
		/// calls would shift these mappings.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR1
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR2
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR3
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR4
		{
			get { return Values[3]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR5
		{
			get { return Values[4]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR6
		{
			get { return Values[5]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR7
		{
			get { return Values[6]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SR8
		{
			get { return Values[7]; }
		}
		#endregion

	}
}
