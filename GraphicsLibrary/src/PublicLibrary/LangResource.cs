/*
 * Holds the quote panel's Chinese labels and the shared font name as public fields, each class on
 * one static instance, so a change to a field is seen by every later reader of Instance.
 */
namespace PublicLibrary
{
    /// <summary>
    /// The quote panel's texts.
    /// </summary>
    public class LangResource
    {
        public static readonly LangResource Instance = new LangResource();

        public string Sell = "卖";
        public string Buy = "买";
        public string Lastest = "最新";
        public string Open = "开盘";
        public string Change = "涨跌";
        public string High = "最高";
        public string Low = "最低";
        public string Band = "振幅";
        public string LastClose = "昨收";
        public string TotalQty = "总量";
        public string TotalTurnover = "总额";
        public string Time = "时间";
        public string Price = "价格";
        public string Volume = "现手";
    }

    public class PublicResource
    {
        public static readonly PublicResource Instance = new PublicResource();

        /// <summary>
        /// Read when CompositePublicElement builds font_Coord.
        /// </summary>
        public string FontName = "SimSun";
    }
}
