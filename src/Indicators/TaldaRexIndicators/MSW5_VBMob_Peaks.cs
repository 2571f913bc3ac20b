using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.TSFunctions;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{

public class MSW5_VBMob_Peaks : Indicator {

MSW5_Peak[] peaks = new MSW5_Peak[7];
private MSW5_VBMob_fnc	mob;

private double ptPcnt = 90;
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

			mob = this.MSW5_VBMob_fnc(Adaptive, Pds1, Pds2, StDevs, SDMean);
			for (int i = 0; i < 7; i++)
				peaks[i] = this.MSW5_Peak(mob, ptPcnt, i);
 }
} // end of OnStateChange()


protected override void OnBarUpdate() {
  double numo1 = peaks[0][0];
  double numo2 = peaks[1][0];
  double numo3 = peaks[2][0];
  double numo4 = peaks[3][0];
  double numo5 = peaks[4][0];
  double numo6 = peaks[5][0];
  double numo7 = peaks[6][0];
  double numo8 = TS.MinList(new double [] {numo1, numo2, numo3, numo4, numo5, numo6, numo7});
  double numo9 = TS.MaxList(new double [] {numo1, numo2, numo3, numo4, numo5, numo6, numo7});
  if (numo8 > 0.0)
    value4 = (numo1 + numo2 + numo3 + numo4 + numo5 + numo6 + numo7 - numo9 + numo8 * 3.0) / 7.0;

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
