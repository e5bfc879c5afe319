/*
 * Draws a fault tree held in an Fta object on a WinForms panel, and lets the user move its events
 * by dragging or with the arrow keys, re-parent an event by dropping it onto another gate event,
 * and run editing, analysis and export commands from a context menu. MouseDown records the press
 * point and the event under it in ftaSelectedEvent. MouseUp and the arrow-key handler then act on
 * that stored selection, with ftaMoveEventAim deciding whether a release also moves the event.
 * CreateContextMenu has to run before the first right-click, because MouseDown shows and hides
 * items by the Name values it assigns. The analysis commands first check the tree structure, then
 * run the calculation on a worker thread while a ComputingTipForm dialog waits, and finally read
 * the result back from the top event into an FtaCutPathSetsForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing ;
using System.Windows.Forms ;
using System.IO ;
using System.Threading ;

namespace TalroTor
{
    /// <summary>
    /// 事故树的绘制面板
    /// </summary>
    class FtaPanelCanvas : Panel 
    {
        /// <summary>
        /// Shared between MouseUp and the arrow-key handler. MouseUp sets it to ChangeParent when
        /// the button is released over a different event, which skips the plain move for that
        /// release. The else branch at the end of the same MouseUp resets it, so after a left
        /// release it is back to ChangePostion.
        /// </summary>
        private FtaMoveEventAim ftaMoveEventAim = FtaMoveEventAim.ChangePostion ;//事件的移动目标
        
        /// <summary>
        /// Holds the full path, including the directory and the extension. GetFtaFileName strips
        /// the directory from it.
        /// </summary>
        private String ftaFileFullName ;//事故树文件的目录+文件名+扩展名
        public String FtaFileFullName
        {
            get { return ftaFileFullName; }
            set { ftaFileFullName = value; }
        }

        /// <summary>
        /// Written on every press of any button and read in MouseUp, where the release point minus
        /// this point gives the drag offset.
        /// </summary>
        private int intX;//事件移动前，按钮按下的坐标
        private int intY;

        /// <summary>
        /// 事故树对像
        /// </summary>
        private Fta fta ;
        /// <summary>
        /// Most handlers here dereference fta.FtaTopEvent without checking fta itself, so this must
        /// be assigned before the panel paints or receives mouse or menu events.
        /// </summary>
        internal Fta Fta
        {
            get { return fta; }
            set { fta = value; }
        }

        /// <summary>
        /// 绘制事故树的面板的右键菜单
        /// </summary>
        private ContextMenuStrip ftaContextMenuStrip;
        /// <summary>
        /// CreateContextMenu appends to this strip and MouseDown shows it, so it must be non-null
        /// by then. InitializeComponent creates one and attaches it as the panel's own
        /// ContextMenuStrip.
        /// </summary>
        public ContextMenuStrip FtaContextMenuStrip
        {
            get { return ftaContextMenuStrip; }
            set { ftaContextMenuStrip = value; }
        }

        /// <summary>
        /// This is set on every mouse press and is null when no event was hit or the event was
        /// deleted. The context menu commands and arrow keys act on it.
        /// </summary>
        private FtaEvent ftaSelectedEvent;//鼠标选中的事件
        /// <summary>
        /// Arrow keys and every event command act on whatever this holds, so code that assigns it
        /// from outside changes their target as well.
        /// </summary>
        internal FtaEvent FtaSelectedEvent
        {
            get { return ftaSelectedEvent; }
            set { ftaSelectedEvent = value; }
        }

        /// <summary>
        /// 创建右键菜单
        /// </summary>
        public void CreateContextMenu()
        {
            // Each item's Name is the key that MouseDown passes to Items[...] to show or hide it,
            // so renaming an item needs the matching change there. Items are appended rather than
            // replaced, so each call adds another full set.
            ToolStripMenuItem menuItem;

            #region 添加事件菜单

            // The first group acts on the clicked event and is shown only when the right-click
            // hits an event.
            menuItem = new ToolStripMenuItem("添加事件");
            menuItem.Name = "AddMiddleBasicEvent";
            menuItem.Click += new EventHandler(AddMiddleBasicEvent_Click);
            ftaContextMenuStrip.Items.Add(menuItem);//添加子事件

            menuItem = new ToolStripMenuItem("修改事件");
            menuItem.Name = "ModifyEvent";
            menuItem.Click += new EventHandler(ModifyEvent_Click);
            ftaContextMenuStrip.Items.Add(menuItem);//修改菜单

            menuItem = new ToolStripMenuItem("删除事件");
            menuItem.Name = "DeleteEvent";
            menuItem.Click += new EventHandler(DeleteEvent_Click);
            ftaContextMenuStrip.Items.Add(menuItem);//删除菜单

            // Separators are named too, so MouseDown can hide each one together with its group.
            ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
            toolStripSeparator.Name = "contextMenuSeparator1";
            ftaContextMenuStrip.Items.Add(toolStripSeparator);

            #endregion

            #region 事故树的分析菜单

            // The structural analyses act on the whole tree, so MouseDown shows them only when the
            // right-click lands on empty canvas.
            menuItem = new ToolStripMenuItem("树的布尔表达式");
            menuItem.Name = "BooleanExpression";
            menuItem.Click += new EventHandler(BooleanExpression_Click);
            ftaContextMenuStrip.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("最小割集");
            menuItem.Name = "MiniCutSets";
            menuItem.Click += new EventHandler(MiniCutSets_Click);
            ftaContextMenuStrip.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("最小径集");
            menuItem.Name = "MinPathSets";
            menuItem.Click += new EventHandler(MinPathSets_Click);
            ftaContextMenuStrip.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("结构重要度");
            menuItem.Name = "StructureImportanceDegree";
            menuItem.Click += new EventHandler(StructureImportanceDegree_Click);
            ftaContextMenuStrip.Items.Add(menuItem);

            toolStripSeparator = new ToolStripSeparator();
            toolStripSeparator.Name = "contextMenuSeparator2";
            ftaContextMenuStrip.Items.Add(toolStripSeparator);

            // The probability-based analyses are shown or hidden with the structural group.
            menuItem = new ToolStripMenuItem("基本事件概率");
            menuItem.Name = "BasicEventProbability";
            // The handler spelling differs from the item Name; the visibility code in MouseDown
            // uses the Name, "BasicEventProbability".
            menuItem.Click += new EventHandler(BasicEventProbility_Click);
            ftaContextMenuStrip.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("顶上事件概率");
            menuItem.Name = "TopEventProbility";
            menuItem.Click += new EventHandler(TopEventProbility_Click);
            ftaContextMenuStrip.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("概率重要度");
            menuItem.Name = "ProbilityImportanceDegree";
            menuItem.Click += new EventHandler(ProbilityImportanceDegree_Click);
            ftaContextMenuStrip.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("临界重要度");
            menuItem.Name = "CriticalImportanceDegree";
            menuItem.Click += new EventHandler(CriticalImportanceDegree_Click);
            ftaContextMenuStrip.Items.Add(menuItem);

            toolStripSeparator = new ToolStripSeparator();
            toolStripSeparator.Name = "contextMenuSeparator3";
            ftaContextMenuStrip.Items.Add(toolStripSeparator);

            #endregion

            #region 导出菜单

            // The export items also belong to the empty-canvas menu.
            menuItem = new ToolStripMenuItem("导为图片");
            menuItem.Name = "SaveAsBmp";
            menuItem.Click += new EventHandler(SaveAsBmp_Click);
            ftaContextMenuStrip.Items.Add(menuItem);//导为图片

            menuItem = new ToolStripMenuItem("导为Rtf");
            menuItem.Name = "SaveAsRtf";
            menuItem.Click += new EventHandler(SaveAsRtf_Click);
            ftaContextMenuStrip.Items.Add(menuItem);

            #endregion

            // Auto-arrange and options are hidden whenever an event is hit, like the analysis
            // items.
            menuItem = new ToolStripMenuItem("自动排列");
            menuItem.Name = "AutoArrange";
            menuItem.Click += new EventHandler(AutoArrange_Click);
            ftaContextMenuStrip.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("选项设置");
            menuItem.Name = "OptionSetup";
            menuItem.Click += new EventHandler(OptionSetup_Click);
            ftaContextMenuStrip.Items.Add(menuItem);
        }


        /// <summary>
        /// Container that owns the context menu strip created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 初始化右键菜单ContextMenuStrip
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ftaContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // ftaContextMenuStrip
            // 
            this.ftaContextMenuStrip.Name = "ftaContextMenuStrip";
            this.ftaContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // This control itself.
            // 
            this.ContextMenuStrip = this.ftaContextMenuStrip;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 获得退除定向目录的故障树文件的名字
        /// </summary>
        public String GetFtaFileName()
        {
            // A null path gives null without constructing a FileInfo.
            if (ftaFileFullName == null) { return null; }
            // The FileInfo constructor throws for malformed paths, and any exception here also
            // gives null. For "dir\tree.fta" the result is "tree.fta".
            try
            {
                FileInfo fileInfo = new FileInfo(ftaFileFullName);
                if (fileInfo != null) { return fileInfo.Name; } else { return null; }
            }
            catch { return null; }
        }

        #region 事故树面板自身事件

        #region 画故障树

        /// <summary>
        /// 绘制故障树
        /// </summary>
        public void ftaPanelCanvas_Paint(object sender, PaintEventArgs e)
        {
            // With no top event nothing is drawn, and the panel keeps whatever was on it.
            if (fta.FtaTopEvent != null)
            {
                // This is the bounding rectangle of the whole tree, measured from the top event.
                Rectangle rectangle = FtaEvent.GetFtaEventSize(fta.FtaTopEvent);//获得目前整个的绘制矩形的大小
                // The panel grows when the tree's right edge passes its width, with a 120 px
                // margin, and it never shrinks. For example, with X=40, Width=900 and a panel
                // width of 800, the edge is 940 > 800, so the new width is 1060.
                this.Width = rectangle.X + rectangle.Width > this.Width ? rectangle.X + rectangle.Width + 120 : this.Width;
                // The same growth rule applies vertically, using the tree's bottom edge and the
                // same 120 px margin.
                this.Height = rectangle.Y + rectangle.Height > this.Height ? rectangle.Y + rectangle.Height + 120 : this.Height;

                // The surface is cleared to the canvas colour from the tree options, and then the
                // top event draws with those same options. The Graphics is disposed here because
                // this method created it.
                Graphics graphics = this.CreateGraphics();
                graphics.Clear(fta.FtaOptions.CanvasColor);
                fta.FtaTopEvent.Draw(graphics, fta.FtaOptions);
                graphics.Dispose();
            }
        }

        #endregion

        #region 鼠标事件

        #region 鼠标按下

        /// <summary>
        /// 事故树编辑面板_鼠标按下
        /// </summary>
        public void ftaPanelCanvas_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The hand cursor stays until MouseUp resets it, for any button.
            this.Cursor = Cursors.Hand;
            // The press point is stored for the offset computed in MouseUp.
            intX = e.X;
            intY = e.Y;
            // The selection is replaced on every press of any button and becomes null when empty
            // canvas is hit. The next line passes the same point to the tree's own selection call.
            ftaSelectedEvent = FtaTopEvent.GetEventContainingPoint(fta.FtaTopEvent, e.X, e.Y);
            FtaTopEvent.SetEventSelectedByPoint(fta.FtaTopEvent, e.X, e.Y);

            // On a right-click, visibility is set item by item every time, so the menu always
            // matches the current hit.
            if (e.Button == MouseButtons.Right)//显示右键菜单
            {
                // Empty canvas hides the event group and shows the tree-wide analysis, export and
                // option items.
                if (ftaSelectedEvent == null)
                {
                    ftaContextMenuStrip.Items["AddMiddleBasicEvent"].Visible = false;
                    ftaContextMenuStrip.Items["ModifyEvent"].Visible = false;
                    ftaContextMenuStrip.Items["DeleteEvent"].Visible = false;
                    ftaContextMenuStrip.Items["contextMenuSeparator1"].Visible = false;


                    ftaContextMenuStrip.Items["BooleanExpression"].Visible = true;
                    ftaContextMenuStrip.Items["MiniCutSets"].Visible = true;
                    ftaContextMenuStrip.Items["MinPathSets"].Visible = true;
                    ftaContextMenuStrip.Items["StructureImportanceDegree"].Visible = true;
                    ftaContextMenuStrip.Items["contextMenuSeparator2"].Visible = true;

                    ftaContextMenuStrip.Items["BasicEventProbability"].Visible = true;
                    ftaContextMenuStrip.Items["TopEventProbility"].Visible = true;
                    ftaContextMenuStrip.Items["ProbilityImportanceDegree"].Visible = true;
                    ftaContextMenuStrip.Items["CriticalImportanceDegree"].Visible = true;
                    ftaContextMenuStrip.Items["contextMenuSeparator3"].Visible = true;

                    ftaContextMenuStrip.Items["SaveAsBmp"].Visible = true;
                    ftaContextMenuStrip.Items["SaveAsRtf"].Visible = true;
                    ftaContextMenuStrip.Items["AutoArrange"].Visible = true;
                    ftaContextMenuStrip.Items["OptionSetup"].Visible = true;
                }
                else
                {
                    // The nested test shows that a top event is also an FtaTmEvent. Gate events
                    // can take children, but the top event cannot be deleted because it is the
                    // root.
                    if (ftaSelectedEvent is FtaTmEvent)
                    {
                        if (ftaSelectedEvent is FtaTopEvent)
                        { ftaContextMenuStrip.Items["DeleteEvent"].Visible = false; }
                        else
                        { ftaContextMenuStrip.Items["DeleteEvent"].Visible = true; }
                        ftaContextMenuStrip.Items["AddMiddleBasicEvent"].Visible = true;
                    }
                    // Basic events cannot take children, so Add is hidden for them while Delete is
                    // offered.
                    if (ftaSelectedEvent is FtaBasicEvent)
                    {
                        ftaContextMenuStrip.Items["AddMiddleBasicEvent"].Visible = false;
                        ftaContextMenuStrip.Items["DeleteEvent"].Visible = true;
                    }
                    
                    // Modify is offered for any hit event, and all tree-wide commands are hidden
                    // so the menu holds only event commands.
                    ftaContextMenuStrip.Items["ModifyEvent"].Visible = true;
                    ftaContextMenuStrip.Items["contextMenuSeparator1"].Visible = true;


                    ftaContextMenuStrip.Items["BooleanExpression"].Visible = false;
                    ftaContextMenuStrip.Items["MiniCutSets"].Visible = false;
                    ftaContextMenuStrip.Items["MinPathSets"].Visible = false;
                    ftaContextMenuStrip.Items["StructureImportanceDegree"].Visible = false;
                    ftaContextMenuStrip.Items["contextMenuSeparator2"].Visible = false;

                    ftaContextMenuStrip.Items["BasicEventProbability"].Visible = false;
                    ftaContextMenuStrip.Items["TopEventProbility"].Visible = false;
                    ftaContextMenuStrip.Items["ProbilityImportanceDegree"].Visible = false;
                    ftaContextMenuStrip.Items["CriticalImportanceDegree"].Visible = false;
                    ftaContextMenuStrip.Items["contextMenuSeparator3"].Visible = false;

                    ftaContextMenuStrip.Items["SaveAsBmp"].Visible = false;
                    ftaContextMenuStrip.Items["SaveAsRtf"].Visible = false;
                    ftaContextMenuStrip.Items["AutoArrange"].Visible = false;
                    ftaContextMenuStrip.Items["OptionSetup"].Visible = false;
                }

                // The menu opens at the click point, in this panel's coordinates.
                ftaContextMenuStrip.Show(this, e.X, e.Y);
            }

            // Repainting after every press makes a change of selection visible.
            this.Refresh();
        }

        #endregion

        #region 鼠标弹起
        /// <summary>
        /// 事故树编辑面板_鼠标弹起
        /// </summary>
        public void ftaPanelCanvas_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The cursor is reset for every button, matching the hand cursor set in MouseDown.
            this.Cursor = Cursors.Default;
            // Only a left-button release moves or re-parents. Right-clicks are handled entirely in
            // MouseDown.
            if (e.Button == MouseButtons.Left)
            {
                // The offset is the release point minus the press point. A press at (100,200) and
                // a release at (130,170) give (30,-30).
                int offsetX = e.X - intX;//获得弹起时的鼠标当前点与按下时的鼠标点在横坐标上的差值
                int offsetY = e.Y - intY;//获得弹起时的鼠标当前点与按下时的鼠标点在纵坐标上的差值

                // The selection is the event hit in MouseDown; with none, there is nothing to
                // drag.
                if (ftaSelectedEvent != null)
                {
                    // This is a hit test at the release point. If it returns the dragged event
                    // itself, as after a short drag, the code falls through to a plain move.
                    FtaEvent ftaShapeContainingPoint = FtaTopEvent.GetEventContainingPoint(fta.FtaTopEvent, e.X, e.Y);

                    if (ftaShapeContainingPoint != null)
                    {
                        #region 改父事件

                        // Reaching this branch means the event was dropped onto a different event.
                        if (ftaShapeContainingPoint != ftaSelectedEvent)
                        {
                            // Only gate events accept children. A drop onto a basic event changes
                            // nothing but still sets ChangeParent below, so the dragged event does
                            // not move either.
                            if (ftaShapeContainingPoint is FtaTmEvent)
                            {
                                // Parents are compared by EventGuid, so dropping a basic event
                                // back onto its current parent is a no-op.
                                if (ftaSelectedEvent is FtaBasicEvent &&
                                    ftaShapeContainingPoint.EventGuid != ((FtaBasicEvent)(ftaSelectedEvent)).ParentEvent.EventGuid)
                                {
                                    // The new centre is placed 160 px right of the target's
                                    // rightmost child centre and 120 px below the target. This is
                                    // computed before AddBasicEvent, so the moved event is not
                                    // counted among those children. For example, a max child X of
                                    // 400, a target Y of 300 and a centre of (250,500) give
                                    // offsets (310,-80), so the new centre is (560,420).
                                    offsetX = ((FtaTmEvent)(ftaShapeContainingPoint)).GetChildEventMaxCenterPointX() + 160 - ftaSelectedEvent.CenterPoint.X;
                                    offsetY = ftaShapeContainingPoint.CenterPoint.Y + 120 - ftaSelectedEvent.CenterPoint.Y;

                                    ((FtaBasicEvent)(ftaSelectedEvent)).ParentEvent.RemoveBasicEvent(((FtaBasicEvent)(ftaSelectedEvent)));
                                    ((FtaBasicEvent)(ftaSelectedEvent)).ParentEvent = (FtaTmEvent)(ftaShapeContainingPoint);
                                    ((FtaTmEvent)(ftaShapeContainingPoint)).AddBasicEvent(((FtaBasicEvent)(ftaSelectedEvent)));
                                    // Move takes a Graphics, so one is created just for this call
                                    // and disposed after it.
                                    using (Graphics graphics = this.CreateGraphics()) { ftaSelectedEvent.Move(graphics, offsetX, offsetY); }
                                    // Re-parenting edits the tree, so it is flagged as changed.
                                    fta.FtaTopEvent.IsChanged = true;
                                }
                                // A middle event is never dropped into its own subtree, which would cut
                                // that subtree off the tree as a loop.
                                if (ftaSelectedEvent is FtaMiddleEvent &&
                                    ftaShapeContainingPoint.EventGuid != ((FtaMiddleEvent)(ftaSelectedEvent)).ParentEvent.EventGuid &&
                                    !FtaEvent.GetSelfAndOffSpringFtaEvents(ftaSelectedEvent).Contains(ftaShapeContainingPoint))
                                {
                                    // The placement formula is the same as for basic events: 160
                                    // px right of the rightmost child and 120 px below the target.
                                    offsetX = ((FtaTmEvent)(ftaShapeContainingPoint)).GetChildEventMaxCenterPointX() + 160 - ftaSelectedEvent.CenterPoint.X;
                                    offsetY = ftaShapeContainingPoint.CenterPoint.Y + 120 - ftaSelectedEvent.CenterPoint.Y;

                                    ((FtaMiddleEvent)(ftaSelectedEvent)).ParentEvent.RemoveMiddleEvent(((FtaMiddleEvent)(ftaSelectedEvent)));
                                    ((FtaMiddleEvent)(ftaSelectedEvent)).ParentEvent = (FtaTmEvent)(ftaShapeContainingPoint);
                                    ((FtaTmEvent)(ftaShapeContainingPoint)).AddMiddleEvent(((FtaMiddleEvent)(ftaSelectedEvent)));
                                    // The whole subtree is shifted by the computed offsets through
                                    // the selected event's Move.
                                    using (Graphics graphics = this.CreateGraphics()) { ftaSelectedEvent.Move(graphics, offsetX, offsetY); }
                                    // The tree is flagged as changed once the middle event has
                                    // been re-parented.
                                    fta.FtaTopEvent.IsChanged = true;
                                }
                            }
                            // This is set whether or not a re-parent took place, so a drop onto
                            // any other event never also moves the dragged event.
                            ftaMoveEventAim = FtaMoveEventAim.ChangeParent;
                        }
                        // The panel repaints so the new parent, or the unchanged tree, is shown.
                        this.Refresh();

                        #endregion
                    }
                }

                // The plain move runs only when the release lands on empty canvas or on the
                // dragged event itself.
                if (ftaSelectedEvent != null && ftaMoveEventAim == FtaMoveEventAim.ChangePostion)
                {
                    // A basic event's centre is kept at least 120 px below its parent's centre.
                    // For example, with a parent at Y=100, an event at Y=260 and an offsetY of
                    // -80, the gap would be 80 < 120, so offsetY becomes -(260-100-120) = -40 and
                    // the event lands at 220.
                    if (ftaSelectedEvent is FtaBasicEvent)
                    {
                        if (ftaSelectedEvent.CenterPoint.Y + offsetY - ((FtaBasicEvent)(ftaSelectedEvent)).ParentEvent.CenterPoint.Y < 120)
                        { offsetY = -(ftaSelectedEvent.CenterPoint.Y - ((FtaBasicEvent)(ftaSelectedEvent)).ParentEvent.CenterPoint.Y - 120); }
                    }
                    // Middle events follow the same 120 px rule. The top event has no parent, so
                    // no clamp applies to it.
                    if (ftaSelectedEvent is FtaMiddleEvent)
                    {
                        if (ftaSelectedEvent.CenterPoint.Y + offsetY - ((FtaMiddleEvent)(ftaSelectedEvent)).ParentEvent.CenterPoint.Y < 120)
                        { offsetY = -(ftaSelectedEvent.CenterPoint.Y - ((FtaMiddleEvent)(ftaSelectedEvent)).ParentEvent.CenterPoint.Y - 120); }
                    }
                    // The left edge of the event's rectangle is kept at 50 px or more. With X=70
                    // and offsetX=-40, the result would be 30 < 50, so offsetX becomes -20.
                    if (FtaEvent.GetFtaEventSize(ftaSelectedEvent).X + offsetX < 50)
                    { offsetX = -(FtaEvent.GetFtaEventSize(ftaSelectedEvent).X - 50); }
                    // The top edge is kept at 60 px or more. This clamp runs after the parent-gap
                    // clamp and can override it.
                    if (FtaEvent.GetFtaEventSize(ftaSelectedEvent).Y + offsetY < 60)
                    { offsetY = -(FtaEvent.GetFtaEventSize(ftaSelectedEvent).Y - 60); }
                    // A Graphics is created and disposed just for the Move call.
                    using (Graphics graphics = this.CreateGraphics()) { ftaSelectedEvent.Move(graphics, offsetX, offsetY); }
                    fta.FtaTopEvent.IsChanged = true;
                    this.Refresh();
                }
                else
                {
                    // This resets the aim after a re-parenting release, and also runs when nothing
                    // is selected.
                    ftaMoveEventAim = FtaMoveEventAim.ChangePostion;
                }
            }
        }
        #region 处理方向键

        /// <summary>
        /// 处理方向键
        /// </summary>
        public void ftaPanelCanvas_ProcessCmdKey(Keys keyData)
        {
            // Each key press moves the event one pixel. keyData is compared exactly, so a key
            // combined with modifiers gives zero offsets.
            int offsetX = 0;
            int offsetY = 0;
            if (keyData == Keys.Up) { offsetY--; }
            if (keyData == Keys.Down) { offsetY++; }
            if (keyData == Keys.Left) { offsetX--; }
            if (keyData == Keys.Right) { offsetX++; }

            // The arrow keys use the same selection and move aim as mouse dragging.
            if (ftaSelectedEvent != null && ftaMoveEventAim == FtaMoveEventAim.ChangePostion)
            {
                // Unlike the mouse, a step that would bring the event closer than 120 px to its
                // parent is ignored rather than clamped. With a gap of exactly 120, pressing Up
                // does nothing.
                if (ftaSelectedEvent is FtaBasicEvent)
                {
                    if (ftaSelectedEvent.CenterPoint.Y + offsetY - ((FtaBasicEvent)(ftaSelectedEvent)).ParentEvent.CenterPoint.Y < 120)
                    { return; }
                }
                if (ftaSelectedEvent is FtaMiddleEvent)
                {
                    if (ftaSelectedEvent.CenterPoint.Y + offsetY - ((FtaMiddleEvent)(ftaSelectedEvent)).ParentEvent.CenterPoint.Y < 120)
                    { return; }
                }
                // The 50 px left bound and 60 px top bound are clamped the same way as for the
                // mouse.
                if (FtaEvent.GetFtaEventSize(ftaSelectedEvent).X + offsetX < 50)
                { offsetX = -(FtaEvent.GetFtaEventSize(ftaSelectedEvent).X - 50); }
                if (FtaEvent.GetFtaEventSize(ftaSelectedEvent).Y + offsetY < 60)
                { offsetY = -(FtaEvent.GetFtaEventSize(ftaSelectedEvent).Y - 60); }
                // The move is applied, the tree is flagged as changed, and the panel repaints, as
                // after a mouse move.
                using (Graphics graphics = this.CreateGraphics()) { ftaSelectedEvent.Move(graphics, offsetX, offsetY); }
                fta.FtaTopEvent.IsChanged = true;
                this.Refresh();
            }
        }
        #endregion
        #endregion

        #region MouseMove

        /// <summary>
        /// 事故树编辑页面_鼠标移动
        /// </summary>
        public void ftaPanelCanvas_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((FtaMainForm)(this.Parent.Parent.Parent.Parent)).toolStripStatusPostionLabel.Text = "鼠标坐标：（" + e.X.ToString() + "，" + e.Y.ToString() + "）";
        }

        #endregion

        #endregion

        #endregion

        #region 选定元素右键菜单按钮事件

        #region 添加中间基本事件菜单按钮_单击

        /// <summary>
        /// 添加中间基本事件菜单按钮_单击
        /// </summary>
        public void AddMiddleBasicEvent_Click(object sender, EventArgs e)
        {
            // The form receives this canvas through Tag, and the event that was selected when the
            // item was clicked. It is opened modeless with Show, so the canvas stays usable while
            // the form is open.
            FtaMiddleBasicEventForm ftaMiddleBasicEventForm = new FtaMiddleBasicEventForm();
            ftaMiddleBasicEventForm.Tag = this;
            ftaMiddleBasicEventForm.FtaSelectedEvent = ftaSelectedEvent;
            ftaMiddleBasicEventForm.FtaEventOperationType = FtaEventOperationType.AddChildEvent;
            ftaMiddleBasicEventForm.Text = "添加子事件";
            ftaMiddleBasicEventForm.Show();
        }

        #endregion

        #region 修改菜单按钮_单击

        /// <summary>
        /// 修改菜单按钮_单击
        /// </summary>
        public void ModifyEvent_Click(object sender, EventArgs e)
        {
            // Basic and middle events are edited in a modal form. With no selection, neither
            // branch runs and nothing happens.
            if (ftaSelectedEvent is FtaBasicEvent || ftaSelectedEvent is FtaMiddleEvent)
            {
                FtaMiddleBasicEventForm ftaMiddleBasicEventForm = new FtaMiddleBasicEventForm();
                ftaMiddleBasicEventForm.Tag = this;
                ftaMiddleBasicEventForm.FtaSelectedEvent = ftaSelectedEvent;
                ftaMiddleBasicEventForm.FtaEventOperationType = FtaEventOperationType.ModifyEvent;
                ftaMiddleBasicEventForm.Text = "修改事件";
                ftaMiddleBasicEventForm.ShowDialog();
            }
            // The top event uses its own form, which receives the whole Fta rather than the
            // selected event.
            if (ftaSelectedEvent is FtaTopEvent)
            {
                FtaTopEventForm ftaTopEventForm = new FtaTopEventForm();
                ftaTopEventForm.Fta = fta;
                ftaTopEventForm.FtaEventOperationType = FtaEventOperationType.ModifyEvent;
                ftaTopEventForm.Tag = this;
                ftaTopEventForm.Text = "修改顶上事件";
                ftaTopEventForm.ShowDialog();
            }
        }

        #endregion

        #region 树的布尔表达式

        /// <summary>
        /// 树的布尔表达式
        /// </summary>
        public void BooleanExpression_Click(object sender, EventArgs e)
        {
            // A single expression string is wrapped in a list because the result form only takes a
            // list. Unlike the other analyses, this one runs without a structure check.
            List<String> lstString = new List<String>();
            String str = fta.FtaTopEvent.GetBooleanExpressionString(fta.FtaTopEvent);
            lstString.Add(str);

            FtaCutPathSetsForm newFrm = new FtaCutPathSetsForm();
            newFrm.Text = "事故树的布尔表达式";
            newFrm.LstMinCutOrPathSets = lstString;
            newFrm.ShowDialog();
        }

        #endregion

        #region 最小割集菜单按钮_单击

        /// <summary>
        /// 用于最小割集的线程
        /// </summary>
        private void ThreadGetMiniCutSets(Object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)(ftaPanelCanvas)).Fta.FtaTopEvent.GetReadableMiniCutSets();
        }

        /// <summary>
        /// 最小割集菜单按钮_单击
        /// </summary>
        public void MiniCutSets_Click(object sender, EventArgs e)
        {
            // CheckFtaStructure returns "" when the tree is complete. Any other value is an event
            // id, which is shown to the user, and the command stops.
            String strEventId = fta.FtaTopEvent.CheckFtaStructure(fta.FtaTopEvent);
            if (strEventId != "")
            {
                MessageBox.Show("事故树结构不完整，请检查节点：（" + strEventId + "）", "提醒");
                return;
            }

            FtaCutPathSetsForm newFrm = new FtaCutPathSetsForm();
            newFrm.Text = "事故树的最小割集";
            newFrm.WindowState = FormWindowState.Maximized;

            // The calculation runs on a worker thread so that the UI thread can show the waiting
            // dialog. The thread receives this canvas, reads Fta from it, and leaves the readable
            // cut sets on the top event.
            Thread myCheckThread = new Thread(new ParameterizedThreadStart(ThreadGetMiniCutSets));
            myCheckThread.Start(this);

            // The tip form gets the thread through Tag. An Abort result aborts the thread and
            // shows nothing, while any other result reads the sets from LstStrCutSets.
            ComputingTipForm ftaComputingTipForm = new ComputingTipForm();
            ftaComputingTipForm.Tag = myCheckThread;
            if (ftaComputingTipForm.ShowDialog() == DialogResult.Abort)
            {
                myCheckThread.Abort();
                return;
            }

            newFrm.LstMinCutOrPathSets = Fta.FtaTopEvent.LstStrCutSets;
            newFrm.ShowDialog();
        }

        #endregion

        #region MinPathSets菜单按钮_单击

        /// <summary>
        /// 用于最小径集的线程
        /// </summary>
        private void ThreadGetMiniPathSets(Object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)(ftaPanelCanvas)).Fta.FtaSuccessTopEvent.GetReadableMiniCutSets();
        }

        /// <summary>
        /// MinPathSets菜单按钮_单击
        /// </summary>
        public void MinPathSets_Click(object sender, EventArgs e)
        {
            String strEventId = fta.FtaTopEvent.CheckFtaStructure(fta.FtaTopEvent);
            if(strEventId !="")
            {
                MessageBox.Show("事故树结构不完整，请检查节点：（" + strEventId + "）", "提醒");
                return;
            }

            // The success tree is rebuilt from the current top event on every request, so edits
            // made since the last request are included. Its minimal cut sets are then listed as
            // this tree's minimal path sets.
            fta.FtaSuccessTopEvent = fta.FtaTopEvent.CreateSuccessTopEvent();

            FtaCutPathSetsForm newFrm = new FtaCutPathSetsForm();
            newFrm.Text = "事故树的最小径集";
            newFrm.WindowState = FormWindowState.Maximized;

            Thread myCheckThread = new Thread(new ParameterizedThreadStart(ThreadGetMiniPathSets));
            myCheckThread.Start(this);

            ComputingTipForm ftaComputingTipForm = new ComputingTipForm();
            ftaComputingTipForm.Tag = myCheckThread;
            if (ftaComputingTipForm.ShowDialog() == DialogResult.Abort)
            {
                myCheckThread.Abort();
                return;
            }

            // The results are read from the success tree, not from the top event used for the cut
            // sets.
            newFrm.LstMinCutOrPathSets = Fta.FtaSuccessTopEvent.LstStrCutSets;
            newFrm.ShowDialog();
        }

        #endregion

        #region 导为位图菜单按钮_单击

        /// <summary>
        /// 导为位图菜单按钮_单击
        /// </summary>
        public void SaveAsBmp_Click(object sender, EventArgs e)
        {
            // The export is delegated to FtaEvent, along with the tree's display options.
            FtaEvent.SaveFtaEventAsBmp(fta.FtaTopEvent, fta.FtaOptions);
        }

        #endregion

        #region 基本事件概率菜单按钮_单击
        /// <summary>
        /// 基本事件概率菜单按钮_单击
        /// </summary>
        public void BasicEventProbility_Click(object sender, EventArgs e)
        {
            // The probability list also requires a complete tree before it opens.
            String strEventId = fta.FtaTopEvent.CheckFtaStructure(fta.FtaTopEvent);
            if (strEventId != "")
            {
                MessageBox.Show("事故树结构不完整，请检查节点：（" + strEventId + "）", "提醒");
                return;
            }

            FtaBasicEventListForm ftaBasicEventListForm = new FtaBasicEventListForm();
            // The form is placed relative to the ancestor three levels up: 560 px in from that
            // ancestor's width and 80 px below its Top.
            ftaBasicEventListForm.Left = this.Parent.Parent.Parent.Width - 560;
            ftaBasicEventListForm.Top = this.Parent.Parent.Parent.Top + 80;
            ftaBasicEventListForm.Tag = this;
            ftaBasicEventListForm.Fta = this.Fta;
            ftaBasicEventListForm.ShowDialog();
        }

        #endregion

        #region 顶上事件概率

        /// <summary>
        /// 用于顶上事件概率的线程
        /// </summary>
        private void ThreadGetTopEventProbility(Object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)(ftaPanelCanvas)).Fta.FtaTopEvent.Probability = ((FtaPanelCanvas)(ftaPanelCanvas)).Fta.FtaTopEvent.GetTopEventProbility();
        }

        /// <summary>
        /// 顶上事件概率菜单按钮_单击
        /// </summary>
        public void TopEventProbility_Click(object sender, EventArgs e)
        {
            // The worker thread stores its result in the top event's Probability, which is read
            // back after the dialog.
            String strEventId = fta.FtaTopEvent.CheckFtaStructure(fta.FtaTopEvent);
            if (strEventId != "")
            {
                MessageBox.Show("事故树结构不完整，请检查节点：（" + strEventId + "）", "提醒");
                return;
            }

            // The result form takes a list, so the single probability value goes in as its only
            // line.
            List<String> lstString = new List<String>();

            FtaCutPathSetsForm ftaCutPathSetsForm = new FtaCutPathSetsForm();
            ftaCutPathSetsForm.Text = "顶上事件的概率";
            ftaCutPathSetsForm.WindowState = FormWindowState.Maximized;

            Thread myCheckThread = new Thread(new ParameterizedThreadStart(ThreadGetTopEventProbility));
            myCheckThread.Start(this);

            ComputingTipForm ftaComputingTipForm = new ComputingTipForm();
            ftaComputingTipForm.Tag = myCheckThread;
            if (ftaComputingTipForm.ShowDialog() == DialogResult.Abort)
            {
                myCheckThread.Abort();
                return;
            }

            // The probability is now stored on the top event, so the tree is flagged as changed.
            Fta.FtaTopEvent.IsChanged = true;
            lstString.Add(Fta.FtaTopEvent.Probability.ToString());

            ftaCutPathSetsForm.LstMinCutOrPathSets = lstString;
            ftaCutPathSetsForm.ShowDialog();
            // The panel repaints after the result form closes.
            this.Refresh();
        }

        #endregion

        #region 概率重要度

        /// <summary>
        /// 用于概率重要度的线程
        /// </summary>
        private void ThreadCalculateProbilityImportanceDegree(Object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)(ftaPanelCanvas)).Fta.FtaTopEvent.CalculateProbilityImportanceDegree();
        }
        /// <summary>
        /// 概率重要度菜单按钮_单击
        /// </summary>
        public void ProbilityImportanceDegree_Click(object sender, EventArgs e)
        {
            // The same structure check and worker-thread pattern as the cut sets are used. The
            // degrees are computed on the top event and formatted afterwards.
            String strEventId = fta.FtaTopEvent.CheckFtaStructure(fta.FtaTopEvent);
            if (strEventId != "")
            {
                MessageBox.Show("事故树结构不完整，请检查节点：（" + strEventId + "）", "提醒");
                return;
            }

            FtaCutPathSetsForm ftaCutPathSetsForm = new FtaCutPathSetsForm();
            ftaCutPathSetsForm.Text = "基本事件的概率重要度";
            ftaCutPathSetsForm.WindowState = FormWindowState.Maximized;

            Thread myCheckThread = new Thread(new ParameterizedThreadStart(ThreadCalculateProbilityImportanceDegree));
            myCheckThread.Start(this);

            ComputingTipForm ftaComputingTipForm = new ComputingTipForm();
            ftaComputingTipForm.Tag = myCheckThread;
            if (ftaComputingTipForm.ShowDialog() == DialogResult.Abort)
            {
                myCheckThread.Abort();
                return;
            }

            // One string per basic event, formatted by the top event after the calculation.
            List<String> lstString = Fta.FtaTopEvent.GetBasicEventProbilityImportanceDegreeListString();
            ftaCutPathSetsForm.LstMinCutOrPathSets = lstString;
            ftaCutPathSetsForm.ShowDialog();
            this.Refresh();
        }

        #endregion

        #region 选项设置

        /// <summary>
        /// 选项设置
        /// </summary>
        public void OptionSetup_Click(object sender, EventArgs e)
        {
            // The form opens only when a top event and options exist; otherwise the user gets a
            // message box.
            if (fta.FtaTopEvent != null && Fta.FtaOptions != null)
            {
                FtaOptionsForm ftaOptionsForm = new FtaOptionsForm();
                // The form is placed relative to the grandparent: 130 px in from its width and 20
                // px below its Top.
                ftaOptionsForm.Left = this.Parent.Parent.Width - 130;
                ftaOptionsForm.Top = this.Parent.Parent.Top + 20;
                ftaOptionsForm.Text = "选项设置";
                ftaOptionsForm.Tag = this;
                ftaOptionsForm.Fta = fta;
                ftaOptionsForm.ShowDialog();
            }
            else { MessageBox.Show("请先选择或打开事故树文件", "事故树打印"); }
        }

        #endregion

        #region CriticalImportanceDegree菜单按钮_单击

        /// <summary>
        /// 用于临界重要度的线程
        /// </summary>
        private void ThreadCalculateCriticalImportanceDegree(Object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)(ftaPanelCanvas)).Fta.FtaTopEvent.CalculateCriticalImportanceDegree();
        }

        /// <summary>
        /// CriticalImportanceDegree菜单按钮_单击
        /// </summary>
        public void CriticalImportanceDegree_Click(object sender, EventArgs e)
        {
            // The pattern for critical importance is the same as for probability importance: check
            // the structure, calculate on a thread, then list one string per basic event.
            String strEventId = fta.FtaTopEvent.CheckFtaStructure(fta.FtaTopEvent);
            if (strEventId != "")
            {
                MessageBox.Show("事故树结构不完整，请检查节点：（" + strEventId + "）", "提醒");
                return;
            }

            FtaCutPathSetsForm newFrm = new FtaCutPathSetsForm();
            newFrm.Text = "基本事件的临界重要度";
            newFrm.WindowState = FormWindowState.Maximized;

            Thread myCheckThread = new Thread(new ParameterizedThreadStart(ThreadCalculateCriticalImportanceDegree));
            myCheckThread.Start(this);

            ComputingTipForm ftaComputingTipForm = new ComputingTipForm();
            ftaComputingTipForm.Tag = myCheckThread;
            if (ftaComputingTipForm.ShowDialog() == DialogResult.Abort)
            {
                myCheckThread.Abort();
                return;
            }

            List<String> lstString = Fta.FtaTopEvent.GetBasicEventCriticalImportanceDegreeListString();
            newFrm.LstMinCutOrPathSets = lstString;
            newFrm.ShowDialog();
            this.Refresh();
        }

        #endregion

        #region 结构重要度

        /// <summary>
        /// 用于结构重要度的线程
        /// </summary>
        private void ThreadGetStructureImportanceDegree(Object ftaPanelCanvas)
        {
            ((FtaPanelCanvas)(ftaPanelCanvas)).Fta.FtaTopEvent.StrStructureImportanceDegree = ((FtaPanelCanvas)(ftaPanelCanvas)).Fta.FtaTopEvent.CalculateStructureImportanceDegree();
        }

        /// <summary>
        /// 结构重要度菜单按钮_单击
        /// </summary>
        public void StructureImportanceDegree_Click(object sender, EventArgs e)
        {
            // The worker thread stores a single result string in StrStructureImportanceDegree,
            // which becomes the only line shown.
            String strEventId = fta.FtaTopEvent.CheckFtaStructure(fta.FtaTopEvent);
            if (strEventId != "")
            {
                MessageBox.Show("事故树结构不完整，请检查节点：（" + strEventId + "）", "提醒");
                return;
            }

            List<String> lstString = new List<String>();

            FtaCutPathSetsForm newFrm = new FtaCutPathSetsForm();
            newFrm.Text = "基本事件的结构重要度";
            newFrm.WindowState = FormWindowState.Maximized;

            Thread myCheckThread = new Thread(new ParameterizedThreadStart(ThreadGetStructureImportanceDegree));
            myCheckThread.Start(this);

            ComputingTipForm ftaComputingTipForm = new ComputingTipForm();
            ftaComputingTipForm.Tag = myCheckThread;
            if (ftaComputingTipForm.ShowDialog() == DialogResult.Abort)
            {
                myCheckThread.Abort();
                return;
            }

            lstString.Add(Fta.FtaTopEvent.StrStructureImportanceDegree);
            newFrm.LstMinCutOrPathSets = lstString;
            newFrm.ShowDialog();
        }

        #endregion




        #region 删除菜单按钮_单击
        /// <summary>
        /// 删除菜单按钮_单击
        /// </summary>
        public void DeleteEvent_Click(object sender, EventArgs e)
        {
            // The default of Cancel means a top event or a null selection gets no prompt and
            // nothing is deleted.
            DialogResult dialogResult = DialogResult.Cancel;
            if (ftaSelectedEvent is FtaBasicEvent)
            { dialogResult = MessageBox.Show("确定要删除基本事件(编号：" + ftaSelectedEvent.EventId + ",名称：" + ftaSelectedEvent.EventName + ")吗?", "删除事件", MessageBoxButtons.OKCancel); }
            if (ftaSelectedEvent is FtaMiddleEvent)
            { dialogResult = MessageBox.Show("确定要删除中间事件(编号：" + ftaSelectedEvent.EventId + ",名称：" + ftaSelectedEvent.EventName + ")吗?", "删除事件", MessageBoxButtons.OKCancel); }
            if (dialogResult == DialogResult.OK)
            {
                // A basic event is removed from its parent's list and its back-reference is
                // cleared.
                if (ftaSelectedEvent is FtaBasicEvent)
                {
                    ((FtaBasicEvent)(ftaSelectedEvent)).ParentEvent.RemoveBasicEvent(((FtaBasicEvent)(ftaSelectedEvent)));
                    ((FtaBasicEvent)(ftaSelectedEvent)).ParentEvent = null;
                }
                // For a middle event, only that event is detached from its parent; nothing below
                // it is visited here.
                if (ftaSelectedEvent is FtaMiddleEvent)
                {
                    ((FtaMiddleEvent)(ftaSelectedEvent)).ParentEvent.RemoveMiddleEvent(((FtaMiddleEvent)(ftaSelectedEvent)));
                    ((FtaMiddleEvent)(ftaSelectedEvent)).ParentEvent = null;
                }
                // The deleted event leaves the selection, so the arrow keys find nothing to move.
                ftaSelectedEvent = null;
                // The deletion is flagged as a change to the tree.
                fta.FtaTopEvent.IsChanged = true;
                // Entries in AllUniqueBasicEvents are kept only while their EventId still occurs
                // under the top event. If two basic events share an id and one is deleted, the
                // entry stays.
                fta.FtaTopEvent.AllUniqueBasicEvents.RemoveAll(item => FtaEvent.GetAllBasicEventsByEventId(fta.FtaTopEvent, item.EventId).Count == 0);
                this.Refresh();
            }
        }
        #endregion


        #region 自动排列菜单按钮_单击
        /// <summary>
        /// 自动排列菜单按钮_单击
        /// </summary>
        public void AutoArrange_Click(object sender, EventArgs e)
        {
            // The top event rearranges the tree starting from itself, and the panel then repaints
            // to show the new layout.
            fta.FtaTopEvent.AutoArrange(fta.FtaTopEvent);
            this.Refresh();
        }
        #endregion


        #region 事件列表菜单按钮_单击
        /// <summary>
        /// 事件列表菜单按钮_单击
        /// </summary>
        public void EventList_Click(object sender, EventArgs e)
        {
            // Unlike BasicEventProbility_Click, this opens without a structure check and is placed
            // relative to this panel: 500 px in from its width and 80 px below its Top.
            FtaBasicEventListForm ftaBasicEventListForm = new FtaBasicEventListForm();
            ftaBasicEventListForm.Left = this.Width - 500;
            ftaBasicEventListForm.Top = this.Top + 80;
            ftaBasicEventListForm.Tag = this;
            ftaBasicEventListForm.Fta = fta;
            ftaBasicEventListForm.ShowDialog();
        }
        #endregion


        #region 导为Rtf文档_单击
        /// <summary>
        /// 导为Rtf文档_单击
        /// </summary>
        public void SaveAsRtf_Click(object sender, EventArgs e)
        {
            // The export form receives the whole Fta and opens modally.
            FtaSaveAsRtfForm ftaSaveAsRtfForm = new FtaSaveAsRtfForm();
            ftaSaveAsRtfForm.Fta = fta;
            ftaSaveAsRtfForm.ShowDialog();
        }
        #endregion


        #endregion
    }
}
