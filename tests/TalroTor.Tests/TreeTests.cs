using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using TalroTor;
using Xunit;

// Windows Forms under Mono is not safe to drive from several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalroTor.Tests
{
    /// <summary>
    /// The event tree: drawing, selection, dragging, re-parenting, arrow keys, auto-arrange, save and reopen.
    /// Tree: OR top T1 over the AND event M1 (X1, X2) and the OR event M2 (X2 again, X3).
    /// </summary>
    public class TreeTests
    {
        internal static Fta BuildTree()
        {
            Fta fta = new Fta();
            FtaTopEvent top = fta.FtaTopEvent;
            top.EventId = "T1";
            top.EventName = "顶事件";
            top.Gate.FtaLogicGateType = FtaLogicGateType.OrGate;
            top.CenterPoint = new Point(400, 60);
            FtaMiddleEvent m1 = AddMiddle(top, "M1", FtaLogicGateType.AndGate, 300, 180);
            FtaMiddleEvent m2 = AddMiddle(top, "M2", FtaLogicGateType.OrGate, 500, 180);
            AddBasic(m1, "X1", "X1", 0.1m, 220, 300);
            AddBasic(m1, "X2", "X2", 0.2m, 380, 300);
            AddBasic(m2, "X2", "X2", 0.2m, 500, 300);
            AddBasic(m2, "X3", "X3", 0.3m, 660, 300);
            top.CreateAllUniqueBasicEvents(top);
            top.CreateAllUniqueMiddleEvents(top);
            return fta;
        }

        internal static FtaMiddleEvent AddMiddle(FtaTmEvent parent, string id, FtaLogicGateType gate, int x, int y)
        {
            FtaMiddleEvent middle = new FtaMiddleEvent { EventId = id, EventName = id, CenterPoint = new Point(x, y), ParentEvent = parent };
            middle.Gate.FtaLogicGateType = gate;
            parent.AddMiddleEvent(middle);
            return middle;
        }

        internal static FtaBasicEvent AddBasic(FtaTmEvent parent, string id, string name, decimal probability, int x, int y)
        {
            FtaBasicEvent basicEvent = new FtaBasicEvent { EventId = id, EventName = name, Probability = probability, CenterPoint = new Point(x, y), ParentEvent = parent };
            parent.AddBasicEvent(basicEvent);
            return basicEvent;
        }

        static FtaPanelCanvas Canvas(Fta fta)
        {
            FtaPanelCanvas canvas = new FtaPanelCanvas { Width = 3000, Height = 3000, Fta = fta };
            canvas.FtaContextMenuStrip = new ContextMenuStrip();
            canvas.CreateContextMenu();
            return canvas;
        }

        static void Drag(FtaPanelCanvas canvas, Point from, Point to)
        {
            canvas.ftaPanelCanvas_MouseDown(canvas, new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            canvas.ftaPanelCanvas_MouseUp(canvas, new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        static FtaMiddleEvent Middle(Fta fta, int i) { return fta.FtaTopEvent.GetMiddleEvents()[i]; }

        /// <summary>
        /// Answers every message box with its OK button as soon as it shows, until stopped.
        /// </summary>
        static Timer AnswerMessageBoxes()
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.AcceptButton != null).ToList())
                {
                    box.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// An object that is no part of a tree; it notes when a file has built it.
        /// </summary>
        [System.Serializable]
        public class ForeignObject
        {
            internal static bool Built;
            [OnDeserialized]
            void OnBuilt(StreamingContext context) { Built = true; }
        }

        [Fact]
        public void DrawShowsEveryEventAndTheSelectionOutline()
        {
            Fta fta = BuildTree();
            Middle(fta, 0).IsSelected = true;
            Bitmap bmp = new Bitmap(800, 400);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);
            fta.FtaTopEvent.Draw(g, fta.FtaOptions);
            // M1's box edge in the selected colour, M2's in the event colour, the repeated X2 under M2 drawn too.
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(250, 150).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(450, 150).ToArgb());
            Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(500, 250).ToArgb());
        }

        [Fact]
        public void ClickSelectsOnlyTheEventUnderTheMouse()
        {
            Fta fta = BuildTree();
            FtaPanelCanvas canvas = Canvas(fta);
            canvas.ftaPanelCanvas_MouseDown(canvas, new MouseEventArgs(MouseButtons.Left, 1, 300, 150, 0));
            Assert.Same(Middle(fta, 0), canvas.FtaSelectedEvent);
            Assert.Single(FtaEvent.GetSelfAndOffSpringFtaEvents(fta.FtaTopEvent), e => e.IsSelected);
            canvas.ftaPanelCanvas_MouseDown(canvas, new MouseEventArgs(MouseButtons.Left, 1, 20, 500, 0));
            Assert.Null(canvas.FtaSelectedEvent);
            // A basic event's circle reaches 50 px above its centre; a click there hits it.
            FtaBasicEvent x1 = Middle(fta, 0).GetBasicEvents()[0];
            canvas.ftaPanelCanvas_MouseDown(canvas, new MouseEventArgs(MouseButtons.Left, 1, 220, 255, 0));
            Assert.Same(x1, canvas.FtaSelectedEvent);
            Assert.Same(x1, FtaTopEvent.SetEventSelectedByPoint(fta.FtaTopEvent, 220, 255));
        }

        [Fact]
        public void DragMovesTheSubtreeAndKeepsTheRules()
        {
            Fta fta = BuildTree();
            FtaPanelCanvas canvas = Canvas(fta);
            FtaMiddleEvent m2 = Middle(fta, 1);
            Drag(canvas, new Point(500, 150), new Point(560, 170));
            Assert.Equal(new Point(560, 200), m2.CenterPoint);
            Assert.Equal(new Point(720, 320), m2.GetBasicEvents()[1].CenterPoint);
            Assert.True(fta.FtaTopEvent.IsChanged);
            // Dragged up and left past the rules: stays 120 below its parent, subtree box at X >= 50.
            Drag(canvas, new Point(560, 170), new Point(0, 0));
            Assert.Equal(180, m2.CenterPoint.Y);
            Assert.Equal(50, FtaEvent.GetFtaEventSize(m2).X);
        }

        [Fact]
        public void DropOnAnotherEventReparents()
        {
            Fta fta = BuildTree();
            FtaPanelCanvas canvas = Canvas(fta);
            FtaMiddleEvent m1 = Middle(fta, 0), m2 = Middle(fta, 1);
            FtaBasicEvent x1 = m1.GetBasicEvents()[0];
            Drag(canvas, x1.CenterPoint, m2.CenterPoint);
            Assert.DoesNotContain(x1, m1.GetBasicEvents());
            Assert.Contains(x1, m2.GetBasicEvents());
            Assert.Same(m2, x1.ParentEvent);
            Assert.Equal(new Point(660 + 160, 300), x1.CenterPoint);
            // The other X2 under M1 stays where it is: only the dropped instance moves.
            Assert.Equal(2, m2.GetBasicEvents().Count(e => e.EventId != "X1"));
            Assert.Single(m1.GetBasicEvents());
            // A middle event dropped on the other middle event takes its subtree along.
            Drag(canvas, new Point(300, 150), m2.CenterPoint);
            Assert.Same(m2, m1.ParentEvent);
            Assert.Equal(new Point(820 + 160, 300), m1.CenterPoint);
            Assert.Equal(420, m1.GetBasicEvents()[0].CenterPoint.Y);
            // A middle event dropped on its own descendant stays where it was.
            Drag(canvas, new Point(500, 150), m1.CenterPoint);
            Assert.Same(fta.FtaTopEvent, m2.ParentEvent);
            Assert.Contains(m2, fta.FtaTopEvent.GetMiddleEvents());
            Assert.Same(m2, m1.ParentEvent);
        }

        [Fact]
        public void DeleteTakesTheEventOutOfTheTreeAndTheAnalyses()
        {
            Fta fta = BuildTree();
            FtaPanelCanvas canvas = Canvas(fta);
            FtaMiddleEvent m1 = Middle(fta, 0), m2 = Middle(fta, 1);
            // The confirmation box is answered OK as soon as it shows.
            Timer timer = AnswerMessageBoxes();
            // One of the two X2 goes: X2 still stands under M2. Then M1 with X1 under it goes.
            canvas.ftaPanelCanvas_MouseDown(canvas, new MouseEventArgs(MouseButtons.Left, 1, 380, 300, 0));
            canvas.DeleteEvent_Click(null, System.EventArgs.Empty);
            canvas.ftaPanelCanvas_MouseDown(canvas, new MouseEventArgs(MouseButtons.Left, 1, 300, 150, 0));
            canvas.DeleteEvent_Click(null, System.EventArgs.Empty);
            timer.Stop();
            // The deleted event is no longer selected, so an arrow key moves nothing; the tree is changed.
            canvas.ftaPanelCanvas_ProcessCmdKey(Keys.Left);
            Assert.Null(canvas.FtaSelectedEvent);
            Assert.True(fta.FtaTopEvent.IsChanged);
            Assert.DoesNotContain(m1, fta.FtaTopEvent.GetMiddleEvents());
            Assert.Equal(new[] { "X2(0.2)", "X3(0.3)" }, fta.FtaTopEvent.AllUniqueBasicEvents.Select(e => e.EventId + "(" + e.Probability + ")").ToArray());
            Assert.Equal(2, m2.GetBasicEvents().Count);
        }

        [Fact]
        public void SimpleEventsCompareByTheirNumberAndEqualNumbersGiveZero()
        {
            System.IComparable e12 = new FtaSimpleEvent("E12", "甲");
            Assert.Equal(0, e12.CompareTo(e12));
            Assert.Equal(0, e12.CompareTo(new FtaSimpleEvent("X12", "乙")));
            Assert.Equal(-1, e12.CompareTo(new FtaSimpleEvent("E3", "丙")));
        }

        [Fact]
        public void ArrowKeysNudgeTheSelectedEvent()
        {
            Fta fta = BuildTree();
            FtaPanelCanvas canvas = Canvas(fta);
            FtaBasicEvent x3 = Middle(fta, 1).GetBasicEvents()[1];
            canvas.ftaPanelCanvas_MouseDown(canvas, new MouseEventArgs(MouseButtons.Left, 1, 660, 300, 0));
            canvas.ftaPanelCanvas_ProcessCmdKey(Keys.Right);
            canvas.ftaPanelCanvas_ProcessCmdKey(Keys.Down);
            Assert.Equal(new Point(661, 301), x3.CenterPoint);
        }

        [Fact]
        public void AutoArrangeGivesATidyTree()
        {
            Fta fta = BuildTree();
            FtaTopEvent top = fta.FtaTopEvent;
            top.GetMiddleEvents()[0].CenterPoint = new Point(900, 700);
            top.AutoArrange(top);
            List<FtaEvent> events = FtaEvent.GetSelfAndOffSpringFtaEvents(top);
            Rectangle box = FtaEvent.GetFtaEventSize(top);
            Assert.Equal(new Point(50, 60), box.Location);
            Assert.Equal(events.Count, events.Select(e => e.CenterPoint).Distinct().Count());
            foreach (FtaTmEvent parent in events.OfType<FtaTmEvent>())
            {
                List<FtaEvent> children = parent.GetMiddleEvents().Cast<FtaEvent>().Concat(parent.GetBasicEvents()).ToList();
                Assert.All(children, c => Assert.True(c.CenterPoint.Y - parent.CenterPoint.Y >= 120));
                Assert.Equal((children.Min(c => c.CenterPoint.X) + children.Max(c => c.CenterPoint.X)) / 2, parent.CenterPoint.X);
            }
            // Leaves in one row stand at least 160 px apart; M1 moved right now stands right of M2.
            List<int> leafX = events.OfType<FtaBasicEvent>().Select(e => e.CenterPoint.X).OrderBy(x => x).ToList();
            Assert.All(leafX.Skip(1).Zip(leafX, (b, a) => b - a), d => Assert.True(d >= 160));
            Assert.True(top.GetMiddleEvents()[0].CenterPoint.X > top.GetMiddleEvents()[1].CenterPoint.X);
        }

        [Fact]
        public void StartWithTreeFilesOpensEachInItsTab()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "a.ffta"), b = Path.Combine(dir, "b.ffta"), foreign = Path.Combine(dir, "c.ffta");
            foreach (string file in new[] { a, b })
            {
                Fta fta = BuildTree();
                fta.FtaOptions.ShowProbility = false;
                using (FileStream stream = File.Create(file)) { new BinaryFormatter().Serialize(stream, fta); }
            }
            using (FileStream stream = File.Create(foreign)) { new BinaryFormatter().Serialize(stream, new ForeignObject()); }
            ForeignObject.Built = false;
            // A missing file and a file that holds no tree each show a message and are skipped.
            FtaMainForm form = new FtaMainForm(new[] { a, Path.Combine(dir, "missing.ffta"), foreign, b });
            Timer timer = AnswerMessageBoxes();
            typeof(FtaMainForm).GetMethod("FtaMainForm_Load", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { form, System.EventArgs.Empty });
            timer.Stop();
            Assert.False(ForeignObject.Built);
            Crownwood.Magic.Controls.TabControl tabs = (Crownwood.Magic.Controls.TabControl)form.Controls.Find("tabControlMain", false)[0];
            Assert.Equal(3, tabs.TabPages.Count);
            Assert.Equal("b.ffta", tabs.SelectedTab.Title);
            FtaPanelCanvas canvas = (FtaPanelCanvas)tabs.TabPages[1].Controls.Find("ftaPanelCanvas", false)[0];
            Assert.Equal(a, canvas.FtaFileFullName);
            Assert.False(canvas.Fta.FtaOptions.ShowProbility);
            Assert.Equal(new Point(500, 300), canvas.Fta.FtaTopEvent.GetMiddleEvents()[1].GetBasicEvents()[0].CenterPoint);
            Assert.Equal(3, canvas.Fta.FtaTopEvent.AllUniqueBasicEvents.Count);
            form.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
