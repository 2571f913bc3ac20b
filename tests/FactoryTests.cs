/*
 * Checks that user scripts get the MSW5 indicators through the factory methods. A Watch strategy
 * and a market analyzer column both create MSW5_ATR(14) when their state reaches DataLoaded and
 * read [0] on each bar, and both sequences must equal a standalone MSW5_ATR run bar by bar. A
 * second test calls the factories inside Setup: equal arguments and input must return the very
 * same instance, while a different flag or input must return another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators;
using NinjaTrader.NinjaScript.MarketAnalyzerColumns;
using Xunit;

namespace NinjaTrader.Custom.Tests
{
	public class FactoryTests
	{
		/// <summary>A market analyzer column as a user writes one: shows the ATR(14) of its instrument.</summary>
		private class AtrColumn : MarketAnalyzerColumn
		{
			private MSW5_ATR atr;

			public List<double> Shown { get; } = new List<double>();

			protected override void OnStateChange()
			{
				// The indicator is made at DataLoaded, so it exists before OnBarUpdate reads
				// atr[0] on the first bar.
				if (State == State.DataLoaded)
					atr = MSW5_ATR(14);
			}

			protected override void OnBarUpdate()
			{
				Shown.Add(atr[0]);
			}
		}

		[Fact]
		public void StrategiesAndColumnsGetTheIndicatorsThroughTheFactories()
		{
			var bars = TestBars.Sample();
			var atr = new MSW5_ATR { PDS = 14 }.RunOn(bars);
			var expected = Enumerable.Range(0, bars.Count).Select(atr.GetValueAt);

			// Setup runs once at DataLoaded and returns the reader called on each bar, so the
			// factory is asked once and its [0] is collected into Seen.
			Assert.Equal(expected, new Watch { Setup = s => () => s.MSW5_ATR(14)[0] }.RunOn(bars).Seen);
			Assert.Equal(expected, new AtrColumn().RunOn(bars).Shown);
		}

		[Fact]
		public void FactoriesReuseTheIndicatorOfTheSameParametersAndInput()
		{
			new Watch
			{
				Setup = s =>
				{
					Assert.Same(s.MSW5_VB_Trend(10, 3, 5, true), s.MSW5_VB_Trend(10, 3, 5, true));
					Assert.NotSame(s.MSW5_VB_Trend(10, 3, 5, true), s.MSW5_VB_Trend(10, 3, 5, false));
					// Passing s.High instead of the default input counts as a different input, so
					// a second instance is expected even though the numbers are equal.
					Assert.NotSame(s.MSW5_VB_Trend(10, 3, 5, true), s.MSW5_VB_Trend(s.High, 10, 3, 5, true));
					// All the checks run in Setup; the reader only has to return something for
					// each bar.
					return () => 0;
				}
			}.RunOn(TestBars.Closes(1, 2));
		}
	}
}
