/*
 * Shows a print preview of the whole fault tree and prints it on one page. The preview control and
 * the print dialog share one PrintDocument, so the single PrintPage handler draws both the preview
 * and the printed page. That handler reads the Fta property, so it must be set before the preview
 * is rendered or printing starts. The print button lets the user pick a printer, then replaces the
 * document's print controller before printing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// 打印事故树：显示整棵树的打印预览，并通过标准打印对话框打印。
    /// </summary>
    partial class FtaPrintForm : Form
    {
        #region fields

        private Fta fta;

        #endregion

        #region properties

        internal Fta Fta
        {
            get { return fta; }
            set { fta = value; }
        }

        #endregion

        #region 构造函数

        public FtaPrintForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 打印...：在标准打印对话框中选择打印机后打印。没有打印机时只给出提示。
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Printing happens only when the dialog returns OK; cancelling leaves the document
            // untouched.
            if (printDialogFta.ShowDialog() == DialogResult.OK)
            {
                // Only InvalidPrinterException is handled here; any other exception from Print is
                // not caught.
                try
                {
                    //Mono 的打印预览会把文档的打印控制器换成预览用的，打印前换回标准的
                    printDocumentFta.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
                    printDocumentFta.Print();
                }
                catch (InvalidPrinterException)
                {
                    MessageBox.Show("没有可用的打印机，无法打印。", "事故树打印");
                }
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 在一页上画出整棵树：与存为图片一样，图的大小为树的范围加上边距，
        /// 从页边距的左上角开始画，图比页边距内的范围大时按比例缩小。
        /// </summary>
        private void printDocumentFta_PrintPage(object sender, PrintPageEventArgs e)
        {
            FtaTopEvent ftaTopEvent = fta.FtaTopEvent;
            Rectangle rect = FtaEvent.GetFtaEventSize(ftaTopEvent);
            // The page image is the tree's rectangle plus 100 units of width and 150 of height.
            // With a 900 by 500 tree and margin bounds of 650 by 900, the image is 1000 by 650 and
            // scale = min(1, 0.65, 1.38) = 0.65. Scale never goes above 1, so small trees are not
            // enlarged.
            int intWidth = rect.Width + 100;
            int intHeight = rect.Height + 150;
            float scale = Math.Min(1.0F, Math.Min((float)e.MarginBounds.Width / intWidth, (float)e.MarginBounds.Height / intHeight));

            //先画到位图上再印到页面上：Mono 在打印机上画不出按矩形排版的文字。
            //页面的单位是百分之一英寸，位图按每英寸200点画，印出来清楚些。
            float zoom = 2.0F * scale;
            // Continuing the example, zoom is 1.3 and the bitmap is 1300 by 845 pixels; Ceiling
            // keeps rounding from cutting off the last row or column.
            Bitmap bmp = new Bitmap((int)Math.Ceiling(intWidth * zoom), (int)Math.Ceiling(intHeight * zoom));
            Graphics g = Graphics.FromImage(bmp);
            // Without Clear the bitmap background would be transparent rather than the canvas
            // colour.
            g.Clear(fta.FtaOptions.CanvasColor);
            g.ScaleTransform(zoom, zoom);
            // Passing rect.X - 50 and rect.Y - 60 as offsets places the tree's left edge 50 units
            // and its top 60 units inside the image.
            ftaTopEvent.Draw(g, rect.X - 50, rect.Y - 60, fta.FtaOptions);
            g.Dispose();

            // The destination size is intWidth * scale hundredths of an inch, which is half the
            // bitmap's pixel count. In the example, 1300 pixels over 6.5 inches gives 200 dots per
            // inch.
            e.Graphics.DrawImage(bmp, e.MarginBounds.X, e.MarginBounds.Y, intWidth * scale, intHeight * scale);
            bmp.Dispose();
            e.HasMorePages = false;
        }

        #endregion
    }
}
