namespace PublicLibrary.TimeManager
{
    public static class Mark
    {
        /// <summary>
        /// The market named "HK1" in the market store.
        /// </summary>
        public static Market m_cHK1 = GetHK1();

        private static Market GetHK1()
        {
            Market market = null;
            Data.GetMarket("HK1", ref market);
            return market;
        }
    }
}
