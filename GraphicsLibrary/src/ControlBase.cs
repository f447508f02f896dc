/*
 * A base control that splits painting into a one-time first-paint step (a hook plus the FirstPaint
 * event) or a repaint hook, followed by OnPaintAlways on every paint. It also turns layout formula
 * strings into pixel values. Bracketed groups are solved innermost first and written back into the
 * string. Each flat expression is then split on + - * /, and each term is read either as a number
 * or, when it contains '%', as thousandths of a width or height. getLocationType chooses whether
 * those thousandths are taken from the parent's size or the control's own size.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using PublicLibrary;

namespace GraphicsLibrary
{
    public class ControlBase : Control
    {
        #region 属性等变量

        public int retValue = 0;

        protected string controlTypeName = string.Empty;

        /// <summary>
        /// Any value other than 1 or 2 makes the per-thousand helpers return 0.
        /// </summary>
        protected int getLocationType = 1; //1表示Parent百分比,2表示自身百分比

        public XmlNode confingXmlNode; //当前控件menuLocation.xml中的所有属性

        #endregion

        public ControlBase()
            : base()
        {
        }

        /// <summary>
        /// This is cleared on the first OnPaint and never set again.
        /// </summary>
        private bool _IsFirstPaint = true;

        ///<summary>
        ///  控件刚初始化时，还从未显示过
        /// </summary>
        public bool IsFirstPaint
        {
            get { return _IsFirstPaint; }
        }

        public bool CanAllowFocus
        {
            get { return TabStop; }
            set
            {
                // TabStop and Selectable are set together, so the control can be reached both by
                // Tab and by Focus().
                TabStop = value;
                SetStyle(ControlStyles.Selectable, value);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // The cursor goes back to the default arrow on every click.
            Cursor = Cursors.Default;
            base.OnClick(e);
        }

        /// <summary>
        ///  进行双缓冲
        /// </summary>
        public virtual bool DoubleBuffer
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }

        /// <summary>
        /// 是否支持透明背景色
        /// </summary>
        public bool SupportsTransparentBackColor
        {
            get { return GetStyle(ControlStyles.SupportsTransparentBackColor); }
            set { SetStyle(ControlStyles.SupportsTransparentBackColor, value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_IsFirstPaint == true)
            {
                _IsFirstPaint = false;
                OnFirstPaint(e);

                if (_FirstPaint != null)
                {
                    _FirstPaint.Invoke(this, e);
                }
            }
            else
            {
                OnRePaint(e);
            }

            // This hook runs on every paint, after either the first-paint or the repaint step. The
            // return values of all three hooks are ignored.
            OnPaintAlways(e);
            
            // The base call raises the Paint event last, so external handlers draw on top of
            // everything the hooks drew.
            base.OnPaint(e);
        }

        #region OnFirstPaint,OnRePaint

        private PaintEventHandler _FirstPaint;

        /// <summary>
        /// 控件第一次进行绘制,Visible=false;的控件不处理
        /// </summary>

        public event PaintEventHandler FirstPaint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _FirstPaint += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _FirstPaint -= value; }
        }

        /// <summary>
        /// 控件第一次进行绘制,Visible=false;的控件不处理
        /// </summary>
        protected virtual int OnFirstPaint(PaintEventArgs e)
        {
            return 0;
        }
        
        /// <summary>
        /// 子类事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual int OnRePaint(PaintEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 子类事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual int OnPaintAlways(PaintEventArgs e)
        {
            return 0;
        }

        #endregion

        #region 子类通用处理函数

        /// <summary>
        /// 处理confingXmlNode中的配置
        /// </summary> 
        protected virtual int readChildConfig()
        {
            return 0;
        }

        /// <summary>
        /// 现获取当前控件父窗口的Width*千分比,用于跟随父窗口的缩放
        /// </summary>
        /// <param name="inPerThousand"></param>
        /// <returns></returns>
        protected float gPointByWidth(float inPerThousand)
        {
            // Without a parent the result is 1 whatever the getLocationType setting.
            if (Parent == null)
            {
                return 1;
            }

            if (getLocationType == 1)
            {
                // The value is in thousandths, not percent. With a parent 800 px wide, 174.5 gives
                // 800*174.5/1000 = 139.6.
                return Parent.Width * inPerThousand / 1000;
            }
            else if (getLocationType == 2)
            {
                return this.Width * inPerThousand / 1000;
            }
            return 0;
        }

        /// <summary>
        /// 现获取当前控件父窗口的Height*千分比,用于跟随父窗口的缩放
        /// </summary>
        /// <param name="inPerThousand"></param>
        /// <returns></returns>
        protected float gPointByHeight(float inPerThousand)
        {
            if (Parent == null)
            {
                return 1;
            }

            if (getLocationType == 1)
            {
                return Parent.Height * inPerThousand / 1000;
            }
            else if (getLocationType == 2)
            {
                return this.Height * inPerThousand / 1000;
            }

            return 0;
        }

        /// <summary>
        /// 不断计算括号里的值
        /// </summary>
        /// <param name="inStr">"(((174.5%w+20)/2+2)*5)*2"</param>
        /// <param name="WidthOrHeight">1为求宽,其它为求高</param>
        /// <returns></returns>
        protected float getLocationFromXmlStr(string inStr, int WidthOrHeight)
        {
            // The last '(' always opens an innermost group, because no '(' follows it before its
            // ')'. Trace for parent width 800: "(((174.5%w+20)/2+2)*5)*2" becomes
            // "((159.6/2+2)*5)*2", then "(81.8*5)*2", then "409*2", giving 818.
            int pFirstLeft = inStr.LastIndexOf('(');
            if (pFirstLeft<0)
            {
                return getBasicFormula(inStr, WidthOrHeight);
            }

            int pFirstRight;
            string strPre = inStr.Substring(0, pFirstLeft);
            string str = inStr.Substring(pFirstLeft);

            pFirstRight = str.IndexOf(')');
            // An unmatched '(' makes the whole expression evaluate to 0.
            if (pFirstRight < 0)
            {
                return 0;
            }

            string strFollow = str.Substring(pFirstRight + 1);
            // This keeps only the text between the brackets.
            str = str.Substring(1, pFirstRight - 1); //去掉头部的“(”

            // The result is put back in the current culture, with no exponent whose sign would
            // split as an operator. It must parse again in the recursive call, so a culture whose
            // decimal separator is a comma can change the result.
            inStr = strPre + getBasicFormula(str, WidthOrHeight).ToString("0.##########") + strFollow;
            // The recursion ends once no '(' is left in the string.
            return getLocationFromXmlStr(inStr, WidthOrHeight);
        }

        /// <summary>
        /// 要有+-*/优先级
        /// </summary>
        /// <param name="inStr"></param>
        /// <param name="WidthOrHeight"></param>
        /// <returns></returns>
        private float getBasicFormula(string inStr, int WidthOrHeight)
        {
            // The formula splits at a '+', then a '-', then '*', then '/'. Because
            // of that order, '*' and '/' bind tighter than '+' and '-'. A sign at index 0 is not
            // taken as an operator. Example: "2+3*4" splits to 2 + (3*4) = 14.
            int pFirst = inStr.IndexOf('+');
            // Index 0 is excluded, so a leading '+' is read as a sign and not as an operator.
            if (pFirst>0)
            {
                return getBasicFormula("+", inStr, WidthOrHeight);
            }

            // A '-' right after another operator is the sign of the number after it.
            pFirst = inStr.LastIndexOf('-');
            while (pFirst > 0 && "+-*/".IndexOf(inStr[pFirst - 1]) >= 0)
            {
                pFirst = inStr.LastIndexOf('-', pFirst - 1);
            }
            if (pFirst > 0)
            {
                return getBasicFormula("-", inStr, WidthOrHeight);
            }

            pFirst = inStr.IndexOf('*');
            if (pFirst > 0)
            {
                return getBasicFormula("*", inStr, WidthOrHeight);
            }

            pFirst = inStr.IndexOf('/');
            if (pFirst > 0)
            {
                return getBasicFormula("/", inStr, WidthOrHeight);
            }

            // With no operators left, the text is a single term.
            return getLocationOnBasic(inStr, WidthOrHeight);
        }

        /// <summary>
        /// 计算+-*/,inStr中只有+-*/一种
        /// </summary>
        /// <param name="strOp"></param>
        /// <param name="inStr"></param>
        /// <param name="WidthOrHeight"></param>
        /// <returns></returns>
        private float getBasicFormula(string strOp, string inStr, int WidthOrHeight)
        {
            int pFirst = 0;
            string strLeft, strRight;

            // The split is at the last occurrence that is no sign, so the left side keeps the rest
            // of the chain. "10-2-3" becomes (10-2) - 3 = 5, and "8/4/2" becomes (8/4)/2 = 1.
            pFirst = inStr.LastIndexOf(strOp);
            while (strOp == "-" && "+-*/".IndexOf(inStr[pFirst - 1]) >= 0)
            {
                pFirst = inStr.LastIndexOf('-', pFirst - 1);
            }
            // The left part keeps every earlier operator and is evaluated again by
            // getBasicFormula, which gives left-to-right order.
            strLeft = inStr.Substring(0, pFirst);
            strRight = inStr.Substring(pFirst + 1);

            switch (strOp)
            {
                case "+":
                    {
                        return getBasicFormula(strLeft, WidthOrHeight) + getBasicFormula(strRight, WidthOrHeight);
                    }
                case "-":
                    {
                        return getBasicFormula(strLeft, WidthOrHeight) - getBasicFormula(strRight, WidthOrHeight); 
                    }
                case "*":
                    {
                        return getBasicFormula(strLeft, WidthOrHeight) * getBasicFormula(strRight, WidthOrHeight);                        
                    }
                case "/":
                    {
                        // This is float division, so a zero divisor gives Infinity or NaN instead
                        // of throwing.
                        return getBasicFormula(strLeft, WidthOrHeight) / getBasicFormula(strRight, WidthOrHeight);                        
                    }
            }

            return 0;
        }

        /// <summary>
        /// 如果含有%,按父窗口宽度或高度计算,最后一个%作为宽高的标记
        /// </summary>
        /// <param name="inStr"></param>
        /// <param name="WidthOrHeight"></param>
        /// <returns></returns>
        private float getLocationOnBasic(string inStr, int WidthOrHeight)
        {
            float tmp = 0;
            // Trimming lets terms have spaces around them, as in "10 + 20".
            inStr = inStr.Trim();
            if(DataInspection.IsFloatToSingle(inStr,ref tmp))
            {
                return tmp;                
            }

            // Only the text before the first '%' is read as the number. Whatever follows it is
            // ignored, and WidthOrHeight decides the axis instead.
            if (inStr.IndexOf('%') > 0)
            {
                string tmpStr = inStr.Substring(0, inStr.IndexOf('%')).Trim();
                if (DataInspection.IsFloatToSingle(tmpStr, ref tmp))
                {
                    if (WidthOrHeight == 1)
                    {
                        tmp = gPointByWidth(tmp);
                    }
                    else
                    {
                        tmp = gPointByHeight(tmp);
                    }
                }
            }

            return tmp;
        }

        #endregion

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }
    }
}
