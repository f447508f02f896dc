/*
 * Checks indicatorManager's indicator output by feeding hand-built bars through its
 * computeIndicatorNew overloads and comparing the returned outputLines: names in outVarNameList,
 * drawing patterns in outPattern and per-line values in vList. The static helpers build the
 * inputs: Bar fills one q_dayBase, Closes turns a list of closes into flat bars, Day wraps the
 * by-date call and Values copies one output line into an array. Every test goes through the shared
 * manager instance, and the assembly attribute makes the tests run one at a time.
 */
using System.Linq;
using iManager;
using PublicLibrary;
using PublicLibrary.Struct;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GraphicsLibrary.Tests
{
    public class IndicatorManagerTests
    {
        /// <summary>
        /// Maps the arguments in order onto kpj, zgj, zdj, spj and cjl; every other field keeps its
        /// default.
        /// </summary>
        static q_dayBase Bar(float open, float high, float low, float close, float volume)
        {
            return new q_dayBase { kpj = open, zgj = high, zdj = low, spj = close, cjl = volume };
        }

        static outputLines Day(string name, q_dayBase[] bars, Q_NowBase now = default(Q_NowBase), int start = 0, int end = -1)
        {
            cgDatas data = new cgDatas { dayBases = bars, nowBase = now };
            // A negative end means the whole array, and endIndex is exclusive: start 1 with end 3
            // covers bars 1 and 2 only.
            irConfig config = new irConfig { computeType = IndicatorComputeType.byDate, startIndex = start, endIndex = end < 0 ? bars.Length : end };
            outputLines lines;
            bool ok = false;
            // The range argument is always 0..bars.Length with the day cycle, so only startIndex
            // and endIndex in the config narrow what is computed.
            indicatorManager.getInstance().computeIndicatorNew(name, data, config, out lines, ref ok, new Q_Index(), 0, bars.Length, CycleType.cycle_day);
            // The ref flag has to come back true here; an unknown name turns it false, as the last
            // test shows.
            Assert.True(ok);
            return lines;
        }

        static float[] Values(outputLines lines, int i)
        {
            // Copies element by element through getLength and the indexer into a float array so
            // xUnit can compare whole sequences.
            return Enumerable.Range(0, lines.vList[i].getLength()).Select(k => lines.vList[i][k]).ToArray();
        }

        static q_dayBase[] Closes(params float[] closes)
        {
            // Each bar is flat at its close, with volume ten times the close, so close 2 gives
            // volume 20.
            return closes.Select(c => Bar(c, c, c, c, c * 10)).ToArray();
        }

        [Fact]
        public void KLineIsOneCandleGroupOfOpenHighLowClose()
        {
            outputLines lines = Day("KLINE", new[] { Bar(1, 4, 0.5f, 3, 7) });
            Assert.Equal(Enumerable.Repeat(outputLines.PATTERN_CANDLE, 4), lines.outPattern);
            Assert.Equal(new[] { 1f, 4f, 0.5f, 3f }, Enumerable.Range(0, 4).Select(i => lines.vList[i][0]));
        }

        [Fact]
        public void MovingAveragesStartOnceTheyFill()
        {
            outputLines lines = Day("MA", Closes(1, 2, 3, 4, 5, 6));
            Assert.Equal(new[] { "MA5", "MA10", "MA20" }, lines.outVarNameList);
            float[] ma5 = Values(lines, 0);
            // MA5 needs five bars. With closes 1..6 the first four are NaN, then (1+2+3+4+5)/5 = 3
            // and (2+3+4+5+6)/5 = 4. MA10 never fills from six bars.
            Assert.True(ma5.Take(4).All(float.IsNaN));
            Assert.Equal(new[] { 3f, 4f }, ma5.Skip(4));
            Assert.True(Values(lines, 1).All(float.IsNaN));
        }

        [Fact]
        public void VolumeIsSticksOfTheBarsVolume()
        {
            outputLines lines = Day("VOL", Closes(1, 2));
            Assert.Equal(new[] { outputLines.PATTERN_VOLSTICK }, lines.outPattern);
            Assert.Equal(new[] { 10f, 20f }, Values(lines, 0));
        }

        [Fact]
        public void MacdFollowsItsExponentialAverages()
        {
            outputLines lines = Day("MACD", Closes(10, 20));
            Assert.Equal(new[] { "DIF", "DEA", "MACD" }, lines.outVarNameList);
            // Both averages start at the first close, so bar 0 gives zeros. On bar 1, EMA12 =
            // (2·20 + 11·10)/13 = 150/13 and EMA26 = (2·20 + 25·10)/27 = 290/27. DEA = (2·DIF +
            // 8·0)/10, and the MACD stick is twice DIF minus DEA.
            float dif = 150f / 13 - 290f / 27;
            float dea = 2 * dif / 10;
            Assert.Equal(new[] { 0f, dif }, Values(lines, 0), new Close());
            Assert.Equal(new[] { 0f, dea }, Values(lines, 1), new Close());
            Assert.Equal(new[] { 0f, 2 * (dif - dea) }, Values(lines, 2), new Close());
            Assert.Equal(outputLines.PATTERN_STICK, lines.outPattern[2]);
        }

        [Fact]
        public void LiveQuoteRefreshesTheLastBar()
        {
            q_dayBase[] bars = { Bar(1, 2, 1, 2, 1), Bar(2, 3, 2, 3, 1) };
            // The live quote replaces the last bar's high, low and close with zgj, zdj and zxj but
            // keeps its open of 2. The next asserts check that the first bar and the caller's
            // array are unchanged.
            outputLines lines = Day("KLINE", bars, new Q_NowBase { zxj = 4, zgj = 5, zdj = 1.5f });
            Assert.Equal(new[] { 2f, 5f, 1.5f, 4f }, Enumerable.Range(0, 4).Select(i => lines.vList[i][1]));
            Assert.Equal(2f, lines.vList[3][0]);
            Assert.Equal(3f, bars[1].spj);
        }

        [Fact]
        public void OnlyTheConfiguredRangeIsComputed()
        {
            outputLines lines = Day("VOL", Closes(1, 2, 3, 4), start: 1, end: 3);
            Assert.Equal(new[] { 20f, 30f }, Values(lines, 0));
        }

        [Fact]
        public void MinutesGivePriceAverageAndVolume()
        {
            cgDatas data = new cgDatas { minBases = new[] { new Q_minBase { zxj = 10, mpjj = 9.5f, cjl = 3 } } };
            // MIN compute reads minBases instead of dayBases; endIndex 1 covers the single minute.
            irConfig config = new irConfig { computeType = IndicatorComputeType.MIN, endIndex = 1 };
            outputLines price, volume;
            bool stop = false;
            // This overload returns F_RESULT directly and takes no index, range or cycle
            // arguments.
            Assert.Equal(F_RESULT.SUCCEED, indicatorManager.Instance.computeIndicatorNew("MINPRICE", data, config, out price, ref stop));
            Assert.Equal(F_RESULT.SUCCEED, indicatorManager.Instance.computeIndicatorNew("MINVOL", data, config, out volume, ref stop));
            // MINPRICE yields zxj and mpjj as two lines; MINVOL yields cjl as one.
            Assert.Equal(new[] { 10f, 9.5f }, new[] { price.vList[0][0], price.vList[1][0] });
            Assert.Equal(3f, volume.vList[0][0]);
        }

        [Fact]
        public void UnknownNameFailsWithEmptyLists()
        {
            cgDatas data = new cgDatas { dayBases = Closes(1) };
            irConfig config = new irConfig { computeType = IndicatorComputeType.byDate, endIndex = 1 };
            outputLines lines;
            // Starts true so the assert below shows that a failure clears it.
            bool ok = true;
            F_RESULT result = indicatorManager.Instance.computeIndicatorNew("NOPE", data, config, out lines, ref ok, new Q_Index(), 0, 1, CycleType.cycle_day);
            Assert.Equal(F_RESULT.FAILED, result);
            Assert.False(ok);
            Assert.Empty(lines.vList);
            Assert.Empty(lines.outColor);
            bool stop = false;
            // A minute indicator also fails when only dayBases is filled and the config is by
            // date.
            Assert.Equal(F_RESULT.FAILED, indicatorManager.Instance.computeIndicatorNew("MINPRICE", data, config, out lines, ref stop));
        }

        class Close : System.Collections.Generic.IEqualityComparer<float>
        {
            /// <summary>
            /// Floats within 1e-4 count as equal; the constant hash sends every comparison through
            /// Equals.
            /// </summary>
            public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 1e-4; }
            public int GetHashCode(float f) { return 0; }
        }
    }
}
