/*
 * Defines a performance metric that adds nothing to its base class's default construction.
 */
namespace NinjaTrader.NinjaScript.PerformanceMetrics
{
	public class PerformanceMetric : PerformanceMetricBase
	{
		public PerformanceMetric()
			: base()
		{
		}
	}
}
