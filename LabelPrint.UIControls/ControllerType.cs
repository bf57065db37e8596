namespace LabelPrint.Controller.ControllerService
{
    /// <summary>
    /// 模板元素工具的类型，DrawToolBox 的每个按钮对应其中一个
    /// </summary>
    public enum ControllerType
    {
        /// <summary>
        /// 光标
        /// </summary>
        DynamicController,
        /// <summary>
        /// 文字
        /// </summary>
        TextController,
        /// <summary>
        /// 直线
        /// </summary>
        LineController,
        /// <summary>
        /// 矩形
        /// </summary>
        RectController,
        /// <summary>
        /// 图片
        /// </summary>
        PictureController,
        /// <summary>
        /// 条形码
        /// </summary>
        BarCodeController
    }
}
