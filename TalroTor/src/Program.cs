/*
 * Registers the .ffta extension with the running executable on every start, then opens the main
 * window with the command-line arguments, which carry the file path when the shell launches the
 * program for a .ffta file.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TalroTor
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            string strFilePath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            //在这里关联文件。
            CreateFileAssociation(".ffta", strFilePath);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FtaMainForm(Args));
        }

        /// <summary>
        /// 创建新的文件格式，并关联应用程序。
        /// </summary>
        /// <param name="fileFormat">文件扩展名</param>
        /// <param name="filePath">应用程序路径</param>
        /// <returns>是否关联成功</returns>
        public static bool CreateFileAssociation(string fileFormat, string filePath)
        {
            bool success = true;
            try
            {
                // For ".ffta" the split gives an empty string and "ffta", so the type key is
                // "fftaFile"; input with no dot has no second part and ends in the catch.
                string[] format = fileFormat.Split('.');
                string fileType = format[1] + "File";
                RegistryKey fileTypeKey = Registry.ClassesRoot.CreateSubKey(fileType);
                fileTypeKey.SetValue("", filePath);
                //设置图标
                fileTypeKey.CreateSubKey("DefaultIcon").SetValue("", filePath + ",0");
                // The exe path is quoted so paths with spaces survive, and "%1" becomes the opened
                // file's path, which reaches Main as its first argument.
                fileTypeKey.CreateSubKey("Shell").CreateSubKey("Open").CreateSubKey("Command").SetValue(""
                    , "\"" + filePath + "\"" + " " + "\"%1\"");
                // Setting the extension key's default value to the type key's name links .ffta
                // files to the icon and open command above.
                RegistryKey extensionKey = Registry.ClassesRoot.CreateSubKey(fileFormat);
                extensionKey.SetValue("", fileType);
            }
            catch { success = false; }
            // Any registry error, such as lacking rights to write under HKEY_CLASSES_ROOT, yields
            // false; Main does not look at the result.
            return success;
        }

        /// <summary>
        /// 冒泡排序
        /// </summary>
        public static void Sort()
        {
            int[] a = { 45, 12, 44, 4, 5 };
            // Each pass i carries the largest of the first Length - i + 1 items to the end of that
            // range; for {45, 12, 44, 4, 5} the first pass ends with 45 last.
            for (int i = 1; i < a.Length; i++)
            {
                for (int j = 0; j < a.Length - i; j++)
                {
                    if (a[j] > a[j + 1])
                    {
                        int num = a[j];
                        a[j] = a[j + 1];
                        a[j + 1] = num;
                    }
                }
            }
        }

    }
}
