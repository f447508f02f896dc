/*
 * Paints a narrow column of labelled readouts for one chart record and hides itself when a small
 * top-right area is clicked. The iTag passed to the constructor picks the layout: 1 for a
 * q_dayBase record and 2 for a Q_minBase record. SetValue stores the record with extra floats and
 * repaints at once. OnPaint measures the font once and draws fixed labels. When values are present
 * it draws each value right-aligned one row below its label, colouring prices against a reference,
 * and then resizes the control to fit the rows. Command keys are forwarded to the DayChart or
 * MinuteChart given at construction.
 */
using PublicLibrary;
using static PublicLibrary.Data;
using PublicLibrary.Struct;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GraphicsLibrary.trendBase
{
  public class UserControl1 : UserControl
  {
    /// <summary>
    /// Only its order relative to cycle_day is used, to pick the date and time formats in the day
    /// layout.
    /// </summary>
    private CycleType cycleType = CycleType.cycle_day;
    private IContainer components;
    private q_dayBase q_Day;
    private Q_minBase q_Min;
    /// <summary>
    /// Shared by all instances; this 8-point font sets fontHeight and fontWidth on first paint.
    /// </summary>
    private static Font f_normal = new Font(StringLookup.ah(582439466), 8f);
    /// <summary>
    /// These formats and the four brushes are static yet reassigned by every constructor, so all
    /// instances share whatever the latest construction stored.
    /// </summary>
    private static StringFormat stringFormat_left;
    private static StringFormat stringFormat_right;
    /// <summary>
    /// Row height: the measured height of "一" plus 4 px, set on first paint only.
    /// </summary>
    private float fontHeight;
    /// <summary>
    /// Width of "999", used as the width of each label cell.
    /// </summary>
    private float fontWidth;
    private bool hadCalculation;
    private static SolidBrush brush_volume;
    private static SolidBrush brush_up;
    private static SolidBrush brush_down;
    private static SolidBrush brush_none;
    private DayChart myDay;
    private MinuteChart myMin;
    private object[] values;
    private Q_Index nowIndex;
    /// <summary>
    /// While this is true, mouse movement leaves the cursor unchanged; MouseLeave resets it to
    /// false.
    /// </summary>
    private bool hoverClose;
    /// <summary>
    /// Layout selector: 1 draws the day layout, 2 the minute layout, and any other value only the
    /// border.
    /// </summary>
    private int mTag = -1;

    /// <summary>
    /// whichSourceDetail must be a DayChart or a MinuteChart, because ProcessCmdKey forwards keys
    /// to whichever was stored and falls through to the minute chart otherwise. The control starts
    /// 70 px wide on black, with double-buffered user painting.
    /// </summary>
    public UserControl1(object whichSourceDetail, int iTag)
    {
      this.InitializeComponent();
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      stringFormat_left = new StringFormat();
      stringFormat_left.Alignment = StringAlignment.Near;
      stringFormat_left.LineAlignment = StringAlignment.Center;
      stringFormat_left.FormatFlags = StringFormatFlags.NoWrap;
      stringFormat_right = new StringFormat();
      stringFormat_right.Alignment = StringAlignment.Far;
      stringFormat_right.LineAlignment = StringAlignment.Center;
      stringFormat_right.FormatFlags = StringFormatFlags.NoWrap;
      brush_volume = CompositePublicElement.Brush_SubVol;
      brush_up = CompositePublicElement.Brush_UpPrice;
      brush_down = CompositePublicElement.Brush_DownPrice;
      brush_none = CompositePublicElement.Brush_BlancePrice;
      this.BackColor = Color.Black;
      this.Width = 70;
      this.MouseClick += new MouseEventHandler(this.UCChart_MouseClick);
      this.MouseMove += new MouseEventHandler(this.UCChart_MouseMove);
      this.MouseLeave += new EventHandler(this.UCChart_MouseLeave);
      if (whichSourceDetail is DayChart)
        this.myDay = (DayChart) whichSourceDetail;
      if (whichSourceDetail is MinuteChart)
        this.myMin = (MinuteChart) whichSourceDetail;
      this.mTag = iTag;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      this.AutoScaleMode = AutoScaleMode.Font;
    }

    private void UCChart_MouseLeave(object sender, EventArgs e)
    {
      this.hoverClose = false;
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Shows a hand cursor to the right of x = 50 within the first row.
    /// </summary>
    private void UCChart_MouseMove(object sender, MouseEventArgs e)
    {
      if (this.hoverClose)
        return;
      if (e.X > 50 && e.Y < this.fontHeight)
        this.Cursor = Cursors.Hand;
      else
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Hides the control for clicks with x in 51..58 and y in 4..11, a smaller box than the
    /// hand-cursor region.
    /// </summary>
    private void UCChart_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.X <= 50 || e.X >= 59 || e.Y <= 3 || e.Y >= 12)
        return;
      this.Visible = false;
    }

    /// <summary>
    /// For tag 1, objects must hold a q_dayBase followed by a boxed float. For tag 2, it must hold
    /// a Q_minBase followed by two boxed floats, the second being the reference price. The floats
    /// are unboxed as float, so a boxed double throws at paint time. Refresh repaints
    /// synchronously.
    /// </summary>
    public void SetValue(Q_Index index, CycleType cycle, params object[] objects)
    {
      this.nowIndex = index;
      this.cycleType = cycle;
      this.values = objects;
      this.Refresh();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // Font metrics are measured once with the first paint's Graphics and reused afterwards.
      if (!this.hadCalculation)
      {
        this.fontHeight = e.Graphics.MeasureString("一", f_normal).Height + 4f;
        this.fontWidth = e.Graphics.MeasureString("999", f_normal).Width;
        this.hadCalculation = true;
      }
      e.Graphics.DrawRectangle(CompositePublicElement.Pen_border, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
      RectangleF layoutRectangle = new RectangleF(0.0f, 0.0f, this.fontWidth, this.fontHeight);
      // Labels start at row 0, skip three rows after the first, then place one label every two
      // rows. Values start one row down, so each sits on the row below its label. Example with
      // fontHeight = 16: the 开盘 label is at y = 80 and its value at y = 96.
      if (this.mTag == 1)
      {
        e.Graphics.DrawString("日期:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        e.Graphics.DrawString("时间", f_normal, brush_up, new RectangleF(layoutRectangle.X + 50f, layoutRectangle.Y, layoutRectangle.Width - 50f, layoutRectangle.Height), stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 3f;
        e.Graphics.DrawString(StringLookup.ah(582439702), f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("开盘:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("收盘:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("最高:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("最低:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("涨跌:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("幅度:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("总量:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("金额:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        // Without values, only the labels are drawn.
        if (this.values != null)
        {
          this.q_Day = (q_dayBase) this.values[0];
          float yData = (float) this.values[1];
          RectangleF layoutRectangle1 = new RectangleF(0.0f, 0.0f, this.Width, this.fontHeight);
          DateTime dateTime = DataConversion.UInt32ToDateTime(this.q_Day.date);
          layoutRectangle1.Y += this.fontHeight;
          // Cycles ordered before cycle_day show the date as Year*10000 + Month*100 + Day, the
          // same eight digits as yyyyMMdd, and the time without seconds; later cycles include
          // seconds.
          if (this.cycleType < CycleType.cycle_day)
            e.Graphics.DrawString((dateTime.Year * 10000 + dateTime.Month * 100 + dateTime.Day).ToString(), f_normal, brush_none, layoutRectangle1, stringFormat_right);
          else
            e.Graphics.DrawString(dateTime.ToString("yyyyMMdd"), f_normal, brush_none, layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight;
          if (this.cycleType < CycleType.cycle_day)
            e.Graphics.DrawString(dateTime.ToString("HH:mm"), f_normal, brush_none, layoutRectangle1, stringFormat_right);
          else
            e.Graphics.DrawString(dateTime.ToString("HH:mm:ss"), f_normal, brush_none, layoutRectangle1, stringFormat_right);
          // Prices use two decimals for the HK050 market and three for any other.
          string format = "N2";
          if (this.nowIndex.marketname != "HK050")
            format = "N3";
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(yData.ToString(format), f_normal, brush_up, layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          // Prices are coloured against qsp: above it the up brush, below it the down brush, equal
          // the neutral brush. The two percentages below compare against zero instead.
          e.Graphics.DrawString(this.q_Day.kpj.ToString(format), f_normal, this.getCompareDownOrUpBrush(this.q_Day.kpj, this.q_Day.qsp), layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(this.q_Day.spj.ToString(format), f_normal, this.getCompareDownOrUpBrush(this.q_Day.spj, this.q_Day.qsp), layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(this.q_Day.zgj.ToString(format), f_normal, this.getCompareDownOrUpBrush(this.q_Day.zgj, this.q_Day.qsp), layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(this.q_Day.zdj.ToString(format), f_normal, this.getCompareDownOrUpBrush(this.q_Day.zdj, this.q_Day.qsp), layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(this.q_Day.zdf.ToString("N2") + "%", f_normal, this.getCompareDownOrUpBrush(this.q_Day.zdf, 0.0f), layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(this.q_Day.zf.ToString("N2") + "%", f_normal, this.getCompareDownOrUpBrush(this.q_Day.zf, 0.0f), layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          // Volume and amount go through LargeNumberToText with N2 formatting, and volume also
          // gets the 万手 unit.
          e.Graphics.DrawString(DataConversion.LargeNumberToText(this.q_Day.cjl, "N2", "万手"), f_normal, brush_volume, layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(DataConversion.LargeNumberToText(this.q_Day.cjje, "N2"), f_normal, brush_volume, layoutRectangle1, stringFormat_right);
        }
      }
      else if (this.mTag == 2)
      {
        e.Graphics.DrawString("报价:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        e.Graphics.DrawString("时间", f_normal, brush_up, new RectangleF(layoutRectangle.X + 50f, layoutRectangle.Y, layoutRectangle.Width - 50f, layoutRectangle.Height), stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 3f;
        e.Graphics.DrawString(StringLookup.ah(582442684), f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString(StringLookup.ah(582442639), f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("成交:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("涨跌:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("涨幅:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("成交量:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        layoutRectangle.Y += this.fontHeight * 2f;
        e.Graphics.DrawString("成交额:", f_normal, brush_volume, layoutRectangle, stringFormat_left);
        if (this.values != null)
        {
          this.q_Min = (Q_minBase) this.values[0];
          float yData = (float) this.values[1];
          // The third value is the price that change and percentage are measured against, and the
          // colour reference for mpjj and zxj.
          float referencePrice = (float) this.values[2];
          RectangleF layoutRectangle1 = new RectangleF(0.0f, 0.0f, this.Width, this.fontHeight);
          DateTime dateTime = DataConversion.UInt32ToDateTime(this.q_Min.cjsj);
          layoutRectangle1.Y += this.fontHeight;
          e.Graphics.DrawString(dateTime.ToString("yyyyMMdd"), f_normal, brush_none, layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight;
          e.Graphics.DrawString(dateTime.ToString("HH:mm"), f_normal, brush_none, layoutRectangle1, stringFormat_right);
          string format = "N2";
          if (this.nowIndex.marketname != "HK050")
            format = "N3";
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(yData.ToString(format), f_normal, brush_up, layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(this.q_Min.mpjj.ToString(format), f_normal, this.getCompareDownOrUpBrush(this.q_Min.mpjj, referencePrice), layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(this.q_Min.zxj.ToString(format), f_normal, this.getCompareDownOrUpBrush(this.q_Min.zxj, referencePrice), layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          // With a reference of zero or below, change and percent both stay 0 and show in the
          // neutral colour. Example: zxj = 10.5 with reference 10 gives change 0.5 and percent
          // (0.5 * 100) / 10 = 5.00%.
          float change = 0.0f;
          if (referencePrice > 0.0)
            change = this.q_Min.zxj - referencePrice;
          e.Graphics.DrawString(change.ToString(format), f_normal, this.getCompareDownOrUpBrush(change, 0.0f), layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          float changePercent = 0.0f;
          if (referencePrice > 0.0)
            changePercent = (float) (((double) this.q_Min.zxj - (double) referencePrice) * 100.0) / referencePrice;
          e.Graphics.DrawString(changePercent.ToString("N2") + "%", f_normal, this.getCompareDownOrUpBrush(changePercent, 0.0f), layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          // Volume here is printed with plain ToString, while amount still goes through
          // LargeNumberToText.
          e.Graphics.DrawString(this.q_Min.cjl.ToString(), f_normal, brush_none, layoutRectangle1, stringFormat_right);
          layoutRectangle1.Y += this.fontHeight * 2f;
          e.Graphics.DrawString(DataConversion.LargeNumberToText(this.q_Min.cjje, "N2"), f_normal, brush_none, layoutRectangle1, stringFormat_right);
        }
      }
      // Sets the height to the last label row plus two rows. That is 19 + 2 = 21 rows for the day
      // layout, 15 + 2 = 17 for the minute layout, and two rows when neither layout was drawn.
      this.Height = (int) ((double) layoutRectangle.Y + (double) layoutRectangle.Height * 2.0);
      base.OnPaint(e);
    }

    /// <summary>
    /// Compares the two numbers: greater gives the up brush, smaller the down brush, and equal or
    /// any NaN the neutral brush.
    /// </summary>
    public SolidBrush getCompareDownOrUpBrush(float inNum1, float inNum2)
    {
      if (inNum1 > inNum2)
        return brush_up;
      if (inNum2 > inNum1)
        return brush_down;
      return brush_none;
    }

    /// <summary>
    /// Every command key goes to the owning chart first. Escape is then reported as handled, so
    /// base processing never sees it, while other keys continue to the base handler.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (this.myDay != null)
        this.myDay.SetCmdKey(ref msg, keyData);
      else
        this.myMin.SetCmdKey(ref msg, keyData);
      if (keyData == Keys.Escape)
        return true;
      return base.ProcessCmdKey(ref msg, keyData);
    }
  }
}
