using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace PublicLibrary
{
    /// <summary>
    /// One bar as stored in the day-bar file: time (seconds since 1970), open, high, low, close,
    /// previous close, volume, amount, change % and amplitude %.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct q_dayBase
    {
        public UInt32 date;
        public float kpj;
        public float zgj;
        public float zdj;
        public float spj;
        public float qsp;
        public float cjl;
        public float cjje;
        public float zdf;
        public float zf;

        public static int Size = Marshal.SizeOf(typeof(q_dayBase));
    }

    /// <summary>
    /// One minute: time, last price, volume, amount and average price.
    /// </summary>
    public struct Q_minBase
    {
        public UInt32 cjsj;
        public float zxj;
        public float cjl;
        public float cjje;
        public float mpjj;
    }

    /// <summary>
    /// Names an instrument: its code, its market and its position in that market's array.
    /// </summary>
    public struct Q_Index
    {
        public string code;
        public string marketname;
        public int index;
    }

    public struct Q_NowStatic
    {
        public float qsp;
    }

    /// <summary>
    /// The live quote: last, high and low.
    /// </summary>
    public struct Q_NowBase
    {
        public float zxj;
        public float zgj;
        public float zdj;
    }

    public struct Q_NowCompute
    {
    }

    /// <summary>
    /// One instrument's live quote with five bid and ask levels.
    /// </summary>
    public class GoldMarket
    {
        public string code = string.Empty;
        public string quoteTime = string.Empty;
        public decimal ask1, ask2, ask3, ask4, ask5;
        public decimal bid1, bid2, bid3, bid4, bid5;
        public long askLot1, askLot2, askLot3, askLot4, askLot5;
        public long bidLot1, bidLot2, bidLot3, bidLot4, bidLot5;
        public decimal last, lastClose, open, high, low, upDown, upDownRate, turnOver;
        public long volume;

        public void ToStruct(ref Q_NowBase nowBase, ref Q_NowCompute nowCompute, ref Q_NowStatic nowStatic)
        {
            nowBase.zxj = (float)last;
            nowBase.zgj = (float)high;
            nowBase.zdj = (float)low;
            nowStatic.qsp = (float)lastClose;
        }
    }

    public class Market
    {
        public string m_marketName;
        /// <summary>
        /// Trading date as yyyymmdd.
        /// </summary>
        public int iTodayDate;
        public GoldMarket[] m_glodArray = new GoldMarket[0];
    }

    /// <summary>
    /// The lines an indicator computes, one entry per line in each list. outPattern says how a
    /// line is drawn: PATTERN_LINE, PATTERN_STICK, PATTERN_VOLSTICK, or PATTERN_CANDLE for four
    /// lists in a row holding open, high, low and close.
    /// </summary>
    public class outputLines
    {
        /// <summary>A line through the values.</summary>
        public const int PATTERN_LINE = 0;
        /// <summary>A stick from zero to each value, in the up colour above zero and the down colour below.</summary>
        public const int PATTERN_STICK = 1;
        /// <summary>A stick from zero to each value, in the line's colour.</summary>
        public const int PATTERN_VOLSTICK = 2;
        /// <summary>This list and the next three are open, high, low and close of candles.</summary>
        public const int PATTERN_CANDLE = 3;

        public List<Color> outColor = new List<Color>();
        public List<int> outPattern = new List<int>();
        public List<int> outPrecision = new List<int>();
        public List<int> outThick = new List<int>();
        public List<string> outVarNameList = new List<string>();
        public List<virtualMachine.valueList> vList = new List<virtualMachine.valueList>();
    }

    public enum IndicatorComputeType
    {
        byDate,
        MIN,
        AUCTION
    }

    public enum Formular_Kind
    {
        INDEX
    }

    public enum F_RESULT
    {
        SUCCEED,
        FAILED
    }
}
