namespace TalroTor
{
    partial class FtaPrintForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.printDocumentFta = new System.Drawing.Printing.PrintDocument();
            this.printDialogFta = new System.Windows.Forms.PrintDialog();
            this.printPreviewControlFta = new System.Windows.Forms.PrintPreviewControl();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // printDocumentFta
            // 
            this.printDocumentFta.DocumentName = "事故树";
            this.printDocumentFta.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentFta_PrintPage);
            // 
            // printDialogFta
            // 
            this.printDialogFta.Document = this.printDocumentFta;
            this.printDialogFta.UseEXDialog = true;
            // 
            // printPreviewControlFta
            // 
            this.printPreviewControlFta.AutoZoom = false;
            this.printPreviewControlFta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControlFta.Document = this.printDocumentFta;
            this.printPreviewControlFta.Location = new System.Drawing.Point(0, 0);
            this.printPreviewControlFta.Name = "printPreviewControlFta";
            this.printPreviewControlFta.Size = new System.Drawing.Size(684, 621);
            this.printPreviewControlFta.TabIndex = 0;
            this.printPreviewControlFta.Zoom = 0.6D;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonPrint);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 621);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(684, 40);
            this.panelBottom.TabIndex = 1;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrint.Location = new System.Drawing.Point(516, 8);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(75, 25);
            this.buttonPrint.TabIndex = 0;
            this.buttonPrint.Text = "打印...";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(597, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "关闭";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FtaPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 661);
            this.Controls.Add(this.printPreviewControlFta);
            this.Controls.Add(this.panelBottom);
            this.Name = "FtaPrintForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印预览";
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Drawing.Printing.PrintDocument printDocumentFta;
        private System.Windows.Forms.PrintDialog printDialogFta;
        private System.Windows.Forms.PrintPreviewControl printPreviewControlFta;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonClose;
    }
}
