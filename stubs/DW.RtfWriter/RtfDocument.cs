// PLACEHOLDER, to be replaced.
namespace DW.RtfWriter
{
    public enum PaperSize { A4 }
    public enum PaperOrientation { Portrait }
    public enum Lcid { TraditionalChinese }
    public enum Align { Left, Center }
    public enum FontStyleFlag { Bold }
    public enum ImageFileType { Jpg }
    public enum BorderStyle { Single }
    public class Color { public Color(string hex) { } public Color(int r, int g, int b) { } }
    public class RtfFontStyle { public void addStyle(FontStyleFlag f) { } }
    public class RtfCharFormat { public float FontSize { get; set; } public RtfFontStyle FontStyle { get; } = new RtfFontStyle(); }
    public class RtfParagraph { public Align Alignment { get; set; } public void setText(string s) { } public RtfCharFormat addCharFormat() { return new RtfCharFormat(); } }
    public class RtfTableCell { public RtfParagraph addParagraph() { return new RtfParagraph(); } }
    public class RtfTable { public void setOuterBorder(BorderStyle s, float w) { } public void setInnerBorder(BorderStyle s, float w) { } public RtfTableCell cell(int r, int c) { return new RtfTableCell(); } }
    public class RtfDocument
    {
        public RtfDocument(PaperSize p, PaperOrientation o, Lcid l) { }
        public int createFont(string name) { return 0; }
        public int createColor(Color c) { return 0; }
        public RtfParagraph addParagraph() { return new RtfParagraph(); }
        public void addImage(string path, ImageFileType t) { }
        public RtfTable addTable(int rows, int cols, float width, float fontSize) { return new RtfTable(); }
        public void save(string path) { }
    }
}
