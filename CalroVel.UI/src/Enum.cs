namespace CalroVel.UI
{
    /// <summary>
    /// 控件状态
    /// </summary>
    public enum ControlState
    {
        /// <summary>
        /// Common visual states used for control painting.
        /// </summary>
        Normal,
        Hover,
        Pressed,
        Leave
    }

    /// <summary>
    /// 皮肤代号
    /// </summary>
    public enum SkinStyle
    {
        /// <summary>
        /// Black is the only skin defined.
        /// </summary>
        Black
    }

    /// <summary>
    /// 控件样式
    /// </summary>
    public enum Style
    {
        /// <summary>
        /// Distinct from the Styles enum below; both exist in this namespace.
        /// </summary>
        None,
        Style1
    }

    /// <summary>
    /// 控件样式
    /// </summary>
    public enum Styles
    {
        /// <summary>
        /// None means no special styling; the other values name the colour scheme for a particular
        /// screen or purpose.
        /// </summary>
        None,
        /// <summary>
        /// 登录界面，发起添加好友，验证窗口的底色
        /// </summary>
        LightGrey,
        /// <summary>
        /// 未读
        /// </summary>
        Orange,
        /// <summary>
        /// 交易
        /// </summary>
        Trade,
        /// <summary>
        /// 登录界面，发起添加好友，验证窗口的底色,登录按钮
        /// </summary>
        LoginButton,
        /// <summary>
        /// 代理服务器
        /// </summary>
        Proxy
    }
}
