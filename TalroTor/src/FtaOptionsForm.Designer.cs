namespace TalroTor
{
    partial class FtaOptionsForm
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
            this.labelCanvasColor = new System.Windows.Forms.Label();
            this.buttonCanvasColor = new System.Windows.Forms.Button();
            this.labelEventColor = new System.Windows.Forms.Label();
            this.buttonEventColor = new System.Windows.Forms.Button();
            this.labelSelectedColor = new System.Windows.Forms.Label();
            this.buttonSelectedColor = new System.Windows.Forms.Button();
            this.labelBrushColor = new System.Windows.Forms.Label();
            this.buttonBrushColor = new System.Windows.Forms.Button();
            this.labelLineWidth = new System.Windows.Forms.Label();
            this.numericUpDownLineWidth = new System.Windows.Forms.NumericUpDown();
            this.labelFont = new System.Windows.Forms.Label();
            this.buttonFont = new System.Windows.Forms.Button();
            this.checkBoxShowEventId = new System.Windows.Forms.CheckBox();
            this.checkBoxShowProbility = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCanvasColor
            // 
            this.labelCanvasColor.AutoSize = true;
            this.labelCanvasColor.Location = new System.Drawing.Point(20, 21);
            this.labelCanvasColor.Name = "labelCanvasColor";
            this.labelCanvasColor.Size = new System.Drawing.Size(53, 12);
            this.labelCanvasColor.TabIndex = 0;
            this.labelCanvasColor.Text = "画布颜色";
            // 
            // buttonCanvasColor
            // 
            this.buttonCanvasColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCanvasColor.Location = new System.Drawing.Point(110, 15);
            this.buttonCanvasColor.Name = "buttonCanvasColor";
            this.buttonCanvasColor.Size = new System.Drawing.Size(60, 23);
            this.buttonCanvasColor.TabIndex = 1;
            this.buttonCanvasColor.Click += new System.EventHandler(this.buttonCanvasColor_Click);
            // 
            // labelEventColor
            // 
            this.labelEventColor.AutoSize = true;
            this.labelEventColor.Location = new System.Drawing.Point(20, 51);
            this.labelEventColor.Name = "labelEventColor";
            this.labelEventColor.Size = new System.Drawing.Size(53, 12);
            this.labelEventColor.TabIndex = 2;
            this.labelEventColor.Text = "事件颜色";
            // 
            // buttonEventColor
            // 
            this.buttonEventColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEventColor.Location = new System.Drawing.Point(110, 45);
            this.buttonEventColor.Name = "buttonEventColor";
            this.buttonEventColor.Size = new System.Drawing.Size(60, 23);
            this.buttonEventColor.TabIndex = 3;
            this.buttonEventColor.Click += new System.EventHandler(this.buttonEventColor_Click);
            // 
            // labelSelectedColor
            // 
            this.labelSelectedColor.AutoSize = true;
            this.labelSelectedColor.Location = new System.Drawing.Point(20, 81);
            this.labelSelectedColor.Name = "labelSelectedColor";
            this.labelSelectedColor.Size = new System.Drawing.Size(53, 12);
            this.labelSelectedColor.TabIndex = 4;
            this.labelSelectedColor.Text = "选中颜色";
            // 
            // buttonSelectedColor
            // 
            this.buttonSelectedColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectedColor.Location = new System.Drawing.Point(110, 75);
            this.buttonSelectedColor.Name = "buttonSelectedColor";
            this.buttonSelectedColor.Size = new System.Drawing.Size(60, 23);
            this.buttonSelectedColor.TabIndex = 5;
            this.buttonSelectedColor.Click += new System.EventHandler(this.buttonSelectedColor_Click);
            // 
            // labelBrushColor
            // 
            this.labelBrushColor.AutoSize = true;
            this.labelBrushColor.Location = new System.Drawing.Point(20, 111);
            this.labelBrushColor.Name = "labelBrushColor";
            this.labelBrushColor.Size = new System.Drawing.Size(53, 12);
            this.labelBrushColor.TabIndex = 6;
            this.labelBrushColor.Text = "文字颜色";
            // 
            // buttonBrushColor
            // 
            this.buttonBrushColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBrushColor.Location = new System.Drawing.Point(110, 105);
            this.buttonBrushColor.Name = "buttonBrushColor";
            this.buttonBrushColor.Size = new System.Drawing.Size(60, 23);
            this.buttonBrushColor.TabIndex = 7;
            this.buttonBrushColor.Click += new System.EventHandler(this.buttonBrushColor_Click);
            // 
            // labelLineWidth
            // 
            this.labelLineWidth.AutoSize = true;
            this.labelLineWidth.Location = new System.Drawing.Point(20, 141);
            this.labelLineWidth.Name = "labelLineWidth";
            this.labelLineWidth.Size = new System.Drawing.Size(29, 12);
            this.labelLineWidth.TabIndex = 8;
            this.labelLineWidth.Text = "线宽";
            // 
            // numericUpDownLineWidth
            // 
            this.numericUpDownLineWidth.DecimalPlaces = 1;
            this.numericUpDownLineWidth.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDownLineWidth.Location = new System.Drawing.Point(110, 137);
            this.numericUpDownLineWidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownLineWidth.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDownLineWidth.Name = "numericUpDownLineWidth";
            this.numericUpDownLineWidth.Size = new System.Drawing.Size(60, 21);
            this.numericUpDownLineWidth.TabIndex = 9;
            this.numericUpDownLineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelFont
            // 
            this.labelFont.AutoSize = true;
            this.labelFont.Location = new System.Drawing.Point(20, 171);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(29, 12);
            this.labelFont.TabIndex = 10;
            this.labelFont.Text = "字体";
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(110, 165);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(170, 23);
            this.buttonFont.TabIndex = 11;
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // checkBoxShowEventId
            // 
            this.checkBoxShowEventId.AutoSize = true;
            this.checkBoxShowEventId.Location = new System.Drawing.Point(22, 200);
            this.checkBoxShowEventId.Name = "checkBoxShowEventId";
            this.checkBoxShowEventId.Size = new System.Drawing.Size(96, 16);
            this.checkBoxShowEventId.TabIndex = 12;
            this.checkBoxShowEventId.Text = "显示事件编号";
            this.checkBoxShowEventId.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowProbility
            // 
            this.checkBoxShowProbility.AutoSize = true;
            this.checkBoxShowProbility.Location = new System.Drawing.Point(22, 225);
            this.checkBoxShowProbility.Name = "checkBoxShowProbility";
            this.checkBoxShowProbility.Size = new System.Drawing.Size(96, 16);
            this.checkBoxShowProbility.TabIndex = 13;
            this.checkBoxShowProbility.Text = "显示事件概率";
            this.checkBoxShowProbility.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(124, 260);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(205, 260);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FtaOptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.labelCanvasColor);
            this.Controls.Add(this.buttonCanvasColor);
            this.Controls.Add(this.labelEventColor);
            this.Controls.Add(this.buttonEventColor);
            this.Controls.Add(this.labelSelectedColor);
            this.Controls.Add(this.buttonSelectedColor);
            this.Controls.Add(this.labelBrushColor);
            this.Controls.Add(this.buttonBrushColor);
            this.Controls.Add(this.labelLineWidth);
            this.Controls.Add(this.numericUpDownLineWidth);
            this.Controls.Add(this.labelFont);
            this.Controls.Add(this.buttonFont);
            this.Controls.Add(this.checkBoxShowEventId);
            this.Controls.Add(this.checkBoxShowProbility);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FtaOptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "选项设置";
            this.Load += new System.EventHandler(this.FtaOptionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelCanvasColor;
        private System.Windows.Forms.Button buttonCanvasColor;
        private System.Windows.Forms.Label labelEventColor;
        private System.Windows.Forms.Button buttonEventColor;
        private System.Windows.Forms.Label labelSelectedColor;
        private System.Windows.Forms.Button buttonSelectedColor;
        private System.Windows.Forms.Label labelBrushColor;
        private System.Windows.Forms.Button buttonBrushColor;
        private System.Windows.Forms.Label labelLineWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownLineWidth;
        private System.Windows.Forms.Label labelFont;
        private System.Windows.Forms.Button buttonFont;
        private System.Windows.Forms.CheckBox checkBoxShowEventId;
        private System.Windows.Forms.CheckBox checkBoxShowProbility;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
