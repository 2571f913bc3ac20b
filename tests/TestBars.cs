using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Strategies;

namespace NinjaTrader.Custom.Tests
{
	/// <summary>Bars the tests build, and a strategy that reads indicators through the factories.</summary>
	internal static class TestBars
	{
		/// <summary>Bars from (high, low, close) triples; open is the close.</summary>
		public static List<Bar> Hlc(params double[] hlc)
		{
			// Integer division drops any values short of a full triple.
			return Enumerable.Range(0, hlc.Length / 3)
				.Select(i => new Bar(Day(i), hlc[3 * i + 2], hlc[3 * i], hlc[3 * i + 1], hlc[3 * i + 2], 1000)).ToList();
		}

		/// <summary>Bars whose open, high, low and close are all the given value.</summary>
		public static List<Bar> Closes(params double[] closes)
		{
			return closes.Select((c, i) => new Bar(Day(i), c, c, c, c, 1000)).ToList();
		}

		/// <summary>Swings of several percent both ways, a day apart.</summary>
		public static List<Bar> Wave(int count)
		{
			return Enumerable.Range(0, count).Select(i =>
			{
				// Cycles of 37 and 9 bars plus a term that does not repeat on whole bars.
				double close = 100 + 12 * Math.Sin(i * 2 * Math.PI / 37) + 4 * Math.Sin(i * 2 * Math.PI / 9) + 2 * Math.Sin(i * 1.7);
				// The high is always at least 1 above the close, the low at least 1 below it, and
				// the open 0.3 below the close.
				return new Bar(Day(i), close - 0.3, close + 1 + Math.Abs(Math.Sin(i * 0.9)), close - 1 - Math.Abs(Math.Cos(i * 1.3)), close, 1000);
			}).ToList();
		}

		/// <summary>The sample bars of stubs/Chart.</summary>
		public static List<Bar> Sample()
		{
			// Skip(1) drops the header row. The columns are time, open, high, low, close and
			// volume, parsed with the invariant culture so the decimal point does not depend on
			// the machine.
			return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "bars.csv")).Skip(1).Select(line => line.Split(','))
				.Select(f => new Bar(DateTime.Parse(f[0], CultureInfo.InvariantCulture), Number(f[1]), Number(f[2]), Number(f[3]), Number(f[4]), Number(f[5]))).ToList();
		}

		private static double Number(string text)
		{
			return double.Parse(text, CultureInfo.InvariantCulture);
		}

		public static T RunOn<T>(this T script, List<Bar> bars) where T : NinjaScriptBase
		{
			// Returning the script lets a test build, run and read it in one expression.
			script.Run(bars);
			return script;
		}

		private static DateTime Day(int i)
		{
			// Bars are consecutive calendar days, weekends included.
			return new DateTime(2024, 1, 1).AddDays(i);
		}
	}

	/// <summary>A strategy as a user writes one: creates indicators through the factories at DataLoaded and reads them every bar.</summary>
	internal class Watch : Strategy
	{
		private Func<double> read;

		public Func<Watch, Func<double>> Setup { get; set; }
		public List<double> Seen { get; } = new List<double>();

		protected override void OnStateChange()
		{
			// Setup runs once, at DataLoaded, and must return a reader; OnBarUpdate calls that
			// reader on every bar.
			if (State == State.DataLoaded)
				read = Setup(this);
		}

		protected override void OnBarUpdate()
		{
			Seen.Add(read());
		}
	}
}
