/*
 * Tracks alternating peaks and troughs of the ptLine series and plots how many bars ago the Nth
 * most recent trough occurred. Each bar first updates bsT and bsP, the bar counts since ptLine
 * last met the input on a falling or rising step. It then ages every stored entry by one bar and,
 * when ptLine turns, pushes the previous ptLine value into the peak or trough history. The
 * lookForLow series carries the current direction from bar to bar.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators {

public class MSW5_TroughBarsAgo : Indicator {

/// <summary>
/// Slots 1 to 9 hold the newest to oldest recorded values and their bar ages; slots 0 and 10 are
/// never written.
/// </summary>
double[] troughA = new double[11], peakA = new double[11];
int[] troughBarA = new int[11], peakBarA = new int[11];
private Series<bool> lookForLow;
/// <summary>
/// Counts of bars since the latest trough-side (bsT) and peak-side (bsP) touch; they become the
/// recorded age when a turn is stored.
/// </summary>
private int bsT, bsP;
private MSW5_PT_PCT ptLine;

protected override void OnStateChange() {

  if (State == State.SetDefaults) {
    Description = @"Enter the description for your new custom Indicator here.";
    Name = "MSW5_TroughBarsAgo";
    Calculate = Calculate.OnBarClose;
    MaximumBarsLookBack = MaximumBarsLookBack.TwoHundredFiftySix;
    IsOverlay = false;
    DisplayInDataBox = true;
    DrawOnPricePanel = true;
    DrawHorizontalGridLines = true;
    DrawVerticalGridLines = true;
    PaintPriceMarkers = false;
    ScaleJustification = NinjaTrader.Gui.Chart.ScaleJustification.Right;
    IsSuspendedWhileInactive = true;
    PctMinChange = 1;
    Nth = 1;
    AddPlot(Brushes.Orange, "PlotValue");

  } else if (State == State.Configure) {

    ptLine = MSW5_PT_PCT(Input, PctMinChange);
    lookForLow = new Series<bool>(this);
  }
} // end of OnStateChange()

/// <summary>
/// Pushes a new percent into ptLine and forces a recalculation so the plot reflects it.
/// </summary>
public void UpdatePct(double pct) {
  ptLine.UpdatePct(pct);
  Update();
}

protected override void OnBarUpdate() {

try{
   if(CurrentBar > 0) {

    // Carries the previous direction forward; it changes only if a turn is recorded below.
    lookForLow[0] = lookForLow[1];

    if(ptLine[0] == Input[0] && ptLine[0] < ptLine[1])
      bsT = 0;
    else
      bsT++;

    // A flat ptLine that equals a flat input also counts as a touch and restarts the count.
    if(ptLine[0] == ptLine[1]) {
      if(Input[0] == Input[1]) {
        if(Input[0] == ptLine[0])
          bsT = 0;
      }
    }

    if(ptLine[0] == Input[0] && ptLine[0] > ptLine[1])
      bsP = 0;
    else
      bsP++;

    if(ptLine[0] == ptLine[1]) {
      if(Input[0] == Input[1]) {
        if(Input[0] == ptLine[0])
          bsP = 0;
      }
    }

    int i;
    // Ages every stored entry before any insert, so a newly stored entry keeps its own bsP or bsT
    // count instead of being incremented.
    for(i = 9; i >= 1; i--) {
      peakBarA[i] = peakBarA[i] + 1;
      troughBarA[i] = troughBarA[i] + 1;
    }

    int j;
    // A falling touch stores the prior bar's ptLine as a peak, e.g. ptLine 100 then 98 with input
    // 98 stores peakA[1]=100. The shift runs from 9 down so each slot is copied before it is
    // overwritten.
    if(lookForLow[1]) {
     if(ptLine[0] == Input[0])
     if(ptLine[0] < ptLine[1]) {
      for(j = 9; j >= 2; j--) {
        peakBarA[j] = peakBarA[j - 1];
        peakA[j] = peakA[j - 1];
      }
      peakA[1] = ptLine[1];
      peakBarA[1] = bsP;
      lookForLow[0] = false;
     }
    }else{

    // Mirror case: a rising touch stores the prior ptLine as a trough and flips the direction.
    if(ptLine[0] == Input[0])
      if(ptLine[0] > ptLine[1]) {
        for(j = 9; j >= 2; j--) {
          troughBarA[j] = troughBarA[j - 1];
          troughA[j] = troughA[j - 1];
        }
        troughA[1] = ptLine[1];
        troughBarA[1] = bsT;
        lookForLow[0] = true;
      }
    }

   // The input revisiting the newest trough, when that trough is newer than the newest peak,
   // resets its age to zero.
   if(Input[0] == troughA[1])
     if(troughBarA[1] < peakBarA[1])
      troughBarA[1] = 0;

    if(Input[0] == peakA[1])
      if(troughBarA[1] > peakBarA[1])
       peakBarA[1] = 0;

    // Nth is clamped to 1..9, so 0 reads slot 1 and 12 reads slot 9.
    int nth = Math.Max(1, Math.Min(9, Nth));
    PlotValue[0] = troughBarA[nth];

  }

 //----------- End of try block

}catch(Exception e) {
  // Logs the full exception and rethrows so the failure still surfaces to NinjaTrader.
  NinjaTrader.NinjaScript.NinjaScript.Log(e.ToString(), NinjaTrader.Cbi.LogLevel.Error);
  throw;
}

}

#region Properties
[NinjaScriptProperty]
[Display(Name="PctMinChange", Order=1, GroupName="Parameters")]
public double PctMinChange { get; set; }

[NinjaScriptProperty]
[Display(Name="Nth", Order=2, GroupName="Parameters")]
public int Nth { get; set; }

[Browsable(false)]
[XmlIgnore]
public Series<double> PlotValue {
  get { return Values[0]; }
}
#endregion

} // end of public class MSW5_TroughBarsAgo

} // end of namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
