/*
 * Computes a risk-to-reward reading for the latest bar from swing levels on two bands, nbu above
 * and nbl below. A peak finder and a trough finder on each band give bars-ago offsets. Band values
 * and ATR values read at those offsets give eight reference prices. The EMA of price (ca) is
 * placed into one zone code among those prices, and that code chooses a reward price above and a
 * risk price below. Both distances are divided by an average ATR and stored in the public
 * properties each bar. UpdatePct lets a caller change the finders' percentage after DataLoaded.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
    public class MSW5_RRR_fnc : Indicator
    {
        /// <summary>
        /// Every derived price in OnBarUpdate is read from nbu or nbl, either at bar 0 or at the
        /// offsets the four finders return.
        /// </summary>
        private MSW5_NBU_fnc                     nbu;
        private MSW5_NBL_fnc                     nbl;
        private MSW5_ATR                         atr1;
        private MSW5_ATR                         atr2;
        private MSW5_ATR                         atr40;
        /// <summary>
        /// pba1 and tba1 work on nbu, and pba2 and tba2 work on nbl. OnBarUpdate truncates their
        /// double values to int and uses them as bars-ago indexes.
        /// </summary>
        private MSW5_PeakBarsAgo                 pba1;
        private MSW5_PeakBarsAgo                 pba2;
        private MSW5_TroughBarsAgo               tba1;
        private MSW5_TroughBarsAgo               tba2;
        /// <summary>
        /// ca is the EMA of PricePds bars, so with the default of 3 zones are judged on smoothed
        /// price rather than on the raw close, except in the first and last tests.
        /// </summary>
        private EMA                              ca;

        #region Properties
        /// <summary>
        /// These are plain doubles, not series, so each bar overwrites them and a caller only ever
        /// sees the latest bar's result. XmlIgnore and Browsable(false) keep them out of saved
        /// templates and the property grid.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public double Risk { get; set; }
        [XmlIgnore, Browsable(false)]
        public double Reward { get; set; }
        [XmlIgnore, Browsable(false)]
        public double RRR { get; set; }
        [XmlIgnore, Browsable(false)]
        public double RiskPrice { get; set; }
        [XmlIgnore, Browsable(false)]
        public double RewardPrice { get; set; }

        /// <summary>
        /// PTpcnt goes to all four finders when data loads. After that the only way to change their
        /// percentage is UpdatePct.
        /// </summary>
        [Display(Name = "PTpcnt", Order = 1, GroupName = "Parameters")]
        [NinjaScriptProperty]
        public double PTpcnt
		{ get; set; }
        [Range(1, int.MaxValue), NinjaScriptProperty]
        [Display(Name = "ATRPeriods1", Order = 2, GroupName = "Parameters")]
        public int ATRPeriods1
        { get; set; }
        [Range(1, int.MaxValue)]
        [Display(Name = "ATRPeriods2", Order = 3, GroupName = "Parameters")]
        [NinjaScriptProperty]
        public int ATRPeriods2
        { get; set; }
        [NinjaScriptProperty]
        [Display(Name = "PricePds", Order = 4, GroupName = "Parameters")]
        [Range(1, int.MaxValue)]
        public int PricePds
        { get; set; }
        #endregion

        #region OnStateChange

        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description                                 = @"Enter the description for your new custom Indicator here.";
                Name                                        = "MSW5_RRR_fnc";
                Calculate                                   = Calculate.OnBarClose;
                // Infinite lookback keeps every bar, so bars-ago indexes from the finders stay
                // readable even when the swing lies far in the past.
                MaximumBarsLookBack                         = MaximumBarsLookBack.Infinite;
                IsOverlay                                   = false;
                DisplayInDataBox                            = true;
                DrawOnPricePanel                            = true;
                DrawHorizontalGridLines                     = true;
                DrawVerticalGridLines                       = true;
                PaintPriceMarkers                           = false;
                ScaleJustification                          = NinjaTrader.Gui.Chart.ScaleJustification.Right;
                IsSuspendedWhileInactive                    = true;
                PTpcnt = 1;
                ATRPeriods1 = 14;
                ATRPeriods2 = 24;
                PricePds = 3;
            }
            else if (State == State.DataLoaded)
            {
                nbu                                         = MSW5_NBU_fnc(14, 14, 2, 2, 20, 0);
                nbl                                         = MSW5_NBL_fnc(14, 14, 2, 2, 20, 0);
                atr1                                        = MSW5_ATR(ATRPeriods1);
                atr2                                        = MSW5_ATR(ATRPeriods2);
                atr40                                       = MSW5_ATR(40);
                pba1                                        = MSW5_PeakBarsAgo(nbu, PTpcnt, 0);
                pba2                                        = MSW5_PeakBarsAgo(nbl, PTpcnt, 0);
                tba1                                        = MSW5_TroughBarsAgo(nbu, PTpcnt, 0);
                tba2                                        = MSW5_TroughBarsAgo(nbl, PTpcnt, 0);
                ca                                          = EMA(PricePds);
            }
        }
        /// <summary>
        /// Must only be called after DataLoaded, because before that the four finders are null. It
        /// passes the same percentage to all four and then calls Update() so this indicator's
        /// values are brought up to date.
        /// </summary>
        public void UpdatePct(double pct)
        {
            pba1.UpdatePct(pct);
            pba2.UpdatePct(pct);
            tba1.UpdatePct(pct);
            tba2.UpdatePct(pct);
            Update();
        }
        #endregion

        #region OnBarUpdate
        protected override void OnBarUpdate()
        {
            // Each band offset is paired with an ATR read at the same bar. pbss and pbls use atr1,
            // and tbss and tbls use atr2. For example, ubpb 105 and atr1 2 at that bar give pbss
            // 103.
            int pb1 = (int)pba1[0];
            double ubpb = nbu[pb1];
            double pbss = ubpb -atr1[pb1];//prior swing stop if long 
            int pb2 = (int)tba1[0];
            double ubtb = nbu[pb2];
            double tbss = ubtb - atr2[pb2];//prior swing stop if short

            int pb3 = (int)pba2[0];
            double lbpb = nbl[pb3];
            double pbls = lbpb +atr1[pb3];// prior lower swing stop if short
            int pb4 = (int)tba2[0];
            double lbtb = nbl[pb4];
            double tbls = lbtb + atr2[pb4];// prior lower swing stop if long.

            // The tests run from the top zone down and the first match wins, so reordering them
            // changes the result. If no test matches, typ stays 100, and higher and lower keep
            // High[0] and Low[0].
            int typ = 100;
            if (Close[0] > nbu[0])
            {
                typ = 10;
            }
            else if (ca[0] > ubpb && ca[0] <= nbu[0])
            {
                    typ = 12;
            }
            else if (ca[0] > ubtb && ca[0] <= pbss)
            {
                    typ = 23;
            }
            else if (ca[0] > tbss && ca[0] <= ubtb && tbss > pbls)
            {
                    typ = 34;
            }
            else if (ca[0] > pbls && ca[0] <= tbss && tbss > pbls)
            {
                    typ = 45;
            }
            else if (tbss - pbls < Math.Max(ubtb-tbss, ubpb - pbss) && tbss < pbls && ca[0] < pbss && ca[0] > lbpb)
            {
                    typ = 54;
            }
            else if (ca[0] > lbpb && ca[0] < pbls)
            {
                    typ = 56;
            }
            else if (ca[0] > tbls && ca[0] < lbpb)
            {
                    typ = 67;
            }
            else if (ca[0] > lbtb && ca[0] < tbls)
            {
                    typ = 78;
            }
            else if (ca[0] < lbtb && ca[0] > nbl[0])
            {
                    typ = 89;
            }
            else if ( Close[0] <= nbl[0])
            {
                    typ = 90;
            }

            // The reward price is the zone's next reference level above, capped at nbu[0] by
            // Math.Min. Code 10, where the close is above nbu, keeps the bar high.
            double higher = High[0];
            if (typ ==10)
            {
                higher = High[0];
            }
            else if (typ==11)
            {
                higher = nbu[0];
            }
            else if (typ == 12)
            {
                higher = Math.Min(nbu[0], ubpb);
            }
            else if (typ == 23)
            {
                higher = Math.Min(nbu[0], ubpb);
            }
            else if (typ == 34)
            {
                higher = Math.Min(nbu[0], ubtb);
            }
            else if (typ == 45)
            {
                higher = Math.Min(nbu[0], ubtb);
            }
            else if (typ == 54)
            {
                higher = Math.Min(nbu[0], pbss);
            }
            else if (typ == 56)
            {
                higher = Math.Min(nbu[0], pbls);
            }
            else if (typ == 67)
            {
                higher = Math.Min(nbu[0], pbls);
            }
            else if (typ == 78)
            {
                higher = Math.Min(nbu[0], tbls);
            }
            else if (typ == 89)
            {
                higher = Math.Min(nbu[0], tbls);
            }
            else if (typ == 90)
            {
                higher = Math.Min(nbu[0], tbls);
            }

            // The risk price is a reference level below, floored at nbl[0] by Math.Max. If no
            // branch applies, it falls back to the bar low.
            double lower = Low[0];
            if (typ == 10 && higher == High[0] && pbss < nbu[0])
            {
                lower = Math.Max(pbss, nbl[0]);
            }
            else if (typ == 10 && higher == High[0] && pbss > nbu[0] && ubtb <nbu[0])
            {
                lower = Math.Max(tbss, nbl[0]);
            }
            else if (typ == 10 && higher == High[0] && ubtb > nbu[0])
            {
                lower = Math.Max(lbpb, nbl[0]);
            }
            else if (typ == 11 && higher == nbu[0])
            {
                lower = Math.Max(pbss, nbl[0]);
            }
            else if (typ == 12 || typ == 23)
            {
                if (higher == nbu[0] || higher == ubpb )
                {
                    lower = Math.Max(lbpb, Math.Max(tbss, nbl[0]));
                }
            }
            else if (typ == 14)
            {
                lower = tbss;
            }
            else if (typ == 34 || typ == 45)
            {
                if ( higher == nbu[0] || higher == ubtb )
                {
                    lower = Math.Max(lbpb, nbl[0]);
                }
            }
            else if (typ == 54)
            {
                lower = Math.Max(lbpb, Math.Max(tbss, nbl[0]));
            }
            else if (typ == 56 || typ == 67)
            {
                if (higher == nbu[0] || higher == pbls)
                {
                    lower = Math.Max(lbtb, nbl[0]);
                }
            }
            else if (typ == 58)
            {
                lower = lbtb;
            }
            else if (typ == 78 || typ == 89)
            {
                if (higher == nbu[0] || higher == tbls)
                {
                    lower = Math.Max(Low[0], nbl[0]);
                }
            }
            else if (typ == 90)
            {
                lower = Low[0];
            }

            // Each of the four differences equals the ATR read at one swing offset: ubpb-pbss is
            // atr1[pb1], ubtb-tbss is atr2[pb2], pbls-lbpb is atr1[pb3] and tbls-lbtb is
            // atr2[pb4]. With atr40 this makes five terms, and their mean is the scale.
            double averageatr = (ubpb - pbss + ubtb - tbss + pbls - lbpb + tbls - lbtb + atr40[0]) / 5.0;
            // Distances are in average-ATR units rounded to one decimal. The tiny addend avoids
            // division by zero. For example, with close 100, lower 98, higher 104 and averageatr
            // 2, Risk is -1.0 (floored at -20) and Reward is 2.0 (capped at 20).
            Risk = Math.Max(Math.Round(( lower - Close[0]) /(averageatr+0.000001),1),-20);
            Reward = Math.Min(Math.Round((higher - Close[0]) /( averageatr+ 0.000001), 1),20);
            // Both sides are floored at 0.5 so the ratio stays finite. The example above gives
            // 2.0/1.0 = 2. A Risk of 0.3, which happens when lower is above the close, counts as
            // 0.5.
            RRR = Math.Max(Reward,0.5) / Math.Max(-Risk,.5);
            // The raw prices behind the ratio are exposed so a caller can place stops and targets
            // directly.
            RiskPrice = lower;
            RewardPrice = higher;
            
        }
        #endregion
    }
}
