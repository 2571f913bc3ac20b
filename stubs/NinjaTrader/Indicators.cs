// Stand-in for NinjaTrader 8 (the host program, which can't be had here): the built-in indicators that
// the NinjaScript files use, with real arithmetic from their usual definitions, and their factories.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;

namespace NinjaTrader.Gui.NinjaScript
{
	public partial class IndicatorRenderBase
	{
		public TrueRange TrueRange() { return TrueRange(Input); }
		public TrueRange TrueRange(ISeries<double> input) { return Attach(new TrueRange(), input); }

		public SUM SUM(int period) { return SUM(Input, period); }
		public SUM SUM(ISeries<double> input, int period) { return Attach(new SUM { Period = period }, input); }

		public SMA SMA(int period) { return SMA(Input, period); }
		public SMA SMA(ISeries<double> input, int period) { return Attach(new SMA { Period = period }, input); }

		public EMA EMA(int period) { return EMA(Input, period); }
		public EMA EMA(ISeries<double> input, int period) { return Attach(new EMA { Period = period }, input); }

		public MIN MIN(int period) { return MIN(Input, period); }
		public MIN MIN(ISeries<double> input, int period) { return Attach(new MIN { Period = period }, input); }

		public MAX MAX(int period) { return MAX(Input, period); }
		public MAX MAX(ISeries<double> input, int period) { return Attach(new MAX { Period = period }, input); }

		public StdDev StdDev(int period) { return StdDev(Input, period); }
		public StdDev StdDev(ISeries<double> input, int period) { return Attach(new StdDev { Period = period }, input); }

		public Bollinger Bollinger(double numStdDev, int period) { return Bollinger(Input, numStdDev, period); }
		public Bollinger Bollinger(ISeries<double> input, double numStdDev, int period) { return Attach(new Bollinger { NumStdDev = numStdDev, Period = period }, input); }

		/// <summary>
		/// In this stub WoodiesPivots, WisemanAwesomeOscillator and WisemanFractal ignore every
		/// argument except the input, and the indicators they return have empty bodies, so they
		/// compute and plot nothing. The NinjaTrader built-ins of these names calculate their plots
		/// from the given settings.
		/// </summary>
		public WoodiesPivots WoodiesPivots(ISeries<double> input, HLCCalculationModeWoodie priorDayHlc, int width) { return new WoodiesPivots { Input = input }; }
		public WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input) { return new WisemanAwesomeOscillator { Input = input }; }
		public WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset) { return new WisemanFractal { Input = input }; }
	}
}

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>A built-in that works on the last Period values of its input (fewer while fewer bars exist).</summary>
	public abstract class WindowIndicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		protected WindowIndicator()
		{
			AddPlot(Brushes.Orange, GetType().Name);
		}

		public int Period { get; set; }

		protected double[] Window()
		{
			int count = Math.Min(Math.Max(1, Period), CurrentBar + 1);
			return Enumerable.Range(0, count).Select(barsAgo => Input[barsAgo]).ToArray();
		}

		protected static double PopulationStdDev(double[] values)
		{
			double mean = values.Average();
			return Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / values.Length);
		}
	}

	public class TrueRange : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		public TrueRange()
		{
			AddPlot(Brushes.Orange, "TrueRange");
		}

		protected override void OnBarUpdate()
		{
			Value[0] = CurrentBar == 0 ? High[0] - Low[0] : Math.Max(High[0], Close[1]) - Math.Min(Low[0], Close[1]);
		}
	}

	public class SUM : WindowIndicator
	{
		protected override void OnBarUpdate() { Value[0] = Window().Sum(); }
	}

	public class SMA : WindowIndicator
	{
		protected override void OnBarUpdate() { Value[0] = Window().Average(); }
	}

	public class MIN : WindowIndicator
	{
		protected override void OnBarUpdate() { Value[0] = Window().Min(); }
	}

	public class MAX : WindowIndicator
	{
		protected override void OnBarUpdate() { Value[0] = Window().Max(); }
	}

	public class StdDev : WindowIndicator
	{
		protected override void OnBarUpdate() { Value[0] = PopulationStdDev(Window()); }
	}

	public class EMA : WindowIndicator
	{
		protected override void OnBarUpdate()
		{
			double k = 2.0 / (Period + 1);
			Value[0] = CurrentBar == 0 ? Input[0] : Input[0] * k + Value[1] * (1 - k);
		}
	}

	public class Bollinger : WindowIndicator
	{
		public Bollinger()
		{
			Plots[0].Name = "Upper";
			AddPlot(Brushes.Orange, "Middle");
			AddPlot(Brushes.Orange, "Lower");
		}

		public double NumStdDev { get; set; }
		public Series<double> Upper { get { return Values[0]; } }
		public Series<double> Middle { get { return Values[1]; } }
		public Series<double> Lower { get { return Values[2]; } }

		protected override void OnBarUpdate()
		{
			double[] window = Window();
			double width = NumStdDev * PopulationStdDev(window);
			Middle[0] = window.Average();
			Upper[0] = Middle[0] + width;
			Lower[0] = Middle[0] - width;
		}
	}

	// Named by Strategy.cs and MarketAnalyzerColumn.cs only, and no part of this project: plain declarations.
	public class WoodiesCCI : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase { }
	public class WoodiesPivots : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase { }
	public class WisemanAlligator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase { }
	public class WisemanAwesomeOscillator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase { }
	public class WisemanFractal : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase { }
	public class OrderFlowCumulativeDelta : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase { }
	public class OrderFlowMarketDepthMap : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase { }
	public class OrderFlowVWAP : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase { }
	public class OrderFlowTradeDetector : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase { }

	public enum HLCCalculationModeWoodie { CalcFromIntradayData, UserDefinedValues }
	public enum CumulativeDeltaType { BidAsk, UpDownTick, UpDownTickWithContinuation, UpDownOneTickWithContinuation }
	public enum CumulativeDeltaPeriod { Bar, Session }
	public enum BaseVolumeRange { Visible, Session }
	public enum OpacityDistribution { Linear, Logarithmic }
	public enum VWAPResolution { Standard, Tick }
	public enum VWAPStandardDeviations { None, One, Two, Three }
	public enum TradeDetectorBaseLargeVolumeOn { Absolute, Average }
	public enum TradeDetectorSizeBase { Volume, Delta }
}
