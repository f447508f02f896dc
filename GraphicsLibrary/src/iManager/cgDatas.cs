using PublicLibrary;

namespace iManager
{
    /// <summary>
    /// The data an indicator is computed from.
    /// </summary>
    public class cgDatas
    {
        public q_dayBase[] dayBases;
        public Q_minBase[] minBases;
        public Q_NowBase nowBase;
        public Q_NowCompute nowCompute;
        public Q_NowStatic nowStatic;
        public int minHistoryDayCount;
    }

    /// <summary>
    /// Which data and which range [startIndex, endIndex) an indicator is computed over.
    /// </summary>
    public class irConfig
    {
        public IndicatorComputeType computeType;
        public Formular_Kind type;
        public int startIndex;
        public int endIndex;
    }
}
