using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DW.RtfWriter;
using TalroTor;
using Xunit;

namespace TalroTor.Tests
{
    public class RtfTests
    {
        [Fact]
        public void DocumentWritesEscapedTextFormatsImageAndTable()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string jpg = Path.Combine(dir, "tmp.Jpg");
            using (Bitmap bitmap = new Bitmap(40, 30))
            {
                bitmap.Save(jpg, ImageFormat.Jpeg);
            }
            byte[] jpgBytes = File.ReadAllBytes(jpg);

            RtfDocument doc = new RtfDocument(PaperSize.A4, PaperOrientation.Portrait, Lcid.TraditionalChinese);
            doc.createFont("Times New Roman");
            RtfParagraph heading = doc.addParagraph();
            heading.setText("3.1事故危害");
            RtfCharFormat format = heading.addCharFormat();
            format.FontSize = FtaTools.GetFontSize("3.1事故危害");
            format.FontStyle.addStyle(FontStyleFlag.Bold);
            heading.Alignment = Align.Center;
            doc.addImage(jpg, ImageFileType.Jpg);
            // SaveToRtf deletes the picture right after addImage.
            File.Delete(jpg);
            RtfTable table = doc.addTable(2, 3, 415.2f, 12f);
            table.setOuterBorder(DW.RtfWriter.BorderStyle.Single, 1);
            table.setInnerBorder(DW.RtfWriter.BorderStyle.Single, 1);
            table.cell(1, 2).addParagraph().setText("0.01");
            string rtfPath = Path.Combine(dir, "a.rtf");
            doc.save(rtfPath);
            string rtf = File.ReadAllText(rtfPath);
            Directory.Delete(dir, true);

            Assert.StartsWith("{\\rtf1", rtf);
            Assert.Contains("\\paperw11906\\paperh16838", rtf);
            // 事 = U+4E8B = 20107, 危 = U+5371 = 21361
            Assert.Contains("\\qc\\b\\fs28 3.1\\u20107?", rtf);
            Assert.Contains("\\u21361?", rtf);
            Assert.Contains("\\pict\\jpegblip\\picw40\\pich30", rtf);
            string hex = System.BitConverter.ToString(jpgBytes).Replace("-", "").ToLowerInvariant();
            Assert.Contains(hex, rtf.Replace("\r\n", ""));
            Assert.Equal(2, Count(rtf, "\\trowd"));
            Assert.Equal(6, Count(rtf, "\\cell\r\n"));
            Assert.Equal(2, Count(rtf, "\\row"));
            Assert.Equal(6, Count(rtf, "\\clbrdrt\\brdrs\\brdrw20"));
            Assert.Contains("\\cellx8304", rtf);
            Assert.Contains("\\intbl\\fs24\\ql 0.01\\cell", rtf);
            Assert.EndsWith("}\r\n", rtf);
        }

        [Fact]
        public void HeadingFontSizeFollowsNumberingDepth()
        {
            Assert.Equal(16, FtaTools.GetFontSize("1事故危害"));
            Assert.Equal(14, FtaTools.GetFontSize("3.1事故危害"));
            Assert.Equal(12, FtaTools.GetFontSize("3.1.2事故危害"));
        }

        private static int Count(string text, string part)
        {
            int count = 0;
            for (int i = text.IndexOf(part); i >= 0; i = text.IndexOf(part, i + 1))
            {
                count++;
            }
            return count;
        }
    }
}
