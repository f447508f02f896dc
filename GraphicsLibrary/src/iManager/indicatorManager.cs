/*
 * Turns the chart data in cgDatas into output lines. The range [startIndex, endIndex) of day bars
 * or minutes is copied out, and the named indicator then picks fields from it or derives averages
 * from them. AddLine appends each result to the parallel lists of an outputLines. Day indicators
 * first let the live quote update the last bar of the copied range, so KLINE, MA, VOL and MACD all
 * see the same current close. The one shared instance holds no state, and every call works on its
 * own arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PublicLibrary;
using PublicLibrary.Struct;
using virtualMachine;

namespace iManager
{
    /// <summary>
    /// Computes the chart indicators: KLINE, MA, VOL and MACD over day bars, MINPRICE and MINVOL
    /// over minutes.
    /// </summary>
    public class indicatorManager
    {
        /// <summary>
        /// Created once when the type is first used; Instance and getInstance both return this same
        /// object.
        /// </summary>
        private static readonly indicatorManager instance = new indicatorManager();

        public static indicatorManager Instance
        {
            get { return instance; }
        }

        public static indicatorManager getInstance()
        {
            return instance;
        }

        /// <summary>
        /// The day chart's call; the instrument and cycle change nothing in the result.
        /// </summary>
        public F_RESULT computeIndicatorNew(string name, cgDatas datas, irConfig config, out outputLines lines,
            ref bool isSuccessful, Q_Index index, int begin, int count, CycleType cycle)
        {
            // A fresh flag is passed because the inner overload only takes it by reference; index,
            // begin, count and cycle are not read here.
            bool stop = false;
            F_RESULT result = computeIndicatorNew(name, datas, config, out lines, ref stop);
            isSuccessful = result == F_RESULT.SUCCEED;
            return result;
        }

        /// <summary>
        /// Computes the named indicator over [startIndex, endIndex). The lists of lines are never
        /// null; an unknown name leaves them empty and fails.
        /// </summary>
        public F_RESULT computeIndicatorNew(string name, cgDatas datas, irConfig config, out outputLines lines, ref bool stop)
        {
            lines = new outputLines();
            // A computeType other than byDate or MIN falls through to FAILED with empty lists.
            if (config.computeType == IndicatorComputeType.byDate)
            {
                q_dayBase[] bars = Range(datas.dayBases, config);
                // Must come after Range and before the switch, so that each day indicator sees the
                // refreshed last bar.
                RefreshLastBar(bars, datas.nowBase);
                switch (name)
                {
                    case "KLINE":
                        AddLine(lines, "OPEN", Color.White, outputLines.PATTERN_CANDLE, Values(bars, b => b.kpj));
                        AddLine(lines, "HIGH", Color.White, outputLines.PATTERN_CANDLE, Values(bars, b => b.zgj));
                        AddLine(lines, "LOW", Color.White, outputLines.PATTERN_CANDLE, Values(bars, b => b.zdj));
                        AddLine(lines, "CLOSE", Color.White, outputLines.PATTERN_CANDLE, Values(bars, b => b.spj));
                        return F_RESULT.SUCCEED;
                    case "MA":
                        float[] close = Values(bars, b => b.spj);
                        // The first 19 values of MA20 are always NaN, and with fewer than 20 bars
                        // the whole line is NaN.
                        AddLine(lines, "MA5", Color.White, outputLines.PATTERN_LINE, MA(close, 5));
                        AddLine(lines, "MA10", Color.Yellow, outputLines.PATTERN_LINE, MA(close, 10));
                        AddLine(lines, "MA20", Color.Magenta, outputLines.PATTERN_LINE, MA(close, 20));
                        return F_RESULT.SUCCEED;
                    case "VOL":
                        AddLine(lines, "VOL", Color.FromArgb(230, 230, 0), outputLines.PATTERN_VOLSTICK, Values(bars, b => b.cjl));
                        return F_RESULT.SUCCEED;
                    case "MACD":
                        float[] closes = Values(bars, b => b.spj);
                        // Both EMAs start at the first close, so DIF begins at 0 and settles as
                        // more bars come in.
                        float[] ema12 = EMA(closes, 12), ema26 = EMA(closes, 26);
                        float[] dif = new float[closes.Length];
                        for (int i = 0; i < dif.Length; i++)
                            dif[i] = ema12[i] - ema26[i];
                        // DEA smooths DIF with weight 2/10. Example: DIF 0 then 1 gives DEA 0 then
                        // (2·1 + 8·0)/10 = 0.2, and MACD = 2·(1 − 0.2) = 1.6.
                        float[] dea = EMA(dif, 9);
                        float[] macd = new float[dif.Length];
                        for (int i = 0; i < macd.Length; i++)
                            macd[i] = 2 * (dif[i] - dea[i]);
                        AddLine(lines, "DIF", Color.White, outputLines.PATTERN_LINE, dif);
                        AddLine(lines, "DEA", Color.Yellow, outputLines.PATTERN_LINE, dea);
                        AddLine(lines, "MACD", Color.Magenta, outputLines.PATTERN_STICK, macd);
                        return F_RESULT.SUCCEED;
                }
            }
            else if (config.computeType == IndicatorComputeType.MIN)
            {
                // Minutes go straight from the range to the lines; no live quote is applied to
                // them.
                Q_minBase[] minutes = Range(datas.minBases, config);
                switch (name)
                {
                    case "MINPRICE":
                        AddLine(lines, "PRICE", Color.White, outputLines.PATTERN_LINE, Values(minutes, m => m.zxj));
                        AddLine(lines, "AVG", Color.Yellow, outputLines.PATTERN_LINE, Values(minutes, m => m.mpjj));
                        return F_RESULT.SUCCEED;
                    case "MINVOL":
                        AddLine(lines, "VOL", Color.FromArgb(230, 230, 0), outputLines.PATTERN_VOLSTICK, Values(minutes, m => m.cjl));
                        return F_RESULT.SUCCEED;
                }
            }
            return F_RESULT.FAILED;
        }

        /// <summary>
        /// Copies data[startIndex .. endIndex − 1]; start 2 and end 5 copy three elements. An end
        /// at or before the start gives an empty array, and a range reaching past data makes
        /// Array.Copy throw.
        /// </summary>
        private static T[] Range<T>(T[] data, irConfig config)
        {
            T[] part = new T[Math.Max(0, config.endIndex - config.startIndex)];
            Array.Copy(data, config.startIndex, part, 0, part.Length);
            return part;
        }

        /// <summary>
        /// A live quote makes the last bar's close and widens its high and low.
        /// </summary>
        private static void RefreshLastBar(q_dayBase[] bars, Q_NowBase now)
        {
            // A price of zero or less means there is no live quote, so the bar stays as loaded.
            if (bars.Length == 0 || now.zxj <= 0)
                return;
            int last = bars.Length - 1;
            bars[last].spj = now.zxj;
            // The high only widens; a lower live high leaves the bar's high in place.
            bars[last].zgj = Math.Max(bars[last].zgj, now.zgj);
            // A live low of zero is skipped, so an unset low cannot drag the bar's low to 0.
            // Example: bar low 10 with live low 9.5 gives 9.5, while live low 0 keeps 10.
            if (now.zdj > 0)
                bars[last].zdj = Math.Min(bars[last].zdj, now.zdj);
        }

        private static float[] Values<T>(T[] data, Func<T, float> field)
        {
            float[] values = new float[data.Length];
            for (int i = 0; i < data.Length; i++)
                values[i] = field(data[i]);
            return values;
        }

        /// <summary>
        /// Simple moving average; NaN until n values exist.
        /// </summary>
        private static float[] MA(float[] values, int n)
        {
            // Keeps a running sum of the last n values in a double: it adds the new value and,
            // once i reaches n, drops the value that left the window. Example, n = 5: ma[4] =
            // (v0+…+v4)/5, then ma[5] = (v1+…+v5)/5.
            float[] ma = new float[values.Length];
            double sum = 0;
            for (int i = 0; i < values.Length; i++)
            {
                sum += values[i];
                if (i >= n)
                    sum -= values[i - n];
                ma[i] = i >= n - 1 ? (float)(sum / n) : float.NaN;
            }
            return ma;
        }

        /// <summary>
        /// Exponential moving average with weight 2 / (n + 1), starting at the first value.
        /// </summary>
        private static float[] EMA(float[] values, int n)
        {
            float[] ema = new float[values.Length];
            // ema[i] = (2·v[i] + (n−1)·ema[i−1]) / (n+1). Example, n = 12: values 10 then 13 give
            // 10, then (26 + 110)/13 ≈ 10.46.
            for (int i = 0; i < values.Length; i++)
                ema[i] = i == 0 ? values[0] : (2f * values[i] + (n - 1) * ema[i - 1]) / (n + 1);
            return ema;
        }

        /// <summary>
        /// Appends one entry to each of the six lists of outputLines in the same order, so position
        /// k in every list describes the k-th line; precision is fixed at 2 and thickness at 1.
        /// </summary>
        private static void AddLine(outputLines lines, string name, Color color, int pattern, float[] values)
        {
            valueList list = new valueList();
            foreach (float value in values)
                list.Add(value);
            lines.outVarNameList.Add(name);
            lines.outColor.Add(color);
            lines.outPattern.Add(pattern);
            lines.outPrecision.Add(2);
            lines.outThick.Add(1);
            lines.vList.Add(list);
        }
    }
}
