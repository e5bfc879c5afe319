/*
 * Two static helpers. One picks a heading font size from the depth of the heading's leading
 * number; the other opens a file or URL with the system's default program.
 */
using System;
using System.Diagnostics;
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
            // "3.1事故危害" matches "3.1", which is two levels and gives 14. "3.1.2" gives 12. A
            // heading without a leading digit fails the match and counts as one level, giving 16.
            // In "3.", the trailing dot is not matched.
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

        /// <summary>
        /// 启动进程，用系统默认程序打开 StartInfo.FileName 中的文件或网址。Linux 上的 Mono
        /// 不会自己找默认程序，所以在那里交给桌面的 xdg-open 去打开。启动后释放进程对象。
        /// </summary>
        /// <param name="process">要启动的进程</param>
        public static void StartProcess(Process process)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The quotes keep a path containing spaces as one argument. Arguments is set first
                // because it reads the original FileName before FileName is replaced.
                process.StartInfo.Arguments = "\"" + process.StartInfo.FileName + "\"";
                process.StartInfo.FileName = "xdg-open";
            }
            process.Start();
            // Dispose releases only the Process object; the launched program keeps running.
            process.Dispose();
        }
    }
}
