// 代替 DW.RtfWriter 库（NuGet 上没有）的一个小实现，只含 FtaTopEvent.SaveToRtf 用到的成员。
using System;
using System.Collections.Generic;
using System.Text;

namespace DW.RtfWriter
{
    /// <summary>
    /// 字形的集合（目前只有加粗）。
    /// </summary>
    public class RtfFontStyle
    {
        #region fields

        private List<FontStyleFlag> flags = new List<FontStyleFlag>();

        #endregion

        #region methods

        /// <summary>
        /// 加上一种字形。
        /// </summary>
        public void addStyle(FontStyleFlag flag)
        {
            if (!flags.Contains(flag))
            {
                flags.Add(flag);
            }
        }

        internal void Render(StringBuilder sb)
        {
            // Only bold is written; other flags are kept but ignored, whereas DW.RtfWriter writes
            // each style.
            if (flags.Contains(FontStyleFlag.Bold))
            {
                sb.Append("\\b");
            }
        }

        #endregion
    }

    /// <summary>
    /// 作用于整个段落的字符格式。
    /// </summary>
    public class RtfCharFormat
    {
        #region fields

        private float fontSize;     //磅数，0 表示不设
        private RtfFontStyle fontStyle = new RtfFontStyle();

        #endregion

        #region properties

        public float FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        public RtfFontStyle FontStyle
        {
            get { return fontStyle; }
        }

        #endregion

        #region methods

        internal void Render(StringBuilder sb)
        {
            fontStyle.Render(sb);
            if (fontSize > 0)
            {
                // \fs 以半磅为单位
                sb.Append("\\fs").Append((int)Math.Round(fontSize * 2));
            }
        }

        #endregion
    }

    /// <summary>
    /// 一个段落：文字、对齐方式和字符格式。
    /// </summary>
    public class RtfParagraph : IRtfBlock
    {
        #region fields

        private string text = "";
        private Align alignment = Align.Left;
        private List<RtfCharFormat> charFormats = new List<RtfCharFormat>();

        #endregion

        #region properties

        public Align Alignment
        {
            get { return alignment; }
            set { alignment = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// 设置段落的文字。
        /// </summary>
        public void setText(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// 加一个作用于整个段落的字符格式。
        /// </summary>
        public RtfCharFormat addCharFormat()
        {
            RtfCharFormat charFormat = new RtfCharFormat();
            charFormats.Add(charFormat);
            return charFormat;
        }

        void IRtfBlock.Render(StringBuilder sb)
        {
            sb.Append("\\pard\\plain");
            RenderContent(sb);
            sb.Append("\\par\r\n");
        }

        /// <summary>
        /// 对齐方式和带格式的文字，不含 \pard 和段落结尾，供正文和表格单元共用。
        /// </summary>
        internal void RenderContent(StringBuilder sb)
        {
            // 前面的 \pard\plain 已清掉上一段的格式，所以字符格式不必再加花括号；
            // 最后一个控制字后的空格只是分隔符，不算正文。
            sb.Append(alignment == Align.Center ? "\\qc" : "\\ql");
            foreach (RtfCharFormat charFormat in charFormats)
            {
                charFormat.Render(sb);
            }
            sb.Append(' ');
            RtfText.Append(sb, text);
        }

        #endregion
    }
}
