// 代替 DW.RtfWriter 库（NuGet 上没有）的一个小实现，只含 FtaTopEvent.SaveToRtf 用到的成员。
namespace DW.RtfWriter
{
    /// <summary>
    /// 纸张大小。
    /// </summary>
    public enum PaperSize
    {
        A4
    }

    /// <summary>
    /// 纸张方向。
    /// </summary>
    public enum PaperOrientation
    {
        Portrait
    }

    /// <summary>
    /// 文档语言，值即 Windows 的 LCID，写入 \deflang。
    /// </summary>
    public enum Lcid
    {
        TraditionalChinese = 1028
    }

    /// <summary>
    /// 段落对齐方式。
    /// </summary>
    public enum Align
    {
        Left,
        Center
    }

    /// <summary>
    /// 字形。
    /// </summary>
    public enum FontStyleFlag
    {
        Bold
    }

    /// <summary>
    /// 图片文件类型。
    /// </summary>
    public enum ImageFileType
    {
        Jpg
    }

    /// <summary>
    /// 表格边框线型。
    /// </summary>
    public enum BorderStyle
    {
        Single
    }
}
