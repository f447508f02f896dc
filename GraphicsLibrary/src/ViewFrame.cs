using System;
using System.Windows.Forms;
using CalroVel.UI;

namespace GraphicsLibrary
{
	//**********************************************
	#region "           定义公用数据结构类型          "
	#endregion
	//**********************************************


    //**********************************************
    #region "               公用/共享结构类型          "
    #endregion
    //**********************************************

	public struct hitInfo
	{
		public INFO_TAG type; //信息类型
        public int indicatorIndex;//指标索引	
		public int lineIndex; //线段索引
		/// <summary>
		/// For user lines, 1 is the start point and 2 the end point.
		/// </summary>
		public int pointIndex;//点的索引
        public int regionIndex;//区域位置
        public bool isAuctionLine;
        /// <summary>
        /// Set only if the hit falls on an end point, not along the line.
        /// </summary>
        public bool isOnUserPoint; //是否在用户画线点上
	}
	// *********************************************
	// *                公共枚举类型                 *
	// *********************************************

    /// <summary>
    /// 画线类型
    /// </summary>
    public enum ULType
    {
        None,
        XianDuan,
        SheXian,
        ZhiXian,
        GoldenLines,
        PinXingZhiXian,
        JuXinKuang,
        Fibonacci,
        Percent
    }	///视图中可能要显示的内容
	/// <summary>
	/// Flags enum: buttons are combined with bitwise OR, each value one bit.
	/// </summary>
	[Flags()]
	public enum ShowButton
	{
		SELECT = 0x00001,//选择
		ZOOM   = 0x00002,//放大
		HELP   = 0x00004,//帮助
        EXCHANGE = 0x00008, //交换坐标
        EDIT     = 0x00010, //编辑
		CLOSE  = 0x00020 //关闭
	}
	
	/// <summary>
	/// 标记鼠标的情况
	/// </summary>
	public enum INFO_TAG
	{
		LINE,       //折线
		DAY_INFO_MINE, //仓单
		DAY_WEIGHT, //仓单重量
		
	
		/// <summary>
		/// Bit flag value, not a follow-on from the small values above.
		/// </summary>
		USERLINE    = 0x40000,  //每应该需要进行最高优先级，用户画线
		/// <summary>
		/// Bit flag value for the empty state.
		/// </summary>
		BLANK       = 0x800000  //空白状态
	};
	
	/// <summary>
	/// 区域的类型
	/// </summary>
	public enum coordType
	{
		/// <summary>
		/// Values are set by hand; keep them stable if stored or compared as numbers.
		/// </summary>
		MIN = 0,  //日内k线图tick等
		DAY= 1,   //日线图
        MINS = 2
	};
	/// <summary>
	/// 区域网格类型
	/// </summary>
	public enum regionGridType
	{
		DAY,       //日线图网格
		MIN_MAIN, //日内主图网格
		MIN //分析图网格
	};
    /// <summary>
    /// 用于修改时间段的委托
    /// </summary>
    /// <param name="beginIndex"></param>
    /// <param name="endIndex"></param>
    public delegate void ScrollValueChanged(int beginIndex, int endIndex);

	/// <summary>
	/// 界面刷新的委托
	/// </summary>
	public delegate void Refresh();
    public delegate void MouseMoveAction (int dataIndex);
    public delegate void MouseHoverAction(int regionIndex, hitInfo hInfo);
    public delegate void MouseDoubleClickAction (hitInfo hInfo);
    public delegate void EditButtonClick(int iIndex);
    public delegate void MouseDoubleClickControl(EventArgs e);
    public delegate void setDragMenu();
    public delegate void setNormalMenu();
}
