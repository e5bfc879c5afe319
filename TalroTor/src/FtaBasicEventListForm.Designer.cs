namespace TalroTor
{
    partial class FtaBasicEventListForm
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
            this.dataGridViewBasicEvents = new System.Windows.Forms.DataGridView();
            this.columnEventId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnEventName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnProbability = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBasicEvents)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewBasicEvents
            // 
            this.dataGridViewBasicEvents.AllowUserToAddRows = false;
            this.dataGridViewBasicEvents.AllowUserToDeleteRows = false;
            this.dataGridViewBasicEvents.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewBasicEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBasicEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnEventId,
            this.columnEventName,
            this.columnProbability});
            this.dataGridViewBasicEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBasicEvents.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBasicEvents.MultiSelect = false;
            this.dataGridViewBasicEvents.Name = "dataGridViewBasicEvents";
            this.dataGridViewBasicEvents.RowHeadersVisible = false;
            this.dataGridViewBasicEvents.RowTemplate.Height = 23;
            this.dataGridViewBasicEvents.Size = new System.Drawing.Size(444, 321);
            this.dataGridViewBasicEvents.TabIndex = 0;
            // 
            // columnEventId
            // 
            this.columnEventId.HeaderText = "编号";
            this.columnEventId.Name = "columnEventId";
            this.columnEventId.ReadOnly = true;
            this.columnEventId.Width = 80;
            // 
            // columnEventName
            // 
            this.columnEventName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnEventName.HeaderText = "名称";
            this.columnEventName.Name = "columnEventName";
            this.columnEventName.ReadOnly = true;
            // 
            // columnProbability
            // 
            this.columnProbability.HeaderText = "概率";
            this.columnProbability.Name = "columnProbability";
            this.columnProbability.Width = 120;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonOK);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 321);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(444, 40);
            this.panelBottom.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(276, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(357, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FtaBasicEventListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(444, 361);
            this.Controls.Add(this.dataGridViewBasicEvents);
            this.Controls.Add(this.panelBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FtaBasicEventListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "基本事件概率";
            this.Load += new System.EventHandler(this.FtaBasicEventListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBasicEvents)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewBasicEvents;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnEventId;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnEventName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnProbability;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
