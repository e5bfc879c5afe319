// 代替 DW.RtfWriter 库（NuGet 上没有）的一个小实现，只含 FtaTopEvent.SaveToRtf 用到的成员。
using System.Text;

namespace DW.RtfWriter
{
    /// <summary>
    /// 正文中按顺序排列的一块：段落、图片或表格。
    /// </summary>
    internal interface IRtfBlock
    {
        void Render(StringBuilder sb);
    }
}
