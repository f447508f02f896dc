using System;

namespace GraphicsLibrary.trendBase
{
    /// <summary>
    /// Quote Data
    /// </summary>
    [Serializable()]
    public struct QuoteSnapshot
    {
        /// <summary>
        /// Tick time kept as text, not a parsed time.
        /// </summary>
        public string quoteTime;//当前Tick时间
        public decimal last;    //最后价
        /// <summary>
        /// Previous close.
        /// </summary>
        public decimal lastClose;
        public decimal ask;     //卖价
        public decimal bid;     //买价
        public long vol;        //现手
    }
}
