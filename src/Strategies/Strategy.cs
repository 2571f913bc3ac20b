/*
 * Gives a strategy indicator accessors by passing calls to one private helper indicator that the
 * strategy owns. The constructor creates that helper with the strategy as its Parent. It registers
 * the helper in the inherited NinjaScripts collection under a lock before any accessor can run.
 * Most accessors come in pairs: one takes an explicit ISeries<double> and passes it through
 * unchanged, and the other puts the strategy's current Input in its place and then takes the same
 * path. Parameters are forwarded by position with no checks or defaults, so whatever checking the
 * values get is left to the helper's own methods.
 */
namespace NinjaTrader.NinjaScript.Strategies
{
	/// <summary>
	/// Rendering behaviour is inherited from StrategyRenderBase. Apart from the constructor, the
	/// members here use only the helper field and the inherited Input.
	/// </summary>
	public class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Helper that every forwarding accessor calls into. It is assigned once in the constructor
		/// and never reassigned here, so all calls go through the same instance and its Parent link
		/// back to this strategy.
		/// </summary>
		private NinjaTrader.NinjaScript.Indicators.Indicator indicator;

		/// <summary>
		/// Instance methods cannot run before the constructor finishes, which is why the accessors
		/// can use the field without a null check.
		/// </summary>
		public Strategy()
		{
			// The lock serialises this Add against other code that locks the same NinjaScripts
			// collection. The helper is created, stored in the field and added in one expression,
			// so the field and the registered entry are the same object.
			lock (NinjaScripts)
				NinjaScripts.Add(indicator = new NinjaTrader.NinjaScript.Indicators.Indicator { Parent = this });
		}

		#region Indicator Methods

		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(System.Int32 chopIndicatorWidth, System.Int32 neutralBars, System.Int32 period, System.Int32 periodEma, System.Int32 periodLinReg, System.Int32 periodTurbo, System.Int32 sideWinderLimit0, System.Int32 sideWinderLimit1, System.Int32 sideWinderWidth)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(ISeries<double> input, System.Int32 chopIndicatorWidth, System.Int32 neutralBars, System.Int32 period, System.Int32 periodEma, System.Int32 periodLinReg, System.Int32 periodTurbo, System.Int32 sideWinderLimit0, System.Int32 sideWinderLimit1, System.Int32 sideWinderWidth)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, System.Int32 width)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, System.Int32 width)
		{
			// Forwards the caller's series, then priorDayHlc and width, in their declared order.
			return indicator.WoodiesPivots(input, priorDayHlc, width);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(System.Int32 jawPeriod, System.Int32 teethPeriod, System.Int32 lipsPeriod, System.Int32 jawOffset, System.Int32 teethOffset, System.Int32 lipsOffset)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(ISeries<double> input, System.Int32 jawPeriod, System.Int32 teethPeriod, System.Int32 lipsPeriod, System.Int32 jawOffset, System.Int32 teethOffset, System.Int32 lipsOffset)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			// Only the series is passed, so the result depends entirely on which series the caller
			// supplies.
			return indicator.WisemanAwesomeOscillator(input);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(System.Int32 strength, System.Int32 triangleOffset)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(ISeries<double> input, System.Int32 strength, System.Int32 triangleOffset)
		{
			// strength and triangleOffset are both Int32 and are passed in declared order.
			// Swapping them here would still compile but would change the helper's configuration.
			return indicator.WisemanFractal(input, strength, triangleOffset);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, System.Int32 sizeFilter)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, System.Int32 sizeFilter)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, System.Int32 maxRange, System.Int32 minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, System.Int32 depthMargin, System.Boolean extendLastKnown, System.Boolean showBidAskLine)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, System.Int32 maxRange, System.Int32 minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, System.Int32 depthMargin, System.Boolean extendLastKnown, System.Boolean showBidAskLine)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, System.Double sD1Multiplier, System.Double sD2Multiplier, System.Double sD3Multiplier)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, System.Double sD1Multiplier, System.Double sD2Multiplier, System.Double sD3Multiplier)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, System.Int32 minimumVolumeForMarker, System.Int32 maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, System.Boolean hoverValues)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, System.Int32 minimumVolumeForMarker, System.Int32 maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, System.Boolean hoverValues)
		{
			return null;
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_ATR MSW5_ATR(System.Int32 pDS)
		{
			// Uses the strategy's Input as the series, so MSW5_ATR(14) is exactly
			// indicator.MSW5_ATR(Input, 14). Input is read at call time, not captured when the
			// strategy is built.
			return indicator.MSW5_ATR(Input, pDS);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_ATR MSW5_ATR(ISeries<double> input, System.Int32 pDS)
		{
			// Explicit-series form, so a strategy can build the indicator on any ISeries<double>
			// it holds instead of its primary input.
			return indicator.MSW5_ATR(input, pDS);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_ATR_WS_NormC MSW5_ATR_WS_NormC(System.Int32 pDS)
		{
			// Uses Input in the same way as MSW5_ATR. The two share the pDS parameter name but
			// call separate helper methods with separate return types.
			return indicator.MSW5_ATR_WS_NormC(Input, pDS);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_ATR_WS_NormC MSW5_ATR_WS_NormC(ISeries<double> input, System.Int32 pDS)
		{
			return indicator.MSW5_ATR_WS_NormC(input, pDS);
		}

		/// <summary>
		/// MSW5_Cycles has no parameters besides the series, so this overload is exactly
		/// MSW5_Cycles(Input).
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Cycles MSW5_Cycles()
		{
			return indicator.MSW5_Cycles(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Cycles MSW5_Cycles(ISeries<double> input)
		{
			return indicator.MSW5_Cycles(input);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBands MSW5_NBands(System.Int32 lR_periods, System.Int32 aTR_periods, System.Int32 lR_smoothing, System.Double stdevs, System.Int32 sDaverage, System.Int32 regression_tgt, System.Int32 show_ATRzone, System.Int32 aTRzone_periods)
		{
			// Eight settings follow Input in declared order. stdevs is the only Double and the
			// rest are Int32, so putting two of the integers in the wrong order would still
			// compile.
			return indicator.MSW5_NBands(Input, lR_periods, aTR_periods, lR_smoothing, stdevs, sDaverage, regression_tgt, show_ATRzone, aTRzone_periods);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBands MSW5_NBands(ISeries<double> input, System.Int32 lR_periods, System.Int32 aTR_periods, System.Int32 lR_smoothing, System.Double stdevs, System.Int32 sDaverage, System.Int32 regression_tgt, System.Int32 show_ATRzone, System.Int32 aTRzone_periods)
		{
			return indicator.MSW5_NBands(input, lR_periods, aTR_periods, lR_smoothing, stdevs, sDaverage, regression_tgt, show_ATRzone, aTRzone_periods);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBL_fnc MSW5_NBL_fnc(System.Int32 pds1, System.Int32 pds2, System.Int32 pds3, System.Double pds4, System.Int32 pds5, System.Int32 pds6)
		{
			// pds4 is the one Double among the six values. MSW5_NBU_fnc below takes an identical
			// parameter list, so if either helper's signature changes, its forwarders need
			// matching edits.
			return indicator.MSW5_NBL_fnc(Input, pds1, pds2, pds3, pds4, pds5, pds6);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBL_fnc MSW5_NBL_fnc(ISeries<double> input, System.Int32 pds1, System.Int32 pds2, System.Int32 pds3, System.Double pds4, System.Int32 pds5, System.Int32 pds6)
		{
			return indicator.MSW5_NBL_fnc(input, pds1, pds2, pds3, pds4, pds5, pds6);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBU_fnc MSW5_NBU_fnc(System.Int32 pds1, System.Int32 pds2, System.Int32 pds3, System.Double pds4, System.Int32 pds5, System.Int32 pds6)
		{
			// Forwards the same six values in the same order as MSW5_NBL_fnc; the only difference
			// is which helper method and return type are used.
			return indicator.MSW5_NBU_fnc(Input, pds1, pds2, pds3, pds4, pds5, pds6);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_NBU_fnc MSW5_NBU_fnc(ISeries<double> input, System.Int32 pds1, System.Int32 pds2, System.Int32 pds3, System.Double pds4, System.Int32 pds5, System.Int32 pds6)
		{
			return indicator.MSW5_NBU_fnc(input, pds1, pds2, pds3, pds4, pds5, pds6);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Peak MSW5_Peak(System.Double pctMinChange, System.Int32 nth)
		{
			// pctMinChange comes before nth. MSW5_PeakBarsAgo takes the same pair and forwards it
			// the same way, with only the helper method and return type changed.
			return indicator.MSW5_Peak(Input, pctMinChange, nth);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Peak MSW5_Peak(ISeries<double> input, System.Double pctMinChange, System.Int32 nth)
		{
			return indicator.MSW5_Peak(input, pctMinChange, nth);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_PeakBarsAgo MSW5_PeakBarsAgo(System.Double pctMinChange, System.Int32 nth)
		{
			// Same pctMinChange and nth forwarding as MSW5_Peak, with Input filling the series
			// slot.
			return indicator.MSW5_PeakBarsAgo(Input, pctMinChange, nth);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_PeakBarsAgo MSW5_PeakBarsAgo(ISeries<double> input, System.Double pctMinChange, System.Int32 nth)
		{
			return indicator.MSW5_PeakBarsAgo(input, pctMinChange, nth);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_PT_PCT MSW5_PT_PCT(System.Double pCTMinChange)
		{
			// The parameter here is spelled pCTMinChange, not pctMinChange as in the peak and
			// trough accessors, so callers using named arguments must use this spelling.
			return indicator.MSW5_PT_PCT(Input, pCTMinChange);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_PT_PCT MSW5_PT_PCT(ISeries<double> input, System.Double pCTMinChange)
		{
			return indicator.MSW5_PT_PCT(input, pCTMinChange);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_RRR MSW5_RRR(System.Int32 aTRPeriods1, System.Int32 aTRPeriods2, System.Int32 pricePeriods, System.Int32 rewardAlerts, System.Int32 riskAlerts, System.Double rewardAboveAlertSetting, System.Int32 rewardBelowAlertSetting, System.Double riskAboveAlertSetting, System.Double riskBelowAlertSetting)
		{
			// Nine settings follow Input in declared order. Only MSW5_VBM has a longer list in
			// this group, so a signature change here must be carried into both overloads and both
			// calls.
			return indicator.MSW5_RRR(Input, aTRPeriods1, aTRPeriods2, pricePeriods, rewardAlerts, riskAlerts, rewardAboveAlertSetting, rewardBelowAlertSetting, riskAboveAlertSetting, riskBelowAlertSetting);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_RRR MSW5_RRR(ISeries<double> input, System.Int32 aTRPeriods1, System.Int32 aTRPeriods2, System.Int32 pricePeriods, System.Int32 rewardAlerts, System.Int32 riskAlerts, System.Double rewardAboveAlertSetting, System.Int32 rewardBelowAlertSetting, System.Double riskAboveAlertSetting, System.Double riskBelowAlertSetting)
		{
			return indicator.MSW5_RRR(input, aTRPeriods1, aTRPeriods2, pricePeriods, rewardAlerts, riskAlerts, rewardAboveAlertSetting, rewardBelowAlertSetting, riskAboveAlertSetting, riskBelowAlertSetting);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_RRR_fnc MSW5_RRR_fnc(System.Double pTpcnt, System.Int32 aTRPeriods1, System.Int32 aTRPeriods2, System.Int32 pricePds)
		{
			// pTpcnt comes first, then the two aTRPeriods values, then pricePds.
			// MSW5_SR_Valid_Signal and MSW5_VBSR_fnc also start with pTpcnt.
			return indicator.MSW5_RRR_fnc(Input, pTpcnt, aTRPeriods1, aTRPeriods2, pricePds);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_RRR_fnc MSW5_RRR_fnc(ISeries<double> input, System.Double pTpcnt, System.Int32 aTRPeriods1, System.Int32 aTRPeriods2, System.Int32 pricePds)
		{
			return indicator.MSW5_RRR_fnc(input, pTpcnt, aTRPeriods1, aTRPeriods2, pricePds);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_SR_Signal MSW5_SR_Signal(System.Int32 proximity)
		{
			// A single Int32 proximity follows Input. MSW5_SR_Valid_Signal puts pTpcnt in front of
			// proximity, so changing a call from one to the other needs an extra argument, not
			// just a new name.
			return indicator.MSW5_SR_Signal(Input, proximity);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_SR_Signal MSW5_SR_Signal(ISeries<double> input, System.Int32 proximity)
		{
			return indicator.MSW5_SR_Signal(input, proximity);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_SR_Valid_Signal MSW5_SR_Valid_Signal(System.Double pTpcnt, System.Int32 proximity)
		{
			// pTpcnt then proximity, passed in the declared order after the series.
			return indicator.MSW5_SR_Valid_Signal(Input, pTpcnt, proximity);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_SR_Valid_Signal MSW5_SR_Valid_Signal(ISeries<double> input, System.Double pTpcnt, System.Int32 proximity)
		{
			return indicator.MSW5_SR_Valid_Signal(input, pTpcnt, proximity);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_StDevB MSW5_StDevB(System.Int32 length, System.Double numDevs)
		{
			// length comes before numDevs. BollingerBand uses the same length-then-devs order, but
			// Bollinger puts the deviation count first.
			return indicator.MSW5_StDevB(Input, length, numDevs);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_StDevB MSW5_StDevB(ISeries<double> input, System.Int32 length, System.Double numDevs)
		{
			return indicator.MSW5_StDevB(input, length, numDevs);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Trough MSW5_Trough(System.Double pctMinChange, System.Int32 nth)
		{
			// The trough pair copies the peak pair exactly: the same pctMinChange and nth values
			// in the same order, sent to a different helper method.
			return indicator.MSW5_Trough(Input, pctMinChange, nth);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_Trough MSW5_Trough(ISeries<double> input, System.Double pctMinChange, System.Int32 nth)
		{
			return indicator.MSW5_Trough(input, pctMinChange, nth);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_TroughBarsAgo MSW5_TroughBarsAgo(System.Double pctMinChange, System.Int32 nth)
		{
			// Same forwarding as MSW5_PeakBarsAgo, but calling the trough helper.
			return indicator.MSW5_TroughBarsAgo(Input, pctMinChange, nth);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_TroughBarsAgo MSW5_TroughBarsAgo(ISeries<double> input, System.Double pctMinChange, System.Int32 nth)
		{
			return indicator.MSW5_TroughBarsAgo(input, pctMinChange, nth);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM MSW5_VBM(System.Int32 adaptive, System.Int32 lookback, System.Int32 smoothing, System.Double stDevs, System.Int32 sDMean, System.Int32 plotOS, System.Int32 plotOB, System.Int32 plotBaseline, System.Int32 plotOSPeks, System.Int32 plotOBPeaks, System.Int32 plotOSTroughs, System.Int32 plotOBTroughs, NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM.HistogramPlot histogramToPlot, System.Int32 numBins, System.Single opacity, NinjaTrader.Gui.Stroke outline)
		{
			// Sixteen values follow Input, among them the nested MSW5_VBM.HistogramPlot value, a
			// Single opacity and a Stroke outline. They are passed in declared order, so adding a
			// setting means updating both overloads and both calls.
			return indicator.MSW5_VBM(Input, adaptive, lookback, smoothing, stDevs, sDMean, plotOS, plotOB, plotBaseline, plotOSPeks, plotOBPeaks, plotOSTroughs, plotOBTroughs, histogramToPlot, numBins, opacity, outline);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM MSW5_VBM(ISeries<double> input, System.Int32 adaptive, System.Int32 lookback, System.Int32 smoothing, System.Double stDevs, System.Int32 sDMean, System.Int32 plotOS, System.Int32 plotOB, System.Int32 plotBaseline, System.Int32 plotOSPeks, System.Int32 plotOBPeaks, System.Int32 plotOSTroughs, System.Int32 plotOBTroughs, NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM.HistogramPlot histogramToPlot, System.Int32 numBins, System.Single opacity, NinjaTrader.Gui.Stroke outline)
		{
			// Same as the Input form except for the first argument. plotOSPeks is forwarded under
			// that exact spelling, which is also the name callers must use for named arguments.
			return indicator.MSW5_VBM(input, adaptive, lookback, smoothing, stDevs, sDMean, plotOS, plotOB, plotBaseline, plotOSPeks, plotOBPeaks, plotOSTroughs, plotOBTroughs, histogramToPlot, numBins, opacity, outline);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_fnc MSW5_VBMob_fnc(System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double pds3, System.Int32 pds4)
		{
			// Forwards adaptive, pds1, pds2, the Double pds3 and pds4. MSW5_VBMos_fnc has the same
			// list, while the Peaks and Troughs accessors name the last two stDevs and sDMean.
			return indicator.MSW5_VBMob_fnc(Input, adaptive, pds1, pds2, pds3, pds4);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_fnc MSW5_VBMob_fnc(ISeries<double> input, System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double pds3, System.Int32 pds4)
		{
			return indicator.MSW5_VBMob_fnc(input, adaptive, pds1, pds2, pds3, pds4);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_Peaks MSW5_VBMob_Peaks(System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double stDevs, System.Int32 sDMean)
		{
			// All four Peaks and Troughs accessors, in both the ob and os forms, share one
			// parameter list, so a call can switch between them by name alone.
			return indicator.MSW5_VBMob_Peaks(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_Peaks MSW5_VBMob_Peaks(ISeries<double> input, System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double stDevs, System.Int32 sDMean)
		{
			return indicator.MSW5_VBMob_Peaks(input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_Troughs MSW5_VBMob_Troughs(System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double stDevs, System.Int32 sDMean)
		{
			return indicator.MSW5_VBMob_Troughs(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMob_Troughs MSW5_VBMob_Troughs(ISeries<double> input, System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double stDevs, System.Int32 sDMean)
		{
			return indicator.MSW5_VBMob_Troughs(input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_fnc MSW5_VBMos_fnc(System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double pds3, System.Int32 pds4)
		{
			// Same five values as MSW5_VBMob_fnc, forwarded in the same order to the os helper.
			return indicator.MSW5_VBMos_fnc(Input, adaptive, pds1, pds2, pds3, pds4);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_fnc MSW5_VBMos_fnc(ISeries<double> input, System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double pds3, System.Int32 pds4)
		{
			return indicator.MSW5_VBMos_fnc(input, adaptive, pds1, pds2, pds3, pds4);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_Peaks MSW5_VBMos_Peaks(System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double stDevs, System.Int32 sDMean)
		{
			return indicator.MSW5_VBMos_Peaks(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_Peaks MSW5_VBMos_Peaks(ISeries<double> input, System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double stDevs, System.Int32 sDMean)
		{
			return indicator.MSW5_VBMos_Peaks(input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_Troughs MSW5_VBMos_Troughs(System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double stDevs, System.Int32 sDMean)
		{
			return indicator.MSW5_VBMos_Troughs(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBMos_Troughs MSW5_VBMos_Troughs(ISeries<double> input, System.Int32 adaptive, System.Int32 pds1, System.Int32 pds2, System.Double stDevs, System.Int32 sDMean)
		{
			return indicator.MSW5_VBMos_Troughs(input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM_Trend MSW5_VBM_Trend(System.Int32 lookback, System.Int32 smoothing, System.Double stDevs, System.Int32 sDMean, System.Int32 plotBaseline)
		{
			// There is no adaptive parameter here, and plotBaseline is an Int32. MSW5_VB_Trend
			// further down takes its plotBaseline as a Boolean.
			return indicator.MSW5_VBM_Trend(Input, lookback, smoothing, stDevs, sDMean, plotBaseline);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM_Trend MSW5_VBM_Trend(ISeries<double> input, System.Int32 lookback, System.Int32 smoothing, System.Double stDevs, System.Int32 sDMean, System.Int32 plotBaseline)
		{
			return indicator.MSW5_VBM_Trend(input, lookback, smoothing, stDevs, sDMean, plotBaseline);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM_Trend_fnc MSW5_VBM_Trend_fnc(System.Int32 lookback, System.Int32 smoothing, System.Double stDevs, System.Int32 sDMean)
		{
			// Same values as MSW5_VBM_Trend minus plotBaseline, so the two take four and five
			// settings respectively.
			return indicator.MSW5_VBM_Trend_fnc(Input, lookback, smoothing, stDevs, sDMean);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBM_Trend_fnc MSW5_VBM_Trend_fnc(ISeries<double> input, System.Int32 lookback, System.Int32 smoothing, System.Double stDevs, System.Int32 sDMean)
		{
			return indicator.MSW5_VBM_Trend_fnc(input, lookback, smoothing, stDevs, sDMean);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBSR MSW5_VBSR(System.Int32 pricePds, System.Int32 aTRPeriods, System.Int32 plotSRLines)
		{
			// pricePds, then aTRPeriods, then plotSRLines, all Int32 and passed in declared order.
			return indicator.MSW5_VBSR(Input, pricePds, aTRPeriods, plotSRLines);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBSR MSW5_VBSR(ISeries<double> input, System.Int32 pricePds, System.Int32 aTRPeriods, System.Int32 plotSRLines)
		{
			return indicator.MSW5_VBSR(input, pricePds, aTRPeriods, plotSRLines);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBSR_fnc MSW5_VBSR_fnc(System.Double pTpcnt, System.Int32 aTRPeriods)
		{
			// pTpcnt, then aTRPeriods. This is the shortest pTpcnt-led list in the group.
			return indicator.MSW5_VBSR_fnc(Input, pTpcnt, aTRPeriods);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VBSR_fnc MSW5_VBSR_fnc(ISeries<double> input, System.Double pTpcnt, System.Int32 aTRPeriods)
		{
			return indicator.MSW5_VBSR_fnc(input, pTpcnt, aTRPeriods);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VB_Trend MSW5_VB_Trend(System.Int32 trendLookback, System.Int32 trendSlow, System.Int32 proximity, System.Boolean plotBaseline)
		{
			// trendLookback, trendSlow, proximity and then a Boolean plotBaseline. A true or false
			// argument here will not bind to the Int32 plotBaseline of MSW5_VBM_Trend.
			return indicator.MSW5_VB_Trend(Input, trendLookback, trendSlow, proximity, plotBaseline);
		}

		public NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators.MSW5_VB_Trend MSW5_VB_Trend(ISeries<double> input, System.Int32 trendLookback, System.Int32 trendSlow, System.Int32 proximity, System.Boolean plotBaseline)
		{
			return indicator.MSW5_VB_Trend(input, trendLookback, trendSlow, proximity, plotBaseline);
		}

		public NinjaTrader.NinjaScript.Indicators.TSIndicators.BollingerBand BollingerBand(System.Int32 length, System.Double devs)
		{
			// This BollingerBand is the type in the TSIndicators namespace, separate from
			// Bollinger below. length comes before devs, so BollingerBand(20, 2) forwards as
			// indicator.BollingerBand(Input, 20, 2).
			return indicator.BollingerBand(Input, length, devs);
		}

		public NinjaTrader.NinjaScript.Indicators.TSIndicators.BollingerBand BollingerBand(ISeries<double> input, System.Int32 length, System.Double devs)
		{
			return indicator.BollingerBand(input, length, devs);
		}

		public NinjaTrader.NinjaScript.Indicators.TrueRange TrueRange()
		{
			// TrueRange takes no settings, so this forwards just Input.
			return indicator.TrueRange(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.TrueRange TrueRange(ISeries<double> input)
		{
			return indicator.TrueRange(input);
		}

		public NinjaTrader.NinjaScript.Indicators.MIN MIN(int period)
		{
			// MIN, MAX, StdDev, SUM, SMA and EMA share one shape: an int period after the series,
			// with the no-series form filling in Input. For example, MIN(10) becomes
			// indicator.MIN(Input, 10).
			return indicator.MIN(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MIN MIN(ISeries<double> input, int period)
		{
			return indicator.MIN(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MAX MAX(int period)
		{
			return indicator.MAX(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MAX MAX(ISeries<double> input, int period)
		{
			return indicator.MAX(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.StdDev StdDev(int period)
		{
			// The period is forwarded unchanged, so StdDev(20) becomes indicator.StdDev(Input,
			// 20).
			return indicator.StdDev(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.StdDev StdDev(ISeries<double> input, int period)
		{
			return indicator.StdDev(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.Bollinger Bollinger(double numStdDev, int period)
		{
			// numStdDev comes before period, the reverse of BollingerBand. Bollinger(2, 20)
			// forwards as indicator.Bollinger(Input, 2, 20), with the 2 widened to double.
			return indicator.Bollinger(Input, numStdDev, period);
		}

		public NinjaTrader.NinjaScript.Indicators.Bollinger Bollinger(ISeries<double> input, double numStdDev, int period)
		{
			return indicator.Bollinger(input, numStdDev, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SUM SUM(int period)
		{
			// SUM(5) becomes indicator.SUM(Input, 5). The period is passed with no range check
			// here.
			return indicator.SUM(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SUM SUM(ISeries<double> input, int period)
		{
			return indicator.SUM(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SMA SMA(int period)
		{
			// SMA(20) becomes indicator.SMA(Input, 20).
			return indicator.SMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SMA SMA(ISeries<double> input, int period)
		{
			return indicator.SMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.EMA EMA(int period)
		{
			// EMA follows the same Input-filling rule as SMA, so EMA(20) and EMA(Input, 20) make
			// the same helper call.
			return indicator.EMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.EMA EMA(ISeries<double> input, int period)
		{
			// Passes the caller's series straight to the helper, as every explicit-series overload
			// in this file does.
			return indicator.EMA(input, period);
		}

		#endregion
	}
}
