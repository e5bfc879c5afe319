namespace TalroTor
{
    partial class FtaTopEventForm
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
            this.labelEventId = new System.Windows.Forms.Label();
            this.textBoxEventId = new System.Windows.Forms.TextBox();
            this.labelEventName = new System.Windows.Forms.Label();
            this.textBoxEventName = new System.Windows.Forms.TextBox();
            this.labelGate = new System.Windows.Forms.Label();
            this.radioButtonAndGate = new System.Windows.Forms.RadioButton();
            this.radioButtonOrGate = new System.Windows.Forms.RadioButton();
            this.labelDamage = new System.Windows.Forms.Label();
            this.textBoxDamage = new System.Windows.Forms.TextBox();
            this.labelHappenCondition = new System.Windows.Forms.Label();
            this.textBoxHappenCondition = new System.Windows.Forms.TextBox();
            this.labelCommonHappenLocation = new System.Windows.Forms.Label();
            this.textBoxCommonHappenLocation = new System.Windows.Forms.TextBox();
            this.labelHappenOmen = new System.Windows.Forms.Label();
            this.textBoxHappenOmen = new System.Windows.Forms.TextBox();
            this.labelQualitativeAnalysis = new System.Windows.Forms.Label();
            this.textBoxQualitativeAnalysis = new System.Windows.Forms.TextBox();
            this.labelQuantitativeAnalysis = new System.Windows.Forms.Label();
            this.textBoxQuantitativeAnalysis = new System.Windows.Forms.TextBox();
            this.labelDirectPreventMeasure = new System.Windows.Forms.Label();
            this.textBoxDirectPreventMeasure = new System.Windows.Forms.TextBox();
            this.labelIndirectPreventMeasure = new System.Windows.Forms.Label();
            this.textBoxIndirectPreventMeasure = new System.Windows.Forms.TextBox();
            this.labelContingencyPlan = new System.Windows.Forms.Label();
            this.textBoxContingencyPlan = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelEventId
            // 
            this.labelEventId.AutoSize = true;
            this.labelEventId.Location = new System.Drawing.Point(12, 18);
            this.labelEventId.Name = "labelEventId";
            this.labelEventId.Size = new System.Drawing.Size(65, 12);
            this.labelEventId.TabIndex = 0;
            this.labelEventId.Text = "事件编号：";
            // 
            // textBoxEventId
            // 
            this.textBoxEventId.Location = new System.Drawing.Point(78, 14);
            this.textBoxEventId.Name = "textBoxEventId";
            this.textBoxEventId.Size = new System.Drawing.Size(120, 21);
            this.textBoxEventId.TabIndex = 1;
            // 
            // labelEventName
            // 
            this.labelEventName.AutoSize = true;
            this.labelEventName.Location = new System.Drawing.Point(216, 18);
            this.labelEventName.Name = "labelEventName";
            this.labelEventName.Size = new System.Drawing.Size(65, 12);
            this.labelEventName.TabIndex = 2;
            this.labelEventName.Text = "事件名称：";
            // 
            // textBoxEventName
            // 
            this.textBoxEventName.Location = new System.Drawing.Point(282, 14);
            this.textBoxEventName.Name = "textBoxEventName";
            this.textBoxEventName.Size = new System.Drawing.Size(240, 21);
            this.textBoxEventName.TabIndex = 3;
            // 
            // labelGate
            // 
            this.labelGate.AutoSize = true;
            this.labelGate.Location = new System.Drawing.Point(540, 18);
            this.labelGate.Name = "labelGate";
            this.labelGate.Size = new System.Drawing.Size(53, 12);
            this.labelGate.TabIndex = 4;
            this.labelGate.Text = "逻辑门：";
            // 
            // radioButtonAndGate
            // 
            this.radioButtonAndGate.AutoSize = true;
            this.radioButtonAndGate.Location = new System.Drawing.Point(600, 16);
            this.radioButtonAndGate.Name = "radioButtonAndGate";
            this.radioButtonAndGate.Size = new System.Drawing.Size(47, 16);
            this.radioButtonAndGate.TabIndex = 5;
            this.radioButtonAndGate.TabStop = true;
            this.radioButtonAndGate.Text = "与门";
            this.radioButtonAndGate.UseVisualStyleBackColor = true;
            // 
            // radioButtonOrGate
            // 
            this.radioButtonOrGate.AutoSize = true;
            this.radioButtonOrGate.Location = new System.Drawing.Point(660, 16);
            this.radioButtonOrGate.Name = "radioButtonOrGate";
            this.radioButtonOrGate.Size = new System.Drawing.Size(47, 16);
            this.radioButtonOrGate.TabIndex = 6;
            this.radioButtonOrGate.TabStop = true;
            this.radioButtonOrGate.Text = "或门";
            this.radioButtonOrGate.UseVisualStyleBackColor = true;
            // 
            // labelDamage
            // 
            this.labelDamage.AutoSize = true;
            this.labelDamage.Location = new System.Drawing.Point(12, 52);
            this.labelDamage.Name = "labelDamage";
            this.labelDamage.Size = new System.Drawing.Size(65, 12);
            this.labelDamage.TabIndex = 7;
            this.labelDamage.Text = "事故伤害：";
            // 
            // textBoxDamage
            // 
            this.textBoxDamage.AcceptsReturn = true;
            this.textBoxDamage.Location = new System.Drawing.Point(12, 70);
            this.textBoxDamage.Multiline = true;
            this.textBoxDamage.Name = "textBoxDamage";
            this.textBoxDamage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDamage.Size = new System.Drawing.Size(244, 122);
            this.textBoxDamage.TabIndex = 8;
            // 
            // labelHappenCondition
            // 
            this.labelHappenCondition.AutoSize = true;
            this.labelHappenCondition.Location = new System.Drawing.Point(270, 52);
            this.labelHappenCondition.Name = "labelHappenCondition";
            this.labelHappenCondition.Size = new System.Drawing.Size(65, 12);
            this.labelHappenCondition.TabIndex = 9;
            this.labelHappenCondition.Text = "发生条件：";
            // 
            // textBoxHappenCondition
            // 
            this.textBoxHappenCondition.AcceptsReturn = true;
            this.textBoxHappenCondition.Location = new System.Drawing.Point(270, 70);
            this.textBoxHappenCondition.Multiline = true;
            this.textBoxHappenCondition.Name = "textBoxHappenCondition";
            this.textBoxHappenCondition.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHappenCondition.Size = new System.Drawing.Size(244, 122);
            this.textBoxHappenCondition.TabIndex = 10;
            // 
            // labelCommonHappenLocation
            // 
            this.labelCommonHappenLocation.AutoSize = true;
            this.labelCommonHappenLocation.Location = new System.Drawing.Point(528, 52);
            this.labelCommonHappenLocation.Name = "labelCommonHappenLocation";
            this.labelCommonHappenLocation.Size = new System.Drawing.Size(65, 12);
            this.labelCommonHappenLocation.TabIndex = 11;
            this.labelCommonHappenLocation.Text = "易发地点：";
            // 
            // textBoxCommonHappenLocation
            // 
            this.textBoxCommonHappenLocation.AcceptsReturn = true;
            this.textBoxCommonHappenLocation.Location = new System.Drawing.Point(528, 70);
            this.textBoxCommonHappenLocation.Multiline = true;
            this.textBoxCommonHappenLocation.Name = "textBoxCommonHappenLocation";
            this.textBoxCommonHappenLocation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCommonHappenLocation.Size = new System.Drawing.Size(244, 122);
            this.textBoxCommonHappenLocation.TabIndex = 12;
            // 
            // labelHappenOmen
            // 
            this.labelHappenOmen.AutoSize = true;
            this.labelHappenOmen.Location = new System.Drawing.Point(12, 202);
            this.labelHappenOmen.Name = "labelHappenOmen";
            this.labelHappenOmen.Size = new System.Drawing.Size(65, 12);
            this.labelHappenOmen.TabIndex = 13;
            this.labelHappenOmen.Text = "发生预兆：";
            // 
            // textBoxHappenOmen
            // 
            this.textBoxHappenOmen.AcceptsReturn = true;
            this.textBoxHappenOmen.Location = new System.Drawing.Point(12, 220);
            this.textBoxHappenOmen.Multiline = true;
            this.textBoxHappenOmen.Name = "textBoxHappenOmen";
            this.textBoxHappenOmen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHappenOmen.Size = new System.Drawing.Size(244, 122);
            this.textBoxHappenOmen.TabIndex = 14;
            // 
            // labelQualitativeAnalysis
            // 
            this.labelQualitativeAnalysis.AutoSize = true;
            this.labelQualitativeAnalysis.Location = new System.Drawing.Point(270, 202);
            this.labelQualitativeAnalysis.Name = "labelQualitativeAnalysis";
            this.labelQualitativeAnalysis.Size = new System.Drawing.Size(65, 12);
            this.labelQualitativeAnalysis.TabIndex = 15;
            this.labelQualitativeAnalysis.Text = "定性分析：";
            // 
            // textBoxQualitativeAnalysis
            // 
            this.textBoxQualitativeAnalysis.AcceptsReturn = true;
            this.textBoxQualitativeAnalysis.Location = new System.Drawing.Point(270, 220);
            this.textBoxQualitativeAnalysis.Multiline = true;
            this.textBoxQualitativeAnalysis.Name = "textBoxQualitativeAnalysis";
            this.textBoxQualitativeAnalysis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxQualitativeAnalysis.Size = new System.Drawing.Size(244, 122);
            this.textBoxQualitativeAnalysis.TabIndex = 16;
            // 
            // labelQuantitativeAnalysis
            // 
            this.labelQuantitativeAnalysis.AutoSize = true;
            this.labelQuantitativeAnalysis.Location = new System.Drawing.Point(528, 202);
            this.labelQuantitativeAnalysis.Name = "labelQuantitativeAnalysis";
            this.labelQuantitativeAnalysis.Size = new System.Drawing.Size(65, 12);
            this.labelQuantitativeAnalysis.TabIndex = 17;
            this.labelQuantitativeAnalysis.Text = "定量分析：";
            // 
            // textBoxQuantitativeAnalysis
            // 
            this.textBoxQuantitativeAnalysis.AcceptsReturn = true;
            this.textBoxQuantitativeAnalysis.Location = new System.Drawing.Point(528, 220);
            this.textBoxQuantitativeAnalysis.Multiline = true;
            this.textBoxQuantitativeAnalysis.Name = "textBoxQuantitativeAnalysis";
            this.textBoxQuantitativeAnalysis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxQuantitativeAnalysis.Size = new System.Drawing.Size(244, 122);
            this.textBoxQuantitativeAnalysis.TabIndex = 18;
            // 
            // labelDirectPreventMeasure
            // 
            this.labelDirectPreventMeasure.AutoSize = true;
            this.labelDirectPreventMeasure.Location = new System.Drawing.Point(12, 352);
            this.labelDirectPreventMeasure.Name = "labelDirectPreventMeasure";
            this.labelDirectPreventMeasure.Size = new System.Drawing.Size(89, 12);
            this.labelDirectPreventMeasure.TabIndex = 19;
            this.labelDirectPreventMeasure.Text = "直接预防措施：";
            // 
            // textBoxDirectPreventMeasure
            // 
            this.textBoxDirectPreventMeasure.AcceptsReturn = true;
            this.textBoxDirectPreventMeasure.Location = new System.Drawing.Point(12, 370);
            this.textBoxDirectPreventMeasure.Multiline = true;
            this.textBoxDirectPreventMeasure.Name = "textBoxDirectPreventMeasure";
            this.textBoxDirectPreventMeasure.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDirectPreventMeasure.Size = new System.Drawing.Size(244, 122);
            this.textBoxDirectPreventMeasure.TabIndex = 20;
            // 
            // labelIndirectPreventMeasure
            // 
            this.labelIndirectPreventMeasure.AutoSize = true;
            this.labelIndirectPreventMeasure.Location = new System.Drawing.Point(270, 352);
            this.labelIndirectPreventMeasure.Name = "labelIndirectPreventMeasure";
            this.labelIndirectPreventMeasure.Size = new System.Drawing.Size(89, 12);
            this.labelIndirectPreventMeasure.TabIndex = 21;
            this.labelIndirectPreventMeasure.Text = "间接预防措施：";
            // 
            // textBoxIndirectPreventMeasure
            // 
            this.textBoxIndirectPreventMeasure.AcceptsReturn = true;
            this.textBoxIndirectPreventMeasure.Location = new System.Drawing.Point(270, 370);
            this.textBoxIndirectPreventMeasure.Multiline = true;
            this.textBoxIndirectPreventMeasure.Name = "textBoxIndirectPreventMeasure";
            this.textBoxIndirectPreventMeasure.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxIndirectPreventMeasure.Size = new System.Drawing.Size(244, 122);
            this.textBoxIndirectPreventMeasure.TabIndex = 22;
            // 
            // labelContingencyPlan
            // 
            this.labelContingencyPlan.AutoSize = true;
            this.labelContingencyPlan.Location = new System.Drawing.Point(528, 352);
            this.labelContingencyPlan.Name = "labelContingencyPlan";
            this.labelContingencyPlan.Size = new System.Drawing.Size(65, 12);
            this.labelContingencyPlan.TabIndex = 23;
            this.labelContingencyPlan.Text = "应急预案：";
            // 
            // textBoxContingencyPlan
            // 
            this.textBoxContingencyPlan.AcceptsReturn = true;
            this.textBoxContingencyPlan.Location = new System.Drawing.Point(528, 370);
            this.textBoxContingencyPlan.Multiline = true;
            this.textBoxContingencyPlan.Name = "textBoxContingencyPlan";
            this.textBoxContingencyPlan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxContingencyPlan.Size = new System.Drawing.Size(244, 122);
            this.textBoxContingencyPlan.TabIndex = 24;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(600, 510);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 26);
            this.buttonOK.TabIndex = 25;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(692, 510);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 26);
            this.buttonCancel.TabIndex = 26;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FtaTopEventForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(784, 548);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxContingencyPlan);
            this.Controls.Add(this.labelContingencyPlan);
            this.Controls.Add(this.textBoxIndirectPreventMeasure);
            this.Controls.Add(this.labelIndirectPreventMeasure);
            this.Controls.Add(this.textBoxDirectPreventMeasure);
            this.Controls.Add(this.labelDirectPreventMeasure);
            this.Controls.Add(this.textBoxQuantitativeAnalysis);
            this.Controls.Add(this.labelQuantitativeAnalysis);
            this.Controls.Add(this.textBoxQualitativeAnalysis);
            this.Controls.Add(this.labelQualitativeAnalysis);
            this.Controls.Add(this.textBoxHappenOmen);
            this.Controls.Add(this.labelHappenOmen);
            this.Controls.Add(this.textBoxCommonHappenLocation);
            this.Controls.Add(this.labelCommonHappenLocation);
            this.Controls.Add(this.textBoxHappenCondition);
            this.Controls.Add(this.labelHappenCondition);
            this.Controls.Add(this.textBoxDamage);
            this.Controls.Add(this.labelDamage);
            this.Controls.Add(this.radioButtonOrGate);
            this.Controls.Add(this.radioButtonAndGate);
            this.Controls.Add(this.labelGate);
            this.Controls.Add(this.textBoxEventName);
            this.Controls.Add(this.labelEventName);
            this.Controls.Add(this.textBoxEventId);
            this.Controls.Add(this.labelEventId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FtaTopEventForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "顶上事件";
            this.Load += new System.EventHandler(this.FtaTopEventForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelEventId;
        private System.Windows.Forms.TextBox textBoxEventId;
        private System.Windows.Forms.Label labelEventName;
        private System.Windows.Forms.TextBox textBoxEventName;
        private System.Windows.Forms.Label labelGate;
        private System.Windows.Forms.RadioButton radioButtonAndGate;
        private System.Windows.Forms.RadioButton radioButtonOrGate;
        private System.Windows.Forms.Label labelDamage;
        private System.Windows.Forms.TextBox textBoxDamage;
        private System.Windows.Forms.Label labelHappenCondition;
        private System.Windows.Forms.TextBox textBoxHappenCondition;
        private System.Windows.Forms.Label labelCommonHappenLocation;
        private System.Windows.Forms.TextBox textBoxCommonHappenLocation;
        private System.Windows.Forms.Label labelHappenOmen;
        private System.Windows.Forms.TextBox textBoxHappenOmen;
        private System.Windows.Forms.Label labelQualitativeAnalysis;
        private System.Windows.Forms.TextBox textBoxQualitativeAnalysis;
        private System.Windows.Forms.Label labelQuantitativeAnalysis;
        private System.Windows.Forms.TextBox textBoxQuantitativeAnalysis;
        private System.Windows.Forms.Label labelDirectPreventMeasure;
        private System.Windows.Forms.TextBox textBoxDirectPreventMeasure;
        private System.Windows.Forms.Label labelIndirectPreventMeasure;
        private System.Windows.Forms.TextBox textBoxIndirectPreventMeasure;
        private System.Windows.Forms.Label labelContingencyPlan;
        private System.Windows.Forms.TextBox textBoxContingencyPlan;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
