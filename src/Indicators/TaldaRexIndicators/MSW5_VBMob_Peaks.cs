/*
 * Smooths seven peak readings of an MSW5_VBMob_fnc line into one plotted value. Configure builds
 * one MSW5_Peak per index 0 to 6, all over the same child line at a fixed 90 percent setting. Each
 * update reads their current values and blends them, keeping the last blend whenever any reading
 * is not positive.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.TSFunctions;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{

public class MSW5_VBMob_Peaks : Indicator {

/// <summary>
/// One MSW5_Peak per index 0 to 6, all sharing mob and ptPcnt.
/// </summary>
MSW5_Peak[] peaks = new MSW5_Peak[7];
private MSW5_VBMob_fnc	mob;

/// <summary>
/// Fixed percent passed to every MSW5_Peak; it is not exposed as a parameter.
/// </summary>
private double ptPcnt = 90;
/// <summary>
/// Holds the last blended value so it can be replotted when a bar fails the positivity check; it
/// starts at 0.
/// </summary>
private double value4;


protected override void OnStateChange() {

  if (State == State.SetDefaults) {
    Description									= @"Enter the description for your new custom Indicator here.";
    Name										= "MSW5_VBMob_Peaks";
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
    Adaptive									= 1;
    Pds1										= 1;
    Pds2										= 1;
    StDevs										= 1;
    SDMean										= 1;
    AddPlot(Brushes.Orange, "PlotValue");

 }  else if(State == State.Configure) {

			mob = MSW5_VBMob_fnc(Adaptive, Pds1, Pds2, StDevs, SDMean);
			for (int i = 0; i < 7; i++)
				peaks[i] = MSW5_Peak(mob, ptPcnt, i);
 }
} // end of OnStateChange()


protected override void OnBarUpdate() {
  double p1 = peaks[0][0];
  double p2 = peaks[1][0];
  double p3 = peaks[2][0];
  double p4 = peaks[3][0];
  double p5 = peaks[4][0];
  double p6 = peaks[5][0];
  double p7 = peaks[6][0];
  double min = TS.MinList(new double [] {p1, p2, p3, p4, p5, p6, p7});
  double max = TS.MaxList(new double [] {p1, p2, p3, p4, p5, p6, p7});
  // Removes the maximum and adds the minimum three more times before dividing by 7. Example:
  // readings 1 through 7 give (28 - 7 + 3) / 7 ≈ 3.43.
  if (min > 0.0)
    value4 = (p1 + p2 + p3 + p4 + p5 + p6 + p7 - max + min * 3.0) / 7.0;

  // Plotted on every bar, including bars where value4 kept its previous value.
  PlotValue[0] = value4;
}

#region Properties

[NinjaScriptProperty]
[Display(Name="Adaptive", Order=1, GroupName="Parameters")]
public int Adaptive { get; set; }

[NinjaScriptProperty]
[Display(Name="Pds1", Order=2, GroupName="Parameters")]
public int Pds1 { get; set; }

[NinjaScriptProperty]
[Display(Name="Pds2", Order=3, GroupName="Parameters")]
public int Pds2 { get; set; }

[NinjaScriptProperty]
[Display(Name="StDevs", Order=4, GroupName="Parameters")]
public double StDevs { get; set; }

[NinjaScriptProperty]
[Display(Name="SDMean", Order=5, GroupName="Parameters")]
public int SDMean { get; set; }


[Browsable(false)]
[XmlIgnore]
public Series<double> PlotValue {
  get { return Values[0]; }
}
#endregion

} // end of public class MSW5_VBMob_Peaks

} // end of namespace
