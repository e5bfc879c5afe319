// 替身：代替 Crownwood.Magic 选项卡控件所用的 VisualStyle 枚举，按本程序的调用处编写。
namespace Crownwood.Magic.Common
{
    /// <summary>
    /// 选项卡控件的外观风格（本替身只画一种平面风格）
    /// </summary>
    public enum VisualStyle
    {
        Plain
    }
}
