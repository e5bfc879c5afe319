// 代替 DW.RtfWriter 库（NuGet 上没有）的一个小实现，只含 FtaTopEvent.SaveToRtf 用到的成员。
using System;
using System.Collections.Generic;
using System.Text;

namespace DW.RtfWriter
{
    /// <summary>
    /// 表格的一个单元，可含若干段落。
    /// </summary>
    public class RtfTableCell
    {
        #region fields

        private List<RtfParagraph> paragraphs = new List<RtfParagraph>();

        #endregion

        #region properties

        internal List<RtfParagraph> Paragraphs
        {
            get { return paragraphs; }
        }

        #endregion

        #region methods

        /// <summary>
        /// 在单元中加一个段落。
        /// </summary>
        public RtfParagraph addParagraph()
        {
            RtfParagraph paragraph = new RtfParagraph();
            paragraphs.Add(paragraph);
            return paragraph;
        }

        #endregion
    }

    /// <summary>
    /// 等宽列的表格。
    /// </summary>
    public class RtfTable : IRtfBlock
    {
        #region fields

        private int rowCount;
        private int colCount;
        private float width;            //表格总宽（磅）
        private float fontSize;         //表内文字的字号（磅）
        private RtfTableCell[,] cells;
        private string outerBorder = "";    //外框的 RTF 边框控制字，空为无框
        private string innerBorder = "";    //内框的 RTF 边框控制字，空为无框

        #endregion

        #region constructors

        internal RtfTable(int rowCount, int colCount, float width, float fontSize)
        {
            this.rowCount = rowCount;
            this.colCount = colCount;
            this.width = width;
            this.fontSize = fontSize;
            cells = new RtfTableCell[rowCount, colCount];
            for (int row = 0; row < rowCount; row++)
            {
                for (int col = 0; col < colCount; col++)
                {
                    cells[row, col] = new RtfTableCell();
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// 设置表格外框。
        /// </summary>
        /// <param name="style">线型</param>
        /// <param name="width">线宽（磅）</param>
        public void setOuterBorder(BorderStyle style, float width)
        {
            outerBorder = BorderRtf(style, width);
        }

        /// <summary>
        /// 设置表格内部的格线。
        /// </summary>
        /// <param name="style">线型</param>
        /// <param name="width">线宽（磅）</param>
        public void setInnerBorder(BorderStyle style, float width)
        {
            innerBorder = BorderRtf(style, width);
        }

        /// <summary>
        /// 取得第row行、第col列（均从0起）的单元。
        /// </summary>
        public RtfTableCell cell(int row, int col)
        {
            return cells[row, col];
        }

        /// <summary>
        /// The style argument is ignored here; DW.RtfWriter draws the line style asked for.
        /// </summary>
        private static string BorderRtf(BorderStyle style, float width)
        {
            // 只有单线一种线型：\brdrs；\brdrw 以缇为单位
            return "\\brdrs\\brdrw" + (int)Math.Round(width * 20);
        }

        void IRtfBlock.Render(StringBuilder sb)
        {
            int cellWidth = (int)Math.Round(width * 20 / colCount);
            for (int row = 0; row < rowCount; row++)
            {
                sb.Append("\\trowd\\trgaph108\\trleft0\r\n");
                for (int col = 0; col < colCount; col++)
                {
                    AppendBorder(sb, "\\clbrdrt", row == 0 ? outerBorder : innerBorder);
                    AppendBorder(sb, "\\clbrdrl", col == 0 ? outerBorder : innerBorder);
                    AppendBorder(sb, "\\clbrdrb", row == rowCount - 1 ? outerBorder : innerBorder);
                    AppendBorder(sb, "\\clbrdrr", col == colCount - 1 ? outerBorder : innerBorder);
                    sb.Append("\\cellx").Append(cellWidth * (col + 1)).Append("\r\n");
                }
                for (int col = 0; col < colCount; col++)
                {
                    List<RtfParagraph> paragraphs = cells[row, col].Paragraphs;
                    if (paragraphs.Count == 0)
                    {
                        sb.Append("\\pard\\plain\\intbl\\cell\r\n");
                    }
                    for (int i = 0; i < paragraphs.Count; i++)
                    {
                        sb.Append("\\pard\\plain\\intbl\\fs").Append((int)Math.Round(fontSize * 2));
                        paragraphs[i].RenderContent(sb);
                        sb.Append(i == paragraphs.Count - 1 ? "\\cell\r\n" : "\\par\r\n");
                    }
                }
                sb.Append("\\row\r\n");
            }
        }

        private static void AppendBorder(StringBuilder sb, string side, string border)
        {
            if (border.Length > 0)
            {
                sb.Append(side).Append(border);
            }
        }

        #endregion
    }
}
