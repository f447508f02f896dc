/*
 * Holds the application's color palette as public static Color fields and fills them for a chosen
 * SkinStyle. InitSkinStyle assigns the fields in a single switch, and only SkinStyle.Black has a
 * case, so any other value leaves them unchanged. Until it runs, each field holds the default
 * Color value, Color.Empty. Controls read the fields either while painting, which picks up the
 * current values each time, or once at construction, as NTSimpleTabControl does for its pens. The
 * palette therefore has to be set before such controls are created.
 */
using System.Drawing;

namespace CalroVel.UI
{
    /// <summary>
    /// All members are static, so the palette is shared by the whole process, and any code can
    /// overwrite a single field after InitSkinStyle.
    /// </summary>
    public class NTSkin
    {
        #region 颜色定义

        /// <summary>
        /// Given the same value in the Black style as MainButtonHoverForeColor, (247, 176, 38),
        /// through a separate assignment.
        /// </summary>
        public static Color LogoForeColor;

        public static Color MainBackColor;
        /// <summary>
        /// NTSimpleTabControl turns this into the pen for its bottom edge and, with the arrow
        /// shown, its left edge.
        /// </summary>
        public static Color MainBorderColor;

        // 主按键（例：角上退出键）
        public static Color MainButtonBorderColor;
        /// <summary>
        /// Caption color of unselected tabs in NTSimpleTabControl, read on every paint.
        /// </summary>
        public static Color MainButtonForeColor;
        /// <summary>
        /// Caption color of the selected tab in NTSimpleTabControl, and the source of its hover pen
        /// at construction.
        /// </summary>
        public static Color MainButtonHoverForeColor;

        // 菜单条
        public static Color MenuStripBorderColorUp;
        /// <summary>
        /// Begin and End name the two ends of a gradient. For the tab fields below,
        /// NTSimpleTabControl passes them to vertical LinearGradientBrush fills, so Begin is the
        /// top color and End the bottom.
        /// </summary>
        public static Color MenuStripBackColorBegin;
        public static Color MenuStripBackColorEnd;
        public static Color MenuStripButtonHoverBackColorBegin;
        public static Color MenuStripButtonHoverBackColorEnd;
        public static Color MenuStripButtonForeColor;

        // 工具条
        public static Color ToolStripBorderColorUp;
        public static Color ToolStripBackColorBegin;
        public static Color ToolStripBackColorEnd;
        public static Color ToolStripButtonBackColorBegin;
        public static Color ToolStripButtonBackColorMiddle;
        public static Color ToolStripButtonBackColorEnd;
        public static Color ToolStripButtonHoverBackColorBegin;
        public static Color ToolStripButtonHoverBackColorEnd;

        /// <summary>
        /// NTSimpleTabControl draws its background from Begin to Middle over the top fifth and from
        /// Middle to End below that. It also uses Begin and End as the outer ends of each tab
        /// divider.
        /// </summary>
        public static Color TabBackColorBegin;
        public static Color TabBackColorMiddle;
        public static Color TabBackColorEnd;
        /// <summary>
        /// Outline of the selected tab; copied into a pen when an NTSimpleTabControl is
        /// constructed, so later changes do not reach existing controls.
        /// </summary>
        public static Color TabButtonSelectedBorderColor;
        /// <summary>
        /// Top and bottom colors of the selected tab's vertical fill, read on every paint.
        /// </summary>
        public static Color TabButtonSelectedBackColorBegin;
        public static Color TabButtonSelectedBackColorEnd;
        /// <summary>
        /// Middle colors of the two one-pixel divider columns at each unselected tab's right edge:
        /// 1 for the inner column, 2 for the outer one.
        /// </summary>
        public static Color TabSplitColor1;
        public static Color TabSplitColor2;

        public static Color PriceButtonBorderColor;
        public static Color PriceButtonHoverBorderColor;

        public static Color PriceSellValueForeColor;
        public static Color PriceBuyValueForeColor;

        public static Color PriceButtonBackColorBegin;
        public static Color PriceButtonBackColorEnd;
        public static Color PriceButtonHoverBackColorBegin;
        public static Color PriceButtonHoverBackColorEnd;

        public static Color PriceButtonSplitColor1;
        public static Color PriceButtonSplitColor2;
        public static Color PriceButtonHoverSplitColor1;
        public static Color PriceButtonHoverSplitColor2;

        public static Color PriceNameBackColorBegin;
        public static Color PriceNameBackColorEnd;
        public static Color PriceTitleArrowColor;

        // 表格滚动条
        public static Color ScrollBorderColor;
        public static Color ScrollBackColorBegin;
        public static Color ScrollBackColorEnd;

        // 轮柄
        public static Color ScrollerBorderColor;
        public static Color ScrollerBackColorBegin;
        public static Color ScrollerBackColorEnd;
        public static Color ScrollerHanderColorBegin;
        public static Color ScrollerHanderColorMiddle;
        public static Color ScrollerHanderColorEnd;

        // 滚动条顶部
        public static Color ScrollHeaderBorderColor;
        public static Color ScrollHeaderLightColorBegin;
        public static Color ScrollHeaderLightColorEnd;
        public static Color ScrollHeaderArrowColor;

        // 交易返回结果
        public static Color TradeTitleBorderColor;
        public static Color TradeTitleBackColor;
        public static Color TradeForeColor;
        public static Color TradeTitleForeColor;

        // 交易菜单栏
        public static Color TradeCellBKColor1;
        public static Color TradeCellBKColor2;
        public static Color TradeCellSelectionBKColor;

        // 查询栏
        public static Color QryGridHeaderBackColorBegin;
        public static Color QryGridHeaderBackColorMiddle;
        public static Color QryGridHeaderBackColorEnd;
        public static Color QryGridBorderColor;

        // 最下边框
        public static Color CycleButtonBackColorBegin;
        public static Color CycleButtonBackColorEnd;
        public static Color BarBackColor;
        public static Color BarButtonBorderColorUp;
        public static Color BarButtonBorderColorDown;

        public static Color ContrChartBorderColor;
        public static Color ContrChartBorderSelectedColor;

        // 按钮
        public static Color ButtonBackGroundNomalGradientColor1;
        public static Color ButtonBackGroundNomalGradientColor2;
        public static Color ButtonBorderNomalColor;
        public static Color ButtonBorderHoverColor;
        public static Color ButtonForeColor;
        public static Color ButtonDisibleForeColor;
        public static Color ButtonDisibleColor;

        // 单选框
        public static Color RadioButtonForeColor;
        public static Color RadioButtonBackColor;

        // 普通下拉框
        public static Color CombBoxBorderColor;
        public static Color CombBoxForeColor;
        public static Color CombBoxBackGroundColor;
        public static Color CombBoxBackGroundGradientColor1;
        public static Color CombBoxBackGroundGradientColor2;

        public static Color CombBoxItemBorderColor;
        public static Color CombBoxItemBackGroundColor;
        public static Color CombBoxItemBackGroundSelectedColor;
        public static Color CombBoxItemForeColor;

        public static Color CombBoxItemBackGroundGradientColor1;
        public static Color CombBoxItemBackGroundGradientColor2;

        // 登录窗体的下拉框
        public static Color LoginCombBoxBorderColor;
        public static Color LoginCombBoxForeColor;
        public static Color LoginCombBoxBackGroundColor;

        public static Color LoginCombBoxItemBorderColor;
        public static Color LoginCombBoxItemBackGroundColor;
        public static Color LoginCombBoxItemBackGroundSelectedColor;
        public static Color LoginCombBoxItemForeColor;

        // 代理窗体的下拉框
        public static Color ProxyCombBoxBorderColor;
        public static Color ProxyCombBoxForeColor;
        public static Color ProxyCombBoxBackGroundColor;

        public static Color ProxyCombBoxItemBorderColor;
        public static Color ProxyCombBoxItemBackGroundColor;
        public static Color ProxyCombBoxItemBackGroundSelectedColor;
        public static Color ProxyCombBoxItemForeColor;

        // 文本框
        public static Color TextBoxForeColor;
        public static Color TextBoxBackColor;
        public static Color TextBoxBorderColor;
        public static Color TextBoxProxyBorderColor;

        public static Color TextBoxReadOnlyBorderColor;
        public static Color TextBoxReadOnlyBackColor;

        // 交易菜单
        public static Color TradeBKColor;
        public static Color TradeLabelForeColor;
        public static Color TradeQuickKeysForeColor;

        // 日期框
        public static Color DateTimePickerBorderColor;
        public static Color DateTimePickerBKColor;

        // TreeView控件
        public static Color TreeViewParentForeColor;
        public static Color TreeViewChildForeColor;
        public static Color TreeViewChildSelectForeColor;

        // 锁屏界面
        public static Color LockScreenTopColor1;
        public static Color LockScreenTopColor2;
        public static Color LockScreenContentColor1;
        public static Color LockScreenContentColor2;

        public static Color PriceRiskColor;
        public static Color PriceFallColor;

        // 登陆界面
        public static Color LoginPanelBorderColor;
	
	    #endregion

        /// <summary>
        /// Assigns the palette for the given style. Calling it again with the same style writes the
        /// same values, so repeating it has no further effect. Color.FromArgb with three arguments
        /// yields fully opaque colors with alpha 255.
        /// </summary>
        public static void InitSkinStyle(SkinStyle style)
        { 
            // Only SkinStyle.Black is handled; any other value falls through the switch and
            // changes nothing.
            switch(style)
            {
                case SkinStyle.Black:
                    // Same RGB as LoginCombBoxBorderColor, but set on its own line, so changing
                    // one does not change the other.
                    LoginPanelBorderColor = Color.FromArgb(176, 136, 210); 
                    LockScreenTopColor1 = Color.FromArgb(246, 163, 55);
                    LockScreenTopColor2 = Color.FromArgb(191, 65, 3);
                    LockScreenContentColor1 = Color.FromArgb(255, 255, 255);
                    LockScreenContentColor2 = Color.FromArgb(204, 204, 204);

                    TreeViewParentForeColor = Color.Black;
                    TreeViewChildForeColor = Color.FromArgb(51, 51, 51);
                    TreeViewChildSelectForeColor = Color.FromArgb(207, 87, 21);

                    DateTimePickerBorderColor = Color.FromArgb(191, 204, 210);
                    DateTimePickerBKColor = Color.White;

                    TradeLabelForeColor = Color.Black;
                    TradeBKColor = Color.FromArgb(245, 250, 253);
                    TradeQuickKeysForeColor = Color.FromArgb(0, 50, 102);

                    TextBoxForeColor = Color.Black;
                    TextBoxBackColor = Color.White;
                    TextBoxBorderColor = Color.FromArgb(193, 206, 212);
                    // Matches ProxyCombBoxBorderColor and ProxyCombBoxItemBorderColor, (218, 135,
                    // 99), each of which is assigned separately.
                    TextBoxProxyBorderColor = Color.FromArgb(218, 135, 99);

                    TextBoxReadOnlyBorderColor = Color.FromArgb(192, 205, 211);
                    // Read-only text boxes get the same RGB value for border and background.
                    TextBoxReadOnlyBackColor = Color.FromArgb(192, 205, 211);

                    CombBoxBackGroundColor = Color.White;
                    CombBoxForeColor = Color.Black;
                    CombBoxBorderColor = Color.FromArgb(191, 204, 210);
                    CombBoxBackGroundGradientColor1 = Color.White;
                    CombBoxBackGroundGradientColor2 = Color.White;

                    CombBoxItemBackGroundGradientColor1 = Color.FromArgb(238, 241, 243);
                    CombBoxItemBackGroundGradientColor2 = Color.FromArgb(238, 241, 243);

                    CombBoxItemBorderColor = Color.FromArgb(191, 204, 210);
                    CombBoxItemBackGroundColor = Color.FromArgb(238, 241, 243);
                    CombBoxItemBackGroundSelectedColor = Color.FromArgb(191, 204, 210);
                    CombBoxItemForeColor = Color.Black;

                    LoginCombBoxBorderColor = Color.FromArgb(176, 136, 210);
                    LoginCombBoxForeColor = Color.FromArgb(50, 0, 50);
                    LoginCombBoxBackGroundColor = Color.White;

                    LoginCombBoxItemBorderColor = Color.FromArgb(208, 162, 209);
                    LoginCombBoxItemBackGroundColor = Color.White;
                    LoginCombBoxItemBackGroundSelectedColor = Color.FromArgb(208, 162, 209);
                    LoginCombBoxItemForeColor = Color.FromArgb(50, 0, 50);

                    ProxyCombBoxBorderColor = Color.FromArgb(218, 135, 99);
                    ProxyCombBoxForeColor = Color.Black;
                    ProxyCombBoxBackGroundColor = Color.White;

                    ProxyCombBoxItemBorderColor = Color.FromArgb(218, 135, 99);
                    ProxyCombBoxItemBackGroundColor = Color.White;
                    ProxyCombBoxItemBackGroundSelectedColor = Color.FromArgb(250, 231, 149);
                    ProxyCombBoxItemForeColor = Color.Black;

                    RadioButtonForeColor = Color.FromArgb(204, 204, 204);
                    // Color.Transparent has alpha 0, unlike the opaque FromArgb values around it.
                    RadioButtonBackColor = Color.Transparent;

                    // Runs from (70, 70, 70) down to (15, 15, 15). Equal red, green and blue
                    // components give neutral grays, as in most of this palette.
                    ButtonBackGroundNomalGradientColor1 = Color.FromArgb(70, 70, 70);
                    ButtonBackGroundNomalGradientColor2 = Color.FromArgb(15, 15, 15);
                    ButtonBorderNomalColor = Color.FromArgb(51, 51, 51);
                    ButtonBorderHoverColor = Color.FromArgb(102, 102, 102);
                    ButtonForeColor = Color.FromArgb(234, 234, 234);
                    ButtonDisibleForeColor = Color.FromArgb(153, 153, 153);
                    ButtonDisibleColor = Color.FromArgb(230, 230, 230);

                    LogoForeColor = Color.FromArgb(247, 176, 38);

                    // FromArgb(0, 0, 0) is opaque black.
                    MainBackColor = Color.FromArgb(0, 0, 0);
                    MainBorderColor = Color.FromArgb(74, 74, 74);

                    MainButtonBorderColor = Color.FromArgb(102, 102, 102);
                    MainButtonForeColor = Color.FromArgb(204, 204, 204);
                    // NTSimpleTabControl draws its selected caption in this color and also builds
                    // its hover pen from it at construction.
                    MainButtonHoverForeColor = Color.FromArgb(247, 176, 38);
                    
                    // The menu strip gradient runs from 75 down to 54, while its hover pair uses
                    // unequal components, (239, 124, 0) to (236, 117, 27), so hover stands out
                    // from the gray bar.
                    MenuStripBackColorBegin = Color.FromArgb(75, 75, 75);
                    MenuStripBackColorEnd = Color.FromArgb(54, 54, 54);
                    MenuStripButtonHoverBackColorBegin = Color.FromArgb(239, 124, 0);
                    MenuStripButtonHoverBackColorEnd = Color.FromArgb(236, 117, 27);
                    MenuStripButtonForeColor = Color.FromArgb(235, 235, 235);

                    ToolStripBorderColorUp = Color.FromArgb(35, 35, 35);
                    ToolStripBackColorBegin = Color.FromArgb(50, 50, 50);
                    ToolStripBackColorEnd = Color.FromArgb(27, 27, 27);
                    ToolStripButtonBackColorBegin = Color.FromArgb(78, 77, 77);
                    ToolStripButtonBackColorMiddle = Color.FromArgb(81, 81, 81);
                    ToolStripButtonBackColorEnd = Color.FromArgb(12, 12, 12);
                    ToolStripButtonHoverBackColorBegin = Color.FromArgb(236, 135, 27);
                    ToolStripButtonHoverBackColorEnd = Color.FromArgb(136, 61, 2);

                    // Traced through NTSimpleTabControl: the background runs 23 → 36 over the top
                    // fifth and 36 → 12 below, and the selected tab fills 72 → 5 inside a 119
                    // outline.
                    TabBackColorBegin = Color.FromArgb(23, 23, 23);
                    TabBackColorMiddle = Color.FromArgb(36, 36, 36);
                    TabBackColorEnd = Color.FromArgb(12, 12, 12);
                    TabButtonSelectedBorderColor = Color.FromArgb(119, 119, 119);
                    TabButtonSelectedBackColorBegin = Color.FromArgb(72, 72, 72);
                    TabButtonSelectedBackColorEnd = Color.FromArgb(5, 5, 5);
                    // Divider columns pass through 1 in the inner column and 66 in the outer one,
                    // so each divider shows a dark line beside a lighter one.
                    TabSplitColor1 = Color.FromArgb(1, 1, 1);
                    TabSplitColor2 = Color.FromArgb(66, 66, 66);

                    PriceButtonBorderColor = Color.FromArgb(51, 51, 51);
                    PriceButtonHoverBorderColor = Color.FromArgb(78, 41, 0);
                    PriceSellValueForeColor = Color.FromArgb(247, 255, 138);
                    // Same value as PriceRiskColor further down, (255, 50, 50), assigned
                    // separately.
                    PriceBuyValueForeColor = Color.FromArgb(255, 50, 50);
                    PriceButtonBackColorBegin = Color.FromArgb(71, 71, 71);
                    PriceButtonBackColorEnd =  Color.FromArgb(12, 12, 12);
                    // The same RGB (236, 117, 27) also appears as MenuStripButtonHoverBackColorEnd
                    // and PriceButtonHoverSplitColor2; each is its own assignment.
                    PriceButtonHoverBackColorBegin = Color.FromArgb(236, 117, 27);
                    PriceButtonHoverBackColorEnd = Color.FromArgb(137, 60, 2);
                    
                    PriceButtonSplitColor1 = Color.FromArgb(18, 18, 18);
                    PriceButtonSplitColor2 = Color.FromArgb(56, 56, 56);
                    PriceButtonHoverSplitColor1 = Color.FromArgb(106, 47, 0);
                    PriceButtonHoverSplitColor2 = Color.FromArgb(236, 117, 27);
                    
                    PriceNameBackColorBegin = Color.FromArgb(26, 26, 26);
                    PriceNameBackColorEnd = Color.FromArgb(63, 63, 63);
                    PriceTitleArrowColor = Color.FromArgb(169, 169, 169);

                    ScrollBorderColor = Color.FromArgb(51, 51, 51);
                    // Runs from 3 to 30, darker at Begin than at End, the reverse of most
                    // Begin/End pairs here.
                    ScrollBackColorBegin = Color.FromArgb(3, 3, 3);
                    ScrollBackColorEnd = Color.FromArgb(30, 30, 30);
                    
                    ScrollerBorderColor = Color.FromArgb(78, 78, 78);
                    ScrollerBackColorBegin = Color.FromArgb(52, 52, 52);
                    ScrollerBackColorEnd = Color.FromArgb(25, 25, 25);
                    // Three stops, with the lighter Middle (102) between the darker ends 60 and
                    // 16.
                    ScrollerHanderColorBegin = Color.FromArgb(60, 60, 60);
                    ScrollerHanderColorMiddle = Color.FromArgb(102, 102, 102);
                    ScrollerHanderColorEnd = Color.FromArgb(16, 16, 16);

                    ScrollHeaderBorderColor = Color.FromArgb(25, 25, 25);
                    ScrollHeaderLightColorBegin = Color.FromArgb(25, 25, 25);
                    ScrollHeaderLightColorEnd = Color.FromArgb(102, 102, 102);
                    ScrollHeaderArrowColor = Color.FromArgb(204, 204, 204);

                    TradeTitleBorderColor = Color.FromArgb(51, 51, 51);
                    TradeTitleBackColor = Color.FromArgb(18, 18, 18);
                    TradeForeColor = Color.FromArgb(153, 153, 153);
                    TradeTitleForeColor = Color.FromArgb(204, 204, 204);

                    // The trade cell and query grid colors use high component values, so these
                    // areas stay light while the surrounding palette is dark.
                    TradeCellBKColor1 = Color.FromArgb(244, 250, 252);
                    TradeCellBKColor2 = Color.FromArgb(204, 221, 229);
                    TradeCellSelectionBKColor = Color.FromArgb(148, 165, 173);

                    QryGridHeaderBackColorBegin = Color.FromArgb(254, 254, 254);
                    QryGridHeaderBackColorMiddle = Color.FromArgb(204, 221, 229);
                    QryGridHeaderBackColorEnd = Color.FromArgb(204, 221, 229);
                    QryGridBorderColor = Color.FromArgb(178, 194, 200);

                    CycleButtonBackColorBegin = Color.FromArgb(36, 36, 36);
                    CycleButtonBackColorEnd = Color.FromArgb(10, 10, 10);

                    BarBackColor = Color.FromArgb(27, 27, 27);
                    BarButtonBorderColorUp = Color.FromArgb(51, 51, 51);
                    BarButtonBorderColorDown = Color.FromArgb(18, 18, 18);

                    ContrChartBorderColor = Color.FromArgb(26, 26, 26);
                    // Unlike the gray values near it, the selected chart border has unequal
                    // components, (1, 112, 182).
                    ContrChartBorderSelectedColor = Color.FromArgb(1, 112, 182);

                    PriceRiskColor = Color.FromArgb(255, 50, 50);
                    // Assigned last before break; the switch ends here, with no branch for other
                    // styles.
                    PriceFallColor = Color.FromArgb(0, 230, 0);

                    break;
            }
        }
    }
}
