// 代替 DW.RtfWriter 库（NuGet 上没有）的一个小实现，只含 FtaTopEvent.SaveToRtf 用到的成员。
// 按 RTF 1.x 规范写出文件：中文写成 \uN? 转义，图片以 \pict\jpegblip 十六进制嵌入，表格用 \trowd…\row。
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DW.RtfWriter
{
    /// <summary>
    /// 一个 RTF 文档：字体表、颜色表和按顺序排列的段落、图片与表格。
    /// </summary>
    public class RtfDocument
    {
        #region fields

        private const int paperWidth = 11906;     //A4 宽（缇）
        private const int paperHeight = 16838;    //A4 高（缇）
        private const int marginLeftRight = 1800; //左右页边距（缇），版心宽 8306 缇 ≈ 415.3 磅
        private const int marginTopBottom = 1440; //上下页边距（缇）

        private Lcid lcid;
        private List<string> fonts = new List<string>();
        private List<Color> colors = new List<Color>();
        private List<IRtfBlock> blocks = new List<IRtfBlock>();

        #endregion

        #region constructors

        /// <summary>
        /// 建立文档。只有 A4 纵向一种版面。
        /// </summary>
        public RtfDocument(PaperSize paperSize, PaperOrientation paperOrientation, Lcid lcid)
        {
            // The paper size and orientation arguments are ignored in this stub, which always
            // writes A4 portrait, whereas the library's RtfDocument sets the page from them.
            this.lcid = lcid;
        }

        #endregion

        #region methods

        /// <summary>
        /// 在字体表中加一种字体，返回其编号（\fN）。第一种字体是文档的默认字体。
        /// </summary>
        public int createFont(string fontName)
        {
            fonts.Add(fontName);
            return fonts.Count - 1;
        }

        /// <summary>
        /// 在颜色表中加一种颜色，返回其编号（\cfN，从1起）。
        /// </summary>
        public int createColor(Color color)
        {
            colors.Add(color);
            return colors.Count;
        }

        /// <summary>
        /// 在文末加一个段落。
        /// </summary>
        public RtfParagraph addParagraph()
        {
            RtfParagraph paragraph = new RtfParagraph();
            blocks.Add(paragraph);
            return paragraph;
        }

        /// <summary>
        /// 在文末加一张图片。图片文件立即读入，之后即可删除。
        /// </summary>
        public void addImage(string path, ImageFileType imageFileType)
        {
            // The file type argument is ignored here and every image is written as a JPEG blip,
            // whereas the library picks the picture format from it.
            blocks.Add(new RtfImage(path, paperWidth - 2 * marginLeftRight, paperHeight - 2 * marginTopBottom));
        }

        /// <summary>
        /// 在文末加一个表格。
        /// </summary>
        /// <param name="rowCount">行数</param>
        /// <param name="colCount">列数（等宽）</param>
        /// <param name="width">表格总宽（磅）</param>
        /// <param name="fontSize">表内文字的字号（磅）</param>
        public RtfTable addTable(int rowCount, int colCount, float width, float fontSize)
        {
            RtfTable table = new RtfTable(rowCount, colCount, width, fontSize);
            blocks.Add(table);
            return table;
        }

        /// <summary>
        /// 把文档写成 RTF 文件。文字已全部转义，文件只含 ASCII 字符。
        /// </summary>
        public void save(string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{\\rtf1\\ansi\\ansicpg1252\\deff0\\uc1");
            sb.Append("\\deflang").Append((int)lcid).Append("\\deflangfe").Append((int)lcid).Append("\r\n");
            sb.Append("{\\fonttbl");
            for (int i = 0; i < fonts.Count; i++)
            {
                sb.Append("{\\f").Append(i).Append("\\fnil ");
                RtfText.Append(sb, fonts[i]);
                sb.Append(";}");
            }
            sb.Append("}\r\n");
            sb.Append("{\\colortbl ;");
            foreach (Color color in colors)
            {
                sb.Append(color.ToRtf());
            }
            sb.Append("}\r\n");
            sb.Append("\\paperw").Append(paperWidth).Append("\\paperh").Append(paperHeight);
            sb.Append("\\margl").Append(marginLeftRight).Append("\\margr").Append(marginLeftRight);
            sb.Append("\\margt").Append(marginTopBottom).Append("\\margb").Append(marginTopBottom).Append("\r\n");
            foreach (IRtfBlock block in blocks)
            {
                block.Render(sb);
            }
            sb.Append("}\r\n");
            File.WriteAllText(path, sb.ToString(), Encoding.ASCII);
        }

        #endregion
    }
}
