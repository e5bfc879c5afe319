namespace TalroTor
{
    partial class FtaMainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FtaMainForm));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusPostionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripOpenButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripNewButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSaveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSaveAsButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrintButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripExportButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSaveToWordButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripAutoArrangeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMiniCutSetButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripMiniPathSetButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSidButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBasicEventProbabilityButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripTepButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripPidButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripCidButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripOptionsButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripHelpButton = new System.Windows.Forms.ToolStripButton();
            this.ftaContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddMiddleBasicEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BooleanExpression = new System.Windows.Forms.ToolStripMenuItem();
            this.BasicEventProbability = new System.Windows.Forms.ToolStripMenuItem();
            this.MiniCutSets = new System.Windows.Forms.ToolStripMenuItem();
            this.MinPathSets = new System.Windows.Forms.ToolStripMenuItem();
            this.StructureImportanceDegree = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TopEventProbility = new System.Windows.Forms.ToolStripMenuItem();
            this.ProbilityImportanceDegree = new System.Windows.Forms.ToolStripMenuItem();
            this.CriticalImportanceDegree = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveAsBmp = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsRtf = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoArrange = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlMain = new Crownwood.Magic.Controls.TabControl();
            this.tabPageWelcome = new Crownwood.Magic.Controls.TabPage();
            this.ftaWebBrowser = new System.Windows.Forms.WebBrowser();
            this.statusStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.ftaContextMenuStrip.SuspendLayout();
            this.tabPageWelcome.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusPostionLabel,
            this.toolStripStatusLabel1});
            this.statusStrip.Location = new System.Drawing.Point(0, 728);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(885, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusPostionLabel
            // 
            this.toolStripStatusPostionLabel.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusPostionLabel.Name = "toolStripStatusPostionLabel";
            this.toolStripStatusPostionLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(1011, 17);
            this.toolStripStatusLabel1.Text = "TalroTor软件永久免费 版权所有@张明(示例大学)  为了进一步改进软件,增进您的满意度,欢迎提出宝贵意见! QQ:10000001  邮件：feedback@fault-tree-tool.example  官网：http://www.fault-tree-tool.example";
            this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(32, 17);
            this.toolStripStatusLabel.Text = "状态";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripOpenButton,
            this.toolStripNewButton,
            this.toolStripSaveButton,
            this.toolStripSaveAsButton,
            this.toolStripPrintButton,
            this.toolStripExportButton,
            this.ToolStripSaveToWordButton,
            this.toolStripAutoArrangeButton,
            this.toolStripSeparator1,
            this.toolStripMiniCutSetButton,
            this.toolStripMiniPathSetButton,
            this.toolStripSidButton,
            this.toolStripSeparator2,
            this.toolStripBasicEventProbabilityButton,
            this.toolStripTepButton,
            this.toolStripPidButton,
            this.toolStripCidButton,
            this.toolStripSeparator3,
            this.toolStripOptionsButton,
            this.toolStripHelpButton});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(36, 728);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripOpenButton
            // 
            this.toolStripOpenButton.AutoSize = false;
            this.toolStripOpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripOpenButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOpenButton.Image")));
            this.toolStripOpenButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOpenButton.Name = "toolStripOpenButton";
            this.toolStripOpenButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripOpenButton.Text = "打开...";
            this.toolStripOpenButton.Click += new System.EventHandler(this.toolStripOpenButton_Click);
            // 
            // toolStripNewButton
            // 
            this.toolStripNewButton.AutoSize = false;
            this.toolStripNewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNewButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripNewButton.Image")));
            this.toolStripNewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNewButton.Name = "toolStripNewButton";
            this.toolStripNewButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripNewButton.Text = "新建...";
            this.toolStripNewButton.ToolTipText = "新建...";
            this.toolStripNewButton.Click += new System.EventHandler(this.toolStripNewButton_Click);
            // 
            // toolStripSaveButton
            // 
            this.toolStripSaveButton.AutoSize = false;
            this.toolStripSaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSaveButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSaveButton.Image")));
            this.toolStripSaveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSaveButton.Name = "toolStripSaveButton";
            this.toolStripSaveButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripSaveButton.Text = "保存...";
            this.toolStripSaveButton.Click += new System.EventHandler(this.toolStripSaveButton_Click);
            // 
            // toolStripSaveAsButton
            // 
            this.toolStripSaveAsButton.AutoSize = false;
            this.toolStripSaveAsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSaveAsButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSaveAsButton.Image")));
            this.toolStripSaveAsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSaveAsButton.Name = "toolStripSaveAsButton";
            this.toolStripSaveAsButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripSaveAsButton.Text = "另存为...";
            this.toolStripSaveAsButton.Click += new System.EventHandler(this.toolStripSaveAsButton_Click);
            // 
            // toolStripPrintButton
            // 
            this.toolStripPrintButton.AutoSize = false;
            this.toolStripPrintButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrintButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPrintButton.Image")));
            this.toolStripPrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrintButton.Name = "toolStripPrintButton";
            this.toolStripPrintButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripPrintButton.Text = "打印";
            this.toolStripPrintButton.Click += new System.EventHandler(this.toolStripPrintButton_Click);
            // 
            // toolStripExportButton
            // 
            this.toolStripExportButton.AutoSize = false;
            this.toolStripExportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripExportButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripExportButton.Image")));
            this.toolStripExportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripExportButton.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripExportButton.Name = "toolStripExportButton";
            this.toolStripExportButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripExportButton.Text = "存为图片";
            this.toolStripExportButton.Click += new System.EventHandler(this.toolStripExportButton_Click);
            // 
            // ToolStripSaveToWordButton
            // 
            this.ToolStripSaveToWordButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripSaveToWordButton.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripSaveToWordButton.Image")));
            this.ToolStripSaveToWordButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripSaveToWordButton.Name = "ToolStripSaveToWordButton";
            this.ToolStripSaveToWordButton.Size = new System.Drawing.Size(34, 36);
            this.ToolStripSaveToWordButton.Text = "导为Rtf";
            this.ToolStripSaveToWordButton.Click += new System.EventHandler(this.ToolStripSaveToWordButton_Click);
            // 
            // toolStripAutoArrangeButton
            // 
            this.toolStripAutoArrangeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAutoArrangeButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAutoArrangeButton.Image")));
            this.toolStripAutoArrangeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAutoArrangeButton.Name = "toolStripAutoArrangeButton";
            this.toolStripAutoArrangeButton.Size = new System.Drawing.Size(34, 36);
            this.toolStripAutoArrangeButton.Text = "自动排列";
            this.toolStripAutoArrangeButton.Click += new System.EventHandler(this.toolStripAutoArrangeButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(34, 6);
            // 
            // toolStripMiniCutSetButton
            // 
            this.toolStripMiniCutSetButton.AutoSize = false;
            this.toolStripMiniCutSetButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMiniCutSetButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMiniCutSetButton.Image")));
            this.toolStripMiniCutSetButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMiniCutSetButton.Name = "toolStripMiniCutSetButton";
            this.toolStripMiniCutSetButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripMiniCutSetButton.Text = "最小割集";
            this.toolStripMiniCutSetButton.Click += new System.EventHandler(this.toolStripMiniCutSetButton_Click);
            // 
            // toolStripMiniPathSetButton
            // 
            this.toolStripMiniPathSetButton.AutoSize = false;
            this.toolStripMiniPathSetButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMiniPathSetButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMiniPathSetButton.Image")));
            this.toolStripMiniPathSetButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMiniPathSetButton.Name = "toolStripMiniPathSetButton";
            this.toolStripMiniPathSetButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripMiniPathSetButton.Text = "最小径集";
            this.toolStripMiniPathSetButton.Click += new System.EventHandler(this.toolStripMiniPathSetButton_Click);
            // 
            // toolStripSidButton
            // 
            this.toolStripSidButton.AutoSize = false;
            this.toolStripSidButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSidButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSidButton.Image")));
            this.toolStripSidButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSidButton.Name = "toolStripSidButton";
            this.toolStripSidButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripSidButton.Text = "结构重要度";
            this.toolStripSidButton.Click += new System.EventHandler(this.toolStripSidButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(34, 6);
            // 
            // toolStripBasicEventProbabilityButton
            // 
            this.toolStripBasicEventProbabilityButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBasicEventProbabilityButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBasicEventProbabilityButton.Image")));
            this.toolStripBasicEventProbabilityButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBasicEventProbabilityButton.Name = "toolStripBasicEventProbabilityButton";
            this.toolStripBasicEventProbabilityButton.Size = new System.Drawing.Size(34, 36);
            this.toolStripBasicEventProbabilityButton.Text = "基本事件概率";
            this.toolStripBasicEventProbabilityButton.Click += new System.EventHandler(this.toolStripBasicEventProbabilityButton_Click);
            // 
            // toolStripTepButton
            // 
            this.toolStripTepButton.AutoSize = false;
            this.toolStripTepButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripTepButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripTepButton.Image")));
            this.toolStripTepButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripTepButton.Name = "toolStripTepButton";
            this.toolStripTepButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripTepButton.Text = "顶上事件概率";
            this.toolStripTepButton.Click += new System.EventHandler(this.toolStripTepButton_Click);
            // 
            // toolStripPidButton
            // 
            this.toolStripPidButton.AutoSize = false;
            this.toolStripPidButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPidButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPidButton.Image")));
            this.toolStripPidButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPidButton.Name = "toolStripPidButton";
            this.toolStripPidButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripPidButton.Text = "概率重要度";
            this.toolStripPidButton.Click += new System.EventHandler(this.toolStripPidButton_Click);
            // 
            // toolStripCidButton
            // 
            this.toolStripCidButton.AutoSize = false;
            this.toolStripCidButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripCidButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCidButton.Image")));
            this.toolStripCidButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCidButton.Name = "toolStripCidButton";
            this.toolStripCidButton.Size = new System.Drawing.Size(32, 32);
            this.toolStripCidButton.Text = "临界重要度";
            this.toolStripCidButton.Click += new System.EventHandler(this.toolStripCidButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(34, 6);
            // 
            // toolStripOptionsButton
            // 
            this.toolStripOptionsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripOptionsButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOptionsButton.Image")));
            this.toolStripOptionsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOptionsButton.Name = "toolStripOptionsButton";
            this.toolStripOptionsButton.Size = new System.Drawing.Size(34, 36);
            this.toolStripOptionsButton.Text = "选项";
            this.toolStripOptionsButton.Click += new System.EventHandler(this.toolStripOptionsButton_Click);
            // 
            // toolStripHelpButton
            // 
            this.toolStripHelpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripHelpButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripHelpButton.Image")));
            this.toolStripHelpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripHelpButton.Name = "toolStripHelpButton";
            this.toolStripHelpButton.Size = new System.Drawing.Size(34, 36);
            this.toolStripHelpButton.Text = "帮助";
            this.toolStripHelpButton.Click += new System.EventHandler(this.toolStripHelpButton_Click);
            // 
            // ftaContextMenuStrip
            // 
            this.ftaContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddMiddleBasicEvent,
            this.ModifyEvent,
            this.DeleteEvent,
            this.contextMenuSeparator1,
            this.BooleanExpression,
            this.BasicEventProbability,
            this.MiniCutSets,
            this.MinPathSets,
            this.StructureImportanceDegree,
            this.contextMenuSeparator2,
            this.TopEventProbility,
            this.ProbilityImportanceDegree,
            this.CriticalImportanceDegree,
            this.contextMenuSeparator3,
            this.SaveAsBmp,
            this.SaveAsRtf,
            this.AutoArrange,
            this.OptionSetup});
            this.ftaContextMenuStrip.Name = "ftaContextMenuStrip";
            this.ftaContextMenuStrip.Size = new System.Drawing.Size(149, 352);
            // 
            // AddMiddleBasicEvent
            // 
            this.AddMiddleBasicEvent.Name = "AddMiddleBasicEvent";
            this.AddMiddleBasicEvent.Size = new System.Drawing.Size(148, 22);
            this.AddMiddleBasicEvent.Text = "添加事件";
            // 
            // ModifyEvent
            // 
            this.ModifyEvent.Name = "ModifyEvent";
            this.ModifyEvent.Size = new System.Drawing.Size(148, 22);
            this.ModifyEvent.Text = "修改事件";
            // 
            // DeleteEvent
            // 
            this.DeleteEvent.Name = "DeleteEvent";
            this.DeleteEvent.Size = new System.Drawing.Size(148, 22);
            this.DeleteEvent.Text = "删除事件";
            // 
            // contextMenuSeparator1
            // 
            this.contextMenuSeparator1.Name = "contextMenuSeparator1";
            this.contextMenuSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // BooleanExpression
            // 
            this.BooleanExpression.Name = "BooleanExpression";
            this.BooleanExpression.Size = new System.Drawing.Size(148, 22);
            this.BooleanExpression.Text = "树的布尔表达";
            // 
            // BasicEventProbability
            // 
            this.BasicEventProbability.Name = "BasicEventProbability";
            this.BasicEventProbability.Size = new System.Drawing.Size(148, 22);
            this.BasicEventProbability.Text = "基本事件概率";
            // 
            // MiniCutSets
            // 
            this.MiniCutSets.Name = "MiniCutSets";
            this.MiniCutSets.Size = new System.Drawing.Size(148, 22);
            this.MiniCutSets.Text = "最小割集";
            // 
            // MinPathSets
            // 
            this.MinPathSets.Name = "MinPathSets";
            this.MinPathSets.Size = new System.Drawing.Size(148, 22);
            this.MinPathSets.Text = "最小径集";
            // 
            // StructureImportanceDegree
            // 
            this.StructureImportanceDegree.Name = "StructureImportanceDegree";
            this.StructureImportanceDegree.Size = new System.Drawing.Size(148, 22);
            this.StructureImportanceDegree.Text = "结构重要度";
            // 
            // contextMenuSeparator2
            // 
            this.contextMenuSeparator2.Name = "contextMenuSeparator2";
            this.contextMenuSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // TopEventProbility
            // 
            this.TopEventProbility.Name = "TopEventProbility";
            this.TopEventProbility.Size = new System.Drawing.Size(148, 22);
            this.TopEventProbility.Text = "顶上事件概率";
            // 
            // ProbilityImportanceDegree
            // 
            this.ProbilityImportanceDegree.Name = "ProbilityImportanceDegree";
            this.ProbilityImportanceDegree.Size = new System.Drawing.Size(148, 22);
            this.ProbilityImportanceDegree.Text = "概率重要度";
            // 
            // CriticalImportanceDegree
            // 
            this.CriticalImportanceDegree.Name = "CriticalImportanceDegree";
            this.CriticalImportanceDegree.Size = new System.Drawing.Size(148, 22);
            this.CriticalImportanceDegree.Text = "临界重要度";
            // 
            // contextMenuSeparator3
            // 
            this.contextMenuSeparator3.Name = "contextMenuSeparator3";
            this.contextMenuSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // SaveAsBmp
            // 
            this.SaveAsBmp.Name = "SaveAsBmp";
            this.SaveAsBmp.Size = new System.Drawing.Size(148, 22);
            this.SaveAsBmp.Text = "存为图片";
            // 
            // SaveAsRtf
            // 
            this.SaveAsRtf.Name = "SaveAsRtf";
            this.SaveAsRtf.Size = new System.Drawing.Size(148, 22);
            this.SaveAsRtf.Text = "导为Rtf";
            // 
            // AutoArrange
            // 
            this.AutoArrange.Name = "AutoArrange";
            this.AutoArrange.Size = new System.Drawing.Size(148, 22);
            this.AutoArrange.Text = "自动排列";
            // 
            // OptionSetup
            // 
            this.OptionSetup.Name = "OptionSetup";
            this.OptionSetup.Size = new System.Drawing.Size(148, 22);
            this.OptionSetup.Text = "选项设置";
            // 
            // tabControlMain
            // 
            this.tabControlMain.Appearance = Crownwood.Magic.Controls.TabControl.VisualAppearance.MultiDocument;
            this.tabControlMain.AutoScroll = true;
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.HideTabsMode = Crownwood.Magic.Controls.TabControl.HideTabsModes.ShowAlways;
            this.tabControlMain.IDEPixelBorder = false;
            this.tabControlMain.Location = new System.Drawing.Point(36, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.SelectedTab = this.tabPageWelcome;
            this.tabControlMain.Size = new System.Drawing.Size(849, 728);
            this.tabControlMain.Style = Crownwood.Magic.Common.VisualStyle.Plain;
            this.tabControlMain.TabIndex = 10;
            this.tabControlMain.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
            this.tabPageWelcome});
            this.tabControlMain.ClosePressed += new System.EventHandler(this.tabControlMain_ClosePressed);
            // 
            // tabPageWelcome
            // 
            this.tabPageWelcome.Controls.Add(this.ftaWebBrowser);
            this.tabPageWelcome.Location = new System.Drawing.Point(0, 0);
            this.tabPageWelcome.Name = "tabPageWelcome";
            this.tabPageWelcome.Size = new System.Drawing.Size(838, 693);
            this.tabPageWelcome.TabIndex = 0;
            this.tabPageWelcome.Title = "欢迎界面";
            // 
            // ftaWebBrowser
            // 
            this.ftaWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ftaWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.ftaWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.ftaWebBrowser.Name = "ftaWebBrowser";
            this.ftaWebBrowser.Size = new System.Drawing.Size(838, 693);
            this.ftaWebBrowser.TabIndex = 2;
            this.ftaWebBrowser.Url = new System.Uri("http://www.fault-tree-tool.example", System.UriKind.Absolute);
            // 
            // FtaMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 750);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FtaMainForm";
            this.Text = "TalroTor事故树绘制与分析软件";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FtaMainForm_FormClosing);
            this.Load += new System.EventHandler(this.FtaMainForm_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ftaContextMenuStrip.ResumeLayout(false);
            this.tabPageWelcome.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripNewButton;
        private System.Windows.Forms.ToolStripButton toolStripSaveButton;
        private System.Windows.Forms.ToolStripButton toolStripSaveAsButton;
        private System.Windows.Forms.ToolStripButton toolStripOpenButton;
        private System.Windows.Forms.ToolStripButton toolStripPrintButton;
        private System.Windows.Forms.ToolStripButton toolStripExportButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripMiniCutSetButton;
        private System.Windows.Forms.ToolStripButton toolStripMiniPathSetButton;
        private System.Windows.Forms.ToolStripButton toolStripSidButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripTepButton;
        private System.Windows.Forms.ToolStripButton toolStripPidButton;
        private System.Windows.Forms.ToolStripButton toolStripCidButton;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusPostionLabel;
        private System.Windows.Forms.ToolStripButton toolStripOptionsButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripButton toolStripAutoArrangeButton;
        private System.Windows.Forms.ToolStripButton toolStripBasicEventProbabilityButton;
        private System.Windows.Forms.ToolStripButton ToolStripSaveToWordButton;
        private System.Windows.Forms.ToolStripButton toolStripHelpButton;
        private System.Windows.Forms.ContextMenuStrip ftaContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem AddMiddleBasicEvent;
        private System.Windows.Forms.ToolStripMenuItem ModifyEvent;
        private System.Windows.Forms.ToolStripMenuItem DeleteEvent;
        private System.Windows.Forms.ToolStripSeparator contextMenuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem BooleanExpression;
        private System.Windows.Forms.ToolStripMenuItem BasicEventProbability;
        private System.Windows.Forms.ToolStripMenuItem MiniCutSets;
        private System.Windows.Forms.ToolStripMenuItem MinPathSets;
        private System.Windows.Forms.ToolStripMenuItem StructureImportanceDegree;
        private System.Windows.Forms.ToolStripSeparator contextMenuSeparator2;
        private System.Windows.Forms.ToolStripMenuItem TopEventProbility;
        private System.Windows.Forms.ToolStripMenuItem ProbilityImportanceDegree;
        private System.Windows.Forms.ToolStripMenuItem CriticalImportanceDegree;
        private System.Windows.Forms.ToolStripSeparator contextMenuSeparator3;
        private System.Windows.Forms.ToolStripMenuItem SaveAsBmp;
        private System.Windows.Forms.ToolStripMenuItem SaveAsRtf;
        private System.Windows.Forms.ToolStripMenuItem AutoArrange;
        private System.Windows.Forms.ToolStripMenuItem OptionSetup;
        private Crownwood.Magic.Controls.TabControl tabControlMain;
        private Crownwood.Magic.Controls.TabPage tabPageWelcome;
        private System.Windows.Forms.WebBrowser ftaWebBrowser;
    }
}
