/*
 * Hosts a chart view, an indicator tab bar and a cursor info box, and turns daily or minute bars
 * into drawn indicator lines. Load sets the cycle, coordinate type and quote index, resets the
 * regions and fills the real-time quote structs. One of the LoadMsg overloads then supplies bars,
 * from the caller or from the day-line file. Each redraw runs ComputeIndicators, which fills
 * hasReadIndicator for every name in regions 0 and 1, then SetRegionData, which hands copies of
 * those lines and the x-axis dates to each region, and then paints. ResetUserDrawLineInfo reads
 * hisIndex.code, so Load must set hisIndex before it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PublicLibrary;
using P = PublicLibrary;
using GraphicsLibrary.trendBase;
using C = ConfigurationCenter.ConfigurationCenter;
namespace GraphicsLibrary
{
    /// <summary>
    /// 操作界面控件。
    /// </summary>
    public class DayChart : Control
    {
        #region 属性字段
        private graphicView g_gView;                        //k线画图界面
        private graphicRegionControl g_regionController;    //区域控制器
        /// <summary>
        /// 显示的日k线数据
        /// </summary>
        public List<PublicLibrary.q_dayBase> _ListQDays = new List<PublicLibrary.q_dayBase>();//天数据
        /// <summary>
        /// Keyed by indicator name and rebuilt from scratch by every ComputeIndicators call;
        /// SetRegionData only reads it.
        /// </summary>
        private Dictionary<string, PublicLibrary.outputLines> hasReadIndicator = new Dictionary<string, PublicLibrary.outputLines>();//已计算过的指标数据保存
        /// <summary>
        /// Taken only by LoadMsg(list, index, iCount); the other load and redraw paths do not lock.
        /// </summary>
        private object lockThreadObj = new object();        //线程锁控制
        private List<xCoordDateInfo> listDate;              //横坐标日期列表
        private Q_Index hisIndex;                           //现货指数
        private Q_NowBase nowbase;                          //现货实时行情
        private Q_NowCompute nowcompute;                    //现货实时计算
        private Q_NowStatic nowstatic;                      //现货静态行情
        private UserControl1 cursorInfoBox;                 //十字光标线。
        public UCZiBiaoToolBar _ZBtoolBar;                  //指标切换视图。
        /// <summary>
        /// Passed to every indicator computation and set only by LoadMsg(list, index, iCount); it
        /// starts at 0.
        /// </summary>
        private int count = 0;                              //指定List填充指数量。
        /// <summary>
        /// Set by Load and ChangeCycle; passed to indicator computation and to the cursor info box.
        /// </summary>
        PublicLibrary.Struct.CycleType type = PublicLibrary.Struct.CycleType.cycle_day;
        #endregion

        #region 构造
        public DayChart()
        {
            PublicLibrary.Data.CompositePublicElement.SetOrChangePublicElement();
            this.g_gView = new graphicView();
            this.g_gView.Dock = DockStyle.Fill;
            // Removing the handler before adding it keeps it to a single subscription; on a new
            // view the removal does nothing.
            this.g_gView.MouseDown -= new MouseEventHandler(View_MouseDown);
            this.g_gView.MouseDown += new MouseEventHandler(View_MouseDown);
            this.g_gView.DoubleClick -= new EventHandler(View_DoubleClick);
            this.g_gView.DoubleClick += new EventHandler(View_DoubleClick);
            Controls.Add(this.g_gView);

            this.BackColor = Color.Black;

            //指标切换工具栏
            this._ZBtoolBar = new UCZiBiaoToolBar();
            this._ZBtoolBar.Dock = DockStyle.Bottom;
            this._ZBtoolBar.ClickTabItem -= new UCZiBiaoToolBar.delegateClickTabItem(_ZBtoolBar_ClickTabItem);
            this._ZBtoolBar.ClickTabItem += new UCZiBiaoToolBar.delegateClickTabItem(_ZBtoolBar_ClickTabItem);
            this.Controls.Add(this._ZBtoolBar);

            //十字光标框+
            this.cursorInfoBox = new UserControl1(this, 1);
            this.cursorInfoBox.Dock = DockStyle.None;
            this.cursorInfoBox.Location = new Point(0, 25);
            this.Controls.Add(this.cursorInfoBox);
            // Keeps the undocked info box drawn above the view, which fills the whole control.
            this.cursorInfoBox.BringToFront();

            // When the view asks for a refresh, indicators are recomputed over the current bars
            // and the view repaints.
            this.g_gView._refresh += new Refresh(ReDrawData);

            // All later region work (cursor, data, titles, lines) goes through this controller.
            this.g_regionController = this.g_gView.getController();

            // Mouse moves report a bar index, which ShowCursorInfo checks against _ListQDays
            // before showing it.
            this.g_regionController.setMouseMoveAction(new MouseMoveAction(ShowCursorInfo));
        }

        // 获取当前画面的周期，分时、日k、周k...
        public PublicLibrary.Struct.CycleType Cycle { get { return this.type; } }
        /// <summary>
        /// Write-only; hides or shows the bottom indicator tab bar.
        /// </summary>
        public bool ZBtoolBarVisible { set { this._ZBtoolBar.Visible = value; } }

        // 是否显示十字光标
        public bool ShowCursor
        {
            get
            {
                return this.g_gView.ShowCursor;
            }
            set
            {
                // The view flag and the info box visibility are set together so they stay in step.
                this.g_gView.ShowCursor = value;
                this.cursorInfoBox.Visible = value;
            }
        }

        #endregion

        #region 双击事件
        public delegate void delegateDBClick();
        public event delegateDBClick DouBClick;
        /// <summary>
        /// Public delegate field rather than an event; View_MouseDown passes every mouse-down on
        /// the view to it.
        /// </summary>
        public MouseEventHandler MouseDownn;
        private void View_DoubleClick(object sender, EventArgs e)
        {
            if (this.g_gView.ShowCursor)
            {
                // Region 0's cross-cursor state decides the toggle, and the info box follows the
                // new state.
                bool vis = this.g_gView.GRegionList[0].getStatus().IsDrawCrossCursor;
                this.g_regionController.ShowCursor(!vis);
                this.cursorInfoBox.Visible = !vis;
            }
            // The info box is refreshed at region 0's current index even when cursors are
            // disabled, then the view repaints before DouBClick fires.
            graphicRegionStatus tmpStatus = this.g_regionController.getRegionStatus(0);
            this.ShowCursorInfo(tmpStatus._vStatus._curIndex);
            this.g_gView.paintAll();

            if (this.DouBClick != null)
            {
                this.DouBClick();
            }
        }
        /// <summary>
        /// 转发鼠标按下事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.MouseDownn != null)
            {
                this.MouseDownn(sender, e);
            }
        }
        #endregion

        #region 公开属性和方法
        /// <summary>
        /// 切换周期
        /// </summary>
        /// <param name="cycle"></param>
        public void ChangeCycle(PublicLibrary.Struct.CycleType cycle)
        {
            // Only the stored cycle and region 0's cycle text change; no data is reloaded,
            // recomputed or repainted here.
            this.type = cycle;
            graphicRegionStatus tmpStatus = this.g_regionController.getRegionStatus(0);
            tmpStatus._Cycle = PublicLibrary.DataConversion.CycleTostring(cycle);
        }

        public string GetIndiName()
        {
            // The cursor Y position is compared with region 0's height to tell whether the cursor
            // is over region 0 or below it.
            float location = this.g_regionController.getRegionView(0).CursorPoint.Y;
            float height = this.g_regionController.getRegionView(0).Rect.Height;
            string indiName = string.Empty;
            if (location < height)
            {
                // Region 0 must hold at least two indicator names; index 1 is taken, not index 0.
                // For example, with height 300 and cursor Y 120, region 0's second name is
                // returned.
                indiName = this.g_regionController.getRegionView(0).getStatus()._indiNames[1];
            }
            else
            {
                // Region 1 must hold at least one name.
                indiName = this.g_regionController.getRegionView(1).getStatus()._indiNames[0];
            }
            return indiName;
        }

        /// <summary>
        /// 设置当前指标窗口
        /// </summary>
        /// <param name="indiName"></param>
        public void SetIndic(string indiName)
        {
            // The focused region switches indicator first, then the tab bar shows the same name as
            // selected.
            this.g_gView.setFocusedRegionNewIndi(indiName);
            this._ZBtoolBar.SetTabClick(indiName);
        }

        /// <summary>
        /// 根据代码请求k线数据
        /// </summary>
        /// <param name="sCode"></param>
        /// <param name="cycle"></param>
        public void Load(string sCode, PublicLibrary.Struct.CycleType cycle)
        {
            // A null code leaves the chart untouched.
            if (sCode == null)
                return;

            this.g_regionController.ShowCursor(false);
            // Depends on enum order: every cycle ordered before cycle_day uses minute
            // x-coordinates, and the rest use day coordinates.
            if (cycle < PublicLibrary.Struct.CycleType.cycle_day)
            {
                this.g_regionController.setDateCoordType(coordType.MINS);
            }
            else
            {
                this.g_regionController.setDateCoordType(coordType.DAY);
            }

            // Reloads region config, fixes bar spacing at 50 and drops any drawn data before the
            // new code is set.
            this.g_regionController.readConfig(null, false);
            this.g_regionController.setFixedDisplayDistance(50);
            this.g_regionController.clearRegionData();

            graphicRegionStatus st = g_regionController.getRegionStatus(0);

            type = cycle;

            st._Cycle = PublicLibrary.DataConversion.CycleTostring(cycle);

            hisIndex = PublicLibrary.Data.GetQIndex(sCode);
            // Markets other than C.eorTW get their own value display format in region 0's status.
            if (hisIndex.marketname != C.eorTW)
            {
                st._strFromat = StringLookup.ah(582440710);
            }
            st._index = hisIndex;

            P.Market market = null;
            // The market is found by the index's market name, and its entry is taken at
            // hisIndex.index; a null market makes the next line throw.
            P.Data.GetMarket(hisIndex.marketname, ref market);
            P.GoldMarket gd = market.m_glodArray[hisIndex.index];
            // Replaces _ListQDays with a new empty list, so no old bars are drawn until a LoadMsg
            // supplies new ones.
            InitDrawLineInfoGraphicView();
            // Must follow the hisIndex assignment, because user drawn lines are looked up by
            // hisIndex.code.
            ResetUserDrawLineInfo();
            // Fills the real-time structs that the next ComputeIndicators passes in with the bars;
            // Load itself neither computes nor paints.
            gd.ToStruct(ref this.nowbase, ref this.nowcompute, ref this.nowstatic);
        }

        /// <summary>
        /// 重画现有数据
        /// </summary>
        private void ReDrawData()
        {
            // Uses the hisIndex from the last Load and whatever bars _ListQDays currently holds.
            ComputeIndicators(hisIndex);
            SetRegionData();
            this.g_gView.paintAll();
        }

        /// <summary>
        /// 加载日k线数据,并重画
        /// </summary>
        /// <param name="list"></param>
        /// <param name="index"></param>
        /// <param name="iCount"></param>
        public void LoadMsg(List<PublicLibrary.q_dayBase> list, Q_Index index, int iCount)
        {

            lock (this.lockThreadObj)
            {

                if (list != null && list.Count > 0)
                {
                    // When fewer bars arrive than are shown, the regions are reset first. For
                    // example, 500 bars shown and 300 received resets; 500 then 501 keeps region
                    // state.
                    if (list.Count < this._ListQDays.Count)
                    {
                        InitDrawLineInfoGraphicView();
                    }
                    this._ListQDays.Clear();
                    this._ListQDays.AddRange(list);
                    this.count = iCount;
                    // Computes with the index passed in; hisIndex is not updated here.
                    ComputeIndicators(index);
                    SetRegionData();
                    this.g_gView.paintAll();
                }
                else
                {
                    // Null or empty input clears the drawing but leaves _ListQDays as it was.
                    this.g_regionController.clearRegionData();
                    this.g_gView.paintAll();
                }
            }
        }

        /// <summary>
        /// 重新计算指数
        /// </summary>
        public void LoadMsg(Q_Index index)
        {
            // Recomputes over the current bars with the given index, without changing bars or
            // hisIndex.
            ComputeIndicators(index);
            SetRegionData();
            this.g_gView.paintAll();
        }

        /// <summary>
        /// 刷新最后一条线
        /// </summary>
        /// <param name="glob"></param>
        public void LoadMsg(List<GoldMarket> glob)
        {
            // Only the first element is read, so the list must not be empty; no recompute or
            // repaint follows.
            glob[0].ToStruct(ref this.nowbase, ref this.nowcompute, ref this.nowstatic);
        }

        /// <summary>
        /// 加载文件数据
        /// </summary>
        public void LoadMsg()
        {
            // Starts from an empty bar list and cleared regions before reading the file.
            InitDrawLineInfoGraphicView();
            P.Market market = null;
            P.Data.GetMarket(C.eorTW, ref market);
            P.GoldMarket gd = market.m_glodArray[0];
            // Turns the cross cursor on or off to match the view's ShowCursor setting.
            this.g_regionController.ShowCursor(this.g_gView.ShowCursor);
            string PathName = P.FilePaths.DataPath + C.dayLineFile;
            byte[] allBuffData;
            // OpenOrCreate makes an empty file when none exists, which gives a zero-length buffer
            // and no bars.
            using (System.IO.FileStream fs = new System.IO.FileStream(PathName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
                allBuffData = new byte[fs.Length];
                // The whole file is read with a single Read call into a buffer sized to the file
                // length.
                fs.Read(allBuffData, 0, (int)fs.Length);
            }
            // Decodes fixed-size q_dayBase records into _ListQDays.
            PublicLibrary.DataConversion.SetFromBytesToList<PublicLibrary.q_dayBase>(ref this._ListQDays,
                                                            PublicLibrary.q_dayBase.Size, allBuffData, 0, -1);
            // Indicators use the hisIndex and real-time structs left by the last Load.
            ComputeIndicators(hisIndex);
            SetRegionData();
            this.g_gView.paintAll();

        }

        /// <summary>
        /// 计算新指标切换数据
        /// </summary>
        /// <param name="index"></param>
        private void ComputeIndicators(PublicLibrary.Q_Index index)
        {
            //获取每一窗口的指标列表

            List<string> lstIndicators = new List<string>();
            // Names from regions 0 and 1 are joined, so at least two regions must exist.
            lstIndicators.AddRange(this.g_regionController.getRegionView(0).getStatus()._indiNames);
            lstIndicators.AddRange(this.g_regionController.getRegionView(1).getStatus()._indiNames);

            iManager.cgDatas cgdata = new iManager.cgDatas();
            // Indicators work on an array snapshot of the bars, so later list changes do not
            // affect this run.
            cgdata.dayBases = this._ListQDays.ToArray();
            cgdata.nowBase = this.nowbase;
            cgdata.nowCompute = this.nowcompute;
            cgdata.nowStatic = this.nowstatic;

            iManager.irConfig config = new iManager.irConfig();
            config.computeType = PublicLibrary.IndicatorComputeType.byDate;
            config.type = PublicLibrary.Formular_Kind.INDEX;
            // Each indicator covers the full bar range, from 0 up to the bar count.
            config.startIndex = 0;
            // Cleared first so only indicators now shown stay cached. A name listed in both
            // regions is computed twice and stored once.
            this.hasReadIndicator.Clear();
            for (int i = 0; i < lstIndicators.Count; i++)
            {
                config.endIndex = this._ListQDays.Count;
                PublicLibrary.outputLines tmpline;
                bool isSuccessful = true;
                //计算指标,判断是否计算成功
                iManager.indicatorManager.getInstance().computeIndicatorNew(lstIndicators[i],
                                    cgdata, config, out tmpline, ref isSuccessful, index, 0, count, type);
                // Indexer assignment, so a duplicate name overwrites its earlier result instead of
                // throwing.
                this.hasReadIndicator[lstIndicators[i]] = tmpline;
            }
        }

        /// <summary>
        /// 设置区域数据
        /// </summary>
        private void SetRegionData()
        {
            // With no bars, regions keep their previous lines and nothing is repainted.
            if (this._ListQDays.Count > 0)
            {
                // This local count shadows the field count and holds the number of regions.
                int count = this.g_regionController.getRegionCount();
                this.g_regionController.setUserObj(this._ListQDays);
                /*区域名*/
                for (int regionNum = 0; regionNum < count; regionNum++)
                {
                    List<PublicLibrary.outputLines> lines = new List<PublicLibrary.outputLines>();
                    List<string> strList = this.g_regionController.getRegionIndiNames(regionNum);
                    for (int i = 0; i < strList.Count; i++)
                    {
                        // Names with no computed result, for example from a region beyond the
                        // first two, are skipped.
                        if (this.hasReadIndicator.ContainsKey(strList[i]))
                        {
                            PublicLibrary.outputLines tmp = this.hasReadIndicator[strList[i]];
                            // Each region gets new lists holding the cached entries, so changes to
                            // a region's lists do not change the cache lists.
                            PublicLibrary.outputLines tmpline = new PublicLibrary.outputLines();
                            tmpline.outColor = new List<Color>();
                            tmpline.outColor.AddRange(tmp.outColor);
                            tmpline.outPattern = new List<int>();
                            tmpline.outPattern.AddRange(tmp.outPattern);
                            tmpline.outPrecision = new List<int>();
                            tmpline.outPrecision.AddRange(tmp.outPrecision);
                            tmpline.outThick = new List<int>();
                            tmpline.outThick.AddRange(tmp.outThick);
                            tmpline.outVarNameList = new List<string>();
                            tmpline.outVarNameList.AddRange(tmp.outVarNameList);
                            tmpline.vList = new List<virtualMachine.valueList>();
                            tmpline.vList.AddRange(tmp.vList);
                            lines.Add(tmpline);
                        }
                        //设置需要显示的曲线
                        this.g_regionController.setShowLines(regionNum, lines);
                    }
                }
                set_dateInfo();  //设置横坐标信息
                // Region 0's title is a fixed looked-up string, not built from the data.
                string showInfo = StringLookup.ah(582440801);

                this.g_regionController.setRegionTitleText(0, showInfo);
                this.g_gView.paintAll();
            }
        }

        /// <summary>
        /// 设置横坐标信息
        /// </summary>
        private void set_dateInfo()
        {
            // One entry per bar, in list order, with its index and date, and every date marked for
            // display.
            this.listDate = new List<xCoordDateInfo>();
            for (int i = 0; i < this._ListQDays.Count; i++)
            {
                xCoordDateInfo xc = new xCoordDateInfo();
                xc.index = i;
                xc.isDisDate = true;
                xc.time = this._ListQDays[i].date;
                this.listDate.Add(xc);
            }
            this.g_gView.DateInfo = this.listDate;
        }
        #endregion

        /// <summary>
        /// 设置按键。
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        public void SetCmdKey(ref Message msg, Keys keyData)
        {
            // Only Escape is handled, by hiding a visible info box; msg is not used.
            if (keyData == Keys.Escape)
            {
                if (this.cursorInfoBox.Visible)
                {
                    this.cursorInfoBox.Hide();
                }
            }
        }

        #region 重写的函数
        /// <summary>
        /// 重写的键盘事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Arrow keys re-enable the cross cursor per ShowCursor before the view moves it.
                case Keys.Left:
                case Keys.Right:
                    this.g_regionController.ShowCursor(this.g_gView.ShowCursor);
                    break;
                case Keys.Escape:
                    if (this.cursorInfoBox.Visible)
                    {
                        this.cursorInfoBox.Hide();
                        // Returning false stops the view and the base class from seeing this
                        // Escape.
                        return false;
                    }
                    break;
                default:
                    break;
            }
            // The view handles the key first, so the index read next is the cursor position after
            // the move.
            this.g_gView.processCmdKey(ref msg, keyData);
            graphicRegionStatus tmpStatus = this.g_regionController.getRegionStatus(0);
            // Only the upper bound is checked here, unlike ShowCursorInfo.
            if (this._ListQDays != null && tmpStatus._vStatus._curIndex < this._ListQDays.Count)
            {
                float yData = 0;
                // The Y value comes from the first region that contains the pointer Y; if none
                // does it stays 0.
                for (int i = 0; i < this.g_regionController.getRegionCount(); i++)
                {
                    if (this.g_regionController.getRegionView(i).isPointYInsideGfxRect())
                    {
                        yData = this.g_regionController.getRegionView(i).GetYData();
                        break;
                    }
                }
                this.cursorInfoBox.SetValue(this.hisIndex, this.type, this._ListQDays[tmpStatus._vStatus._curIndex], yData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 将指定点信息显示到十字光标信息框
        /// </summary>
        /// <param name="nIndex"></param>
        private void ShowCursorInfo(int nIndex)
        {
            // Indexes outside the bar list are ignored, and so are all indexes when there are no
            // bars.
            if (this._ListQDays.Count <= 0) return;
            if (nIndex < 0 || nIndex >= this._ListQDays.Count) return;
            float yData = 0;
            for (int i = 0; i < this.g_regionController.getRegionCount(); i++)
            {
                if (this.g_regionController.getRegionView(i).isPointYInsideGfxRect())
                {
                    yData = this.g_regionController.getRegionView(i).GetYData();
                    break;
                }
            }
            this.cursorInfoBox.SetValue(this.hisIndex, this.type, this._ListQDays[nIndex], yData);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 连下面的下级工具条
        /// </summary>
        /// <param name="tab"></param>
        void _ZBtoolBar_ClickTabItem(UCZiBiaoToolBar.TabStructure tab)
        {
            // A negative result means no region took the new indicator, so the drawn lines stay as
            // they are.
            int curWindow = this.g_gView.setFocusedRegionNewIndi(tab.name);
            if (curWindow >= 0)
            {
                ResetUserDrawLineInfo();
            }
        }

        /// <summary>
        /// 用新指数重置画线的线信息等
        /// </summary>
        public void ResetUserDrawLineInfo()
        {
            // Region 0 uses the view's main indicator name; later regions use their first
            // indicator name.
            int count = g_regionController.getRegionCount();
            string pictureName = g_gView.MainIndicatorName;
            for (int i = 0; i < count; ++i)
            {
                if (i > 0)
                {
                    List<string> strList = g_regionController.getRegionIndiNames(i);
                    if (strList == null || strList.Count <= 0)
                    {
                        // Regions with no indicator names are skipped and keep their current user
                        // lines.
                        continue;
                    }
                    pictureName = strList[0];
                }

                graphicRegionView regionView = g_regionController.getRegionView(i);
                if (regionView != null)
                {
                    graphicRegionView.PageTypeKind pageKind = graphicRegionView.PageTypeKind.qday;
                    // Looks up day-page user lines for the current code; the page entry is created
                    // if missing, but the stock entry is not.
                    graphicRegionView.StockOfDrawLinesData stockLines = graphicRegionView.AllDrawLines.Instance.FindOrCreatePageTypeOfDrawLinesData(pageKind)
                                                                        .FindStockOfDrawLinesData(hisIndex.code);
                    if (stockLines != null)
                    {
                        regionView.uLines = stockLines.FindRegionOfDrawLinesData(pictureName);
                    }
                    else
                    {
                        // With no saved lines for this code, the region shows no user lines.
                        regionView.uLines = null;
                    }
                }
            }
        }

        /// <summary>
        /// 日线图初始化
        /// </summary>
        private void InitDrawLineInfoGraphicView()
        {
            this.g_regionController.setFixedDisplayDistance(50);
            // A new list instance replaces the old one, so any holder of the previous list keeps
            // its old contents.
            this._ListQDays = new List<PublicLibrary.q_dayBase>();
            this.g_regionController.clearRegionData();
        }

        /// <summary>
        /// 用户画线是否处于选中状态
        /// </summary>
        public bool UserLineFocused
        {
            // True while a user-drawn line on the view is selected.
            get
            {
                return this.g_gView.UserLineFocused;
            }
        }

        /// <summary>
        /// 删除选中的用户画线
        /// </summary>
        public void DeleteUserLine()
        {
            // Deletion is done by the view; this control only forwards the call.
            this.g_gView.DeleteUserLine();
        }

        #endregion
    }

}
