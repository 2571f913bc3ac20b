/*
 * Computes an oscillator from where the close sits against the lowest low and highest high of the
 * lookback. Both ratios are smoothed by SMA, and each is measured against its own BollingerBand;
 * the plot is the second difference minus the first. When Adaptive is 1, the MIN and MAX windows
 * are resized on every bar to the current MSW5_Cycles value before they are read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.TSIndicators;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{

public class MSW5_VBMob_fnc : Indicator
{
private MSW5_Cycles ind;
private Series<double> series1, series2, value2, value4;
private MIN min;
private MAX max;
private SMA sma1, sma2;
private BollingerBand bb1, bb2;


protected override void OnStateChange() {

  if (State == State.SetDefaults)
		{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_VBMob_fnc";
				Calculate									= Calculate.OnEachTick;
				MaximumBarsLookBack							= MaximumBarsLookBack.TwoHundredFiftySix;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= false;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive					= true;
				Adaptive									= 3;
				Pds1										= 20;
				Pds2										= 2;
				Pds3										= 1.8;
				Pds4										= 18;
				AddPlot(Brushes.Blue, "PlotValue");

    } else if(State == State.Configure) {

				series1 = new Series<double>(this);
				series2 = new Series<double>(this);
				value2 = new Series<double>(this);
				value4 = new Series<double>(this);


				ind = MSW5_Cycles();
				// The two BollingerBand instances share period Pds4 but take opposite signs of
				// Pds3, one for each smoothed ratio.
				bb1 = BollingerBand(value2, Pds4, Pds3);
				bb2 = BollingerBand(value4, Pds4, -Pds3);
				min = MIN(Low, Pds1);
				max = MAX(High, Pds1);
				sma1 = SMA(series1, Pds2);
				sma2 = SMA(series2, Pds2);
    }
}


protected override void OnBarUpdate() {

  try {
    // Periods are set before min[0] and max[0] are read, so the reads use the new window. The
    // cycle value is truncated by the int cast.
    if (Adaptive == 1)	{
    min.Period = (int) ind[0];
    max.Period = (int) ind[0];
    Update();
    }

    double min1 = min[0];
    // The tiny addend keeps the division defined when the lowest low is 0. Example: low 100 and
    // close 105 give about 2.05.
    series1[0] = (min1 + Close[0]) / (min1 + 0.000001);

    value2[0] = sma1[0];
    double max1 = max[0];
    // Example: high 110 and close 105 give about 0.0455.
    series2[0] = (max1 - Close[0]) / (max1 + 0.000001);

    value4[0] = sma2[0];
    // Each smoothed ratio is measured against its own band; value2 and value4 must be filled first
    // because the bands read them.
    double value6 = value2[0] - bb1[0];
    double value7 = value4[0] - bb2[0];
    // The plot is the second ratio's distance from its band minus the first ratio's distance from
    // its band.
    Value[0] = value7 - value6;


  }catch(Exception e) {
    NinjaTrader.NinjaScript.NinjaScript.Log(e.ToString(), NinjaTrader.Cbi.LogLevel.Error);
    throw;
  }
}

#region Properties

[NinjaScriptProperty]
[Display(Name="Adaptive", Order=1, GroupName="Parameters")]
public int Adaptive { get; set; }

[NinjaScriptProperty]
[Range(1, int.MaxValue)]
[Display(Name="Pds1", Order=2, GroupName="Parameters")]
public int Pds1 { get; set; }

[NinjaScriptProperty]
[Range(1, int.MaxValue)]
[Display(Name="Pds2", Order=3, GroupName="Parameters")]
public int Pds2 { get; set; }

[NinjaScriptProperty]
[Range(0, double.MaxValue)]
[Display(Name="Pds3", Order=4, GroupName="Parameters")]
public double Pds3 { get; set; }

[NinjaScriptProperty]
[Range(1, int.MaxValue)]
[Display(Name="Pds4", Order=5, GroupName="Parameters")]
public int Pds4 { get; set; }

#endregion


}

}
