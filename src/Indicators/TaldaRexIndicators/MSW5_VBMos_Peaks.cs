/*
 * Tracks a peak level for the output of MSW5_VBMos_fnc. Seven MSW5_Peak indicators read the same
 * mos instance, each with the percentage argument +90 and its own index from 0 to 6. Every bar
 * reads all seven and combines them into one figure. The combination removes the highest value,
 * counts the lowest three times in total and divides by 7. A new figure is accepted only when all
 * seven are positive; otherwise the last accepted figure is plotted again.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	public class MSW5_VBMos_Peaks : Indicator
	{
		private MSW5_VBMos_fnc mos;
		/// <summary>
		/// Holds the last accepted combination across bars and starts at 0, so the plot reads 0
		/// until all seven peaks turn positive.
		/// </summary>
		private double value4 = 0.0;
		/// <summary>
		/// The fixed size of 7 matches the loop bound below and the seven reads in OnBarUpdate.
		/// </summary>
		private MSW5_Peak[] peaks = new MSW5_Peak[7];
		/// <summary>
		/// This is the positive counterpart of the −90 used by the trough indicators.
		/// </summary>
		private double ptPcnt = 90;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_VBMos_Peaks";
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
				AddPlot(Brushes.Orange, "PlotValue");
				Adaptive									= 1;
				Pds1										= 1;
				Pds2										= 1;
				StDevs										= 1;
				SDMean										= 1;
			}
			else if (State == State.Configure)
			{
			}
			else if (State == State.DataLoaded)
			{
				// The five parameters are forwarded unchanged to the oscillator.
				mos = MSW5_VBMos_fnc(Adaptive, Pds1, Pds2, StDevs, SDMean);
				
				for (int px = 0; px < 7; px++)	// Need to initialize the array
				{
					// Each peak reads the same mos instance; px is passed as its index.
					peaks[px] = MSW5_Peak(mos, ptPcnt, px);
				}

			}

		}

		protected override void OnBarUpdate()
		{
			double p1 = peaks[0][0];
			double p2 = peaks[1][0];
			double p3 = peaks[2][0];
			double p4 = peaks[3][0];
			double p5 = peaks[4][0];
			double p6 = peaks[5][0];
			double p7 = peaks[6][0];

			double min = TSFunctions.TS.MinList(new double[]{p1,p2,p3,p4,p5,p6,p7});
			double max = TSFunctions.TS.MaxList(new double[]{p1,p2,p3,p4,p5,p6,p7});

			// If any single peak is 0 or negative, the previous value4 is kept.
			if (min > 0.0)
			{
				// For example, peaks 5, 6, 6, 7, 7, 8, 9: (48 − 9 + 5·3) / 7 = 54 / 7 ≈ 7.71.
				value4 = (p1 + p2 + p3 + p4 + p5 + p6 + p7 - max + min*3) / 7.0;
			}

			PlotValue[0] = value4;
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name="Adaptive", Order=1, GroupName="Parameters")]
		public int Adaptive
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Pds1", Order=2, GroupName="Parameters")]
		public int Pds1
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Pds2", Order=3, GroupName="Parameters")]
		public int Pds2
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="StDevs", Order=4, GroupName="Parameters")]
		public double StDevs
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="SDMean", Order=5, GroupName="Parameters")]
		public int SDMean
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
