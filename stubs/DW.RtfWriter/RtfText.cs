// 代替 DW.RtfWriter 库（NuGet 上没有）的一个小实现，只含 FtaTopEvent.SaveToRtf 用到的成员。
using System.Text;

namespace DW.RtfWriter
{
    /// <summary>
    /// 把文字转成 RTF：非 ASCII 字符写成 \uN?（N 为有符号16位数），换行写成 \line。
    /// </summary>
    internal static class RtfText
    {
        public static void Append(StringBuilder sb, string text)
        {
            if (text == null)
            {
                return;
            }
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    sb.Append('\\').Append(c);
                }
                else if (c == '\n')
                {
                    sb.Append("\\line ");
                }
                else if (c == '\r')
                {
                }
                else if (c == '\t')
                {
                    sb.Append("\\tab ");
                }
                else if (c < 0x20 || c > 0x7e)
                {
                    sb.Append("\\u").Append((short)c).Append('?');
                }
                else
                {
                    sb.Append(c);
                }
            }
        }
    }
}
