/*
 * Exposes indicator factory methods to a Market Analyzer column, so a column script can call
 * SMA(14) or MSW5_Peak(5, 1) directly. The constructor creates one helper Indicator, sets this
 * column as its parent and adds it to the inherited NinjaScripts collection under a lock. Most
 * factory methods then pass their arguments to that helper and return what it produces. Each
 * indicator name has two overloads: one takes an explicit ISeries<double> input, and the other
 * passes the column's own Input series. The IsDataSeriesRequired property copies each later change
 * on the column onto the helper, keeping the two in step.
 */
#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.Indicators;
#endregion

//This namespace holds Market Analyzer columns in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	/// <summary>
	/// The column behaviour comes from MarketAnalyzerColumnBase. This class adds instance methods
	/// named after indicators, so column code can call them without naming a receiver.
	/// </summary>
	public class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// Helper indicator that receives every forwarded factory call. It is assigned once, in the
		/// constructor, and nothing else in this class reassigns it.
		/// </summary>
		private Indicator indicator;
		
		/// <summary>
		/// Runs once per column instance, so each column gets its own helper rather than sharing
		/// one across columns.
		/// </summary>
		public MarketAnalyzerColumn()
		{
			// The lock serializes this Add with any other code that locks the same collection. The
			// assignment inside Add stores the helper in the field and registers the same instance
			// in one expression. The initializer reads IsDataSeriesRequired while indicator is
			// still null, so the helper starts with the base's current value. Parent = this links
			// the helper back to this column.
			lock (NinjaScripts)
				NinjaScripts.Add(indicator = new Indicator { IsDataSeriesRequired = IsDataSeriesRequired, Parent = this });
		}

		/// <summary>
		/// Browsable(false) keeps the flag out of property grids. The property exists to mirror the
		/// base flag onto the helper, not to be edited by a user.
		/// </summary>
		[Browsable(false)]
		public bool IsDataSeriesRequired
		{
			// Returns only the base value and never reads the helper's copy, so the base flag is
			// the single value callers see.
			get { return base.IsDataSeriesRequired; }
			// The base is updated first and the helper second. The null check covers a set that
			// happens before the constructor assigns indicator: in that case only the base
			// changes, and the constructor then copies that same base value into the new helper,
			// so both still agree.
			set { base.IsDataSeriesRequired = value; if (indicator != null) indicator.IsDataSeriesRequired = value; }
		}
		
		public WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return null;
		}
 
		public WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return null;
		}
		
		public WoodiesPivots WoodiesPivots(HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return null;
		}
 
		/// <summary>
		/// Passes the caller's series, priorDayHlc and width to the helper in the same order and
		/// returns the helper's instance without further handling.
		/// </summary>
		public WoodiesPivots WoodiesPivots(ISeries<double> input, HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(input, priorDayHlc, width);
		}
		
		public WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return null;
		}
 
		public WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return null;
		}
		
		public WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			return null;
		}
 
		/// <summary>
		/// The oscillator takes no settings of its own, so the input series is the only argument
		/// forwarded.
		/// </summary>
		public WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			return indicator.WisemanAwesomeOscillator(input);
		}
		
		public WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			return null;
		}
 
		/// <summary>
		/// strength and triangleOffset are forwarded in declaration order after the input series.
		/// </summary>
		public WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(input, strength, triangleOffset);
		}
		
		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			return null;
		}
 
		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			return null;
		}
		
		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return null;
		}
 
		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return null;
		}
		
		public OrderFlowVWAP OrderFlowVWAP(VWAPResolution resolution, TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return null;
		}
 
		public OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, VWAPResolution resolution, TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return null;
		}
		
		public OrderFlowTradeDetector OrderFlowTradeDetector(TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return null;
		}
 
		public OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return null;
		}
		
		/// <summary>
		/// Every pair from here on follows one pattern: the overload without a series supplies the
		/// column's Input. For example, MSW5_ATR(14) makes the same call as MSW5_ATR(Input, 14).
		/// The return types use full names because only NinjaTrader.NinjaScript.Indicators is
		/// imported, not its nested namespaces.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_ATR MSW5_ATR(int pDS)
		{
			return indicator.MSW5_ATR(Input, pDS);
		}
 
		/// <summary>
		/// The explicit-input overload lets a column compute on another series, such as the output
		/// of another indicator, instead of its own Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_ATR MSW5_ATR(ISeries<double> input, int pDS)
		{
			return indicator.MSW5_ATR(input, pDS);
		}
		
		/// <summary>
		/// Same single pDS argument as MSW5_ATR, forwarded with the column's Input in front.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_ATR_WS_NormC MSW5_ATR_WS_NormC(int pDS)
		{
			return indicator.MSW5_ATR_WS_NormC(Input, pDS);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_ATR_WS_NormC MSW5_ATR_WS_NormC(ISeries<double> input, int pDS)
		{
			return indicator.MSW5_ATR_WS_NormC(input, pDS);
		}
		
		/// <summary>
		/// Takes no settings, so MSW5_Cycles() is exactly MSW5_Cycles(Input).
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Cycles MSW5_Cycles()
		{
			return indicator.MSW5_Cycles(Input);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Cycles MSW5_Cycles(ISeries<double> input)
		{
			return indicator.MSW5_Cycles(input);
		}
		
		/// <summary>
		/// Eight settings follow the series, six of them ints. The helper binds them by position,
		/// so two swapped ints would still compile while changing the result. Keep this order in
		/// step with the explicit-input overload below and with the helper's signature.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBands MSW5_NBands(int lR_periods, int aTR_periods, int lR_smoothing, double stdevs, int sDaverage, int regression_tgt, int show_ATRzone, int aTRzone_periods)
		{
			return indicator.MSW5_NBands(Input, lR_periods, aTR_periods, lR_smoothing, stdevs, sDaverage, regression_tgt, show_ATRzone, aTRzone_periods);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBands MSW5_NBands(ISeries<double> input, int lR_periods, int aTR_periods, int lR_smoothing, double stdevs, int sDaverage, int regression_tgt, int show_ATRzone, int aTRzone_periods)
		{
			return indicator.MSW5_NBands(input, lR_periods, aTR_periods, lR_smoothing, stdevs, sDaverage, regression_tgt, show_ATRzone, aTRzone_periods);
		}
		
		/// <summary>
		/// pds1 to pds6 are bound by position. pds4 is the only double, so it is the one argument
		/// the compiler would reject if it were moved.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBL_fnc MSW5_NBL_fnc(int pds1, int pds2, int pds3, double pds4, int pds5, int pds6)
		{
			return indicator.MSW5_NBL_fnc(Input, pds1, pds2, pds3, pds4, pds5, pds6);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBL_fnc MSW5_NBL_fnc(ISeries<double> input, int pds1, int pds2, int pds3, double pds4, int pds5, int pds6)
		{
			return indicator.MSW5_NBL_fnc(input, pds1, pds2, pds3, pds4, pds5, pds6);
		}
		
		/// <summary>
		/// Same six-argument shape as MSW5_NBL_fnc, forwarded in the same positional order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBU_fnc MSW5_NBU_fnc(int pds1, int pds2, int pds3, double pds4, int pds5, int pds6)
		{
			return indicator.MSW5_NBU_fnc(Input, pds1, pds2, pds3, pds4, pds5, pds6);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBU_fnc MSW5_NBU_fnc(ISeries<double> input, int pds1, int pds2, int pds3, double pds4, int pds5, int pds6)
		{
			return indicator.MSW5_NBU_fnc(input, pds1, pds2, pds3, pds4, pds5, pds6);
		}
		
		/// <summary>
		/// pctMinChange comes before nth. For example, MSW5_Peak(5.0, 1) forwards as
		/// MSW5_Peak(Input, 5.0, 1).
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Peak MSW5_Peak(double pctMinChange, int nth)
		{
			return indicator.MSW5_Peak(Input, pctMinChange, nth);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Peak MSW5_Peak(ISeries<double> input, double pctMinChange, int nth)
		{
			return indicator.MSW5_Peak(input, pctMinChange, nth);
		}
		
		/// <summary>
		/// Takes the same pctMinChange and nth pair as MSW5_Peak and forwards it in the same order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_PeakBarsAgo MSW5_PeakBarsAgo(double pctMinChange, int nth)
		{
			return indicator.MSW5_PeakBarsAgo(Input, pctMinChange, nth);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_PeakBarsAgo MSW5_PeakBarsAgo(ISeries<double> input, double pctMinChange, int nth)
		{
			return indicator.MSW5_PeakBarsAgo(input, pctMinChange, nth);
		}
		
		/// <summary>
		/// The single double setting is forwarded after the column's Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_PT_PCT MSW5_PT_PCT(double pCTMinChange)
		{
			return indicator.MSW5_PT_PCT(Input, pCTMinChange);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_PT_PCT MSW5_PT_PCT(ISeries<double> input, double pCTMinChange)
		{
			return indicator.MSW5_PT_PCT(input, pCTMinChange);
		}
		
		/// <summary>
		/// Nine settings are forwarded by position. The two ATR periods come first, then
		/// pricePeriods, then the two alert switches, then the four alert thresholds. A change in
		/// the helper's signature must be mirrored in both overloads.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_RRR MSW5_RRR(int aTRPeriods1, int aTRPeriods2, int pricePeriods, int rewardAlerts, int riskAlerts, double rewardAboveAlertSetting, int rewardBelowAlertSetting, double riskAboveAlertSetting, double riskBelowAlertSetting)
		{
			return indicator.MSW5_RRR(Input, aTRPeriods1, aTRPeriods2, pricePeriods, rewardAlerts, riskAlerts, rewardAboveAlertSetting, rewardBelowAlertSetting, riskAboveAlertSetting, riskBelowAlertSetting);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_RRR MSW5_RRR(ISeries<double> input, int aTRPeriods1, int aTRPeriods2, int pricePeriods, int rewardAlerts, int riskAlerts, double rewardAboveAlertSetting, int rewardBelowAlertSetting, double riskAboveAlertSetting, double riskBelowAlertSetting)
		{
			return indicator.MSW5_RRR(input, aTRPeriods1, aTRPeriods2, pricePeriods, rewardAlerts, riskAlerts, rewardAboveAlertSetting, rewardBelowAlertSetting, riskAboveAlertSetting, riskBelowAlertSetting);
		}
		
		/// <summary>
		/// pTpcnt, a double, leads, followed by three ints in the order aTRPeriods1, aTRPeriods2,
		/// pricePds.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_RRR_fnc MSW5_RRR_fnc(double pTpcnt, int aTRPeriods1, int aTRPeriods2, int pricePds)
		{
			return indicator.MSW5_RRR_fnc(Input, pTpcnt, aTRPeriods1, aTRPeriods2, pricePds);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_RRR_fnc MSW5_RRR_fnc(ISeries<double> input, double pTpcnt, int aTRPeriods1, int aTRPeriods2, int pricePds)
		{
			return indicator.MSW5_RRR_fnc(input, pTpcnt, aTRPeriods1, aTRPeriods2, pricePds);
		}
		
		/// <summary>
		/// proximity is the only setting, forwarded after the series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_SR_Signal MSW5_SR_Signal(int proximity)
		{
			return indicator.MSW5_SR_Signal(Input, proximity);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_SR_Signal MSW5_SR_Signal(ISeries<double> input, int proximity)
		{
			return indicator.MSW5_SR_Signal(input, proximity);
		}
		
		/// <summary>
		/// pTpcnt comes before proximity, matching the order used by MSW5_RRR_fnc for its leading
		/// double.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_SR_Valid_Signal MSW5_SR_Valid_Signal(double pTpcnt, int proximity)
		{
			return indicator.MSW5_SR_Valid_Signal(Input, pTpcnt, proximity);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_SR_Valid_Signal MSW5_SR_Valid_Signal(ISeries<double> input, double pTpcnt, int proximity)
		{
			return indicator.MSW5_SR_Valid_Signal(input, pTpcnt, proximity);
		}
		
		/// <summary>
		/// length comes before numDevs. For example, MSW5_StDevB(20, 2.0) forwards as
		/// MSW5_StDevB(Input, 20, 2.0).
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_StDevB MSW5_StDevB(int length, double numDevs)
		{
			return indicator.MSW5_StDevB(Input, length, numDevs);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_StDevB MSW5_StDevB(ISeries<double> input, int length, double numDevs)
		{
			return indicator.MSW5_StDevB(input, length, numDevs);
		}
		
		/// <summary>
		/// Mirrors MSW5_Peak: the same pctMinChange and nth pair, forwarded in the same order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Trough MSW5_Trough(double pctMinChange, int nth)
		{
			return indicator.MSW5_Trough(Input, pctMinChange, nth);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Trough MSW5_Trough(ISeries<double> input, double pctMinChange, int nth)
		{
			return indicator.MSW5_Trough(input, pctMinChange, nth);
		}
		
		/// <summary>
		/// Same pair as MSW5_Trough, forwarded unchanged after the series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_TroughBarsAgo MSW5_TroughBarsAgo(double pctMinChange, int nth)
		{
			return indicator.MSW5_TroughBarsAgo(Input, pctMinChange, nth);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_TroughBarsAgo MSW5_TroughBarsAgo(ISeries<double> input, double pctMinChange, int nth)
		{
			return indicator.MSW5_TroughBarsAgo(input, pctMinChange, nth);
		}
		
		/// <summary>
		/// This is the longest argument list, with sixteen settings after the series. HistogramPlot
		/// is a type nested inside the MSW5_VBM class, so it is named through that class. opacity
		/// is a float and outline a Stroke, and both are passed through as received.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM MSW5_VBM(int adaptive, int lookback, int smoothing, double stDevs, int sDMean, int plotOS, int plotOB, int plotBaseline, int plotOSPeks, int plotOBPeaks, int plotOSTroughs, int plotOBTroughs, NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM.HistogramPlot histogramToPlot, int numBins, float opacity, Stroke outline)
		{
			return indicator.MSW5_VBM(Input, adaptive, lookback, smoothing, stDevs, sDMean, plotOS, plotOB, plotBaseline, plotOSPeks, plotOBPeaks, plotOSTroughs, plotOBTroughs, histogramToPlot, numBins, opacity, outline);
		}
 
		/// <summary>
		/// Must list the same sixteen settings in the same order as the overload above, with only
		/// the leading input added.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM MSW5_VBM(ISeries<double> input, int adaptive, int lookback, int smoothing, double stDevs, int sDMean, int plotOS, int plotOB, int plotBaseline, int plotOSPeks, int plotOBPeaks, int plotOSTroughs, int plotOBTroughs, NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM.HistogramPlot histogramToPlot, int numBins, float opacity, Stroke outline)
		{
			return indicator.MSW5_VBM(input, adaptive, lookback, smoothing, stDevs, sDMean, plotOS, plotOB, plotBaseline, plotOSPeks, plotOBPeaks, plotOSTroughs, plotOBTroughs, histogramToPlot, numBins, opacity, outline);
		}
		
		/// <summary>
		/// adaptive leads, then pds1, pds2, the double pds3, and pds4.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_fnc MSW5_VBMob_fnc(int adaptive, int pds1, int pds2, double pds3, int pds4)
		{
			return indicator.MSW5_VBMob_fnc(Input, adaptive, pds1, pds2, pds3, pds4);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_fnc MSW5_VBMob_fnc(ISeries<double> input, int adaptive, int pds1, int pds2, double pds3, int pds4)
		{
			return indicator.MSW5_VBMob_fnc(input, adaptive, pds1, pds2, pds3, pds4);
		}
		
		/// <summary>
		/// adaptive, pds1 and pds2 come before the stDevs and sDMean pair.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_Peaks MSW5_VBMob_Peaks(int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return indicator.MSW5_VBMob_Peaks(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_Peaks MSW5_VBMob_Peaks(ISeries<double> input, int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return indicator.MSW5_VBMob_Peaks(input, adaptive, pds1, pds2, stDevs, sDMean);
		}
		
		/// <summary>
		/// Same five-setting shape as MSW5_VBMob_Peaks, forwarded identically.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_Troughs MSW5_VBMob_Troughs(int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return indicator.MSW5_VBMob_Troughs(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_Troughs MSW5_VBMob_Troughs(ISeries<double> input, int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return indicator.MSW5_VBMob_Troughs(input, adaptive, pds1, pds2, stDevs, sDMean);
		}
		
		/// <summary>
		/// Same argument layout as MSW5_VBMob_fnc.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_fnc MSW5_VBMos_fnc(int adaptive, int pds1, int pds2, double pds3, int pds4)
		{
			return indicator.MSW5_VBMos_fnc(Input, adaptive, pds1, pds2, pds3, pds4);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_fnc MSW5_VBMos_fnc(ISeries<double> input, int adaptive, int pds1, int pds2, double pds3, int pds4)
		{
			return indicator.MSW5_VBMos_fnc(input, adaptive, pds1, pds2, pds3, pds4);
		}
		
		/// <summary>
		/// Same argument layout as MSW5_VBMob_Peaks.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_Peaks MSW5_VBMos_Peaks(int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return indicator.MSW5_VBMos_Peaks(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_Peaks MSW5_VBMos_Peaks(ISeries<double> input, int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return indicator.MSW5_VBMos_Peaks(input, adaptive, pds1, pds2, stDevs, sDMean);
		}
		
		/// <summary>
		/// Same argument layout as MSW5_VBMob_Troughs.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_Troughs MSW5_VBMos_Troughs(int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return indicator.MSW5_VBMos_Troughs(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_Troughs MSW5_VBMos_Troughs(ISeries<double> input, int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return indicator.MSW5_VBMos_Troughs(input, adaptive, pds1, pds2, stDevs, sDMean);
		}
		
		/// <summary>
		/// plotBaseline is an int here and is forwarded after the four lookback and deviation
		/// settings.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM_Trend MSW5_VBM_Trend(int lookback, int smoothing, double stDevs, int sDMean, int plotBaseline)
		{
			return indicator.MSW5_VBM_Trend(Input, lookback, smoothing, stDevs, sDMean, plotBaseline);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM_Trend MSW5_VBM_Trend(ISeries<double> input, int lookback, int smoothing, double stDevs, int sDMean, int plotBaseline)
		{
			return indicator.MSW5_VBM_Trend(input, lookback, smoothing, stDevs, sDMean, plotBaseline);
		}
		
		/// <summary>
		/// Takes the same first four settings as MSW5_VBM_Trend, without plotBaseline.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM_Trend_fnc MSW5_VBM_Trend_fnc(int lookback, int smoothing, double stDevs, int sDMean)
		{
			return indicator.MSW5_VBM_Trend_fnc(Input, lookback, smoothing, stDevs, sDMean);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM_Trend_fnc MSW5_VBM_Trend_fnc(ISeries<double> input, int lookback, int smoothing, double stDevs, int sDMean)
		{
			return indicator.MSW5_VBM_Trend_fnc(input, lookback, smoothing, stDevs, sDMean);
		}
		
		/// <summary>
		/// pricePds and aTRPeriods come before plotSRLines.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBSR MSW5_VBSR(int pricePds, int aTRPeriods, int plotSRLines)
		{
			return indicator.MSW5_VBSR(Input, pricePds, aTRPeriods, plotSRLines);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBSR MSW5_VBSR(ISeries<double> input, int pricePds, int aTRPeriods, int plotSRLines)
		{
			return indicator.MSW5_VBSR(input, pricePds, aTRPeriods, plotSRLines);
		}
		
		/// <summary>
		/// pTpcnt comes before aTRPeriods.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBSR_fnc MSW5_VBSR_fnc(double pTpcnt, int aTRPeriods)
		{
			return indicator.MSW5_VBSR_fnc(Input, pTpcnt, aTRPeriods);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBSR_fnc MSW5_VBSR_fnc(ISeries<double> input, double pTpcnt, int aTRPeriods)
		{
			return indicator.MSW5_VBSR_fnc(input, pTpcnt, aTRPeriods);
		}
		
		/// <summary>
		/// plotBaseline is a bool here, while MSW5_VBM_Trend takes an int. Each is forwarded with
		/// its declared type.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VB_Trend MSW5_VB_Trend(int trendLookback, int trendSlow, int proximity, bool plotBaseline)
		{
			return indicator.MSW5_VB_Trend(Input, trendLookback, trendSlow, proximity, plotBaseline);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VB_Trend MSW5_VB_Trend(ISeries<double> input, int trendLookback, int trendSlow, int proximity, bool plotBaseline)
		{
			return indicator.MSW5_VB_Trend(input, trendLookback, trendSlow, proximity, plotBaseline);
		}
		
		/// <summary>
		/// length comes before devs, the reverse of Bollinger below. BollingerBand(20, 2.0) and
		/// Bollinger(2.0, 20) describe the same 20-bar, two-deviation setting, so check the order
		/// when switching between them.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TSIndicators.BollingerBand BollingerBand(int length, double devs)
		{
			return indicator.BollingerBand(Input, length, devs);
		}
 
		public NinjaTrader.NinjaScript.Indicators.TSIndicators.BollingerBand BollingerBand(ISeries<double> input, int length, double devs)
		{
			return indicator.BollingerBand(input, length, devs);
		}
		
		/// <summary>
		/// Takes no settings, so TrueRange() is TrueRange(Input).
		/// </summary>
		public TrueRange TrueRange()
		{
			return indicator.TrueRange(Input);
		}
 
		public TrueRange TrueRange(ISeries<double> input)
		{
			return indicator.TrueRange(input);
		}
		
		/// <summary>
		/// MIN(14) forwards as MIN(Input, 14).
		/// </summary>
		public MIN MIN(int period)
		{
			return indicator.MIN(Input, period);
		}
 
		public MIN MIN(ISeries<double> input, int period)
		{
			return indicator.MIN(input, period);
		}
		
		/// <summary>
		/// MAX(14) forwards as MAX(Input, 14), the same shape as MIN.
		/// </summary>
		public MAX MAX(int period)
		{
			return indicator.MAX(Input, period);
		}
 
		public MAX MAX(ISeries<double> input, int period)
		{
			return indicator.MAX(input, period);
		}
		
		/// <summary>
		/// The period is the only setting, placed after the series.
		/// </summary>
		public StdDev StdDev(int period)
		{
			return indicator.StdDev(Input, period);
		}
 
		public StdDev StdDev(ISeries<double> input, int period)
		{
			return indicator.StdDev(input, period);
		}
		
		/// <summary>
		/// numStdDev comes before period. Bollinger(2.0, 20) forwards as Bollinger(Input, 2.0, 20).
		/// </summary>
		public Bollinger Bollinger(double numStdDev, int period)
		{
			return indicator.Bollinger(Input, numStdDev, period);
		}
 
		public Bollinger Bollinger(ISeries<double> input, double numStdDev, int period)
		{
			return indicator.Bollinger(input, numStdDev, period);
		}
		
		/// <summary>
		/// SUM(10) forwards as SUM(Input, 10).
		/// </summary>
		public SUM SUM(int period)
		{
			return indicator.SUM(Input, period);
		}
 
		public SUM SUM(ISeries<double> input, int period)
		{
			return indicator.SUM(input, period);
		}
		
		/// <summary>
		/// SMA(14) forwards as SMA(Input, 14).
		/// </summary>
		public SMA SMA(int period)
		{
			return indicator.SMA(Input, period);
		}
 
		public SMA SMA(ISeries<double> input, int period)
		{
			return indicator.SMA(input, period);
		}
		
		/// <summary>
		/// EMA(14) forwards as EMA(Input, 14), the same pattern as SMA.
		/// </summary>
		public EMA EMA(int period)
		{
			return indicator.EMA(Input, period);
		}
 
		/// <summary>
		/// The explicit-input form allows chaining, for example an EMA computed over an SMA's
		/// output instead of over the column's Input.
		/// </summary>
		public EMA EMA(ISeries<double> input, int period)
		{
			return indicator.EMA(input, period);
		}
	}
}
