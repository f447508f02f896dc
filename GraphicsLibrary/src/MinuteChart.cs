/*
 * Shows an intraday minute chart for one instrument in a Windows Forms control that hosts a
 * graphicView and a floating cursor panel. Load selects the instrument and resets the view.
 * LoadMsg(List<q_dayBase>) turns pushed day records into today's minutes, and LoadHisMinute stores
 * history days; both then call RefreshAll. RefreshAll joins history and today into allMinutes and
 * starts ComputeIndicators on a thread-pool thread. MethodCompleted then builds X-axis time marks,
 * and SetDateInfo hands them to the view on its own thread. Every per-day layout uses 603 slots
 * for the HK1 market and 1440 for any other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PublicLibrary;
using iManager;

using PublicLibrary.TimeManager;
using PublicLibrary.Requst;
using PublicLibrary.Struct;
using PublicLibrary.View.Graphic;
using GraphicsLibrary.trendBase;

namespace GraphicsLibrary
{
    /// <summary>
    /// 分时图显示控件
    /// </summary>
    public class MinuteChart : Control
    {
        #region 成员变量

        //单块走势图显示控件
        graphicView g_gView;
        //掌值区域控制器类指针
        graphicRegionControl g_regionController;
        //原始分时图数据数组
        Q_minBase[] rawMinutes;
        //当天分时图数据数组
        Q_minBase[] todayMinutes;
        //经过组合的历史、当前分时数据数组
        Q_minBase[] allMinutes;
        //鼠标浮动框
        UserControl1 cursorInfoBox;
        //标的基本数据
        Q_Index codeIndex = new Q_Index();
        //标的实时数据
        Q_NowBase nowbase = new Q_NowBase();
        //标的实时计算数据
        Q_NowCompute nowcompute = new Q_NowCompute();
        //标的最后静态数据
        Q_NowStatic nowstatic = new Q_NowStatic();
        //用于引发画图操作的线程互斥访问
        object computeLock = new object();
        //每次画图之前的数据准备线程互斥访问
        private object dataLock = new object();
        //分时图周期
        CycleType type = CycleType.MIN;
        //历史分时图数据队列<日期，历史分时数据,数据是否完整>
        private Dictionary<Int32, StructReturnHistoryMinute> historyMinutes = new Dictionary<int, StructReturnHistoryMinute>();

        #endregion

        /// <summary>
        /// Builds the view, docks it to fill the control and wires its mouse-down, double-click and
        /// mouse-move events. It adds the cursor panel over the view and then takes the view's
        /// controller. Load takes the controller again before it configures it.
        /// </summary>
        public MinuteChart()
            : base()
        {
            PublicLibrary.Data.CompositePublicElement.SetOrChangePublicElement();

            g_gView = new graphicView();

            g_gView.Dock = DockStyle.Fill;
            // Each handler is removed before it is added. On a new view the removal does nothing,
            // and exactly one subscription remains.
            g_gView.MouseDown -= new MouseEventHandler(View_MouseDown);
            g_gView.MouseDown += new MouseEventHandler(View_MouseDown);
            g_gView.DoubleClick -= new EventHandler(View_DoubleClick);
            g_gView.DoubleClick += new EventHandler(View_DoubleClick);
            //鼠标中键按了以后
            g_gView._mouseMoveAction -= new MouseMoveAction(ShowCursorInfo);
            // Moves reported by the view go to ShowCursorInfo as a data index, which is used
            // directly on allMinutes.
            g_gView._mouseMoveAction += new MouseMoveAction(ShowCursorInfo);
            this.Controls.Add(g_gView);
            this.BackColor = Color.Black;

            // The panel is added after the view and brought to the front, so it is drawn over the
            // docked view at (0,14).
            cursorInfoBox = new UserControl1(this, 2);
            cursorInfoBox.Dock = DockStyle.None;
            cursorInfoBox.Location = new Point(0, 14);
            this.Controls.Add(cursorInfoBox);
            cursorInfoBox.BringToFront();

            // The controller reference is shared by all later calls; Load, the key handlers and
            // ComputeIndicators all work through it.
            g_regionController = g_gView.getController();
        }

        /// <summary>
        /// 存储分时图重新加载数据之前需要保存的数据
        /// </summary>
        public struct RefreshGraphicInfo
        {
            /// <summary>
            /// 历史数据日期
            /// </summary>
            public Int32[] hisDates;
            /// <summary>
            /// 是否显示集合竞价成交比
            /// </summary>
            public bool isShowAuction;
        }

        #region 双击事件

        /// <summary>
        /// 委托声明
        /// </summary>
        public delegate void delegateDBClick();

        /// <summary>
        /// Backing delegate for DouBClick. The add and remove accessors are marked Synchronized, so
        /// they lock on this instance while combining or removing handlers.
        /// </summary>
        private delegateDBClick mDelegate_DouBClick;
        /// <summary>
        /// 事件定义
        /// </summary>
        public event delegateDBClick DouBClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.mDelegate_DouBClick = (delegateDBClick)System.Delegate.Combine(this.mDelegate_DouBClick, value);

            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.mDelegate_DouBClick = (delegateDBClick)System.Delegate.Remove(this.mDelegate_DouBClick, value);
            }
        }
        #endregion

        /// <summary>
        /// Toggles the crosshair only while the view allows a cursor. It then refreshes the panel
        /// for region 0's current index, repaints the whole view and raises DouBClick last.
        /// </summary>
        private void View_DoubleClick(object sender, EventArgs e)
        {
            bool vis;
            if (g_gView.ShowCursor)
            {
                // The first region's current crosshair state is read before toggling. If it is
                // drawn, the crosshair and the panel are both hidden; if not, both are shown.
                vis = g_gView.GRegionList[0].getStatus().IsDrawCrossCursor;
                g_regionController.ShowCursor(!vis);
                cursorInfoBox.Visible = !vis;
            }
            graphicRegionStatus tmpStatus = g_regionController.getRegionStatus(0);
            // While allMinutes is null or empty, ShowCursorInfo returns without changing the
            // panel, so a double-click before any data only repaints.
            ShowCursorInfo(tmpStatus._vStatus._curIndex);
            g_gView.paintAll();
            if (mDelegate_DouBClick != null)
            {
                mDelegate_DouBClick();
            }
        }

        /// <summary>
        /// 是否显示十字光标
        /// </summary>
        public bool ShowCursor
        {
            get
            {
                // The getter reports only the view's flag, while the setter also shows or hides
                // the panel to match.
                return g_gView.ShowCursor;
            }
            set
            {
                // Setting the flag does not by itself draw or hide the crosshair in the regions.
                // The key and double-click handlers pass it on through the controller.
                g_gView.ShowCursor = value;
                cursorInfoBox.Visible = value;
            }
        }

        /// <summary>
        /// Public field rather than an event. View_MouseDown calls it with the view as sender
        /// whenever it is set.
        /// </summary>
        public MouseEventHandler MouseDownn;

        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseDownn != null)
            {
                MouseDownn(sender, e);
            }
        }


        /// <summary>
        /// 分时图加载标的物数据
        /// </summary>
        /// <param name="sCode"></param>
        public void Load(string sCode, CycleType cycle)
        {
            // A null code leaves every field unchanged, including type, so the cycle argument is
            // ignored in that case.
            if (sCode != null)
            {
                //取得标的物
                codeIndex = PublicLibrary.Data.GetQIndex(sCode);

                // The controller is taken again and reset: cursor hidden, minute coordinates,
                // configuration re-read and history days dropped before the new instrument's data
                // is set.
                g_regionController = g_gView.getController();
                g_regionController.ShowCursor(false);
                g_regionController.setDateCoordType(coordType.MIN);
                g_regionController.readConfig(null, false);
                //判断历史天数，重置历史天数显示
                if (historyDays > 0)
                {
                    // Any history shown for the previous instrument is dropped. The controller is
                    // told to lay out one day of 603 or 1440 slots, depending on whether the new
                    // code's market is HK1.
                    historyDays = 0;
                    int dayMinutes = 0;
                    if (this.codeIndex.marketname == Mark.m_cHK1.m_marketName)
                    {
                        // 603 is the number of slots MethodCompleted builds for an HK1 day, and
                        // 1440 the number for any other market.
                        dayMinutes = 603;
                    }
                    else
                    {
                        dayMinutes = 1440;
                    }
                    g_regionController.showHistoryMinutes(this.historyDays + 1, dayMinutes);
                }
                graphicRegionStatus status = g_regionController.getRegionStatus(0);
                this.type = cycle;
                //眼前只有一个标的物
                status._index = this.codeIndex;
                // The market is looked up by name and the instrument's record is taken at
                // codeIndex.index. Both must exist for the new code, or the lookup and the
                // indexing fail.
                Market market = default(Market);
                PublicLibrary.Data.GetMarket(codeIndex.marketname, ref market);
                GoldMarket gold = market.m_glodArray[this.codeIndex.index];
                //设置数据显示格式
                if (this.codeIndex.marketname == Mark.m_cHK1.m_marketName)
                {
                    // The fixed display distance equals one day's slot count. The price format
                    // gives three decimals for HK1 and two otherwise.
                    this.g_regionController.setFixedDisplayDistance(603);
                    //小数点显示到3位
                    status._strFromat = "{0:F3}";
                }
                else
                {
                    this.g_regionController.setFixedDisplayDistance(1440);
                    //小数点显示到2位
                    status._strFromat = "{0:F2}";
                }
                //清除所有原来的数据
                g_regionController.clearRegionData();
                // nowbase, nowcompute and nowstatic are filled before the central value is set, so
                // it is the new instrument's close.
                gold.ToStruct(ref this.nowbase, ref this.nowcompute, ref this.nowstatic);
                //设置页面中心坐标值
                g_regionController.setRegionCentralValue(0, this.nowstatic.qsp);
                //去掉历史数据的保存
                historyMinutes.Clear();
                // The previous instrument's minutes are not shown for this one.
                todayMinutes = null;
                // With allMinutes null, the cursor panel stays inert. Load itself does not call
                // RefreshAll, so nothing new is drawn until LoadMsg or LoadHisMinute arrives.
                allMinutes = null;
            }
        }

        /// <summary>
        /// 所请求的历史分时数据返回，保存历史数据信息
        /// </summary>
        /// <param name="his"></param>
        public void LoadHisMinute(Dictionary<Int32, StructReturnHistoryMinute> his)
        {
            // The caller's dictionary object itself is kept. A null is accepted, because
            // RefreshAll checks for null and then treats the history as missing.
            historyMinutes = his;
            //刷新所有页面的显示 
            RefreshAll();
        }

        /// <summary>
        /// 加载实时数据 用于行情推送时 加载推过来的数据
        /// </summary>
        /// <param name="list"></param>
        public void LoadMsg(List<q_dayBase> list)
        {


            #region 处理分时数据
            // Builds today's minute series from the pushed day records, in the order they are
            // given.
            List<Q_minBase> list_base = new List<Q_minBase>();
            Q_minBase v = new Q_minBase();
            // The running totals cover the whole list, so mpjj is a cumulative average. For
            // example, minutes with cjl 100 and cjje 1000, then cjl 100 and cjje 1200, with
            // beforecur 1, give mpjj 10 and then 2200 / 200 / 1 = 11.
            float v_cjl = 0, v_cjje = 0;
            if (list != null)
            {
                int beforecur = 1;
                foreach (q_dayBase item in list)
                {
                    v.cjsj = item.date;
                    v.zxj = item.spj;
                    // A zero close is replaced by the previous minute's close. For the first
                    // minute it is replaced by nowstatic.qsp, the value also used as the chart
                    // centre.
                    if (v.zxj == 0)
                    {
                        if (list_base.Count > 0)
                        {
                            v.zxj = list_base[list_base.Count - 1].zxj;
                        }
                        else
                        {
                            v.zxj = this.nowstatic.qsp;
                        }
                    }
                    v.cjl = item.cjl;
                    v.cjje = item.cjje;

                    v_cjl += v.cjl;
                    v_cjje += v.cjje;
                    // The precision divisor is fetched for the same code on each pass; it scales
                    // the amount-per-volume ratio into price units.
                    beforecur = PublicLibrary.DataConversion.getComputerPrecision(codeIndex.code);
                    // Both branches compute the same running average. The price is used only while
                    // either running total is still zero, so a leading run of minutes without
                    // trades shows mpjj equal to zxj.
                    if (v.cjl == 0 || v.cjje == 0)
                    {
                        if (v_cjje == 0 || v_cjl == 0)
                        {
                            v.mpjj = v.zxj;
                        }
                        else
                        {
                            v.mpjj = v_cjje / v_cjl / beforecur;
                        }
                    }
                    else
                    {
                        v.mpjj = v_cjje / v_cjl / beforecur;
                    }
                    list_base.Add(v);
                }
            }

            #endregion
            // The centre is reset to nowstatic.qsp, which may have been updated by
            // LoadMsg(List<GoldMarket>) since Load.
            this.g_regionController.setRegionCentralValue(0, this.nowstatic.qsp);
            // The pushed day replaces today's minutes; history days are joined to it in
            // RefreshAll().
            todayMinutes = list_base.ToArray();

            //刷新所有页面的显示 
            RefreshAll();
            // Repaints at once with the lines already set. The indicator lines from this refresh
            // arrive later, when MethodCompleted repaints again through SetDateInfo.
            g_gView.paintAll();
        }

        /// <summary>
        /// 用于加载实时数据
        /// </summary>
        public void LoadMsg(List<GoldMarket> glob)
        {
            // Only the first element is read, and an empty list throws at glob[0]. The new values
            // are not drawn until the next RefreshAll.
            glob[0].ToStruct(ref this.nowbase, ref this.nowcompute, ref this.nowstatic);
        }

        /// <summary>
        /// 用于加载实时数据 ,显示用
        /// </summary>
        public void LoadMsg(object ob)
        {
        }
        /// <summary>
        /// 用于加载实时数据 ,显示用
        /// </summary>
        public void LoadMsg()
        {
        }

        /// <summary>
        /// 用户刷新所有的画面显示
        /// </summary>
        private void RefreshAll()
        {
            // hisDates stays null when historyDays is 0, and MethodCompleted then places today's
            // marks starting at index 0.
            RefreshGraphicInfo info = new RefreshGraphicInfo();
            info.isShowAuction = false;

            //准备数据
            lock (dataLock)
            {
                List<Q_minBase> list_tmp = new List<Q_minBase>();
                // The same per-day slot count is used for blank history days and for the per-day
                // reset of the average below.
                int dayMinutes = this.codeIndex.marketname == Mark.m_cHK1.m_marketName ? 603 : 1440;
                //添加历史数据
                if (historyDays > 0)
                {
                    // historyDays slots are filled from the end: the first key of historyMinutes
                    // lands in dates[historyDays-1] and each later key one slot earlier, so the
                    // newest-first order of historyMinutes becomes oldest-first order in dates.
                    Int32[] dates = new int[historyDays];
                    // Returned history is taken in the dictionary's key order, and at most
                    // historyDays keys are used.
                    if (historyMinutes != null && historyMinutes.Count > 0)
                    {
                        // count is the next date slot to fill, starting at the last one.
                        int count = historyDays - 1;
                        foreach (Int32 date in historyMinutes.Keys)
                        {
                            dates[count] = date;
                            if (historyMinutes[date].IsDataValid)
                            {
                                // Each valid day is inserted at the front, so a later key ends up
                                // earlier in the combined series; a day whose data is not valid
                                // keeps its date slot with empty minutes, so later days stay in
                                // their slots.
                                list_tmp.InsertRange(0, historyMinutes[date].HistoryMinutes);
                            }
                            else
                            {
                                // A day without valid data becomes dayMinutes default entries, so
                                // the day keeps the span of a full day in the combined series.
                                list_tmp.InsertRange(0, new Q_minBase[dayMinutes]);
                            }
                            count--;
                            if (count < 0)
                            {
                                // Once every slot is filled, any remaining keys are ignored.
                                break;
                            }
                        }

                        // Fewer history days came back than historyDays asks for, so the remaining
                        // front slots are filled by stepping back one weekday at a time from the
                        // oldest date that did come back.
                        if (count >= 0)
                        {
                            Market market = null;
                            PublicLibrary.Data.GetMarket(this.codeIndex.marketname, ref market);
                            // count + 1 is the oldest slot filled from historyMinutes; with
                            // historyDays = 3 and two returned days, count is 0 here and dates[1]
                            // is the base.
                            DateTime date_val = DataConversion.Int32ToDate(dates[count + 1]);
                            // Only Saturday and Sunday are skipped. For example, stepping back
                            // from a Monday gives Sunday, and AddDays(-2) then gives the previous
                            // Friday.
                            for (int i = count; i >= 0; i--)
                            {
                                date_val = date_val.AddDays(-1);
                                if (date_val.DayOfWeek == DayOfWeek.Saturday)
                                {
                                    date_val = date_val.AddDays(-1);
                                }
                                else if (date_val.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    date_val = date_val.AddDays(-2);
                                }
                                dates[i] = DataConversion.DateTimeToInt32(date_val);
                            }
                        }
                    }
                    else
                    {
                        // No history has come back yet, so all historyDays dates are computed
                        // backwards from the market's trading date, skipping weekends.
                        Market market = null;
                        PublicLibrary.Data.GetMarket(this.codeIndex.marketname, ref market);
                        // For example, with historyDays 1 and a Monday trading date, one day back
                        // is Sunday, two more days back is Friday, and Friday goes into dates[0].
                        // In this branch only dates are produced and no history minutes are added.
                        DateTime date_val = DataConversion.Int32ToDate(market.iTodayDate);
                        for (int i = historyDays - 1; i >= 0; i--)
                        {
                            date_val = date_val.AddDays(-1);
                            if (date_val.DayOfWeek == DayOfWeek.Saturday)
                            {
                                date_val = date_val.AddDays(-1);
                            }
                            else if (date_val.DayOfWeek == DayOfWeek.Sunday)
                            {
                                date_val = date_val.AddDays(-2);
                            }
                            dates[i] = DataConversion.DateTimeToInt32(date_val);
                        }
                    }
                    // The dates go to MethodCompleted only through info. They are not stored on
                    // the control.
                    info.hisDates = dates;
                }

                //准备当天分时数据
                #region 处理分时数据
                List<Q_minBase> list_base = new List<Q_minBase>();
                Q_minBase v_tmp = new Q_minBase();
                // Running volume and amount totals for the history average, cleared at each day
                // boundary.
                float v_cjl = 0, v_cjje = 0;
                // The average price is recomputed over the joined history series with running
                // totals that start again at each day's first slot, as today's do.
                if (list_tmp != null)
                {
                    int beforecur = 1;

                    foreach (Q_minBase item in list_tmp)
                    {
                        // A new day begins whenever list_base.Count is a multiple of dayMinutes.
                        // For HK1 that happens at 0, 603 and 1206.
                        if (list_base.Count % dayMinutes == 0)
                        {
                            v_cjl = 0;
                            v_cjje = 0;
                        }
                        v_tmp.cjsj = item.cjsj;
                        v_tmp.zxj = item.zxj;
                        // As in LoadMsg, a zero close is carried forward from the previous slot,
                        // or taken from nowstatic.qsp for the first slot.
                        if (v_tmp.zxj == 0)
                        {
                            if (list_base.Count > 0)
                            {
                                v_tmp.zxj = list_base[list_base.Count - 1].zxj;
                            }
                            else
                            {
                                v_tmp.zxj = this.nowstatic.qsp;
                            }
                        }
                        v_tmp.cjl = item.cjl;
                        v_tmp.cjje = item.cjje;

                        v_cjl += v_tmp.cjl;
                        v_cjje += v_tmp.cjje;
                        // Same divisor as in LoadMsg, so the history and today's averages are in
                        // the same units.
                        beforecur = PublicLibrary.DataConversion.getComputerPrecision(codeIndex.code);
                        if (v_tmp.cjl == 0 || v_tmp.cjje == 0)
                        {
                            // The price stands in as the average until both running totals of the
                            // current day are non-zero.
                            if (v_cjje == 0 || v_cjl == 0)
                            {
                                v_tmp.mpjj = v_tmp.zxj;
                            }
                            else
                            {
                                v_tmp.mpjj = v_cjje / v_cjl / beforecur;
                            }
                        }
                        else
                        {
                            v_tmp.mpjj = v_cjje / v_cjl / beforecur;
                        }

                        list_base.Add(v_tmp);
                    }
                }
                // list_tmp now holds the history minutes, with the recomputed averages, followed
                // by today's minutes from todayMinutes, in time order.
                list_tmp.Clear();
                // list_tmp is rebuilt from the recomputed history before today's minutes are
                // appended.
                list_tmp.AddRange(list_base);
                #endregion
                if (todayMinutes != null)
                {
                    // Today's minutes are appended unchanged, with the averages LoadMsg gave them.
                    list_tmp.AddRange(todayMinutes);
                }
                // allMinutes is the array the cursor panel indexes with the region's cursor index,
                // so it must have the same layout as the array passed to the computation.
                allMinutes = list_tmp.ToArray();

                //状态更新
                this.g_regionController.getRegionView(0).SetStatusNowBase(this.nowbase);
                // The array handed to BeginInvoke is a fresh copy taken from list_tmp, separate
                // from the allMinutes array built just before it.
                ComputeCallback compute = new ComputeCallback(ComputeIndicators);
                // The indicators are computed on a thread-pool thread through the delegate's
                // BeginInvoke; the auction argument is null, so the auction step is skipped, and
                // info carries the history dates to MethodCompleted.
                compute.BeginInvoke(list_tmp.ToArray(), null, this.nowcompute, this.nowstatic, new AsyncCallback(MethodCompleted), info);
            }
        }

        /// <summary>
        /// Its signature matches ComputeIndicators: minute data, auction data, computed quote and
        /// static quote.
        /// </summary>
        private delegate void ComputeCallback(Q_minBase[] p0, Q_minBase[] p1, Q_NowCompute p2, Q_NowStatic p3);

        /// <summary>
        /// 计算指标数据
        /// </summary>
        private void ComputeIndicators(Q_minBase[] minBases, Q_minBase[] auctionBases, Q_NowCompute compute, Q_NowStatic quoteStatic)
        {
            // computeLock keeps two background computations from writing region lines at the same
            // time when refreshes come quickly one after another.
            lock (computeLock)
            {
                // Each region's indicators are computed over the same data and configuration. The
                // region count is read inside the lock, when the computation actually runs.
                int valuationObjCount = g_regionController.getRegionCount();
                cgDatas c_datas = new cgDatas();
                c_datas.minBases = minBases;
                c_datas.nowCompute = compute;
                c_datas.nowStatic = quoteStatic;
                // nowBase is read from the field when the computation runs, while the computed and
                // static values come from the arguments captured when RefreshAll started it.
                c_datas.nowBase = nowbase;
                c_datas.minHistoryDayCount = 0;
                c_datas.dayBases = null;

                // The region controller is given the same minute array that the indicators are
                // computed from.
                g_regionController.setUserObj(minBases);

                irConfig c_config = new irConfig();
                c_config.startIndex = 0;
                // The range covers the whole array, history days included.
                c_config.endIndex = c_datas.minBases.Length;
                c_config.computeType = IndicatorComputeType.MIN;
                // stop is passed by reference through every indicator computation of this run.
                bool stop = false;
                bool isSetRange = true;
                for (int valObj_index = 0; valObj_index < valuationObjCount; valObj_index++)
                {
                    List<string> indi_names = g_regionController.getRegionIndiNames(valObj_index);
                    List<outputLines> v_outputLineBase_list = new List<outputLines>();
                    outputLines outputLine;
                    for (int j = 0; j < indi_names.Count; j++)
                    {
                        // An indicator that does not return SUCCEED is left out of its region's
                        // line list, and the other indicators of the region are still shown.
                        F_RESULT v_result = indicatorManager.Instance.computeIndicatorNew(
                            indi_names[j], c_datas, c_config, out outputLine, ref stop);
                        if (v_result == F_RESULT.SUCCEED)
                        {
                            v_outputLineBase_list.Add(outputLine);
                        }
                    }
                    // The show range is set only once, from the first region whose first line has
                    // values. That line's length is used for both range arguments.
                    if (isSetRange && v_outputLineBase_list.Count > 0
                        && v_outputLineBase_list[0].vList.Count > 0)
                    {
                        int lineLength = v_outputLineBase_list[0].vList[0].getLength();
                        g_regionController.setShowRange(0, lineLength, lineLength);
                        isSetRange = false;
                    }
                    // Every region receives its list, even an empty one when all of its indicators
                    // failed.
                    g_regionController.setShowLines(valObj_index, v_outputLineBase_list);
                }

                //集合竞价成交比
                if (auctionBases != null)
                {
                    c_datas = new cgDatas();
                    c_datas.minBases = auctionBases;
                    c_config = new irConfig();
                    c_config.startIndex = 0;
                    c_config.endIndex = auctionBases.Length;
                    c_config.computeType = IndicatorComputeType.AUCTION;
                    outputLines v_oLine;
                    F_RESULT result = indicatorManager.Instance.computeIndicatorNew("auction", c_datas, c_config, out v_oLine, ref stop);
                    if (result == F_RESULT.SUCCEED)
                    {
                        g_regionController.setAutionData(v_oLine);
                    }
                }
            }
        }

        /// <summary>
        /// 回调函数，更新显示分时图内容
        /// </summary>
        /// <param name="asyncResult"></param>
        public void MethodCompleted(IAsyncResult asyncResult)
        {
            // A null result ends the callback without drawing.
            if (asyncResult == null)
            {
                return;
            }
            // AsyncState is the RefreshGraphicInfo built in RefreshAll(), so hisDates says how many
            // history days come before today on the X axis.
            RefreshGraphicInfo refreshInfo = (RefreshGraphicInfo)asyncResult.AsyncState;
            // 计算完成以后开始启动画图线程
            // 画每页面的X坐标 时间
            //在这个地方添加时间,添加在前面时间 在调节X轴坐标值
            List<xCoordDateInfo> list = new List<xCoordDateInfo>();

            int count = 0;
            int ind = 0;


            uint[] Time;
            int t = 0;
            Market v_market = null;
            PublicLibrary.Data.GetMarket(this.codeIndex.marketname, ref v_market);
            // The X-axis times are built from the market's trading date, not from the dates of the
            // minute data.
            DateTime data = DataConversion.Int32ToDate(v_market.iTodayDate);
            bool isMonday = data.DayOfWeek == DayOfWeek.Monday;
            // For HK1, the day starts on the previous day: three days back on a Monday, one day
            // back otherwise.
            if (v_market.m_marketName == Mark.m_cHK1.m_marketName)
            {

                //FDT算的时间
                if (isMonday)
                {
                    data = data.AddDays(-3);
                }
                else
                {
                    data = data.AddDays(-1);
                }
                // The four ranges give 180 + 151 + 151 + 121 = 603 entries, matching dayMinutes
                // for HK1.
                Time = new uint[603];
                //计算图上坐标
                for (uint i = 1260; i <= 1439; i++)
                {
                    Time[t++] = DataConversion.DateTimeToUInt32(data.AddMinutes(i));
                }
                // The first range runs from minute 1260 to 1439 of the start day; this and the
                // later ranges use the following day.
                data = data.AddDays(1);
                for (uint i = 0; i <= 150; i++)
                {
                    Time[t++] = DataConversion.DateTimeToUInt32(data.AddMinutes(i));
                }
                if (isMonday)
                {
                    // On a Monday the start day is the Friday, so the second range falls on the
                    // Saturday and the two further ranges on the Monday.
                    data = data.AddDays(2);
                }
                for (uint i = 540; i <= 690; i++)
                {
                    Time[t++] = DataConversion.DateTimeToUInt32(data.AddMinutes(i));
                }
                for (uint i = 810; i <= 930; i++)
                {
                    Time[t++] = DataConversion.DateTimeToUInt32(data.AddMinutes(i));
                }

            }
            else
            {
                // For any other market, 1080 entries from minute 360 of the trading date and 360
                // from the next day's midnight give 1440.
                Time = new uint[1440];
                for (uint i = 360; i <= 1439; i++)
                {
                    Time[t++] = DataConversion.DateTimeToUInt32(data.AddMinutes(i));
                }
                data = data.AddDays(1);
                for (uint i = 0; i <= 359; i++)
                {
                    Time[t++] = DataConversion.DateTimeToUInt32(data.AddMinutes(i));
                }
            }

            if (Time == null)
            {
                return;
            }
            if (Time.Length > 0)
            {
                xCoordDateInfo info = new xCoordDateInfo();
                // Marks are given as slot indexes into the combined series, so each history day
                // shifts today's marks by one day's slot count.
                if (this.codeIndex.marketname == Mark.m_cHK1.m_marketName)
                {
                    //添加历史分时数据 

                    if (refreshInfo.hisDates != null && refreshInfo.hisDates.Length > 0)
                    {
                        // Each HK1 history day adds four marks. They are its start at count
                        // (minute 1260 of the prior day, date shown), then count + 330 (minute
                        // 150), count + 481 (minute 690) and count + 602 (minute 930). These match
                        // Time[330], Time[481] and Time[602] of today.
                        for (; ind < refreshInfo.hisDates.Length; ind++)
                        {
                            //刷新数据
                            DateTime value_tmp = DataConversion.Int32ToDate(refreshInfo.hisDates[ind]);
                            isMonday = value_tmp.DayOfWeek == DayOfWeek.Monday;
                            if (isMonday)
                            {
                                // A Monday history day starts on the Friday before it, as today's
                                // day does above.
                                value_tmp = value_tmp.AddDays(-3);
                            }
                            else
                            {
                                value_tmp = value_tmp.AddDays(-1);
                            }


                            UInt32 cst = DataConversion.DateTimeToUInt32(value_tmp.AddMinutes(1260));
                            info = new xCoordDateInfo();
                            info.index = count;
                            info.time = cst;
                            info.isDisDate = true;
                            list.Add(info);

                            //第二天的
                            value_tmp = value_tmp.AddDays(1);
                            cst = DataConversion.DateTimeToUInt32(value_tmp.AddMinutes(150));
                            info = new xCoordDateInfo();
                            info.index = count + 330;
                            info.time = cst;
                            info.isNotDraw = true;
                            list.Add(info);

                            if (isMonday)
                            {
                                value_tmp = value_tmp.AddDays(2);
                            }
                            cst = DataConversion.DateTimeToUInt32(value_tmp.AddMinutes(690));
                            info.index = count + 481;
                            info.time = cst;
                            info.isNotDraw = true;
                            list.Add(info);

                            // The sum comes to 603, so count moves by exactly one HK1 day.
                            count += (330 + 603 - 330);

                            cst = DataConversion.DateTimeToUInt32(value_tmp.AddMinutes(930));
                            info.index = count - 1;
                            info.time = cst;
                            info.isNotDraw = true;
                            list.Add(info);
                        }
                    }




                    // For example, with two HK1 history days count is 1206, and today's marks land
                    // at 1206, 1356, 1536, 1687 and 1808.
                    info = new xCoordDateInfo();
                    info.index = count;
                    info.time = Time[0];
                    info.isToDayOneIndex = true;
                    if (ind > 0)
                    {
                        // The date is shown on today's first mark only when history days come
                        // before it.
                        info.isDisDate = true;
                    }
                    list.Add(info);

                    info = new xCoordDateInfo();
                    info.index = 150 + count;
                    info.time = Time[150];
                    list.Add(info);

                    info = new xCoordDateInfo();
                    info.index = 330 + count;
                    info.time = Time[330];
                    list.Add(info);

                    info = new xCoordDateInfo();
                    info.index = 481 + count;
                    info.time = Time[481];
                    list.Add(info);

                    info = new xCoordDateInfo();
                    info.index = 602 + count;
                    info.time = Time[602];
                    info.isNotDraw = true;
                    list.Add(info);
                }
                else
                {
                    if (refreshInfo.hisDates != null && refreshInfo.hisDates.Length > 0)
                    {
                        // Each history day adds a start mark at count, at minute 360 of the day
                        // before the history date. It also adds an end mark at count + 1439, at
                        // minute 359 of the history date.
                        for (; ind < refreshInfo.hisDates.Length; ind++)
                        {
                            //刷新数据
                            DateTime value_tmp = DataConversion.Int32ToDate(refreshInfo.hisDates[ind]);
                            value_tmp = value_tmp.AddDays(-1);

                            UInt32 cst = DataConversion.DateTimeToUInt32(value_tmp.AddMinutes(360));
                            info = new xCoordDateInfo();
                            info.index = count;
                            info.time = cst;
                            info.isDisDate = true;
                            list.Add(info);

                            count += 1440;
                            info = new xCoordDateInfo();
                            value_tmp = value_tmp.AddDays(1);
                            cst = DataConversion.DateTimeToUInt32(value_tmp.AddMinutes(359));
                            info.index = count - 1;
                            info.time = cst;
                            info.isNotDraw = true;
                            list.Add(info);

                        }
                    }




                    // With one history day, count is 1440, and today's marks land at 1440, 1800
                    // (Time[360], minute 720) and 2879 (Time[1439], the next day's minute 359).
                    info = new xCoordDateInfo();
                    info.index = count;
                    info.time = Time[0];
                    info.isToDayOneIndex = true;
                    if (ind > 0)
                    {
                        info.isDisDate = true;
                    }
                    list.Add(info);

                    info = new xCoordDateInfo();
                    info.index = 360 + count;
                    info.time = Time[360];
                    list.Add(info);

                    info = new xCoordDateInfo();
                    info.index = 1439 + count;
                    info.time = Time[1439];
                    info.isNotDraw = true;
                    list.Add(info);
                }

                // The marks are handed to the view; this is the only path by which the X axis is
                // updated after a refresh.
                this.SetDateInfo(list);
            }
        }

        /// <summary>
        /// Delegate that lets SetDateInfo call itself back on the view's thread.
        /// </summary>
        private delegate void DateInfoCallback(List<xCoordDateInfo> p0);

        /// <summary>
        /// 更新显示分时图内容，线程等待，这个是显示的同步线程，出错则直接退出
        /// </summary>
        private void SetDateInfo(List<xCoordDateInfo> dateInfo)
        {
            // MethodCompleted runs on the thread-pool thread that ran the computation. Invoke
            // blocks that thread until the view's thread has run the else branch.
            if (g_gView.InvokeRequired)
            {
                DateInfoCallback d = SetDateInfo;
                g_gView.Invoke(d, new object[] { dateInfo });
            }
            else
            {
                // The marks are set before the repaint, so the new lines and the new axis are
                // drawn together.
                g_gView.DateInfo = dateInfo;
                g_gView.paintAll();
            }
        }

        #region 应答键盘命令

        /// <summary>
        /// 供父窗体调用
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        public void SetCmdKey(ref Message msg, Keys keyData)
        {
            // Only Escape is handled here, and only by hiding a visible panel; msg is not used.
            if (keyData == Keys.Escape && this.cursorInfoBox.Visible)
            {
                this.cursorInfoBox.Hide();
            }
        }

        /// <summary>
        /// 键盘命令处理方法
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            graphicRegionStatus v_status;
            switch (keyData)
            {
                // Left and Right first bring the regions' crosshair in line with the view's flag.
                // The view then moves the cursor, and the panel is refreshed for the new index.
                case Keys.Left:
                    //当光标时 左右键显示一页区域单位
                    this.g_regionController.ShowCursor(this.g_gView.ShowCursor);
                    this.g_gView.processCmdKey(ref msg, keyData);
                    v_status = this.g_regionController.getRegionStatus(0);
                    this.ShowCursorInfo(v_status._vStatus._curIndex);
                    break;
                case Keys.Right:
                    this.g_regionController.ShowCursor(this.g_gView.ShowCursor);
                    this.g_gView.processCmdKey(ref msg, keyData);
                    v_status = this.g_regionController.getRegionStatus(0);
                    this.ShowCursorInfo(v_status._vStatus._curIndex);
                    break;
                case Keys.Up:
                    if (this.historyDays > 0)
                    {
                        // At 0 history days Up does nothing; otherwise it removes one day and
                        // redraws.
                        changeHistoryShow(this.historyDays - 1);
                    }
                    break;
                case Keys.Down:
                    // Down allows up to 3 here, but changeHistoryShow caps non-HK1 markets at 1;
                    // the request is still sent with the capped historyDays.
                    if (historyDays < 3)
                    {
                        // changeHistoryShow runs first so that AddRequst reads the updated
                        // historyDays into iStep. For HK1 at 3 days, Down does nothing at all.
                        changeHistoryShow(this.historyDays + 1);
                        AddRequst();
                    }
                    break;
                case Keys.Escape:
                    if (cursorInfoBox.Visible)
                    {
                        cursorInfoBox.Hide();
                        // When the panel was visible, Escape is consumed here and the base class
                        // never sees it.
                        return false;
                    }
                    break;
            }

            // Every other key, and Escape with no panel shown, goes to the base class.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 在浮动框中显示光标所在位置的数据
        /// </summary>
        /// <param name="e"></param>
        private void ShowCursorInfo(int index)
        {
            // The cursor index is used on allMinutes directly, so allMinutes must already be filled
            // and match the drawn data.
            if (allMinutes == null)
            {
                return;
            }
            if (allMinutes.Length <= 0)
            {
                return;
            }

            // The Y value is taken from the first region whose view reports the pointer inside its
            // graphics area, or stays 0 if none does.
            float target_y = 0;
            for (int i = 0; i < g_regionController.getRegionCount(); i++)
            {
                if (g_regionController.getRegionView(i).isPointYInsideGfxRect())
                {
                    target_y = g_regionController.getRegionView(i).GetYData();
                    break;
                }
            }
            // index comes from the region cursor and is used on allMinutes unchecked, so the
            // region's data must have the same length and order as allMinutes.
            this.cursorInfoBox.SetValue(this.codeIndex, this.type, allMinutes[index], target_y, this.nowstatic.qsp);
        }

        #endregion

        #region 历史天数显示

        /// <summary>
        /// 0 to 3 for HK1 and 0 to 1 otherwise. Only Load and changeHistoryShow assign it.
        /// </summary>
        private int historyDays;

        /// <summary>
        /// 外部调用，改变历史天数数据--0--3
        /// </summary>
        /// <param name="hisCount"></param>
        public void changeHistoryShow(int hisCount)
        {
            // Negative counts become 0. The upper cap depends on the current instrument's market,
            // so Load must run before history is changed.
            if (hisCount < 0)
            {
                hisCount = 0;
            }
            int minCount = 0;
            if (this.codeIndex.marketname == Mark.m_cHK1.m_marketName)
            {
                if (hisCount > 3)
                {
                    hisCount = 3;
                }
                minCount = 603;
            }
            else
            {
                if (hisCount > 1)
                {
                    hisCount = 1;
                }
                minCount = 1440;
            }

            // Layout and refresh happen only on a real change. For example, with a non-HK1 market
            // at 1 day, a request for 3 is capped to 1 and nothing is redrawn.
            if (historyDays <= 0)
            {
                if (hisCount > 0)
                {
                    this.historyDays = hisCount;
                    // The controller gets historyDays + 1 days because today is always drawn after
                    // the history days.
                    g_regionController.showHistoryMinutes(this.historyDays + 1, minCount);
                    // The controller is given the new day count before RefreshAll builds data of
                    // that length.
                    RefreshAll();
                }
            }
            else if (historyDays > 0)
            {
                if (hisCount == 0)
                {
                    this.historyDays = 0;
                    g_regionController.showHistoryMinutes(this.historyDays + 1, minCount);
                    RefreshAll();
                    // Going back to 0 redraws today alone; RefreshAll then sets no history dates.
                    return;
                }
                if (historyDays != hisCount)
                {
                    this.historyDays = hisCount;
                    g_regionController.showHistoryMinutes(this.historyDays + 1, minCount);
                    RefreshAll();
                }
            }
        }

        #endregion

        #region 添加请求功能

        /// <summary>
        /// 请求历史分时图 请求历史分时数据的事件（对于支持查看多个历史分时图的实现必须重载该方法）
        /// </summary>
        /// <param name="dataUpdate"></param>
        public delegate void delegateRequstHistoryMinute(DataUpdate dataUpdate);
        /// 请求历时分时图
        private delegateRequstHistoryMinute mDelegate_RequstHistoryMinute;
        /// <summary>
        /// 请求历史分时图的事件
        /// </summary>
        public event delegateRequstHistoryMinute RequstHistoryMinute
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.mDelegate_RequstHistoryMinute = (delegateRequstHistoryMinute)System.Delegate.Combine(this.mDelegate_RequstHistoryMinute, value);

            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.mDelegate_RequstHistoryMinute = (delegateRequstHistoryMinute)System.Delegate.Remove(this.mDelegate_RequstHistoryMinute, value);
            }
        }

        /// <summary>
        /// 增加分时图请求 --当前分支显示的数量==this.----
        /// </summary>
        public void AddRequst()
        {
            //构造小结结构 并请求历史分钟
            DataUpdate update = new DataUpdate();
            // A one-off request is built: not a subscription and not marked as a server update.
            update.isSubscribe = false;
            update.isUpdateFromServer = false;


            update.bdataType = RequstType.MIN;

            Requst_0x15 request = new Requst_0x15();
            // iStep carries the number of history days in use when the request is made. The
            // trading date comes from the instrument's market.
            request.iStep = this.historyDays;
            request.sCode = this.codeIndex.code;
            Market market = null;
            PublicLibrary.Data.GetMarket(codeIndex.marketname, ref market);
            request.iTradeTime = market.iTodayDate;
            update.ob = request;
            // The tag is the instrument code joined with the request type's text.
            update.sTag = this.codeIndex.code + update.bdataType.ToString();
            update.CodeIndex = this.codeIndex;

            if (mDelegate_RequstHistoryMinute != null)
            {
                // Without a subscriber nothing is requested. Any history that comes back reaches
                // the chart only through LoadHisMinute.
                mDelegate_RequstHistoryMinute(update);
            }
        }

        #endregion

        #region 用户线

        /// <summary>
        /// 用户线是否有焦点
        /// </summary>
        public bool UserLineFocused
        {
            get
            {
                // Passes through the view's own state.
                return this.g_gView.UserLineFocused;
            }
        }

        /// <summary>
        /// 删除用户选中的用户线
        /// </summary>
        public void DeleteUserLine()
        {
            // Removal is done entirely by the view; nothing here is recomputed or redrawn.
            this.g_gView.DeleteUserLine();
        }
        #endregion
    }
}
