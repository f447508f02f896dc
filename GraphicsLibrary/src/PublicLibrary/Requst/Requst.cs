namespace PublicLibrary.Requst
{
    public enum RequstType
    {
        MIN
    }

    /// <summary>
    /// A request handed to the host, which sends it to the server.
    /// </summary>
    public class DataUpdate
    {
        public bool isSubscribe;
        public bool isUpdateFromServer;
        public RequstType bdataType;
        public object ob;
        public string sTag;
        public Q_Index CodeIndex;
    }

    /// <summary>
    /// Asks for iStep days of history minutes of sCode before the trade date iTradeTime.
    /// </summary>
    public class Requst_0x15
    {
        public int iStep;
        public string sCode;
        public int iTradeTime;
    }
}
