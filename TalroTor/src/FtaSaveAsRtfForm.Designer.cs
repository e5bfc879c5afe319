namespace TalroTor
{
    partial class FtaSaveAsRtfForm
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
            this.labelChapterSectionSn = new System.Windows.Forms.Label();
            this.textBoxChapterSectionSn = new System.Windows.Forms.TextBox();
            this.labelTip = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelChapterSectionSn
            // 
            this.labelChapterSectionSn.AutoSize = true;
            this.labelChapterSectionSn.Location = new System.Drawing.Point(20, 24);
            this.labelChapterSectionSn.Name = "labelChapterSectionSn";
            this.labelChapterSectionSn.Size = new System.Drawing.Size(65, 12);
            this.labelChapterSectionSn.TabIndex = 0;
            this.labelChapterSectionSn.Text = "章节编号：";
            // 
            // textBoxChapterSectionSn
            // 
            this.textBoxChapterSectionSn.Location = new System.Drawing.Point(96, 20);
            this.textBoxChapterSectionSn.Name = "textBoxChapterSectionSn";
            this.textBoxChapterSectionSn.Size = new System.Drawing.Size(176, 21);
            this.textBoxChapterSectionSn.TabIndex = 1;
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelTip.Location = new System.Drawing.Point(94, 50);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(161, 12);
            this.labelTip.TabIndex = 2;
            this.labelTip.Text = "如 3.1，可为空";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(116, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FtaSaveAsRtfForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(292, 120);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.textBoxChapterSectionSn);
            this.Controls.Add(this.labelChapterSectionSn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FtaSaveAsRtfForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导为Rtf文档";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelChapterSectionSn;
        private System.Windows.Forms.TextBox textBoxChapterSectionSn;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
