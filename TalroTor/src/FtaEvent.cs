/*
 * Base type for diagram events, holding identity, label text, position, probability and selection
 * state. Draw is a no-op and ContainPoint always returns true until a subclass overrides them.
 * Static helpers walk the tree recursively through FtaTmEvent.GetMiddleEvents and GetBasicEvents
 * to list or find events. They also measure the tree's extent from centre points, and that extent
 * sizes a bitmap exported through a save dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Diagnostics;
using System.Windows.Forms;

namespace TalroTor
{
    [Serializable]
    class FtaEvent
    {
        #region fields

        /// <summary>
        /// Gives each instance its own identity. EventId may repeat, which is why the id lookups
        /// below return lists.
        /// </summary>
        private Guid eventGuid = Guid.NewGuid(); //used to identify every single event
        private string eventId;
        private string eventName;
        private Point centerPoint;
        private decimal probability = 0.0M;
        private bool isChanged = false;
        private bool isSelected = false;
        private uint zIndex = 0;

        private string controlStandard;
        private string controlMeasure;

        #endregion

        #region properties

        public Guid EventGuid
        {
            get { return eventGuid; }
            set { eventGuid = value; }
        }
        public string EventId
        {
            get { return eventId; }
            set { eventId = value; }
        }
        public string EventName
        {
            get { return eventName; }
            set { eventName = value; }
        }
        public Point CenterPoint
        {
            get { return centerPoint; }
            set { centerPoint = value; }
        }
        public decimal Probability
        {
            get { return probability; }
            set { probability = value; }
        }
        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        public uint ZIndex
        {
            get { return zIndex; }
            set { zIndex = value; }
        }

        public string ControlStandard
        {
            get { return controlStandard; }
            set { controlStandard = value; }
        }

        public string ControlMeasure
        {
            get { return controlMeasure; }
            set { controlMeasure = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Empty on purpose in the base: an event of this exact type draws nothing, and each
        /// visible kind supplies its own drawing.
        /// </summary>
        public virtual void Draw(Graphics g, FtaOptions ftaOptions)
        {

        }

        public virtual void Draw(Graphics g, int offsetX, int offsetY, FtaOptions ftaOptions)
        {

        }

        /// <summary>
        /// Changes the backing field in place. Point is a struct, so setting X through the
        /// CenterPoint property would change only a copy. Example: (100,50) moved by (10,-5)
        /// becomes (110,45).
        /// </summary>
        public virtual void Move(Graphics g, int offsetX, int offsetY)
        {
            this.centerPoint.X = this.centerPoint.X + offsetX;
            this.centerPoint.Y = this.centerPoint.Y + offsetY;
        }

        /// <summary>
        /// A plain event reports a hit for any point, so subclasses must narrow this to their
        /// shape.
        /// </summary>
        public virtual bool ContainPoint(int X, int Y)
        {
            return true;
        }

        /// <summary>
        /// The list comes back in pre-order: the event itself, then each middle event's whole
        /// subtree, then the direct basic events. A basic event passed in yields a one-item list.
        /// </summary>
        public static List<FtaEvent> GetSelfAndOffSpringFtaEvents(FtaEvent ftaEvent)
        {
            List<FtaEvent> ftaEvents = new List<FtaEvent>();
            ftaEvents.Add(ftaEvent);
            if (ftaEvent is FtaTmEvent)
            {
                foreach (FtaMiddleEvent me in ((FtaTmEvent)ftaEvent).GetMiddleEvents())
                {
                    ftaEvents.AddRange(GetSelfAndOffSpringFtaEvents(me));
                }
                foreach (FtaBasicEvent be in ((FtaTmEvent)ftaEvent).GetBasicEvents())
                {
                    ftaEvents.Add(be);
                }
            }
            return ftaEvents;
        }

        /// <summary>
        /// A basic root is checked first, then every middle subtree recursively, then the direct
        /// basic children. All id matches are returned, and an empty list means none.
        /// </summary>
        public static List<FtaBasicEvent> GetAllBasicEventsByEventId(FtaEvent ftaEvent, string strEventId)
        {
            List<FtaBasicEvent> basicEvents = new List<FtaBasicEvent>();
            if ((ftaEvent is FtaBasicEvent) && (ftaEvent.eventId == strEventId))
            {
                basicEvents.Add((FtaBasicEvent)ftaEvent);
            }
            if (ftaEvent is FtaTmEvent)
            {
                foreach (FtaMiddleEvent me in ((FtaTmEvent)ftaEvent).GetMiddleEvents())
                {
                    basicEvents.AddRange(GetAllBasicEventsByEventId(me, strEventId));
                }
                foreach (FtaBasicEvent be in ((FtaTmEvent)ftaEvent).GetBasicEvents())
                {
                    if (be.eventId == strEventId)
                    {
                        basicEvents.Add(be);
                    }
                }
            }
            return basicEvents;
        }

        /// <summary>
        /// The root itself is included when it is a middle event with the id, and every middle
        /// subtree is searched.
        /// </summary>
        public static List<FtaMiddleEvent> GetAllMiddleEventsByEventId(FtaTmEvent ftaTmEvent, string strEventId)
        {
            List<FtaMiddleEvent> middleEvents = new List<FtaMiddleEvent>();
            if ((ftaTmEvent is FtaMiddleEvent) && (ftaTmEvent.eventId == strEventId))
            {
                middleEvents.Add((FtaMiddleEvent)ftaTmEvent);
            }
            foreach (FtaMiddleEvent me in ftaTmEvent.GetMiddleEvents())
            {
                middleEvents.AddRange(GetAllMiddleEventsByEventId(me, strEventId));
            }
            return middleEvents;
        }

        /// <summary>
        /// Measures centre points only, not the drawn shapes. The extreme starting values are
        /// replaced by the first event. A lone event gives width 0 and height 0 at its own centre.
        /// </summary>
        public static Rectangle GetFtaEventSize(FtaEvent ftaEvent)
        {
            int intMaxX, intMaxY, intMinX, intMinY;
            List<FtaEvent> ftaEvents;
            intMaxX = -100000000;
            intMinX = 1000000000;
            intMaxY = -100000000;
            intMinY = 100000000;
            ftaEvents = FtaEvent.GetSelfAndOffSpringFtaEvents(ftaEvent);
            foreach (FtaEvent fe in ftaEvents)
            {
                if (fe.CenterPoint.X < intMinX)
                {
                    intMinX = fe.CenterPoint.X;
                }
                if (fe.CenterPoint.X > intMaxX)
                {
                    intMaxX = fe.CenterPoint.X;
                }
                if (fe.CenterPoint.Y < intMinY)
                {
                    intMinY = fe.CenterPoint.Y;
                }
                if (fe.CenterPoint.Y > intMaxY)
                {
                    intMaxY = fe.CenterPoint.Y;
                }
            }
            return new Rectangle(intMinX, intMinY, intMaxX - intMinX, intMaxY - intMinY);
        }

        public static void SaveFtaEventAsBmp(FtaTopEvent ftaTopEvent, FtaOptions ftaOptions)
        {
            Rectangle rect;

            //get max and min x, y
            rect = FtaEvent.GetFtaEventSize(ftaTopEvent);

            //draw ftaEvents
            if (ftaTopEvent != null)
            {
                // The padding fits the shapes around the centres. With bounds (200,100,300,200),
                // the bitmap is 400x350 and drawing offsets are (150,40), so centres lie in
                // 50..350 across and 60..260 down. That leaves room for radius-40 circles, circle
                // tops at -50 and labels down to +60.
                Bitmap bmp = new Bitmap(rect.Width + 100, rect.Height + 150);
                Graphics g = Graphics.FromImage(bmp);
                // A new bitmap is transparent, and JPEG keeps no transparency, so the canvas
                // colour is painted first.
                g.Clear(ftaOptions.CanvasColor);
                ftaTopEvent.Draw(
                    g,
                    rect.X - 50,
                    rect.Y - 60,
                    ftaOptions);
                // Drawing is finished here. The bitmap itself lives on until the finally block,
                // after saving.
                g.Dispose();

                //save as bmp
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "存为图片";
                // The filter only offers .jpg, and the bitmap is written as JPEG whatever name the
                // user types.
                sfd.Filter = "存为图片(*.jpg)|*.jpg";
                sfd.ValidateNames = true;
                sfd.CheckPathExists = true;
                // Any exception from the dialog, the save or the launch is shown as one generic
                // message. The finally block then frees the dialog and bitmap on every path,
                // including cancel.
                try
                {
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        bmp.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        MessageBox.Show("保存成功！", "存为图片");
                        // After a save, a process whose FileName is the new image path is handed
                        // to FtaTools.StartProcess.
                        ProcessStartInfo psi = new ProcessStartInfo();
                        psi.FileName = sfd.FileName;
                        Process p = new Process();
                        p.StartInfo = psi;
                        FtaTools.StartProcess(p);
                    }
                }
                catch
                {
                    MessageBox.Show("存为图片出现错误", "存为图片");
                }
                finally
                {
                    sfd.Dispose();
                    bmp.Dispose();
                }
            }
        }
        #endregion


    }
}
