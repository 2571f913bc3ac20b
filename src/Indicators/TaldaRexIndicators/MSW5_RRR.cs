/*
 * Plots Risk and Reward values read each bar from an MSW5_RRR_fnc instance. Before reading them,
 * OnBarUpdate passes half the current MSW5_ATR_WS_NormC value to that instance through UpdatePct.
 * When a series' switch equals 1, the indicator raises alerts as that series crosses its set
 * levels.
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
	public class MSW5_RRR : Indicator
	{
		
		/// <summary>
		/// Supplies the Risk and Reward values; built from the ATR and price period parameters.
		/// </summary>
		private MSW5_RRR_fnc rrr;
		/// <summary>
		/// Each bar, half its current value becomes the percentage handed to rrr.
		/// </summary>
		private MSW5_ATR_WS_NormC atr;
		
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_RRR";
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


				ATRPeriods1					= 14;
				ATRPeriods2					= 14;
				PricePeriods				= 5;
				// Both alert switches default to 0, so no alerts fire until one is set to 1.
				RewardAlerts				= 0;
				RiskAlerts					= 0;
				RewardAboveAlertSetting		= 0;
				RewardBelowAlertSetting		= 0;
				RiskAboveAlertSetting		= 0;
				RiskBelowAlertSetting		= 0;


				// Plot order fixes the indexes: Risk is Values[0] and Reward is Values[1].
				AddPlot(Brushes.Red, "Risk");
				AddPlot(Brushes.Green, "Reward");
				AddLine(Brushes.White, 0d, "Baseline");
			}
			else if (State == State.DataLoaded)
			{
			
				// The ATRPeriods and PricePeriods parameters go only to rrr; atr is built with a
				// period of 14.
				rrr			= MSW5_RRR_fnc(0, ATRPeriods1, ATRPeriods2, PricePeriods);
				atr			= MSW5_ATR_WS_NormC(14);
			
			}
		}

		
	    protected override void OnBarUpdate()
		{	
			
			{
				// Must run before Reward and Risk are read so they reflect this bar's percentage.
				// For example, an atr[0] of 3 passes 1.5.
				rrr.UpdatePct(atr[0]/2);
				Reward[0]	= rrr.Reward;
				Risk[0]		= rrr.Risk;
				
				// Only the value 1 turns reward alerts on; 0 or any other value leaves them off.
				if (RewardAlerts == 1)
		        {			
		            // A lookback of 1 checks for a cross between the previous and current bar.
		            // Because of the else, only one reward alert can fire per bar, and the above
		            // test is checked first.
		            if (CrossAbove(Reward, RewardAboveAlertSetting, 1))
		            {
						DoAlert("Reward has crossed above alert setting");
					}
		            else if (CrossBelow(Reward, RewardBelowAlertSetting, 1))
		            {
						DoAlert("Reward has crossed below alert setting");
					}
				}
							
				// Risk alerts follow the same rules, with their own levels.
				if (RiskAlerts == 1)
		        {				
		            if (CrossAbove(Risk, RiskAboveAlertSetting, 1))
		            {
						DoAlert("Risk has crossed above alert setting");
					}
		            else if (CrossBelow(Risk, RiskBelowAlertSetting, 1))
		            {
						DoAlert("Risk has crossed below alert setting");
					}
				}



				
			}	
				
			
		
		}
		
		
		/// <summary>
		/// Using the bar number as the alert id gives each bar its own alert. The 10 is the rearm
		/// time in seconds, and the alert shows an orange background with black text.
		/// </summary>
		private void DoAlert(string str)
		{
			Alert(CurrentBar.ToString(), NinjaTrader.NinjaScript.Priority.High, str, "", 10, Brushes.Orange, Brushes.Black);
		}
		
		
		#region Properties
		/// <summary>
		/// The Range attribute keeps each period input at 1 or more.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="ATRPeriods1", Order=1, GroupName="Parameters")]
		public int ATRPeriods1
		{
			get;
			set;
		}
		
		
		[NinjaScriptProperty]
		[Range(1, int.MaxValue), Display(Name="ATRPeriods2", Order=2, GroupName="Parameters")]
		public int ATRPeriods2
		{
			get;
			set;
		}
		
		
		[NinjaScriptProperty]
		[Range(1, int.MaxValue), Display(Name="PricePeriods", Order=3, GroupName="Parameters")]
		public int PricePeriods
		{
			get;
			set;
		}
		
		
		[NinjaScriptProperty]
		[Range(0, int.MaxValue), Display(Name="RewardAlerts", Order=4, GroupName="Parameters")]
		public int RewardAlerts
		{
			get;
			set;
		}
		
		
		[NinjaScriptProperty]
		[Range(0, int.MaxValue), Display(Name="RiskAlerts", Order=5, GroupName="Parameters")]
		public int RiskAlerts
		{
			get;
			set;
		}
		
		
		/// <summary>
		/// Alert levels carry no range limit and may be negative.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="RewardAboveAlertSetting", Order=6, GroupName="Parameters")]
		public double RewardAboveAlertSetting
		{
			get;
			set;
		}
		
		
		[NinjaScriptProperty]
		[Display(Name="RewardBelowAlertSetting", Order=7, GroupName="Parameters")]
		public int RewardBelowAlertSetting
		{
			get;
			set;
		}
		
		
		[NinjaScriptProperty]
		[Display(Name="RiskAboveAlertSetting", Order=8, GroupName="Parameters")]
		public double RiskAboveAlertSetting
		{
			get;
			set;
		}
		
		
		[NinjaScriptProperty]
		[Display(Name="RiskBelowAlertSetting", Order=9, GroupName="Parameters")]
		public double RiskBelowAlertSetting
		{
			get;
			set;
		}
		
		
		/// <summary>
		/// Hidden from the property grid and left out of serialization; it exposes the first plot.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> Risk
		{
		    get { return Values[0]; }
		}
		
		
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> Reward
		{
		    get { return Values[1]; }
		}
		#endregion
	}
}
