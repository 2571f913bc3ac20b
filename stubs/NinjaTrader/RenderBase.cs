// Stand-in for NinjaTrader 8 (the host program, which can't be had here): the indicator and strategy
// bases, plots, lines, drawing objects and the chart and WPF types the files name. Nothing renders:
// OnRender compiles against SharpDX and the stand-in never calls it.
using System;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.Gui.NinjaScript
{
	public partial class IndicatorRenderBase : NinjaScriptBase, ISeries<double>
	{
		public bool IsOverlay { get; set; }
		public bool DisplayInDataBox { get; set; }
		public bool DrawOnPricePanel { get; set; }
		public bool DrawHorizontalGridLines { get; set; }
		public bool DrawVerticalGridLines { get; set; }
		public bool PaintPriceMarkers { get; set; }
		public ScaleJustification ScaleJustification { get; set; }
		public Brush TradingHoursBreakLineBrush { get; set; }

		public Plot[] Plots { get; private set; } = new Plot[0];
		public Line[] Lines { get; private set; } = new Line[0];
		public Series<double>[] Values { get; private set; } = new Series<double>[0];
		public Series<double> Value { get { return Values[0]; } }

		public ChartBars ChartBars { get; set; }
		public ChartPanel ChartPanel { get; set; }
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get; set; }
		public double MaxValue { get; set; }
		public double MinValue { get; set; }

		public double this[int barsAgo] { get { return Value[barsAgo]; } }
		public int Count { get { return Value.Count; } }
		public double GetValueAt(int index) { return Value.GetValueAt(index); }
		public bool IsValidDataPoint(int barsAgo) { return Value.IsValidDataPoint(barsAgo); }

		protected void AddPlot(Brush brush, string name)
		{
			AddPlot(new Stroke(brush), PlotStyle.Line, name);
		}

		protected void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			Plots = Append(Plots, new Plot { Name = name, Brush = stroke.Brush, PlotStyle = plotStyle });
			Values = Append(Values, new Series<double>(this));
		}

		protected void AddLine(Brush brush, double value, string name)
		{
			Lines = Append(Lines, new Line { Name = name, Brush = brush, Value = value });
		}

		private static T[] Append<T>(T[] items, T item)
		{
			Array.Resize(ref items, items.Length + 1);
			items[items.Length - 1] = item;
			return items;
		}

		protected virtual void OnRender(ChartControl chartControl, ChartScale chartScale) { }
	}

	public class StrategyRenderBase : NinjaScriptBase { }
}

namespace NinjaTrader.Gui
{
	/// <summary>
	/// NinjaTrader 8 offers more plot styles, such as Block, Cross, Square and triangles; the stub
	/// has only these four.
	/// </summary>
	public enum PlotStyle { Line, Dot, Bar, Hash }

	public enum DashStyleHelper { Solid, Dash, DashDot, Dot }

	public class Plot
	{
		public string Name { get; set; }
		public Brush Brush { get; set; }
		public PlotStyle PlotStyle { get; set; }
		public DashStyleHelper DashStyleHelper { get; set; }
	}

	public class Line
	{
		public string Name { get; set; }
		public Brush Brush { get; set; }
		public double Value { get; set; }
	}

	public class Stroke
	{
		public Stroke(Brush brush) : this(brush, 1) { }

		public Stroke(Brush brush, float width)
		{
			Brush = brush;
			Width = width;
		}

		public Brush Brush { get; set; }
		public float Width { get; set; }
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get; set; }
		public SharpDX.Direct2D1.Brush BrushDX { get { return Brush.ToDxBrush(RenderTarget); } }
		public SharpDX.Direct2D1.StrokeStyle StrokeStyle { get; set; }
	}

	public static class DxExtensions
	{
		public static SharpDX.Direct2D1.Brush ToDxBrush(this Brush brush, SharpDX.Direct2D1.RenderTarget renderTarget)
		{
			throw new NotSupportedException("Nothing renders in the NinjaTrader stand-in (no Direct2D here).");
		}
	}
}

namespace NinjaTrader.Gui.Chart
{
	public enum ScaleJustification { Right, Left, Overlay }

	public class ChartControl { }

	public class ChartBars
	{
		public int FromIndex { get; set; }
		public int ToIndex { get; set; }
	}

	public class ChartPanel
	{
		public int X { get; set; }
		public int W { get; set; }
	}

	public class ChartScale
	{
		public double MinValue { get; set; }
		public double MaxValue { get; set; }
		public int Height { get; set; }

		public int GetYByValue(double value)
		{
			return (int)Math.Round(Height * (MaxValue - value) / (MaxValue - MinValue));
		}
	}
}

namespace NinjaTrader.Cbi
{
	public enum LogLevel { Information, Warning, Error, Alert }
}

namespace NinjaTrader.Data
{
	public class TradingHours { }
}

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public abstract class DrawingTool
	{
		public string Tag { get; set; }
	}

	public class PriceLevel : DrawingTool { }

	public class Text : DrawingTool
	{
		public string DisplayText { get; set; }
		public int BarIndex { get; set; }
		public double Y { get; set; }
		public Brush TextBrush { get; set; }
		public TextAlignment Alignment { get; set; }
	}

	public static class Draw
	{
		public static Text Text(NinjaScriptBase owner, string tag, string text, int barsAgo, double y, Brush textBrush)
		{
			var drawn = new Text { Tag = tag, DisplayText = text, BarIndex = owner.CurrentBar - barsAgo, Y = y, TextBrush = textBrush };
			owner.DrawObjects.RemoveAll(d => d.Tag == tag);
			owner.DrawObjects.Add(drawn);
			return drawn;
		}
	}
}

namespace NinjaTrader.NinjaScript.PerformanceMetrics
{
	public class PerformanceMetricBase { }
}

namespace System.Windows
{
	public enum TextAlignment { Left, Right, Center, Justify }
}

namespace System.Windows.Media
{
	/// <summary>
	/// In WPF, Brush is abstract and the named colours are SolidColorBrush instances. Here Brush is
	/// a plain class that holds only a name, and Brushes below offers nine of WPF's many named
	/// brushes.
	/// </summary>
	public class Brush
	{
		public Brush(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public static class Brushes
	{
		public static readonly Brush Aqua = new Brush("Aqua");
		public static readonly Brush Black = new Brush("Black");
		public static readonly Brush Blue = new Brush("Blue");
		public static readonly Brush DimGray = new Brush("DimGray");
		public static readonly Brush Green = new Brush("Green");
		public static readonly Brush Orange = new Brush("Orange");
		public static readonly Brush Red = new Brush("Red");
		public static readonly Brush Transparent = new Brush("Transparent");
		public static readonly Brush White = new Brush("White");
	}
}
