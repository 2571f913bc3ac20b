/*
 * Combines six child indicators that share the same five parameters into one panel and optionally
 * draws a sideways histogram of visible values. On each update, each output plot is copied from
 * its child only when its matching Plot flag equals exactly 1; otherwise that plot is left unset.
 * On render, the histogram source is either the Overbought or the Oversold plot. Its visible
 * values are counted into NumBins bins, and each bin is drawn as a translucent, outlined bar from
 * the panel's left edge. The widest bar spans one fifth of the panel width.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{

public class MSW5_VBM : Indicator
{

/// <summary>
/// Child indicators, all built in Configure from Adaptive, Lookback, Smoothing, StDevs and SDMean
/// in that argument order.
/// </summary>
private MSW5_VBMos_fnc		mos;
private MSW5_VBMob_fnc		mob;
private MSW5_VBMos_Peaks		mosPeaks;
private MSW5_VBMob_Peaks		mobPeaks;
private MSW5_VBMos_Troughs	mosTroughs;
private MSW5_VBMob_Troughs	mobTroughs;


/// <summary>
/// Selects which plot feeds the histogram; None skips all histogram drawing.
/// </summary>
public enum HistogramPlot
{
    None, Overbought, Oversold
}

protected override void OnStateChange()
{

  if (State == State.SetDefaults)
		{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MSW5_VBM";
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
				Lookback									= 20;
				Smoothing									= 2;
				StDevs										= 2;
				SDMean										= 20;
				PlotOS										= 1;
				PlotOB										= 1;
				PlotBaseline								= 1;
				PlotOSPeks									= 0;
				PlotOBPeaks									= 0;
				PlotOSTroughs								= 0;
				PlotOBTroughs								= 0;
				HistogramToPlot = HistogramPlot.Overbought;
				NumBins = 10;
				Opacity = 20f;
    Outline     = new NinjaTrader.Gui.Stroke(Brushes.DimGray);


				AddPlot(Brushes.Red, "Overbought");
				AddPlot(Brushes.Aqua, "Oversold");
				AddPlot(Brushes.Aqua, "OS Peaks");
				AddPlot(Brushes.Red, "OB Peaks");
				AddPlot(Brushes.Aqua, "OS Troughs");
				AddPlot(Brushes.Red, "OB Troughs");
				AddLine(Brushes.White, 0, "Baseline");

				// Plots from index 2 onward, the peak and trough plots, are drawn dotted.
				for (int k = 2; k < Plots.Length; ++k)
						Plots[k].DashStyleHelper = DashStyleHelper.Dot;

    } else if(State == State.Configure) {

				// The baseline is hidden by making it transparent, so Lines[0] still exists at
				// index 0.
				if (PlotBaseline != 1)
						Lines[0].Brush = Brushes.Transparent;

				mos = MSW5_VBMos_fnc(Adaptive, Lookback, Smoothing, StDevs, SDMean);
				mob = MSW5_VBMob_fnc(Adaptive, Lookback, Smoothing, StDevs, SDMean);
				mosPeaks= MSW5_VBMos_Peaks(Adaptive, Lookback, Smoothing, StDevs, SDMean);
				mobPeaks = MSW5_VBMob_Peaks(Adaptive, Lookback, Smoothing, StDevs, SDMean);
				mosTroughs = MSW5_VBMos_Troughs(Adaptive, Lookback, Smoothing, StDevs, SDMean);
				mobTroughs = MSW5_VBMob_Troughs(Adaptive, Lookback, Smoothing, StDevs, SDMean);
    }
} // end of OnStateChange()


protected override void OnBarUpdate() {

  try {

    // Each flag must be exactly 1; any other value leaves that plot unset for the bar.
    if (PlotOS == 1)
      Oversold[0] = mos[0];

    if (PlotOB == 1)
      Overbought[0] = mob[0];

    if (PlotOSPeks == 1)
      OSPeaks[0] = mosPeaks[0];

    if (PlotOBPeaks == 1)
      OBPeaks[0] = mobPeaks[0];

    if (PlotOSTroughs == 1)
      OSTroughs[0] = mosTroughs[0];

    if (PlotOBTroughs == 1)
      OBTroughs[0] = mobTroughs[0];


  }catch(Exception e) {
    NinjaTrader.NinjaScript.NinjaScript.Log(e.ToString(), NinjaTrader.Cbi.LogLevel.Error);
    throw;
  }
}


protected override void OnRender(NinjaTrader.Gui.Chart.ChartControl chartControl, NinjaTrader.Gui.Chart.ChartScale chartScale) {
base.OnRender(chartControl, chartScale);

	// With None selected, the method returns after base.OnRender, so only the normal plots are
	// drawn.
	if (HistogramToPlot == HistogramPlot.None)
		return;
	int startBar = ChartBars.FromIndex;
	int toBar = ChartBars.ToIndex;
	// First pass over the visible bars finds the lowest and highest value of the chosen plot;
	// GetValueAt takes absolute bar indexes.
	double maxHistogram = double.MinValue, minHistogram = double.MaxValue;
	for (int k = startBar; k <= toBar; ++k)
	{
		double value = (HistogramToPlot == HistogramPlot.Overbought ? Overbought.GetValueAt(k) : Oversold.GetValueAt(k));
		maxHistogram = Math.Max(maxHistogram, value);
		minHistogram = Math.Min(minHistogram, value);
	}
	// Bin height comes from MaxValue minus MinValue, while bin positions start at the visible
	// minimum found above.
	double yrange = (MaxValue - MinValue);
	double barSize = yrange / NumBins;
	int[] barCount = new int[NumBins];
	int maxNum = 0;

	for (int k = startBar; k <= toBar; ++k)
	{
		double value = (HistogramToPlot == HistogramPlot.Overbought ? Overbought.GetValueAt(k) : Oversold.GetValueAt(k));
		// Example: minHistogram 0 and barSize 1 put 3.5 in bin 3. A value equal to the visible
		// maximum goes to the last bin, because floor would otherwise give index NumBins.
		int barNum = (value == maxHistogram) ? NumBins - 1 : (int)Math.Floor((value - minHistogram) / barSize);
		++barCount[barNum];
		if (barCount[barNum] > maxNum)
			maxNum = barCount[barNum];
	}

	int startX = ChartPanel.X;
	// The bin with the highest count, maxNum, is drawn at this width; other bins scale linearly
	// against it.
	double target = ChartPanel.W / 5.0;

	for (int k = 0; k < NumBins; ++k)
	{
		double startYValue = minHistogram + k * barSize;
		double endYValue = startYValue + barSize;
		int barCnt = barCount[k];
		int endY = chartScale.GetYByValue(endYValue);
		int startY = chartScale.GetYByValue(startYValue);
		int height = Math.Abs(startY - endY);
		// Example: with maxNum 8 and a count of 2, percent is 0.25, so the bar is a quarter of the
		// target width.
		double percent = barCnt * 1.0 / maxNum;
		int barWidth = (int)Math.Round(percent * target);
		SharpDX.RectangleF rect = new SharpDX.RectangleF(startX, endY, barWidth, height);
		Brush brush = (HistogramToPlot == HistogramPlot.Overbought ? Plots[0].Brush : Plots[1].Brush);
 // A Direct2D brush is created from the plot's WPF brush and disposed after each fill. Opacity is
 // stored on a 0 to 100 scale, so it is divided by 100 into the 0 to 1 range.
 using (SharpDX.Direct2D1.Brush dxBrush = brush.ToDxBrush(RenderTarget)) {
      dxBrush.Opacity = Opacity / 100;
     RenderTarget.FillRectangle(rect, dxBrush);
   }
		// The stroke must be given the current render target before its BrushDX is used for the
		// outline.
		Outline.RenderTarget = RenderTarget;
		RenderTarget.DrawRectangle(rect, Outline.BrushDX, Outline.Width,
            Outline.StrokeStyle);
	}
} // end of OnRender()


#region Properties

[NinjaScriptProperty]
[Range(1, int.MaxValue)]
[Display(Name="Adaptive", Order=1, GroupName="Parameters")]
public int Adaptive { get; set; }

[NinjaScriptProperty]
[Range(1, int.MaxValue)]
[Display(Name="Lookback", Order=2, GroupName="Parameters")]
public int Lookback { get; set; }

[NinjaScriptProperty]
[Range(1, int.MaxValue)]
[Display(Name="Smoothing", Order=3, GroupName="Parameters")]
public int Smoothing { get; set; }

[NinjaScriptProperty]
[Display(Name="StDevs", Order=4, GroupName="Parameters")]
public double StDevs { get; set; }

[NinjaScriptProperty]
[Range(1, int.MaxValue)]
[Display(Name="SDMean", Order=5, GroupName="Parameters")]
public int SDMean { get; set; }

[NinjaScriptProperty]
[Display(Name="PlotOS", Order=6, GroupName="Parameters")]
public int PlotOS { get; set; }

[NinjaScriptProperty]
[Display(Name="PlotOB", Order=7, GroupName="Parameters")]
public int PlotOB { get; set; }

[NinjaScriptProperty]
[Display(Name="PlotBaseline", Order=8, GroupName="Parameters")]
public int PlotBaseline { get; set; }

[NinjaScriptProperty]
[Display(Name="PlotOSPeks", Order=9, GroupName="Parameters")]
public int PlotOSPeks { get; set; }

[NinjaScriptProperty]
[Display(Name="PlotOBPeaks", Order=10, GroupName="Parameters")]
public int PlotOBPeaks { get; set; }

[NinjaScriptProperty]
[Display(Name="PlotOSTroughs", Order=11, GroupName="Parameters")]
public int PlotOSTroughs { get; set; }

[NinjaScriptProperty]
[Display(Name="PlotOBTroughs", Order=12, GroupName="Parameters")]
public int PlotOBTroughs { get; set; }

[NinjaScriptProperty]
[Display(Name="Histogram Source", Order=13, GroupName="Parameters")]
public HistogramPlot HistogramToPlot { get; set; }

/// <summary>
/// Sets both the bin count and the size of barCount, so it also bounds the bin indexes computed
/// above.
/// </summary>
[NinjaScriptProperty]
[Display(Name="NumBins", Order=14, GroupName="Parameters")]
public int NumBins { get; set; }

[NinjaScriptProperty]
[Display(Name="Opacity", Order=15, GroupName="Parameters")]
[Range(0, 100)]
public float Opacity { get; set; }

[NinjaScriptProperty]
[Display(Name="Outline", Order=16, GroupName="Parameters")]
public NinjaTrader.Gui.Stroke Outline { get; set; }

[XmlIgnore]
[Browsable(false)]
public Series<double> Overbought {
  get { return Values[0]; }
}

[Browsable(false)]
[XmlIgnore]
public Series<double> Oversold {
  get { return Values[1]; }
}

[Browsable(false)]
[XmlIgnore]
public Series<double> OSPeaks {
  get { return Values[2]; }
}

[Browsable(false)]
[XmlIgnore]
public Series<double> OBPeaks {
  get { return Values[3]; }
}

[Browsable(false)]
[XmlIgnore]
public Series<double> OSTroughs {
  get { return Values[4]; }
}

[Browsable(false)]
[XmlIgnore]
public Series<double> OBTroughs {
  get { return Values[5]; }
}
#endregion



} // end of public class MSW5_VBM

} // end of namespace
