using System.Collections.Generic;
using PublicLibrary;

namespace GraphicsLibrary
{
    /// <summary>
    /// The state all regions of a view share: the cursor slot and the shown range, both ends
    /// inclusive.
    /// </summary>
    public class graphicViewStatus
    {
        public int _curIndex;
        public int _showBeginIndex;
        public int _showEndIndex;
    }

    /// <summary>
    /// One region's settings.
    /// </summary>
    public class graphicRegionStatus
    {
        public graphicViewStatus _vStatus;
        public string _Cycle = string.Empty;
        public string _strFromat = "{0:F2}";
        public Q_Index _index;
        public List<string> _indiNames = new List<string>();
        public bool IsDrawCrossCursor;
    }
}
