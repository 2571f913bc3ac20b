/*
 * Tracks a trough level for the output of MSW5_VBMob_fnc. Seven MSW5_Trough indicators read the
 * same mob instance, each with the percentage argument −90 and its own index from 0 to 6. Every
 * bar reads all seven and combines them into one figure. The combination drops the largest value,
 * counts the smallest three times in total and divides by 7, so it leans toward the lowest
 * reading. A new figure is accepted only when all seven are positive; otherwise the previous
 * figure is plotted again.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	public class MSW5_VBMob_Troughs : Indicator
	{
		private MSW5_VBMob_fnc mob;
		/// <summary>
		/// Kept as a field so the last accepted value carries over to bars where the positive check
		/// fails. It stays 0 until the first pass.
		/// </summary>
		private double value4 = 0.0;
		/// <summary>
		/// The length 7 must match the loop bound in DataLoaded and the seven reads in OnBarUpdate.
		/// </summary>
		private MSW5_Trough[] troughs = new MSW5_Trough[7];
		/// <summary>
		/// The same −90 is passed to every trough instance.
		/// </summary>
		private double ptPcnt = -90;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_VBMob_Troughs";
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
				// All five parameters, including Adaptive, are passed through unchanged.
				mob = MSW5_VBMob_fnc(Adaptive, Pds1, Pds2, StDevs, SDMean);
				
				for (int tbx = 0; tbx < 7; tbx++)	// Need to initialize the array
				{
					// Every element shares the one mob instance; the third argument is the
					// element's array position.
					troughs[tbx] = MSW5_Trough(mob, ptPcnt, tbx);
				}

			}

		}

		protected override void OnBarUpdate()
		{
			double t1 = troughs[0][0];
			double t2 = troughs[1][0];
			double t3 = troughs[2][0];
			double t4 = troughs[3][0];
			double t5 = troughs[4][0];
			double t6 = troughs[5][0];
			double t7 = troughs[6][0];

			double min = TSFunctions.TS.MinList(new double[]{t1,t2,t3,t4,t5,t6,t7});
			double max = TSFunctions.TS.MaxList(new double[]{t1,t2,t3,t4,t5,t6,t7});

			// The minimum is above 0 only when all seven troughs are above 0.
			if (min > 0.0)
			{
				// For example, troughs 1 to 7: (28 − 7 + 1·3) / 7 = 24 / 7 ≈ 3.43.
				value4 = (t1 + t2 + t3 + t4 + t5 + t6 + t7 - max + min*3) / 7.0;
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
