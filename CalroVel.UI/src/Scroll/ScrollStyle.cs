/*
 * Holds the thirteen colours a scroll bar is painted with and copies them on request. Color is a
 * value type, so Clone yields a style whose fields can be changed without touching the source.
 * ScrollControl relies on this to give each bar its own style.
 */
using System.Drawing;

namespace CalroVel.UI.Scroll
{
    public class ScrollStyle
    {
        public Color ScrollBorderColor;
        public Color ScrollBackColorBegin;
        public Color ScrollBackColorEnd;
        public Color ScrollerBorderColor;
        public Color ScrollerBackColorBegin;
        public Color ScrollerBackColorEnd;
        public Color ScrollerHanderColorBegin;
        public Color ScrollerHanderColorMiddle;
        public Color ScrollerHanderColorEnd;
        public Color ScrollHeaderBorderColor;
        public Color ScrollHeaderLightColorBegin;
        public Color ScrollHeaderLightColorEnd;
        public Color ScrollHeaderArrowColor;

        public ScrollStyle()
        {
        }

        /// <summary>
        /// Copies each of the thirteen fields into a new instance. A field added to the class must
        /// also be copied here, or clones get default(Color), which is Color.Empty.
        /// </summary>
        public ScrollStyle Clone()
        {
            ScrollStyle temp = new ScrollStyle();
            temp.ScrollBorderColor = this.ScrollBorderColor;
            temp.ScrollBackColorBegin = this.ScrollBackColorBegin;
            temp.ScrollBackColorEnd = this.ScrollBackColorEnd;
            temp.ScrollerBorderColor = this.ScrollerBorderColor;
            temp.ScrollerBackColorBegin = this.ScrollerBackColorBegin;
            temp.ScrollerBackColorEnd = this.ScrollerBackColorEnd;
            temp.ScrollerHanderColorBegin = this.ScrollerHanderColorBegin;
            temp.ScrollerHanderColorMiddle = this.ScrollerHanderColorMiddle;
            temp.ScrollerHanderColorEnd = this.ScrollerHanderColorEnd;
            temp.ScrollHeaderBorderColor = this.ScrollHeaderBorderColor;
            temp.ScrollHeaderLightColorBegin = this.ScrollHeaderLightColorBegin;
            temp.ScrollHeaderLightColorEnd = this.ScrollHeaderLightColorEnd;
            temp.ScrollHeaderArrowColor = this.ScrollHeaderArrowColor;
            return temp;
        }
    }
}
