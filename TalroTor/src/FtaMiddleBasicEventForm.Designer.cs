namespace TalroTor
{
    partial class FtaMiddleBasicEventForm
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
            this.groupBoxEventType = new System.Windows.Forms.GroupBox();
            this.radioButtonMiddleEvent = new System.Windows.Forms.RadioButton();
            this.radioButtonBasicEvent = new System.Windows.Forms.RadioButton();
            this.labelEventId = new System.Windows.Forms.Label();
            this.textBoxEventId = new System.Windows.Forms.TextBox();
            this.labelEventName = new System.Windows.Forms.Label();
            this.textBoxEventName = new System.Windows.Forms.TextBox();
            this.groupBoxGate = new System.Windows.Forms.GroupBox();
            this.radioButtonAndGate = new System.Windows.Forms.RadioButton();
            this.radioButtonOrGate = new System.Windows.Forms.RadioButton();
            this.labelProbability = new System.Windows.Forms.Label();
            this.textBoxProbability = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxEventType.SuspendLayout();
            this.groupBoxGate.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxEventType
            // 
            this.groupBoxEventType.Controls.Add(this.radioButtonMiddleEvent);
            this.groupBoxEventType.Controls.Add(this.radioButtonBasicEvent);
            this.groupBoxEventType.Location = new System.Drawing.Point(12, 8);
            this.groupBoxEventType.Name = "groupBoxEventType";
            this.groupBoxEventType.Size = new System.Drawing.Size(336, 46);
            this.groupBoxEventType.TabIndex = 0;
            this.groupBoxEventType.TabStop = false;
            this.groupBoxEventType.Text = "事件类型";
            // 
            // radioButtonMiddleEvent
            // 
            this.radioButtonMiddleEvent.AutoSize = true;
            this.radioButtonMiddleEvent.Location = new System.Drawing.Point(20, 20);
            this.radioButtonMiddleEvent.Name = "radioButtonMiddleEvent";
            this.radioButtonMiddleEvent.Size = new System.Drawing.Size(71, 16);
            this.radioButtonMiddleEvent.TabIndex = 1;
            this.radioButtonMiddleEvent.TabStop = true;
            this.radioButtonMiddleEvent.Text = "中间事件";
            this.radioButtonMiddleEvent.UseVisualStyleBackColor = true;
            // 
            // radioButtonBasicEvent
            // 
            this.radioButtonBasicEvent.AutoSize = true;
            this.radioButtonBasicEvent.Location = new System.Drawing.Point(140, 20);
            this.radioButtonBasicEvent.Name = "radioButtonBasicEvent";
            this.radioButtonBasicEvent.Size = new System.Drawing.Size(71, 16);
            this.radioButtonBasicEvent.TabIndex = 2;
            this.radioButtonBasicEvent.TabStop = true;
            this.radioButtonBasicEvent.Text = "基本事件";
            this.radioButtonBasicEvent.UseVisualStyleBackColor = true;
            this.radioButtonBasicEvent.CheckedChanged += new System.EventHandler(this.radioButtonBasicEvent_CheckedChanged);
            // 
            // labelEventId
            // 
            this.labelEventId.AutoSize = true;
            this.labelEventId.Location = new System.Drawing.Point(12, 72);
            this.labelEventId.Name = "labelEventId";
            this.labelEventId.Size = new System.Drawing.Size(65, 12);
            this.labelEventId.TabIndex = 3;
            this.labelEventId.Text = "事件编号：";
            // 
            // textBoxEventId
            // 
            this.textBoxEventId.Location = new System.Drawing.Point(84, 68);
            this.textBoxEventId.Name = "textBoxEventId";
            this.textBoxEventId.Size = new System.Drawing.Size(264, 21);
            this.textBoxEventId.TabIndex = 4;
            this.textBoxEventId.Leave += new System.EventHandler(this.textBoxEventId_Leave);
            // 
            // labelEventName
            // 
            this.labelEventName.AutoSize = true;
            this.labelEventName.Location = new System.Drawing.Point(12, 102);
            this.labelEventName.Name = "labelEventName";
            this.labelEventName.Size = new System.Drawing.Size(65, 12);
            this.labelEventName.TabIndex = 5;
            this.labelEventName.Text = "事件名称：";
            // 
            // textBoxEventName
            // 
            this.textBoxEventName.Location = new System.Drawing.Point(84, 98);
            this.textBoxEventName.Name = "textBoxEventName";
            this.textBoxEventName.Size = new System.Drawing.Size(264, 21);
            this.textBoxEventName.TabIndex = 6;
            // 
            // groupBoxGate
            // 
            this.groupBoxGate.Controls.Add(this.radioButtonAndGate);
            this.groupBoxGate.Controls.Add(this.radioButtonOrGate);
            this.groupBoxGate.Location = new System.Drawing.Point(12, 128);
            this.groupBoxGate.Name = "groupBoxGate";
            this.groupBoxGate.Size = new System.Drawing.Size(336, 46);
            this.groupBoxGate.TabIndex = 7;
            this.groupBoxGate.TabStop = false;
            this.groupBoxGate.Text = "逻辑门";
            // 
            // radioButtonAndGate
            // 
            this.radioButtonAndGate.AutoSize = true;
            this.radioButtonAndGate.Location = new System.Drawing.Point(20, 20);
            this.radioButtonAndGate.Name = "radioButtonAndGate";
            this.radioButtonAndGate.Size = new System.Drawing.Size(47, 16);
            this.radioButtonAndGate.TabIndex = 8;
            this.radioButtonAndGate.TabStop = true;
            this.radioButtonAndGate.Text = "与门";
            this.radioButtonAndGate.UseVisualStyleBackColor = true;
            // 
            // radioButtonOrGate
            // 
            this.radioButtonOrGate.AutoSize = true;
            this.radioButtonOrGate.Location = new System.Drawing.Point(140, 20);
            this.radioButtonOrGate.Name = "radioButtonOrGate";
            this.radioButtonOrGate.Size = new System.Drawing.Size(47, 16);
            this.radioButtonOrGate.TabIndex = 9;
            this.radioButtonOrGate.TabStop = true;
            this.radioButtonOrGate.Text = "或门";
            this.radioButtonOrGate.UseVisualStyleBackColor = true;
            // 
            // labelProbability
            // 
            this.labelProbability.AutoSize = true;
            this.labelProbability.Location = new System.Drawing.Point(12, 192);
            this.labelProbability.Name = "labelProbability";
            this.labelProbability.Size = new System.Drawing.Size(65, 12);
            this.labelProbability.TabIndex = 10;
            this.labelProbability.Text = "发生概率：";
            // 
            // textBoxProbability
            // 
            this.textBoxProbability.Location = new System.Drawing.Point(84, 188);
            this.textBoxProbability.Name = "textBoxProbability";
            this.textBoxProbability.Size = new System.Drawing.Size(264, 21);
            this.textBoxProbability.TabIndex = 11;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(176, 226);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 26);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(268, 226);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 26);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FtaMiddleBasicEventForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(360, 264);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxProbability);
            this.Controls.Add(this.labelProbability);
            this.Controls.Add(this.groupBoxGate);
            this.Controls.Add(this.textBoxEventName);
            this.Controls.Add(this.labelEventName);
            this.Controls.Add(this.textBoxEventId);
            this.Controls.Add(this.labelEventId);
            this.Controls.Add(this.groupBoxEventType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FtaMiddleBasicEventForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "事件";
            this.Load += new System.EventHandler(this.FtaMiddleBasicEventForm_Load);
            this.groupBoxEventType.ResumeLayout(false);
            this.groupBoxEventType.PerformLayout();
            this.groupBoxGate.ResumeLayout(false);
            this.groupBoxGate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxEventType;
        private System.Windows.Forms.RadioButton radioButtonMiddleEvent;
        private System.Windows.Forms.RadioButton radioButtonBasicEvent;
        private System.Windows.Forms.Label labelEventId;
        private System.Windows.Forms.TextBox textBoxEventId;
        private System.Windows.Forms.Label labelEventName;
        private System.Windows.Forms.TextBox textBoxEventName;
        private System.Windows.Forms.GroupBox groupBoxGate;
        private System.Windows.Forms.RadioButton radioButtonAndGate;
        private System.Windows.Forms.RadioButton radioButtonOrGate;
        private System.Windows.Forms.Label labelProbability;
        private System.Windows.Forms.TextBox textBoxProbability;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
