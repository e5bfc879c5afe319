/*
 * Draws a basic event as an 80 px circle whose centre sits 10 px above CenterPoint, with the name
 * inside, an optional id and probability label below, and an elbow connector up to its parent. The
 * two Draw overloads share this geometry; the second subtracts an offset from every coordinate.
 * ContainPoint tests the same circle, and Move only shifts CenterPoint through the base class.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TalroTor
{
    [Serializable]
    class FtaBasicEvent : FtaEvent
    {
        #region fields

        /// <summary>
        /// The connector is drawn only while this is set; it also supplies the parent's CenterPoint
        /// for the elbow's corner.
        /// </summary>
        FtaTmEvent parentEvent;
        /// <summary>
        /// Both degrees start at 0 and are only stored here; nothing in this class computes them.
        /// </summary>
        decimal probilityImportanceDegree = 0.0M;
        decimal criticalImportanceDegree = 0.0M;

        #endregion

        #region properties

        internal FtaTmEvent ParentEvent
        {
            get { return parentEvent; }
            set { parentEvent = value; }
        }

        public decimal ProbilityImportanceDegree
        {
            get { return probilityImportanceDegree; }
            set { probilityImportanceDegree = value; }
        }

        public decimal CriticalImportanceDegree
        {
            get { return criticalImportanceDegree; }
            set { criticalImportanceDegree = value; }
        }
        #endregion

        #region methods
        
        /// <summary>
        /// Uses canvas coordinates as they are. Pens and brushes are built from ftaOptions on every
        /// call, so option changes show at the next redraw.
        /// </summary>
        public override void Draw(Graphics g, FtaOptions ftaOptions)
        {
            //set anti alias
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //draw this
            Rectangle rect = new Rectangle(this.CenterPoint.X - 40, this.CenterPoint.Y - 30, 80, 40);
            // Ellipse box (X-40, Y-50, 80, 80) gives centre (X, Y-10) and radius 40. For
            // CenterPoint (200,300) the circle spans 160..240 across and 250..330 down. Selection
            // changes only the outline colour.
            if (this.IsSelected)
            {
                g.DrawEllipse(new Pen(ftaOptions.SelectedColor,ftaOptions.LineWidth),
                    this.CenterPoint.X - 40, this.CenterPoint.Y - 50, 80, 80);
            }
            else
            {
                g.DrawEllipse(new Pen(ftaOptions.EventColor,ftaOptions.LineWidth),
                    this.CenterPoint.X - 40, this.CenterPoint.Y - 50, 80, 80);

            }
            // LineLimit keeps only whole lines that fit the 80x40 box, so a long name is cut at a
            // line boundary rather than overflowing.
            StringFormat strFormat1 = new StringFormat(StringFormatFlags.LineLimit);
            strFormat1.Alignment = StringAlignment.Center;
            strFormat1.LineAlignment = StringAlignment.Center;


            g.DrawString(this.EventName, ftaOptions.Font,new SolidBrush(ftaOptions.BrushColor), rect, strFormat1);
            // Moves the text box from Y-30..Y+10 to Y+20..Y+60, so the second label centres at
            // Y+40, just under the circle's bottom at Y+30.
            rect.Y = rect.Y + 50;
            // These three branches cover the flag combinations where at least one flag is set.
            // With both off, no second label is drawn.
            if (ftaOptions.ShowEventId && ftaOptions.ShowProbility)
            {
                g.DrawString(this.EventId + "(p=" + this.Probability + ")",
                    ftaOptions.Font,new SolidBrush(ftaOptions.BrushColor), rect, strFormat1);
            }
            if (ftaOptions.ShowEventId && (!ftaOptions.ShowProbility))
            {
                g.DrawString(this.EventId, ftaOptions.Font,new SolidBrush(ftaOptions.BrushColor), rect, strFormat1);
            }
            if ((!ftaOptions.ShowEventId) && ftaOptions.ShowProbility)
            {
                g.DrawString("p=" + this.Probability, ftaOptions.Font,new SolidBrush(ftaOptions.BrushColor), rect, strFormat1);
            }

            //draw line from this to parentEvent
            if (this.ParentEvent != null)
            {
                // The connector has three segments: down from the parent's Y+40 to Y+50, across at
                // that height to this event's X, then down to this circle's top at Y-50.
                g.DrawLine(new Pen(ftaOptions.EventColor,ftaOptions.LineWidth),
                    ParentEvent.CenterPoint.X, ParentEvent.CenterPoint.Y + 40, ParentEvent.CenterPoint.X, ParentEvent.CenterPoint.Y + 50);
                g.DrawLine(new Pen(ftaOptions.EventColor,ftaOptions.LineWidth),
                    ParentEvent.CenterPoint.X, ParentEvent.CenterPoint.Y + 50, this.CenterPoint.X, this.parentEvent.CenterPoint.Y + 50);
                g.DrawLine(new Pen(ftaOptions.EventColor,ftaOptions.LineWidth),
                    this.CenterPoint.X, this.parentEvent.CenterPoint.Y + 50, this.CenterPoint.X, this.CenterPoint.Y - 50);
            }

        }

        /// <summary>
        /// Same layout as the other overload. Every point has (offsetX, offsetY) subtracted, so
        /// world point (offsetX, offsetY) lands at the surface origin.
        /// </summary>
        public override void Draw(Graphics g, int offsetX, int offsetY, FtaOptions ftaOptions)
        {
            //set anti alias
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //draw this
            Rectangle rect = new Rectangle(this.CenterPoint.X - 40-offsetX, this.CenterPoint.Y - 30-offsetY, 80, 40);
            if (this.IsSelected)
            {
                g.DrawEllipse(new Pen(ftaOptions.SelectedColor,ftaOptions.LineWidth),
                    this.CenterPoint.X - 40-offsetX, this.CenterPoint.Y - 50-offsetY, 80, 80);
            }
            else
            {
                g.DrawEllipse(new Pen(ftaOptions.EventColor,ftaOptions.LineWidth),
                    this.CenterPoint.X - 40-offsetX, this.CenterPoint.Y - 50-offsetY, 80, 80);

            }
            StringFormat strFormat1 = new StringFormat(StringFormatFlags.LineLimit);
            strFormat1.Alignment = StringAlignment.Center;
            strFormat1.LineAlignment = StringAlignment.Center;


            g.DrawString(this.EventName, ftaOptions.Font,new SolidBrush(ftaOptions.BrushColor), rect, strFormat1);
            rect.Y = rect.Y + 50;
            if (ftaOptions.ShowEventId && ftaOptions.ShowProbility)
            {
                g.DrawString(this.EventId + "(p=" + this.Probability + ")",
                    ftaOptions.Font,new SolidBrush(ftaOptions.BrushColor), rect, strFormat1);
            }
            if (ftaOptions.ShowEventId && (!ftaOptions.ShowProbility))
            {
                g.DrawString(this.EventId, ftaOptions.Font,new SolidBrush(ftaOptions.BrushColor), rect, strFormat1);
            }
            if ((!ftaOptions.ShowEventId) && ftaOptions.ShowProbility)
            {
                g.DrawString("p=" + this.Probability, ftaOptions.Font,new SolidBrush(ftaOptions.BrushColor), rect, strFormat1);
            }

            //draw line from this to parentEvent
            if (this.ParentEvent != null)
            {
                // The parent's coordinates get the same offset so the connector stays attached to
                // both circles.
                g.DrawLine(new Pen(ftaOptions.EventColor,ftaOptions.LineWidth),
                    ParentEvent.CenterPoint.X-offsetX, ParentEvent.CenterPoint.Y + 40-offsetY, ParentEvent.CenterPoint.X-offsetX, ParentEvent.CenterPoint.Y + 50-offsetY);
                g.DrawLine(new Pen(ftaOptions.EventColor,ftaOptions.LineWidth),
                    ParentEvent.CenterPoint.X-offsetX, ParentEvent.CenterPoint.Y + 50-offsetY, this.CenterPoint.X-offsetX, this.parentEvent.CenterPoint.Y + 50-offsetY);
                g.DrawLine(new Pen(ftaOptions.EventColor,ftaOptions.LineWidth),
                    this.CenterPoint.X-offsetX, this.parentEvent.CenterPoint.Y + 50-offsetY, this.CenterPoint.X-offsetX, this.CenterPoint.Y - 50-offsetY);
            }
        }

        /// <summary>
        /// Adds the offsets to CenterPoint; the Graphics argument is passed through and not used
        /// for drawing.
        /// </summary>
        public override void Move(Graphics g, int offsetX, int offsetY)
        {
            base.Move(g, offsetX, offsetY);
        }

        /// <summary>
        /// Hit area is the drawn circle: a disk of radius 40 centred 10 px above CenterPoint,
        /// boundary included. For example, a click at (X+30, Y+20) is about 42.4 px away and misses.
        /// </summary>
        public override bool ContainPoint(int intX, int intY)
        {
            // The centre (X, Y-10) and radius 40 must match the ellipse in Draw; if the drawn
            // geometry changes, this test must change with it.
            if (Math.Sqrt(Math.Pow(Math.Abs(this.CenterPoint.X - intX), 2) + Math.Pow(Math.Abs(this.CenterPoint.Y - 10 - intY), 2)) <= 40)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        
    }
}
