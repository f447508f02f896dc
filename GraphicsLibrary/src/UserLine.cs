/*
 * Base class for user-drawn chart lines. It holds up to three anchor points in data coordinates,
 * each an x index, a y value and a region id, plus focus state and the hit rectangles of the drawn
 * handles. ToXmlNode and FromXmlNode turn a line into a USERLINE element and back, with
 * FromXmlNode creating the concrete subclass through ULTypeMapper from the TYPE attribute.
 * InitLineData starts a line at a clicked point, while Draw and PointAtLine do nothing here and
 * are overridden by the concrete line types.
 */
using System;
using System.Drawing;
using System.Xml;

namespace GraphicsLibrary
{
    public class UserLine : IUserLine
    {
        protected ULType ulType;
        /// <summary>
        /// Filled by the subclasses' Draw with the rectangles around the drawn anchor points.
        /// </summary>
        protected Rectangle[] pointRects;
        protected bool focused;
        protected drawUserLineDataPoint startDataPoint;
        protected drawUserLineDataPoint endDataPoint;
        /// <summary>
        /// Null for line types that use only two points, and only then is P3 left out of the XML.
        /// </summary>
        protected drawUserLineDataPoint? extraDataPoint;

        public UserLine()
        {
        }

        public XmlNode ToXmlNode(XmlDocument xmldoc)
        {
            XmlElement xmlElem = xmldoc.CreateElement("USERLINE");
            xmlElem.SetAttribute("P1_POSITION", startDataPoint.DataPoint_XIndex.ToString());
            xmlElem.SetAttribute("P1_PRICE", startDataPoint.DataPoint_YData.ToString());
            xmlElem.SetAttribute("P1_REGION", startDataPoint.RegionID.ToString());

            xmlElem.SetAttribute("P2_POSITION", endDataPoint.DataPoint_XIndex.ToString());
            xmlElem.SetAttribute("P2_PRICE", endDataPoint.DataPoint_YData.ToString());
            xmlElem.SetAttribute("P2_REGION", startDataPoint.RegionID.ToString());
            if (extraDataPoint != null)
            {
                xmlElem.SetAttribute("P3_POSITION", extraDataPoint.Value.DataPoint_XIndex.ToString());
                xmlElem.SetAttribute("P3_PRICE", extraDataPoint.Value.DataPoint_YData.ToString());
                xmlElem.SetAttribute("P3_REGION", startDataPoint.RegionID.ToString());
            }

            // Written as the enum name so FromXmlNode can read it back with Enum.Parse.
            xmlElem.SetAttribute("TYPE", ulType.ToString());

            return xmlElem;
        }

        public static IUserLine FromXmlNode(XmlNode xmlNode)
        {
            // This throws if TYPE or any P1 or P2 attribute is absent, and Enum.Parse throws for a
            // name not in ULType.
            ULType type = (ULType)Enum.Parse(typeof(ULType), xmlNode.Attributes["TYPE"].Value);
            IUserLine ul = ULTypeMapper.Instance .GetUserLine(type);

            // drawUserLineDataPoint is a value type, since it is used in a Nullable, so each
            // assignment below stores a copy and reusing dp for the next point leaves the earlier
            // ones unchanged.
            drawUserLineDataPoint dp = new drawUserLineDataPoint();
            dp.DataPoint_XIndex = Convert.ToInt32(xmlNode.Attributes["P1_POSITION"].Value);
            dp.DataPoint_YData = Convert.ToSingle(xmlNode.Attributes["P1_PRICE"].Value);
            dp.RegionID = Convert.ToInt32(xmlNode.Attributes["P1_REGION"].Value);
            ul.StartDataPoint = dp;

            dp.DataPoint_XIndex = Convert.ToInt32(xmlNode.Attributes["P2_POSITION"].Value);
            dp.DataPoint_YData = Convert.ToSingle(xmlNode.Attributes["P2_PRICE"].Value);
            dp.RegionID = Convert.ToInt32(xmlNode.Attributes["P2_REGION"].Value);
            ul.EndDataPoint = dp;
            
            // A missing P3_POSITION means a two-point line, and ExtraDataPoint is then set to null
            // explicitly.
            XmlAttribute attrPos  = xmlNode.Attributes["P3_POSITION"];
            if (attrPos != null)
            {
                dp.DataPoint_XIndex = Convert.ToInt32(attrPos.Value);
                dp.DataPoint_YData = Convert.ToSingle(xmlNode.Attributes["P3_PRICE"].Value);
                dp.RegionID = Convert.ToInt32(xmlNode.Attributes["P3_REGION"].Value);
                ul.ExtraDataPoint = dp;
            }
            else
            {
                ul.ExtraDataPoint = null;
            }

            return ul;
        }
        
        public virtual void InitLineData(graphicRegionView grv, Point p)
        {
            // Start and end both take the clicked point, so a new line has zero length until the
            // end point is moved; UserLine_GoldLine skips drawing while the two are equal.
            drawUserLineDataPoint dp = LineHelper.grvPointToUserLinePoint(grv, p);
            focused = true;
            this.startDataPoint = dp;
            this.endDataPoint = dp;
            this.extraDataPoint = null;
        }

        public virtual void Draw(graphicRegionView grv, Graphics gr, Pen p,Pen p2)
        {
        }

        public virtual bool PointAtLine(graphicRegionView grv, Point point,  ref hitInfo info)
        {
            return false;
        }

        public  ULType ULType
        {
            get { return ulType; }
            set { ulType = value; }
        }
     
        public  Rectangle[] PointRects
        {
            get { return pointRects; }
            set { pointRects = value; }
        }

        public  bool Focused
        {
            get { return focused; }
            set { focused = value; }
        }

        public  drawUserLineDataPoint StartDataPoint
        {
            get { return startDataPoint; }
            set { startDataPoint = value; }
        }
        public  drawUserLineDataPoint EndDataPoint
        {
            get { return endDataPoint; }
            set { endDataPoint = value; }
        }

        public  drawUserLineDataPoint? ExtraDataPoint
        {
            get { return extraDataPoint; }
            set { extraDataPoint = value; }
        }
       
    }
}
