// 代替 DW.RtfWriter 库（NuGet 上没有）的一个小实现，只含 FtaTopEvent.SaveToRtf 用到的成员。
using System;
using System.IO;
using System.Text;

namespace DW.RtfWriter
{
    /// <summary>
    /// 嵌入文档的一张 JPEG 图片，单独成一个居中的段落。
    /// </summary>
    internal class RtfImage : IRtfBlock
    {
        #region fields

        private byte[] bytes;       //图片文件的全部字节，建立时即读入
        private int width;          //像素
        private int height;         //像素
        private int widthGoal;      //缇
        private int heightGoal;     //缇

        #endregion

        #region constructors

        /// <summary>
        /// 立即读入图片文件，之后该文件可以删除。图片按96 dpi计尺寸，超出版心时按比例缩小。
        /// </summary>
        /// <param name="path">JPEG文件路径</param>
        /// <param name="maxWidth">版心宽度（缇）</param>
        /// <param name="maxHeight">版心高度（缇）</param>
        public RtfImage(string path, int maxWidth, int maxHeight)
        {
            bytes = File.ReadAllBytes(path);
            ReadJpegSize();
            double scale = Math.Min(1.0, Math.Min((double)maxWidth / (width * 15), (double)maxHeight / (height * 15)));
            widthGoal = (int)(width * 15 * scale);
            heightGoal = (int)(height * 15 * scale);
        }

        #endregion

        #region methods

        /// <summary>
        /// 从 JPEG 的帧头（SOFn 段）读出像素宽高。
        /// </summary>
        private void ReadJpegSize()
        {
            int pos = 2;
            while (pos + 8 < bytes.Length && bytes[pos] == 0xFF)
            {
                byte marker = bytes[pos + 1];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    height = (bytes[pos + 5] << 8) | bytes[pos + 6];
                    width = (bytes[pos + 7] << 8) | bytes[pos + 8];
                    return;
                }
                pos += 2 + ((bytes[pos + 2] << 8) | bytes[pos + 3]);
            }
            throw new InvalidDataException("不是JPEG图片");
        }

        public void Render(StringBuilder sb)
        {
            sb.Append("\\pard\\plain\\qc{\\pict\\jpegblip");
            sb.Append("\\picw").Append(width).Append("\\pich").Append(height);
            sb.Append("\\picwgoal").Append(widthGoal).Append("\\pichgoal").Append(heightGoal).Append("\r\n");
            for (int i = 0; i < bytes.Length; i++)
            {
                sb.Append(bytes[i].ToString("x2"));
                if (i % 64 == 63)
                {
                    sb.Append("\r\n");
                }
            }
            sb.Append("}\\par\r\n");
        }

        #endregion
    }
}
