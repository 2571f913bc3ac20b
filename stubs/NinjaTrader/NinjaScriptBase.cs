// Stand-in for NinjaTrader 8 (the host program, which can't be had here): the script lifecycle,
// series and helpers that the NinjaScript files call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript
{
	/// <summary>
	/// The stub has only these three states. NinjaTrader 8 also moves scripts through Active,
	/// Historical, Transition, Realtime, Terminated and more, so scripts never reach those states
	/// here.
	/// </summary>
	public enum State { SetDefaults, Configure, DataLoaded }

	public enum Calculate { OnBarClose, OnEachTick, OnPriceChange }

	public enum MaximumBarsLookBack { TwoHundredFiftySix, Infinite }

	public enum Priority { High, Medium, Low }

	[AttributeUsage(AttributeTargets.Property)]
	public class NinjaScriptPropertyAttribute : Attribute { }

	public static class NinjaScript
	{
		public static void Log(string message, LogLevel logLevel)
		{
			// Writes the message to standard error. NinjaTrader 8 shows it in the Log tab of the
			// Control Center instead.
			Console.Error.WriteLine(logLevel.ToString().ToUpperInvariant() + ": " + message);
		}
	}

	/// <summary>One bar of price data, as the host hands it to the root script.</summary>
	public record Bar(DateTime Time, double Open, double High, double Low, double Close, double Volume);

	public interface ISeries<T>
	{
		T this[int barsAgo] { get; }
		int Count { get; }
		T GetValueAt(int index);
		bool IsValidDataPoint(int barsAgo);
	}

	/// <summary>One value per bar of its owner; reading brings the owner up to the current bar first.</summary>
	public class Series<T> : ISeries<T>
	{
		private readonly NinjaScriptBase owner;
		private readonly List<T> values = new List<T>();
		private readonly List<bool> isSet = new List<bool>();

		public Series(NinjaScriptBase owner)
		{
			this.owner = owner;
		}

		public T this[int barsAgo]
		{
			get
			{
				owner.Update();
				return GetValueAt(owner.BarIndex(barsAgo));
			}
			set
			{
				int index = owner.BarIndex(barsAgo);
				while (values.Count <= index)
				{
					values.Add(default(T));
					isSet.Add(false);
				}
				values[index] = value;
				isSet[index] = true;
			}
		}

		public int Count { get { return owner.CurrentBar + 1; } }

		public T GetValueAt(int index)
		{
			owner.Update();
			return index < values.Count ? values[index] : default(T);
		}

		public bool IsValidDataPoint(int barsAgo)
		{
			owner.Update();
			int index = owner.BarIndex(barsAgo);
			return index < isSet.Count && isSet[index];
		}
	}

	/// <summary>Time, Open, High, Low, Close or Volume, read at the owning script's CurrentBar.</summary>
	internal class PriceSeries<T> : ISeries<T>
	{
		private readonly NinjaScriptBase owner;
		private readonly Func<Bar, T> field;

		public PriceSeries(NinjaScriptBase owner, Func<Bar, T> field)
		{
			this.owner = owner;
			this.field = field;
		}

		public T this[int barsAgo]
		{
			get
			{
				owner.Update();
				return field(owner.Bars[owner.BarIndex(barsAgo)]);
			}
		}

		public int Count { get { return owner.CurrentBar + 1; } }

		public T GetValueAt(int index) { return field(owner.Bars[index]); }

		public bool IsValidDataPoint(int barsAgo) { return true; }
	}

	public abstract class NinjaScriptBase
	{
		private List<Bar> bars;
		private int currentHostBar = -1;
		private bool inBarUpdate;
		private ISeries<double> input;
		private ISeries<double> open, high, low, close, volume;
		private ISeries<DateTime> time;

		protected NinjaScriptBase()
		{
			OnStateChange();
		}

		public string Name { get; set; }
		public string Description { get; set; }
		public Calculate Calculate { get; set; }
		public MaximumBarsLookBack MaximumBarsLookBack { get; set; }
		public bool IsSuspendedWhileInactive { get; set; }
		public bool IsDataSeriesRequired { get; set; }

		public State State { get; private set; }
		public int CurrentBar { get; private set; } = -1;
		public NinjaScriptBase Parent { get; set; }
		public List<NinjaScriptBase> NinjaScripts { get; } = new List<NinjaScriptBase>();
		public List<DrawingTool> DrawObjects { get; } = new List<DrawingTool>();
		public List<(int Bar, string Message)> Alerts { get; } = new List<(int Bar, string Message)>();

		internal List<Bar> Bars { get { return bars ?? Parent?.Bars; } }
		private int HostBar { get { return bars != null ? currentHostBar : Parent?.HostBar ?? -1; } }

		public ISeries<double> Input { get { return input ?? Close; } internal set { input = value; } }
		public ISeries<double>[] Inputs { get { return new[] { Input }; } }
		public ISeries<double> Open { get { return open ??= new PriceSeries<double>(this, b => b.Open); } }
		public ISeries<double> High { get { return high ??= new PriceSeries<double>(this, b => b.High); } }
		public ISeries<double> Low { get { return low ??= new PriceSeries<double>(this, b => b.Low); } }
		public ISeries<double> Close { get { return close ??= new PriceSeries<double>(this, b => b.Close); } }
		public ISeries<double> Volume { get { return volume ??= new PriceSeries<double>(this, b => b.Volume); } }
		public ISeries<DateTime> Time { get { return time ??= new PriceSeries<DateTime>(this, b => b.Time); } }

		protected virtual void OnStateChange() { }

		protected virtual void OnBarUpdate() { }

		/// <summary>
		/// The host's part: hands this script the bars, moves it (and every script it creates) to
		/// Configure and DataLoaded, then processes the bars one at a time.
		/// </summary>
		public void Run(IEnumerable<Bar> barsToRun)
		{
			bars = barsToRun.ToList();
			MoveTo(State.DataLoaded);
			for (int bar = 0; bar < bars.Count; bar++)
			{
				currentHostBar = bar;
				UpdateTree();
			}
		}

		private void UpdateTree()
		{
			Update();
			foreach (NinjaScriptBase script in NinjaScripts.ToArray())
				script.UpdateTree();
		}

		private void MoveTo(State state)
		{
			while (State < state)
			{
				State++;
				OnStateChange();
				foreach (NinjaScriptBase script in NinjaScripts.ToArray())
					script.MoveTo(State);
			}
		}

		/// <summary>Processes the current bar unless this script has done so or is doing so now.</summary>
		public void Update()
		{
			if (inBarUpdate || CurrentBar >= HostBar)
				return;
			CurrentBar = HostBar;
			inBarUpdate = true;
			try
			{
				OnBarUpdate();
			}
			finally
			{
				inBarUpdate = false;
			}
		}

		internal int BarIndex(int barsAgo)
		{
			int index = CurrentBar - barsAgo;
			if (index < 0)
				throw new ArgumentOutOfRangeException(nameof(barsAgo), barsAgo, "barsAgo reaches before the first bar");
			return index;
		}

		internal T Attach<T>(T script, ISeries<double> seriesInput) where T : NinjaScriptBase
		{
			script.Input = seriesInput;
			script.Parent = this;
			lock (NinjaScripts)
				NinjaScripts.Add(script);
			script.MoveTo(State);
			return script;
		}

		protected T CacheIndicator<T>(T indicator, ISeries<double> seriesInput, ref T[] cache) where T : NinjaScriptBase
		{
			cache = (cache ?? new T[0]).Append(Attach(indicator, seriesInput)).ToArray();
			return indicator;
		}

		public int MRO(Func<bool> condition, int instance, int lookBackPeriod)
		{
			int bar = CurrentBar, found = 0;
			try
			{
				for (int barsAgo = 0; barsAgo < lookBackPeriod && barsAgo <= bar; barsAgo++)
				{
					CurrentBar = bar - barsAgo;
					if (condition() && ++found == instance)
						return barsAgo;
				}
			}
			finally
			{
				CurrentBar = bar;
			}
			return -1;
		}

		public bool CrossAbove(ISeries<double> series, double value, int lookBackPeriod)
		{
			return Crossed(series, lookBackPeriod, (now, before) => before <= value && now > value);
		}

		public bool CrossBelow(ISeries<double> series, double value, int lookBackPeriod)
		{
			return Crossed(series, lookBackPeriod, (now, before) => before >= value && now < value);
		}

		private static bool Crossed(ISeries<double> series, int lookBackPeriod, Func<double, double, bool> cross)
		{
			for (int barsAgo = 0; barsAgo < lookBackPeriod && barsAgo + 1 < series.Count; barsAgo++)
				if (cross(series[barsAgo], series[barsAgo + 1]))
					return true;
			return false;
		}

		public void Print(string message)
		{
			// Writes to the console instead of the NinjaScript Output window that NinjaTrader 8
			// uses.
			Console.WriteLine(message);
		}

		public void Log(string message, LogLevel logLevel)
		{
			NinjaScript.Log(message, logLevel);
		}

		public void Alert(string id, Priority priority, string message, string soundLocation, int rearmSeconds, Brush backBrush, Brush foreBrush)
		{
			// Unlike NinjaTrader 8, which throttles repeats by id and rearm time and plays the
			// sound, this stub ignores the id, priority, sound, rearm time and brushes. Each call
			// prints the message and records it in Alerts with its bar.
			Console.WriteLine("Alert: " + message);
			Alerts.Add((CurrentBar, message));
		}
	}

	public class MarketAnalyzerColumnBase : NinjaScriptBase { }
}
