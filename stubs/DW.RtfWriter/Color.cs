// 代替 DW.RtfWriter 库（NuGet 上没有）的一个小实现，只含 FtaTopEvent.SaveToRtf 用到的成员。
using System;

namespace DW.RtfWriter
{
    /// <summary>
    /// 颜色表中的一种颜色。
    /// </summary>
    public class Color
    {
        #region fields

        private int red;
        private int green;
        private int blue;

        #endregion

        #region constructors

        /// <summary>
        /// 由六位十六进制串（如"ff0000"）建立颜色。
        /// </summary>
        public Color(string hex)
        {
            int rgb = Convert.ToInt32(hex, 16);
            red = (rgb >> 16) & 0xff;
            green = (rgb >> 8) & 0xff;
            blue = rgb & 0xff;
        }

        /// <summary>
        /// 由红、绿、蓝三个分量建立颜色。
        /// </summary>
        public Color(int red, int green, int blue)
        {
            this.red = red;
            this.green = green;
            this.blue = blue;
        }

        #endregion

        #region methods

        /// <summary>
        /// 颜色表中的一项，如 \red255\green0\blue0;
        /// </summary>
        internal string ToRtf()
        {
            return "\\red" + red + "\\green" + green + "\\blue" + blue + ";";
        }

        #endregion
    }
}
