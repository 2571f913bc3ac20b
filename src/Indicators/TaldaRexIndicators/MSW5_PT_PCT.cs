/*
 * Builds a percent-reversal swing line from the input. The line follows each new extreme in the
 * current direction. It turns only when the input moves back from that extreme by more than
 * PCTMinChange percent, or breaks the last opposite swing point held in lpnt or hpnt. OnBarUpdate
 * carries ptLine, up and go forward one bar and reads only the previous bar.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
	public class MSW5_PT_PCT: Indicator
	{
		
		/// <summary>
		/// Extreme of the current swing. On the first bar it holds double.MinValue, meaning not yet
		/// set.
		/// </summary>
		private Series<double>	ptLine;
		/// <summary>
		/// True while the line tracks highs, false while it tracks lows.
		/// </summary>
		private Series<bool>	up;
		private Series<bool>	go;

		/// <summary>
		/// Price of the last trough, stored when the line turns up. double.MinValue means none is
		/// held, since no input can fall below it.
		/// </summary>
		private double lpnt = double.MinValue;
		private double hpnt = double.MaxValue;
		
		protected override void OnStateChange()
		{
			if(State == State.SetDefaults)
			{

				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_PT_PCT";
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


				// MICRO
				PCTMinChange	= 1;

				AddPlot(Brushes.Orange, "PlotValue");
			}
			else if (State == State.DataLoaded)
			{				
				ptLine		= new Series<double>(this);
				up			= new Series<bool>(this);
				go			= new Series<bool>(this);
			}

		}
		
		/// <summary>
		/// Only bars processed after this call use the new percentage. Values already stored stay
		/// as they were.
		/// </summary>
		public void UpdatePct(double pct)
		{
			PCTMinChange = pct;
			Update();
		}

		protected override void OnBarUpdate()
		{
            try
            {
				if (CurrentBar > 0)
				{
					// Copy the previous bar's state, so the branches below only change what moves.
					up[0]		= up[1];
					ptLine[0]	= ptLine[1];
					go[0]		= go[1];

					if (go[0])
					{
						if (up[1])
						{
							if (Input[0] > ptLine[0])
							{
								ptLine[0]	= Input[0];
							}
							else
							{
								// For a negative line the factor flips so the threshold still lies
								// below it. With PCTMinChange 1, a line of 100 gives 99 and a line
								// of -100 gives -101.
								if (ptLine[0] >= 0)
								{
									if (Input[0] < (ptLine[0] * (1 - PCTMinChange / 100)) || Input[0] < lpnt)
									{
										ptLine[0]	= Input[0];
										up[0]		= false;
									}
								}
								else
								{
									if (Input[0] < (ptLine[0] * (1 + PCTMinChange / 100)) || Input[0] < lpnt)
									{
										ptLine[0]	= Input[0];
										up[0]		= false;
									}
								}
							}
						}
						else
						{
							if (Input[0] < ptLine[0])
							{
								ptLine[0]	= Input[0];
							}
							else
							{
								if (ptLine[0] >= 0)
								{
									if (Input[0] > (ptLine[0] * (1 + PCTMinChange / 100)) || Input[0] > hpnt)
									{
										ptLine[0]	= Input[0];
										up[0]		= true;
									}
								}
								else
								{
									if (Input[0] > (ptLine[0] * (1 - PCTMinChange / 100)) || Input[0] > hpnt)
									{
										ptLine[0]	= Input[0];
										up[0]		= true;
									}
								}
							}
						}
					}
					else
					{
						// On the first pass the direction comes from the last two inputs, and the
						// previous input becomes the opposite reference point.
						if (Input[0] > Input[1])
						{
							go[0]	= true;
							up[0]	= true;
							lpnt	= Input[1];
						}
						else
						{
							go[0]	= true;
							up[0]	= false;
							hpnt	= Input[1];
						}
					}
					// On a turn up, the prior line value was the trough. The MinValue test keeps
					// the start sentinel out of lpnt.
					if (up[0] && !up[1] && ptLine[1] > double.MinValue && go[1])
					{
						lpnt = ptLine[1];
					}
					if (!up[0] && up[1] && ptLine[1] > double.MinValue && go[1])
					{
						hpnt = ptLine[1];
					}
					// Once the input trades beyond a reference point, that point is cleared after
					// this bar's reversal test has used it.
					if (Input[0] < lpnt)
					{
						lpnt = double.MinValue;
					}
					if (Input[0] > hpnt)
					{
						hpnt = double.MaxValue;
					}

					PlotValue[0]	= ptLine[0];
					// Until a first extreme exists, plot the input instead of the sentinel.
					if(ptLine[0] == double.MinValue)
					{
						PlotValue[0]	= Input[0];
					}
				}
				else
				{
					ptLine[0]	= double.MinValue;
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
		[Display(Name="PCTMinChange", Order=1, GroupName="Parameters")]
		public double PCTMinChange
		{
			get;
			set;
		}
		

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PlotValue
		{
			get { return Values[0]; }
		}

		#endregion
	}
}
