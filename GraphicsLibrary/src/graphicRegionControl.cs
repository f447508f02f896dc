using System.Collections;
using System.Collections.Generic;
using System.Xml;
using PublicLibrary;

namespace GraphicsLibrary
{
    /// <summary>
    /// Drives a graphicView's regions. The setters only store, so they may be called from a worker
    /// thread; graphicView.paintAll draws.
    /// </summary>
    public class graphicRegionControl
    {
        private readonly graphicView view;

        public graphicRegionControl(graphicView view)
        {
            this.view = view;
        }

        public int getRegionCount()
        {
            return view.GRegionList.Count;
        }

        public graphicRegionView getRegionView(int index)
        {
            List<graphicRegionView> regions = view.GRegionList;
            return index >= 0 && index < regions.Count ? regions[index] : null;
        }

        public graphicRegionStatus getRegionStatus(int index)
        {
            graphicRegionView region = getRegionView(index);
            return region == null ? null : region.getStatus();
        }

        public List<string> getRegionIndiNames(int index)
        {
            return getRegionStatus(index)._indiNames;
        }

        /// <summary>
        /// Lays out the regions and their indicators for the current kind of x axis; a null node
        /// takes that layout from the config file.
        /// </summary>
        public void readConfig(XmlNode layout, bool repaint)
        {
            if (layout == null)
            {
                XmlDocument document = new XmlDocument();
                document.Load(FilePaths.regionLayout);
                layout = document.SelectSingleNode("/root/layout[@coordType='" + view.CoordType + "']");
            }
            List<graphicRegionView> regions = new List<graphicRegionView>();
            foreach (XmlNode node in layout.SelectNodes("region"))
            {
                graphicRegionStatus status = new graphicRegionStatus();
                status._vStatus = view.ViewStatus;
                foreach (XmlNode indicator in node.SelectNodes("indicator"))
                    status._indiNames.Add(indicator.InnerText);
                graphicRegionView region = new graphicRegionView(view, regions.Count, status);
                region.heightPercent = int.Parse(node.Attributes["height"].Value);
                regions.Add(region);
            }
            view.GRegionList = regions;
            view.FocusedRegionIndex = regions.Count - 1;
            if (repaint)
                view.paintAll();
        }

        public void setDateCoordType(coordType type)
        {
            view.CoordType = type;
        }

        public void setFixedDisplayDistance(int slots)
        {
            view.FixedDisplayDistance = slots;
        }

        public void showHistoryMinutes(int days, int minutesPerDay)
        {
            view.FixedDisplayDistance = days * minutesPerDay;
        }

        public void clearRegionData()
        {
            foreach (graphicRegionView region in view.GRegionList)
            {
                region.lines = new List<outputLines>();
                region.auctionLines = null;
                region.titleText = string.Empty;
            }
            view.DateInfo = new List<xCoordDateInfo>();
            view.DataCount = 0;
        }

        /// <summary>
        /// The bars or minutes the lines were computed from: their count bounds the cursor. A new
        /// count shows the last slots with the cursor on the last one; the same data refreshed
        /// keep the shown range and cursor.
        /// </summary>
        public void setUserObj(object data)
        {
            ICollection collection = data as ICollection;
            int count = collection == null ? 0 : collection.Count;
            graphicViewStatus status = view.ViewStatus;
            if (count == view.DataCount)
            {
                setShowRange(status._showBeginIndex, status._showEndIndex, status._curIndex);
                return;
            }
            view.DataCount = count;
            int end = count - 1;
            setShowRange(end - view.FixedDisplayDistance + 1, end, end);
        }

        /// <summary>
        /// Shows [begin, end] with the cursor at cur, all kept on the data.
        /// </summary>
        public void setShowRange(int begin, int end, int cur)
        {
            graphicViewStatus status = view.ViewStatus;
            int last = view.DataCount - 1;
            status._showBeginIndex = System.Math.Max(0, begin);
            status._showEndIndex = System.Math.Max(status._showBeginIndex, System.Math.Min(end, last));
            status._curIndex = System.Math.Max(status._showBeginIndex, System.Math.Min(cur, status._showEndIndex));
        }

        public void setShowLines(int region, List<outputLines> lines)
        {
            getRegionView(region).lines = lines;
        }

        public void setRegionTitleText(int region, string text)
        {
            getRegionView(region).titleText = text;
        }

        /// <summary>
        /// Puts the region's value axis symmetric around the value.
        /// </summary>
        public void setRegionCentralValue(int region, float value)
        {
            getRegionView(region).centralValue = value;
        }

        public void setAutionData(outputLines lines)
        {
            getRegionView(0).auctionLines = lines;
        }

        public void ShowCursor(bool show)
        {
            foreach (graphicRegionView region in view.GRegionList)
                region.getStatus().IsDrawCrossCursor = show;
        }

        public void setMouseMoveAction(MouseMoveAction action)
        {
            view._mouseMoveAction = action;
        }
    }
}
