using System.Collections.Generic;
using System.Drawing;

namespace PublicLibrary
{
    /// <summary>
    /// The market data store shared by the controls. The host fills each market's instruments and
    /// trading date.
    /// </summary>
    public static class Data
    {
        private static readonly Dictionary<string, Market> markets = new Dictionary<string, Market>();

        /// <summary>
        /// Hands back the market of that name; the first request for a name creates an empty one
        /// and keeps it.
        /// </summary>
        public static void GetMarket(string name, ref Market market)
        {
            lock (markets)
            {
                if (!markets.TryGetValue(name, out market))
                {
                    market = new Market();
                    market.m_marketName = name;
                    markets.Add(name, market);
                }
            }
        }

        /// <summary>
        /// Finds the instrument with this code in any market; an unknown code gives an empty index.
        /// </summary>
        public static Q_Index GetQIndex(string code)
        {
            Q_Index qIndex = new Q_Index();
            lock (markets)
            {
                foreach (Market market in markets.Values)
                {
                    for (int i = 0; i < market.m_glodArray.Length; i++)
                    {
                        if (market.m_glodArray[i] != null && market.m_glodArray[i].code == code)
                        {
                            qIndex.code = code;
                            qIndex.marketname = market.m_marketName;
                            qIndex.index = i;
                            return qIndex;
                        }
                    }
                }
            }
            return qIndex;
        }

        /// <summary>
        /// The pens, brushes and font the controls draw with: a dark palette, up red and down
        /// green.
        /// </summary>
        public static class CompositePublicElement
        {
            public static Pen Pen_focusframe;
            public static Pen Pen_BackBrush;
            public static Pen Pen_border;
            public static SolidBrush Brush_back;
            public static SolidBrush Brush_SubVol;
            public static SolidBrush Brush_UpPrice;
            public static SolidBrush Brush_DownPrice;
            public static SolidBrush Brush_BlancePrice;
            public static SolidBrush Brush_titlebarfade_fore;
            public static SolidBrush Brush_button_color;
            public static SolidBrush Brush_button_down_color;
            public static SolidBrush Brush_TrendTxt_color;
            public static SolidBrush Brush_TradeBK_color;
            public static SolidBrush Brush_TrendValue_ZF;
            public static Font font_Coord;

            static CompositePublicElement()
            {
                SetOrChangePublicElement();
            }

            public static void SetOrChangePublicElement()
            {
                Pen_focusframe = new Pen(Color.FromArgb(255, 160, 0));
                Pen_BackBrush = new Pen(Color.Black);
                Pen_border = new Pen(Color.FromArgb(160, 0, 0));
                Brush_back = new SolidBrush(Color.Black);
                Brush_SubVol = new SolidBrush(Color.FromArgb(230, 230, 0));
                Brush_UpPrice = new SolidBrush(Color.FromArgb(255, 60, 60));
                Brush_DownPrice = new SolidBrush(Color.FromArgb(0, 220, 0));
                Brush_BlancePrice = new SolidBrush(Color.White);
                Brush_titlebarfade_fore = new SolidBrush(Color.FromArgb(192, 192, 192));
                Brush_button_color = new SolidBrush(Color.FromArgb(255, 255, 0));
                Brush_button_down_color = new SolidBrush(Color.FromArgb(255, 160, 0));
                Brush_TrendTxt_color = new SolidBrush(Color.FromArgb(192, 192, 192));
                Brush_TradeBK_color = new SolidBrush(Color.FromArgb(40, 40, 90));
                Brush_TrendValue_ZF = new SolidBrush(Color.FromArgb(230, 230, 0));
                font_Coord = new Font(PublicResource.Instance.FontName, 9f);
            }
        }
    }
}
