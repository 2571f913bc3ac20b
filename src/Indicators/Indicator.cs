/*
 * Gives every indicator factory methods that reuse a child indicator instead of building a second
 * one. Each indicator type has a pair of methods. The short overload passes the calling
 * indicator's own Input to the long one. The long one asks Cached for an instance in that type's
 * array that sits on the same input series and has equal parameters. Only when nothing matches
 * does it build a new instance with the parameters set and hand it, with the array by ref, to
 * CacheIndicator. The arrays are instance fields, so each calling indicator searches only its own
 * arrays, and they start out null.
 */
#region Using declarations
using System;
using System.Linq;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// The base class of every indicator, with the factory methods of the project's indicators
	/// (the code NinjaTrader generates): the same parameters and input give the same instance.
	/// </summary>
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// One array per indicator type, so a lookup scans only instances of that type. Only
		/// CacheIndicator receives these fields by ref here, so a field stays null until that call
		/// assigns it, and Cached treats null as an empty cache.
		/// </summary>
		private MSW5_ATR[] cacheMSW5_ATR;
		private MSW5_ATR_WS_NormC[] cacheMSW5_ATR_WS_NormC;
		private MSW5_Cycles[] cacheMSW5_Cycles;
		private MSW5_NBands[] cacheMSW5_NBands;
		private MSW5_NBL_fnc[] cacheMSW5_NBL_fnc;
		private MSW5_NBU_fnc[] cacheMSW5_NBU_fnc;
		private MSW5_Peak[] cacheMSW5_Peak;
		private MSW5_PeakBarsAgo[] cacheMSW5_PeakBarsAgo;
		private MSW5_PT_PCT[] cacheMSW5_PT_PCT;
		private MSW5_RRR[] cacheMSW5_RRR;
		private MSW5_RRR_fnc[] cacheMSW5_RRR_fnc;
		private MSW5_SR_Signal[] cacheMSW5_SR_Signal;
		private MSW5_SR_Valid_Signal[] cacheMSW5_SR_Valid_Signal;
		private MSW5_StDevB[] cacheMSW5_StDevB;
		private MSW5_Trough[] cacheMSW5_Trough;
		private MSW5_TroughBarsAgo[] cacheMSW5_TroughBarsAgo;
		private MSW5_VBM[] cacheMSW5_VBM;
		private MSW5_VBMob_fnc[] cacheMSW5_VBMob_fnc;
		private MSW5_VBMob_Peaks[] cacheMSW5_VBMob_Peaks;
		private MSW5_VBMob_Troughs[] cacheMSW5_VBMob_Troughs;
		private MSW5_VBMos_fnc[] cacheMSW5_VBMos_fnc;
		private MSW5_VBMos_Peaks[] cacheMSW5_VBMos_Peaks;
		private MSW5_VBMos_Troughs[] cacheMSW5_VBMos_Troughs;
		private MSW5_VBM_Trend[] cacheMSW5_VBM_Trend;
		private MSW5_VBM_Trend_fnc[] cacheMSW5_VBM_Trend_fnc;
		private MSW5_VBSR[] cacheMSW5_VBSR;
		private MSW5_VBSR_fnc[] cacheMSW5_VBSR_fnc;
		private MSW5_VB_Trend[] cacheMSW5_VB_Trend;
		/// <summary>
		/// Qualified with TSIndicators because only the TaldaRexIndicators namespace is imported;
		/// the name resolves inside the enclosing NinjaTrader.NinjaScript.Indicators namespace.
		/// </summary>
		private TSIndicators.BollingerBand[] cacheBollingerBand;

		/// <summary>
		/// Matches only an instance whose Input is the very same series object (== on an interface
		/// type compares references) and whose properties pass sameParameters. Two instances on
		/// different series objects that hold equal numbers never match. Returns null when the
		/// array is null or nothing matches, and that null makes the ?? in each factory build a new
		/// instance.
		/// </summary>
		private static T Cached<T>(T[] cache, ISeries<double> input, Func<T, bool> sameParameters) where T : Indicator
		{
			// FirstOrDefault stops at the first match, so if the array held two equal entries,
			// only the earlier one would ever be returned.
			return cache == null ? null : cache.FirstOrDefault(i => i.Input == input && sameParameters(i));
		}

		/// <summary>
		/// Keys the cache on this indicator's own Input. A child made from price and one made on
		/// another indicator's series, as MSW5_VBSR_fnc does with its bands, therefore land in
		/// different entries.
		/// </summary>
		public MSW5_ATR MSW5_ATR(int pDS)
		{
			return MSW5_ATR(Input, pDS);
		}

		public MSW5_ATR MSW5_ATR(ISeries<double> input, int pDS)
		{
			// PDS is compared exactly: calling MSW5_ATR(14) twice returns one instance, while
			// MSW5_ATR(14) and MSW5_ATR(20) give two instances in the same array.
			return Cached(cacheMSW5_ATR, input, i => i.PDS == pDS) ?? CacheIndicator(new MSW5_ATR(){ PDS = pDS }, input, ref cacheMSW5_ATR);
		}

		public MSW5_ATR_WS_NormC MSW5_ATR_WS_NormC(int pDS)
		{
			return MSW5_ATR_WS_NormC(Input, pDS);
		}

		public MSW5_ATR_WS_NormC MSW5_ATR_WS_NormC(ISeries<double> input, int pDS)
		{
			// Has its own array, so it never shares an instance with MSW5_ATR, even for the same
			// PDS and input.
			return Cached(cacheMSW5_ATR_WS_NormC, input, i => i.PDS == pDS) ?? CacheIndicator(new MSW5_ATR_WS_NormC(){ PDS = pDS }, input, ref cacheMSW5_ATR_WS_NormC);
		}

		public MSW5_Cycles MSW5_Cycles()
		{
			return MSW5_Cycles(Input);
		}

		public MSW5_Cycles MSW5_Cycles(ISeries<double> input)
		{
			// The predicate is always true because the factory takes no parameters, so the first
			// instance on the same input is reused for every call.
			return Cached(cacheMSW5_Cycles, input, i => true) ?? CacheIndicator(new MSW5_Cycles(), input, ref cacheMSW5_Cycles);
		}

		public MSW5_NBands MSW5_NBands(int lR_periods, int aTR_periods, int lR_smoothing, double stdevs, int sDaverage, int regression_tgt, int show_ATRzone, int aTRzone_periods)
		{
			return MSW5_NBands(Input, lR_periods, aTR_periods, lR_smoothing, stdevs, sDaverage, regression_tgt, show_ATRzone, aTRzone_periods);
		}

		public MSW5_NBands MSW5_NBands(ISeries<double> input, int lR_periods, int aTR_periods, int lR_smoothing, double stdevs, int sDaverage, int regression_tgt, int show_ATRzone, int aTRzone_periods)
		{
			// All eight parameters must match. Stdevs is a double compared with ==, so 0.3 and 0.1
			// + 0.2, which differ in the last bit, give two separate instances.
			return Cached(cacheMSW5_NBands, input, i => i.LR_periods == lR_periods && i.ATR_periods == aTR_periods && i.LR_smoothing == lR_smoothing && i.Stdevs == stdevs && i.SDaverage == sDaverage && i.Regression_tgt == regression_tgt && i.Show_ATRzone == show_ATRzone && i.ATRzone_periods == aTRzone_periods) ?? CacheIndicator(new MSW5_NBands(){ LR_periods = lR_periods, ATR_periods = aTR_periods, LR_smoothing = lR_smoothing, Stdevs = stdevs, SDaverage = sDaverage, Regression_tgt = regression_tgt, Show_ATRzone = show_ATRzone, ATRzone_periods = aTRzone_periods }, input, ref cacheMSW5_NBands);
		}

		public MSW5_NBL_fnc MSW5_NBL_fnc(int pds1, int pds2, int pds3, double pds4, int pds5, int pds6)
		{
			return MSW5_NBL_fnc(Input, pds1, pds2, pds3, pds4, pds5, pds6);
		}

		public MSW5_NBL_fnc MSW5_NBL_fnc(ISeries<double> input, int pds1, int pds2, int pds3, double pds4, int pds5, int pds6)
		{
			// MSW5_VBSR_fnc asks for (14, 14, 2, 2.0, 20, 0) both here and from MSW5_NBU_fnc. Each
			// type still keeps its own entry, because the two arrays are separate.
			return Cached(cacheMSW5_NBL_fnc, input, i => i.Pds1 == pds1 && i.Pds2 == pds2 && i.Pds3 == pds3 && i.Pds4 == pds4 && i.Pds5 == pds5 && i.Pds6 == pds6) ?? CacheIndicator(new MSW5_NBL_fnc(){ Pds1 = pds1, Pds2 = pds2, Pds3 = pds3, Pds4 = pds4, Pds5 = pds5, Pds6 = pds6 }, input, ref cacheMSW5_NBL_fnc);
		}

		public MSW5_NBU_fnc MSW5_NBU_fnc(int pds1, int pds2, int pds3, double pds4, int pds5, int pds6)
		{
			return MSW5_NBU_fnc(Input, pds1, pds2, pds3, pds4, pds5, pds6);
		}

		public MSW5_NBU_fnc MSW5_NBU_fnc(ISeries<double> input, int pds1, int pds2, int pds3, double pds4, int pds5, int pds6)
		{
			return Cached(cacheMSW5_NBU_fnc, input, i => i.Pds1 == pds1 && i.Pds2 == pds2 && i.Pds3 == pds3 && i.Pds4 == pds4 && i.Pds5 == pds5 && i.Pds6 == pds6) ?? CacheIndicator(new MSW5_NBU_fnc(){ Pds1 = pds1, Pds2 = pds2, Pds3 = pds3, Pds4 = pds4, Pds5 = pds5, Pds6 = pds6 }, input, ref cacheMSW5_NBU_fnc);
		}

		public MSW5_Peak MSW5_Peak(double pctMinChange, int nth)
		{
			return MSW5_Peak(Input, pctMinChange, nth);
		}

		public MSW5_Peak MSW5_Peak(ISeries<double> input, double pctMinChange, int nth)
		{
			// Nth is part of the key, so two peaks with the same PctMinChange but a different Nth
			// are separate instances.
			return Cached(cacheMSW5_Peak, input, i => i.PctMinChange == pctMinChange && i.Nth == nth) ?? CacheIndicator(new MSW5_Peak(){ PctMinChange = pctMinChange, Nth = nth }, input, ref cacheMSW5_Peak);
		}

		public MSW5_PeakBarsAgo MSW5_PeakBarsAgo(double pctMinChange, int nth)
		{
			return MSW5_PeakBarsAgo(Input, pctMinChange, nth);
		}

		public MSW5_PeakBarsAgo MSW5_PeakBarsAgo(ISeries<double> input, double pctMinChange, int nth)
		{
			// The comparison reads each instance's current PctMinChange, not the value it was
			// built with. MSW5_VBSR_fnc calls this with each band as input, so the upper and lower
			// bands get distinct finders even when the numbers are equal.
			return Cached(cacheMSW5_PeakBarsAgo, input, i => i.PctMinChange == pctMinChange && i.Nth == nth) ?? CacheIndicator(new MSW5_PeakBarsAgo(){ PctMinChange = pctMinChange, Nth = nth }, input, ref cacheMSW5_PeakBarsAgo);
		}

		public MSW5_PT_PCT MSW5_PT_PCT(double pCTMinChange)
		{
			return MSW5_PT_PCT(Input, pCTMinChange);
		}

		public MSW5_PT_PCT MSW5_PT_PCT(ISeries<double> input, double pCTMinChange)
		{
			// The only key besides the input is the single percentage, compared exactly.
			return Cached(cacheMSW5_PT_PCT, input, i => i.PCTMinChange == pCTMinChange) ?? CacheIndicator(new MSW5_PT_PCT(){ PCTMinChange = pCTMinChange }, input, ref cacheMSW5_PT_PCT);
		}

		public MSW5_RRR MSW5_RRR(int aTRPeriods1, int aTRPeriods2, int pricePeriods, int rewardAlerts, int riskAlerts, double rewardAboveAlertSetting, int rewardBelowAlertSetting, double riskAboveAlertSetting, double riskBelowAlertSetting)
		{
			return MSW5_RRR(Input, aTRPeriods1, aTRPeriods2, pricePeriods, rewardAlerts, riskAlerts, rewardAboveAlertSetting, rewardBelowAlertSetting, riskAboveAlertSetting, riskBelowAlertSetting);
		}

		public MSW5_RRR MSW5_RRR(ISeries<double> input, int aTRPeriods1, int aTRPeriods2, int pricePeriods, int rewardAlerts, int riskAlerts, double rewardAboveAlertSetting, int rewardBelowAlertSetting, double riskAboveAlertSetting, double riskBelowAlertSetting)
		{
			// All nine settings are in the key, including the alert ones, so two callers that
			// differ only in an alert setting get separate instances.
			return Cached(cacheMSW5_RRR, input, i => i.ATRPeriods1 == aTRPeriods1 && i.ATRPeriods2 == aTRPeriods2 && i.PricePeriods == pricePeriods && i.RewardAlerts == rewardAlerts && i.RiskAlerts == riskAlerts && i.RewardAboveAlertSetting == rewardAboveAlertSetting && i.RewardBelowAlertSetting == rewardBelowAlertSetting && i.RiskAboveAlertSetting == riskAboveAlertSetting && i.RiskBelowAlertSetting == riskBelowAlertSetting) ?? CacheIndicator(new MSW5_RRR(){ ATRPeriods1 = aTRPeriods1, ATRPeriods2 = aTRPeriods2, PricePeriods = pricePeriods, RewardAlerts = rewardAlerts, RiskAlerts = riskAlerts, RewardAboveAlertSetting = rewardAboveAlertSetting, RewardBelowAlertSetting = rewardBelowAlertSetting, RiskAboveAlertSetting = riskAboveAlertSetting, RiskBelowAlertSetting = riskBelowAlertSetting }, input, ref cacheMSW5_RRR);
		}

		public MSW5_RRR_fnc MSW5_RRR_fnc(double pTpcnt, int aTRPeriods1, int aTRPeriods2, int pricePds)
		{
			return MSW5_RRR_fnc(Input, pTpcnt, aTRPeriods1, aTRPeriods2, pricePds);
		}

		public MSW5_RRR_fnc MSW5_RRR_fnc(ISeries<double> input, double pTpcnt, int aTRPeriods1, int aTRPeriods2, int pricePds)
		{
			// PTpcnt and the three period counts must all match. A caller that changes only
			// pricePds gets a new instance rather than the one made for another price window.
			return Cached(cacheMSW5_RRR_fnc, input, i => i.PTpcnt == pTpcnt && i.ATRPeriods1 == aTRPeriods1 && i.ATRPeriods2 == aTRPeriods2 && i.PricePds == pricePds) ?? CacheIndicator(new MSW5_RRR_fnc(){ PTpcnt = pTpcnt, ATRPeriods1 = aTRPeriods1, ATRPeriods2 = aTRPeriods2, PricePds = pricePds }, input, ref cacheMSW5_RRR_fnc);
		}

		public MSW5_SR_Signal MSW5_SR_Signal(int proximity)
		{
			return MSW5_SR_Signal(Input, proximity);
		}

		public MSW5_SR_Signal MSW5_SR_Signal(ISeries<double> input, int proximity)
		{
			// Proximity alone keys the entry, so every caller with the same proximity on the same
			// input shares one instance.
			return Cached(cacheMSW5_SR_Signal, input, i => i.Proximity == proximity) ?? CacheIndicator(new MSW5_SR_Signal(){ Proximity = proximity }, input, ref cacheMSW5_SR_Signal);
		}

		public MSW5_SR_Valid_Signal MSW5_SR_Valid_Signal(double pTpcnt, int proximity)
		{
			return MSW5_SR_Valid_Signal(Input, pTpcnt, proximity);
		}

		public MSW5_SR_Valid_Signal MSW5_SR_Valid_Signal(ISeries<double> input, double pTpcnt, int proximity)
		{
			// Keyed on both PTpcnt and proximity; changing either one builds a new instance.
			return Cached(cacheMSW5_SR_Valid_Signal, input, i => i.PTpcnt == pTpcnt && i.Proximity == proximity) ?? CacheIndicator(new MSW5_SR_Valid_Signal(){ PTpcnt = pTpcnt, Proximity = proximity }, input, ref cacheMSW5_SR_Valid_Signal);
		}

		public MSW5_StDevB MSW5_StDevB(int length, double numDevs)
		{
			return MSW5_StDevB(Input, length, numDevs);
		}

		public MSW5_StDevB MSW5_StDevB(ISeries<double> input, int length, double numDevs)
		{
			// NumDevs is a double compared exactly, and Length is compared alongside it.
			return Cached(cacheMSW5_StDevB, input, i => i.Length == length && i.NumDevs == numDevs) ?? CacheIndicator(new MSW5_StDevB(){ Length = length, NumDevs = numDevs }, input, ref cacheMSW5_StDevB);
		}

		public MSW5_Trough MSW5_Trough(double pctMinChange, int nth)
		{
			return MSW5_Trough(Input, pctMinChange, nth);
		}

		public MSW5_Trough MSW5_Trough(ISeries<double> input, double pctMinChange, int nth)
		{
			return Cached(cacheMSW5_Trough, input, i => i.PctMinChange == pctMinChange && i.Nth == nth) ?? CacheIndicator(new MSW5_Trough(){ PctMinChange = pctMinChange, Nth = nth }, input, ref cacheMSW5_Trough);
		}

		public MSW5_TroughBarsAgo MSW5_TroughBarsAgo(double pctMinChange, int nth)
		{
			return MSW5_TroughBarsAgo(Input, pctMinChange, nth);
		}

		public MSW5_TroughBarsAgo MSW5_TroughBarsAgo(ISeries<double> input, double pctMinChange, int nth)
		{
			return Cached(cacheMSW5_TroughBarsAgo, input, i => i.PctMinChange == pctMinChange && i.Nth == nth) ?? CacheIndicator(new MSW5_TroughBarsAgo(){ PctMinChange = pctMinChange, Nth = nth }, input, ref cacheMSW5_TroughBarsAgo);
		}

		/// <summary>
		/// Takes sixteen settings, so the short overload forwards every one of them unchanged along
		/// with Input.
		/// </summary>
		public MSW5_VBM MSW5_VBM(int adaptive, int lookback, int smoothing, double stDevs, int sDMean, int plotOS, int plotOB, int plotBaseline, int plotOSPeks, int plotOBPeaks, int plotOSTroughs, int plotOBTroughs, MSW5_VBM.HistogramPlot histogramToPlot, int numBins, float opacity, Stroke outline)
		{
			return MSW5_VBM(Input, adaptive, lookback, smoothing, stDevs, sDMean, plotOS, plotOB, plotBaseline, plotOSPeks, plotOBPeaks, plotOSTroughs, plotOBTroughs, histogramToPlot, numBins, opacity, outline);
		}

		public MSW5_VBM MSW5_VBM(ISeries<double> input, int adaptive, int lookback, int smoothing, double stDevs, int sDMean, int plotOS, int plotOB, int plotBaseline, int plotOSPeks, int plotOBPeaks, int plotOSTroughs, int plotOBTroughs, MSW5_VBM.HistogramPlot histogramToPlot, int numBins, float opacity, Stroke outline)
		{
			// The display settings (HistogramToPlot, NumBins, Opacity, Outline) are part of the
			// key along with the computing ones. Changing only NumBins or Opacity therefore builds
			// a new instance, and Opacity is a float compared exactly. HistogramPlot is the enum
			// nested in MSW5_VBM.
			return Cached(cacheMSW5_VBM, input, i => i.Adaptive == adaptive && i.Lookback == lookback && i.Smoothing == smoothing && i.StDevs == stDevs && i.SDMean == sDMean && i.PlotOS == plotOS && i.PlotOB == plotOB && i.PlotBaseline == plotBaseline && i.PlotOSPeks == plotOSPeks && i.PlotOBPeaks == plotOBPeaks && i.PlotOSTroughs == plotOSTroughs && i.PlotOBTroughs == plotOBTroughs && i.HistogramToPlot == histogramToPlot && i.NumBins == numBins && i.Opacity == opacity && i.Outline == outline) ?? CacheIndicator(new MSW5_VBM(){ Adaptive = adaptive, Lookback = lookback, Smoothing = smoothing, StDevs = stDevs, SDMean = sDMean, PlotOS = plotOS, PlotOB = plotOB, PlotBaseline = plotBaseline, PlotOSPeks = plotOSPeks, PlotOBPeaks = plotOBPeaks, PlotOSTroughs = plotOSTroughs, PlotOBTroughs = plotOBTroughs, HistogramToPlot = histogramToPlot, NumBins = numBins, Opacity = opacity, Outline = outline }, input, ref cacheMSW5_VBM);
		}

		public MSW5_VBMob_fnc MSW5_VBMob_fnc(int adaptive, int pds1, int pds2, double pds3, int pds4)
		{
			return MSW5_VBMob_fnc(Input, adaptive, pds1, pds2, pds3, pds4);
		}

		public MSW5_VBMob_fnc MSW5_VBMob_fnc(ISeries<double> input, int adaptive, int pds1, int pds2, double pds3, int pds4)
		{
			// Uses the same five-value key shape as MSW5_VBMos_fnc but a separate array, so equal
			// arguments to the two factories never share an instance.
			return Cached(cacheMSW5_VBMob_fnc, input, i => i.Adaptive == adaptive && i.Pds1 == pds1 && i.Pds2 == pds2 && i.Pds3 == pds3 && i.Pds4 == pds4) ?? CacheIndicator(new MSW5_VBMob_fnc(){ Adaptive = adaptive, Pds1 = pds1, Pds2 = pds2, Pds3 = pds3, Pds4 = pds4 }, input, ref cacheMSW5_VBMob_fnc);
		}

		public MSW5_VBMob_Peaks MSW5_VBMob_Peaks(int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return MSW5_VBMob_Peaks(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public MSW5_VBMob_Peaks MSW5_VBMob_Peaks(ISeries<double> input, int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			// Here the double in the key is StDevs. Peaks and troughs with identical arguments
			// still go to separate arrays.
			return Cached(cacheMSW5_VBMob_Peaks, input, i => i.Adaptive == adaptive && i.Pds1 == pds1 && i.Pds2 == pds2 && i.StDevs == stDevs && i.SDMean == sDMean) ?? CacheIndicator(new MSW5_VBMob_Peaks(){ Adaptive = adaptive, Pds1 = pds1, Pds2 = pds2, StDevs = stDevs, SDMean = sDMean }, input, ref cacheMSW5_VBMob_Peaks);
		}

		public MSW5_VBMob_Troughs MSW5_VBMob_Troughs(int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return MSW5_VBMob_Troughs(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public MSW5_VBMob_Troughs MSW5_VBMob_Troughs(ISeries<double> input, int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return Cached(cacheMSW5_VBMob_Troughs, input, i => i.Adaptive == adaptive && i.Pds1 == pds1 && i.Pds2 == pds2 && i.StDevs == stDevs && i.SDMean == sDMean) ?? CacheIndicator(new MSW5_VBMob_Troughs(){ Adaptive = adaptive, Pds1 = pds1, Pds2 = pds2, StDevs = stDevs, SDMean = sDMean }, input, ref cacheMSW5_VBMob_Troughs);
		}

		public MSW5_VBMos_fnc MSW5_VBMos_fnc(int adaptive, int pds1, int pds2, double pds3, int pds4)
		{
			return MSW5_VBMos_fnc(Input, adaptive, pds1, pds2, pds3, pds4);
		}

		public MSW5_VBMos_fnc MSW5_VBMos_fnc(ISeries<double> input, int adaptive, int pds1, int pds2, double pds3, int pds4)
		{
			// Pds3 is the double compared exactly here, with Adaptive and the three ints.
			return Cached(cacheMSW5_VBMos_fnc, input, i => i.Adaptive == adaptive && i.Pds1 == pds1 && i.Pds2 == pds2 && i.Pds3 == pds3 && i.Pds4 == pds4) ?? CacheIndicator(new MSW5_VBMos_fnc(){ Adaptive = adaptive, Pds1 = pds1, Pds2 = pds2, Pds3 = pds3, Pds4 = pds4 }, input, ref cacheMSW5_VBMos_fnc);
		}

		public MSW5_VBMos_Peaks MSW5_VBMos_Peaks(int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return MSW5_VBMos_Peaks(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public MSW5_VBMos_Peaks MSW5_VBMos_Peaks(ISeries<double> input, int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return Cached(cacheMSW5_VBMos_Peaks, input, i => i.Adaptive == adaptive && i.Pds1 == pds1 && i.Pds2 == pds2 && i.StDevs == stDevs && i.SDMean == sDMean) ?? CacheIndicator(new MSW5_VBMos_Peaks(){ Adaptive = adaptive, Pds1 = pds1, Pds2 = pds2, StDevs = stDevs, SDMean = sDMean }, input, ref cacheMSW5_VBMos_Peaks);
		}

		public MSW5_VBMos_Troughs MSW5_VBMos_Troughs(int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return MSW5_VBMos_Troughs(Input, adaptive, pds1, pds2, stDevs, sDMean);
		}

		public MSW5_VBMos_Troughs MSW5_VBMos_Troughs(ISeries<double> input, int adaptive, int pds1, int pds2, double stDevs, int sDMean)
		{
			return Cached(cacheMSW5_VBMos_Troughs, input, i => i.Adaptive == adaptive && i.Pds1 == pds1 && i.Pds2 == pds2 && i.StDevs == stDevs && i.SDMean == sDMean) ?? CacheIndicator(new MSW5_VBMos_Troughs(){ Adaptive = adaptive, Pds1 = pds1, Pds2 = pds2, StDevs = stDevs, SDMean = sDMean }, input, ref cacheMSW5_VBMos_Troughs);
		}

		public MSW5_VBM_Trend MSW5_VBM_Trend(int lookback, int smoothing, double stDevs, int sDMean, int plotBaseline)
		{
			return MSW5_VBM_Trend(Input, lookback, smoothing, stDevs, sDMean, plotBaseline);
		}

		public MSW5_VBM_Trend MSW5_VBM_Trend(ISeries<double> input, int lookback, int smoothing, double stDevs, int sDMean, int plotBaseline)
		{
			// Searches only cacheMSW5_VBM_Trend, whose only construction here is new
			// MSW5_VBM_Trend. An MSW5_VB_Trend from the factory below goes with cacheMSW5_VB_Trend
			// instead, even though it is an MSW5_VBM_Trend.
			return Cached(cacheMSW5_VBM_Trend, input, i => i.Lookback == lookback && i.Smoothing == smoothing && i.StDevs == stDevs && i.SDMean == sDMean && i.PlotBaseline == plotBaseline) ?? CacheIndicator(new MSW5_VBM_Trend(){ Lookback = lookback, Smoothing = smoothing, StDevs = stDevs, SDMean = sDMean, PlotBaseline = plotBaseline }, input, ref cacheMSW5_VBM_Trend);
		}

		public MSW5_VBM_Trend_fnc MSW5_VBM_Trend_fnc(int lookback, int smoothing, double stDevs, int sDMean)
		{
			return MSW5_VBM_Trend_fnc(Input, lookback, smoothing, stDevs, sDMean);
		}

		public MSW5_VBM_Trend_fnc MSW5_VBM_Trend_fnc(ISeries<double> input, int lookback, int smoothing, double stDevs, int sDMean)
		{
			// Same four values as the first four of MSW5_VBM_Trend, without PlotBaseline, and kept
			// in its own array.
			return Cached(cacheMSW5_VBM_Trend_fnc, input, i => i.Lookback == lookback && i.Smoothing == smoothing && i.StDevs == stDevs && i.SDMean == sDMean) ?? CacheIndicator(new MSW5_VBM_Trend_fnc(){ Lookback = lookback, Smoothing = smoothing, StDevs = stDevs, SDMean = sDMean }, input, ref cacheMSW5_VBM_Trend_fnc);
		}

		public MSW5_VBSR MSW5_VBSR(int pricePds, int aTRPeriods, int plotSRLines)
		{
			return MSW5_VBSR(Input, pricePds, aTRPeriods, plotSRLines);
		}

		public MSW5_VBSR MSW5_VBSR(ISeries<double> input, int pricePds, int aTRPeriods, int plotSRLines)
		{
			// PlotSRLines is an int in the key, so instances that differ only in whether they plot
			// lines are kept apart.
			return Cached(cacheMSW5_VBSR, input, i => i.PricePds == pricePds && i.ATRPeriods == aTRPeriods && i.PlotSRLines == plotSRLines) ?? CacheIndicator(new MSW5_VBSR(){ PricePds = pricePds, ATRPeriods = aTRPeriods, PlotSRLines = plotSRLines }, input, ref cacheMSW5_VBSR);
		}

		public MSW5_VBSR_fnc MSW5_VBSR_fnc(double pTpcnt, int aTRPeriods)
		{
			return MSW5_VBSR_fnc(Input, pTpcnt, aTRPeriods);
		}

		public MSW5_VBSR_fnc MSW5_VBSR_fnc(ISeries<double> input, double pTpcnt, int aTRPeriods)
		{
			// MSW5_VBSR_fnc.UpdatePct changes the finders it holds but not its PTpcnt, so a later
			// call with the original PTpcnt still matches that instance.
			return Cached(cacheMSW5_VBSR_fnc, input, i => i.PTpcnt == pTpcnt && i.ATRPeriods == aTRPeriods) ?? CacheIndicator(new MSW5_VBSR_fnc(){ PTpcnt = pTpcnt, ATRPeriods = aTRPeriods }, input, ref cacheMSW5_VBSR_fnc);
		}

		public MSW5_VB_Trend MSW5_VB_Trend(int trendLookback, int trendSlow, int proximity, bool plotBaseline)
		{
			return MSW5_VB_Trend(Input, trendLookback, trendSlow, proximity, plotBaseline);
		}

		public MSW5_VB_Trend MSW5_VB_Trend(ISeries<double> input, int trendLookback, int trendSlow, int proximity, bool plotBaseline)
		{
			// Because i is typed MSW5_VB_Trend, i.PlotBaseline is the bool property that hides the
			// int one, and TrendLookback and TrendSlow read Lookback and Smoothing. For example,
			// MSW5_VB_Trend(20, 5, 3, true) stores Lookback 20, Smoothing 5 and base PlotBaseline
			// 1, and a second call with the same four values finds that instance.
			return Cached(cacheMSW5_VB_Trend, input, i => i.TrendLookback == trendLookback && i.TrendSlow == trendSlow && i.Proximity == proximity && i.PlotBaseline == plotBaseline) ?? CacheIndicator(new MSW5_VB_Trend(){ TrendLookback = trendLookback, TrendSlow = trendSlow, Proximity = proximity, PlotBaseline = plotBaseline }, input, ref cacheMSW5_VB_Trend);
		}

		public TSIndicators.BollingerBand BollingerBand(int length, double devs)
		{
			return BollingerBand(Input, length, devs);
		}

		public TSIndicators.BollingerBand BollingerBand(ISeries<double> input, int length, double devs)
		{
			// Length and Devs key the entry, so BollingerBand(20, 2) and BollingerBand(20, -2)
			// give the upper and lower bands as two instances.
			return Cached(cacheBollingerBand, input, i => i.Length == length && i.Devs == devs) ?? CacheIndicator(new TSIndicators.BollingerBand(){ Length = length, Devs = devs }, input, ref cacheBollingerBand);
		}
	}
}
