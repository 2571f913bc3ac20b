/*
 * Draws support and resistance marks on the price panel from the numeric code that
 * MSW5_SR_Valid_Signal returns for each bar. Before reading the code, each bar sends half of the
 * normalised ATR from atrC to the signal as its percentage. Codes ending in 1 set the green
 * Support dot below the low, and codes ending in 2 set the red Resistance dot above the high. Each
 * mark also gets a text label whose distance from the bar comes from the 14-period ATR. Bars with
 * any other code get no dot and no label.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript.Indicators.TaldaRexIndicators
{
    public class MSW5_SR_Signal : Indicator
    {
        /// <summary>
        /// atr sets the distance of dots and labels from the bar. atrC sets the percentage sent to
        /// the signal each bar.
        /// </summary>
        private MSW5_ATR         atr;
        private MSW5_ATR_WS_NormC  atrC;
        private MSW5_SR_Valid_Signal signal;

        #region Properties 

        [Display(Name = "Proximity", Order = 1, GroupName = "Parameters")]
        [NinjaScriptProperty]
        public int Proximity
        { get; set; }

        #endregion

        /// <summary>
        /// These values are only written on bars that carry a support code, so other bars stay
        /// unset and show no dot.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public Series<double> Support
        {
            get { return Values[0]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> Resistance
        {
            get { return Values[1]; }
        }

        #region Start
        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description                                 = @"Enter the description for your new custom Indicator here.";
                Name                                        = "MSW5_SR_Signal";
                Calculate                                   = Calculate.OnBarClose;
                MaximumBarsLookBack                         = MaximumBarsLookBack.Infinite;
                IsOverlay                                   = true;
                DisplayInDataBox                            = true;
                DrawOnPricePanel                            = true;
                DrawHorizontalGridLines                     = true;
                DrawVerticalGridLines                       = true;
                PaintPriceMarkers                           = false;
                ScaleJustification                          = NinjaTrader.Gui.Chart.ScaleJustification.Right;
                IsSuspendedWhileInactive                    = true;
                Proximity = 20;
                AddPlot(new Stroke(Brushes.Green, 2), PlotStyle.Dot, "Support");
                AddPlot(new Stroke(Brushes.Red, 2), PlotStyle.Dot, "Resistance");
            }
            else if (State == State.DataLoaded)
            {
                atr                                         = MSW5_ATR(14);
                atrC                                        = MSW5_ATR_WS_NormC(14);
                // The first argument is fixed at 0. Proximity, 20 by default, is passed straight
                // through as the second argument.
                signal                                      = MSW5_SR_Valid_Signal(0, Proximity);
            }
        }
        #endregion

        protected override void OnBarUpdate()
        {
            try
            {
                // This runs before signal[0] is read so that the code reflects this bar's
                // percentage. For example, an atrC value of 1.2 sends 0.6.
                signal.UpdatePct(atrC[0]/2);
                #region Sr signals

                // Code 91 places its "N" label 1.5 ATR below the low. The other support codes use
                // 1 ATR, so this label sits further from its dot.
                if (signal[0] == 91)
                {
                    Support[0] = Low[0] - atr[0] * 0.5;
                    double y = Low[0] - atr[0] * 1.5;
                    // Using CurrentBar as the tag gives each bar its own label. Drawing again on
                    // the same bar replaces that label instead of adding a second one.
                    var text = Draw.Text(this, CurrentBar.ToString(), "N", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 92)
                {
                    Resistance[0] = High[0] + atr[0] * 0.5;
                    double y = High[0] + atr[0] * 1.5;
                    var text = Draw.Text(this, CurrentBar.ToString(), "N", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 81)
                {
                    // Example: with Low 100 and atr 2, the dot is set at 99 and "SR8" is drawn at
                    // 98.
                    Support[0] = Low[0] - atr[0] * 0.5;
                    double y = Low[0] - atr[0] * 1;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR8", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 71)
                {
                    Support[0] = Low[0] - atr[0] * 0.5;
                    double y = Low[0] - atr[0] * 1;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR7", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 61)
                {
                    Support[0] = Low[0] - atr[0] * 0.5;
                    double y = Low[0] - atr[0] * 1;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR6", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 51)
                {
                    Support[0] = Low[0] - atr[0] * 0.5;
                    double y = Low[0] - atr[0] * 1;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR5", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 41)
                {
                    Support[0] = Low[0] - atr[0] * 0.5;
                    double y = Low[0] - atr[0] * 1;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR4", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 31)
                {
                    Support[0] = Low[0] - atr[0] * 0.5;
                    double y = Low[0] - atr[0] * 1;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR3", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 21)
                {
                    Support[0] = Low[0] - atr[0] * 0.5;
                    double y = Low[0] - atr[0] * 1;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR2", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 11)
                {
                    Support[0] = Low[0] - atr[0] * 0.5;
                    double y = Low[0] - atr[0] * 1;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR1", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 82)
                {
                    // Resistance labels all sit 1.5 ATR above the high. With High 110 and atr 2,
                    // the dot is at 111 and "SR8" is at 113. Labels stay green even on this side.
                    Resistance[0] = High[0] + atr[0] * 0.5;
                    double y = High[0] + atr[0] * 1.5;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR8", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 72)
                {
                    Resistance[0] = High[0] + atr[0] * 0.5;
                    double y = High[0] + atr[0] * 1.5;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR7", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 62)
                {
                    Resistance[0] = High[0] + atr[0] * 0.5;
                    double y = High[0] + atr[0] * 1.5;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR6", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 52)
                {
                    Resistance[0] = High[0] + atr[0] * 0.5;
                    double y = High[0] + atr[0] * 1.5;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR5", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 42)
                {
                    Resistance[0] = High[0] + atr[0] * 0.5;
                    double y = High[0] + atr[0] * 1.5;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR4", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 32)
                {
                    Resistance[0] = High[0] + atr[0] * 0.5;
                    double y = High[0] + atr[0] * 1.5;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR3", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 22)
                {
                    Resistance[0] = High[0] + atr[0] * 0.5;
                    double y = High[0] + atr[0] * 1.5;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR2", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                else if (signal[0] == 12)
                {
                    Resistance[0] = High[0] + atr[0] * 0.5;
                    double y = High[0] + atr[0] * 1.5;
                    var text = Draw.Text(this, CurrentBar.ToString(), "SR1", 0, y, Brushes.Green);
                    text.Alignment = TextAlignment.Center;
                }
                #endregion
            }
            catch (Exception e)
            {
                // The full exception text is written to the NinjaTrader log, then rethrown so the
                // failure still reaches NinjaTrader instead of being swallowed.
                Log(e.ToString(), LogLevel.Error);
                throw;
            }
        }
    }
}
