#region Using declarations
using System;
using System.Linq;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators.TSFunctions
{
	/// <summary>
	/// TradeStation's list and regression functions that the MSW5 indicators call.
	/// </summary>
	public static class TS
	{
		public static double MinList(double[] list)
		{
			// Throws InvalidOperationException on an empty array, as MaxList does.
			return list.Min();
		}

		public static double MaxList(double[] list)
		{
			return list.Max();
		}

		/// <summary>
		/// The least-squares line through the last length values of price (fewer while fewer bars
		/// exist), evaluated tgtBar bars back from the current bar; a negative tgtBar projects forward.
		/// </summary>
		public static double LinearRegValue(ISeries<double> price, int length, int tgtBar)
		{
			int n = Math.Min(length, price.Count);
			// With a single point the slope denominator is zero, so the value itself is returned.
			if (n <= 1)
				return price[0];

			// x is the bar's distance back from the current bar
			double sumX = 0, sumY = 0, sumXY = 0, sumXX = 0;
			for (int x = 0; x < n; x++)
			{
				double y = price[x];
				sumX	+= x;
				sumY	+= y;
				sumXY	+= x * y;
				sumXX	+= x * x;
			}
			// Example: price[0..2] = 12, 11, 10 gives slope -1 per bar back and intercept 12, so
			// tgtBar 0 returns 12 and tgtBar -1 returns 13.
			double slope		= (n * sumXY - sumX * sumY) / (n * sumXX - sumX * sumX);
			double intercept	= (sumY - slope * sumX) / n;
			return intercept + slope * tgtBar;
		}
	}
}
