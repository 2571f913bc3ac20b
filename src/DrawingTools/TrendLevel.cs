/*
 * Declares TrendLevel, a PriceLevel drawing tool that adds no members.
 */
#region Using declarations

using System.ComponentModel.DataAnnotations;

#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public class TrendLevel : PriceLevel
	{
		public TrendLevel() : base() { }
	}
}
