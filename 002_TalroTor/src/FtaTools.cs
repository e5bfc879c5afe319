using System;
using System.Text.RegularExpressions;

namespace TalroTor
{
    /// <summary>
    /// 工具类。
    /// </summary>
    static class FtaTools
    {
        /// <summary>
        /// 按标题编号的层数查中文字号，返回磅数：一级（如"1事故危害"）三号16磅，
        /// 二级（如"3.1事故危害"）四号14磅，更深的小四12磅。
        /// </summary>
        /// <param name="strHeading">整个标题文字</param>
        /// <returns>字号的磅数</returns>
        public static int GetFontSize(string strHeading)
        {
            Match match = Regex.Match(strHeading, @"^\d+(\.\d+)*");
            int intLevels = match.Success ? match.Value.Split('.').Length : 1;
            if (intLevels <= 1)
            {
                return 16;
            }
            if (intLevels == 2)
            {
                return 14;
            }
            return 12;
        }
    }
}
