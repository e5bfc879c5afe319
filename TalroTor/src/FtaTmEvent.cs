/*
 * An event with a logic gate and two ordered child lists, middle events first and then basic
 * events; it is the base class for top and middle events. Drawing, moving and layout all walk the
 * tree through these lists. Draw renders this event and then recurses into every child with the
 * same offset. Move shifts the whole subtree, and AutoArrange recomputes every centre point from
 * the leaves upward. GetMiddleEvents and GetBasicEvents return the live lists, so changes a caller
 * makes to them change the tree itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace TalroTor
{
    /// <summary>
    /// 带逻辑门和子事件的事件类，顶事件和中间事件的基类。
    /// 图形：事件框 (X-50, Y-50, 100, 40)，框下是逻辑门 (X-15..X+15, Y..Y+40)，
    /// 子事件的连线从 Y+40 开始，在 Y+50 处横向连到各子事件。
    /// </summary>
    [Serializable]
    class FtaTmEvent : FtaEvent
    {
        #region fields

        /// <summary>
        /// Draw reads the gate's FtaLogicGateType to choose the shape; any type other than OrGate
        /// is drawn as an AND gate.
        /// </summary>
        private FtaLogicGate gate = new FtaLogicGate();
        /// <summary>
        /// List order sets drawing order and the order of GetChildEvents. Layout re-sorts the
        /// children by X, so list order does not decide their positions.
        /// </summary>
        private List<FtaMiddleEvent> middleEvents = new List<FtaMiddleEvent>();
        private List<FtaBasicEvent> basicEvents = new List<FtaBasicEvent>();

        #endregion

        #region properties

        internal FtaLogicGate Gate
        {
            get { return gate; }
            set { gate = value; }
        }

        #endregion

        #region methods

        public List<FtaMiddleEvent> GetMiddleEvents()
        {
            return middleEvents;
        }

        public List<FtaBasicEvent> GetBasicEvents()
        {
            return basicEvents;
        }

        public void AddMiddleEvent(FtaMiddleEvent ftaMiddleEvent)
        {
            middleEvents.Add(ftaMiddleEvent);
        }

        public void RemoveMiddleEvent(FtaMiddleEvent ftaMiddleEvent)
        {
            // List.Remove drops only the first matching entry and does nothing when the event is
            // absent.
            middleEvents.Remove(ftaMiddleEvent);
        }

        public void AddBasicEvent(FtaBasicEvent ftaBasicEvent)
        {
            basicEvents.Add(ftaBasicEvent);
        }

        /// <summary>
        /// 只移除这一个实例：重复的基本事件与其它位置的事件共用编号。
        /// </summary>
        public void RemoveBasicEvent(FtaBasicEvent ftaBasicEvent)
        {
            basicEvents.Remove(ftaBasicEvent);
        }

        /// <summary>
        /// 直接子事件中最大的中心点X坐标；没有子事件时为本事件X坐标减160，使新子事件落在本事件正下方。
        /// </summary>
        public int GetChildEventMaxCenterPointX()
        {
            // Only direct children are compared: with children at X 300 and 460 the result is 460,
            // whatever the grandchildren's positions.
            int intMaxX = this.CenterPoint.X - 160;
            foreach (FtaEvent child in GetChildEvents(this))
            {
                if (child.CenterPoint.X > intMaxX)
                {
                    intMaxX = child.CenterPoint.X;
                }
            }
            return intMaxX;
        }

        /// <summary>
        /// 自动排列整棵树：叶子事件按列相隔160像素，每层比上一层低120像素，父事件居于子事件之上，
        /// 整棵树从 (50, 60) 开始。同一父事件的子事件保持原来从左到右的次序。
        /// </summary>
        public void AutoArrange(FtaTmEvent ftaTmEvent)
        {
            // The leaf column counter is passed by reference, so each leaf anywhere in the tree
            // takes the next free column.
            int intNextLeafX = 50;
            ArrangeSubtree(ftaTmEvent, 60, ref intNextLeafX);
            this.IsChanged = true;
        }

        /// <summary>
        /// Example: the root has middle event M, with leaves A and B, to the left of basic event C.
        /// A lands at (50, 300) and B at (210, 300), which puts M at (130, 180). C then lands at
        /// (370, 180), and the root at (210, 60).
        /// </summary>
        private static void ArrangeSubtree(FtaEvent ftaEvent, int intY, ref int intNextLeafX)
        {
            // OrderBy is stable, so children with equal X keep list order, with middle events
            // before basic events.
            List<FtaEvent> children = GetChildEvents(ftaEvent).OrderBy(item => item.CenterPoint.X).ToList();
            if (children.Count == 0)
            {
                // A middle event with no children is placed as a leaf, the same way as a basic
                // event.
                ftaEvent.CenterPoint = new Point(intNextLeafX, intY);
                intNextLeafX += 160;
                return;
            }
            foreach (FtaEvent child in children)
            {
                // Children are placed before their parent because the parent is centred on the
                // first and last child after they move.
                ArrangeSubtree(child, intY + 120, ref intNextLeafX);
            }
            ftaEvent.CenterPoint = new Point((children[0].CenterPoint.X + children[children.Count - 1].CenterPoint.X) / 2, intY);
        }

        private static List<FtaEvent> GetChildEvents(FtaEvent ftaEvent)
        {
            List<FtaEvent> children = new List<FtaEvent>();
            // Events without a gate have no children, so the recursion stops at them.
            if (ftaEvent is FtaTmEvent)
            {
                children.AddRange(((FtaTmEvent)ftaEvent).middleEvents);
                children.AddRange(((FtaTmEvent)ftaEvent).basicEvents);
            }
            return children;
        }

        public override void Draw(Graphics g, FtaOptions ftaOptions)
        {
            Draw(g, 0, 0, ftaOptions);
        }

        /// <summary>
        /// 画本事件（事件框、名称、逻辑门、编号/概率）、中间事件到父事件的连线，再画所有子事件。
        /// 所有坐标减去偏移量。
        /// </summary>
        public override void Draw(Graphics g, int offsetX, int offsetY, FtaOptions ftaOptions)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int x = this.CenterPoint.X - offsetX;
            int y = this.CenterPoint.Y - offsetY;
            // The selection colour applies only to this event's box and gate; the connector line
            // to the parent always uses EventColor.
            Pen pen = new Pen(this.IsSelected ? ftaOptions.SelectedColor : ftaOptions.EventColor, ftaOptions.LineWidth);
            Brush brush = new SolidBrush(ftaOptions.BrushColor);

            //事件框和名称
            Rectangle rect = new Rectangle(x - 50, y - 50, 100, 40);
            g.DrawRectangle(pen, rect);
            // LineLimit shows only whole lines, so a long name that wraps past the 40-pixel box
            // height loses its last lines.
            StringFormat strFormat1 = new StringFormat(StringFormatFlags.LineLimit);
            strFormat1.Alignment = StringAlignment.Center;
            strFormat1.LineAlignment = StringAlignment.Center;
            g.DrawString(this.EventName, ftaOptions.Font, brush, rect, strFormat1);

            //逻辑门：与门底边平直、顶部为半圆；或门顶部尖、底边内凹
            g.DrawLine(pen, x, y - 10, x, y);
            GraphicsPath gatePath = new GraphicsPath();
            if (this.gate.FtaLogicGateType == FtaLogicGateType.OrGate)
            {
                // The OR shape uses two curves from the bottom corners up to the apex at (x, y),
                // then an inward-curving bottom edge back to the start.
                gatePath.AddBezier(x - 15, y + 40, x - 15, y + 20, x - 8, y + 8, x, y);
                gatePath.AddBezier(x, y, x + 8, y + 8, x + 15, y + 20, x + 15, y + 40);
                gatePath.AddBezier(x + 15, y + 40, x + 5, y + 30, x - 5, y + 30, x - 15, y + 40);
            }
            else
            {
                gatePath.AddLine(x - 15, y + 40, x - 15, y + 15);
                // The arc's 30 by 30 box starts at 180 degrees and sweeps 180 degrees clockwise
                // over the top. It joins the straight sides at y + 15, and its highest point is at
                // y.
                gatePath.AddArc(x - 15, y, 30, 30, 180, 180);
                gatePath.AddLine(x + 15, y + 15, x + 15, y + 40);
            }
            gatePath.CloseFigure();
            g.DrawPath(pen, gatePath);

            //编号和概率，画在逻辑门右侧
            string strLabel = "";
            // When neither flag is set, strLabel stays empty and an empty string is drawn.
            if (ftaOptions.ShowEventId && ftaOptions.ShowProbility)
            {
                strLabel = this.EventId + "(p=" + this.Probability + ")";
            }
            if (ftaOptions.ShowEventId && (!ftaOptions.ShowProbility))
            {
                strLabel = this.EventId;
            }
            if ((!ftaOptions.ShowEventId) && ftaOptions.ShowProbility)
            {
                strLabel = "p=" + this.Probability;
            }
            StringFormat strFormat2 = new StringFormat(StringFormatFlags.LineLimit);
            strFormat2.LineAlignment = StringAlignment.Center;
            g.DrawString(strLabel, ftaOptions.Font, brush, new Rectangle(x + 18, y, 100, 40), strFormat2);

            //中间事件到父事件的连线
            FtaTmEvent parentEvent = this is FtaMiddleEvent ? ((FtaMiddleEvent)this).ParentEvent : null;
            if (parentEvent != null)
            {
                Pen linePen = new Pen(ftaOptions.EventColor, ftaOptions.LineWidth);
                int px = parentEvent.CenterPoint.X - offsetX;
                int py = parentEvent.CenterPoint.Y - offsetY;
                // The path runs down from the bottom of the parent's gate to py + 50, across to
                // this event's x, then down to the top of this box at y - 50.
                g.DrawLine(linePen, px, py + 40, px, py + 50);
                g.DrawLine(linePen, px, py + 50, x, py + 50);
                g.DrawLine(linePen, x, py + 50, x, y - 50);
            }

            //子事件
            foreach (FtaMiddleEvent middleObj in middleEvents)
            {
                middleObj.Draw(g, offsetX, offsetY, ftaOptions);
            }
            foreach (FtaBasicEvent basicObj in basicEvents)
            {
                basicObj.Draw(g, offsetX, offsetY, ftaOptions);
            }
        }

        /// <summary>
        /// 连同整棵子树一起移动。
        /// </summary>
        public override void Move(Graphics g, int offsetX, int offsetY)
        {
            // Each direct child's own Move is called, and gate events recurse further, so the
            // entire subtree shifts by the same offset.
            base.Move(g, offsetX, offsetY);
            foreach (FtaEvent child in GetChildEvents(this))
            {
                child.Move(g, offsetX, offsetY);
            }
        }

        /// <summary>
        /// 检测区域为事件框和逻辑门所占的矩形 (X-50..X+50, Y-50..Y+40)。
        /// </summary>
        public override bool ContainPoint(int intX, int intY)
        {
            // For a centre at (200, 100), hits run from x 150 to 250 and y 50 to 140. The label to
            // the right of the gate is outside this area.
            return Math.Abs(intX - this.CenterPoint.X) <= 50
                && intY >= this.CenterPoint.Y - 50 && intY <= this.CenterPoint.Y + 40;
        }

        #endregion
    }
}
