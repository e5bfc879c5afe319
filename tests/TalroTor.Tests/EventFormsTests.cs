/*
 * Tests the event dialogs by filling their text boxes and radio buttons and pressing OK, as a user
 * would. Each test starts from a canvas whose tree holds only T1, or from a new canvas for the
 * top-event form; the dialogs are opened with Show and find that canvas through Tag. Children are
 * added one dialog at a time through AddChild, so ids, positions and the unique lists come from
 * the form itself. BadInputIsRefused instead calls the private CheckInput through reflection.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TalroTor;
using Xunit;

namespace TalroTor.Tests
{
    public class EventFormsTests
    {
        internal static T Get<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too; with no control of that name, [0] throws
            // IndexOutOfRangeException, and a control of another type fails the cast.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// 新建一棵只有顶上事件 T1 的树，顶上事件位于 (400, 60)，与门。
        /// </summary>
        private static FtaPanelCanvas NewCanvas()
        {
            Fta fta = new Fta();
            fta.FtaTopEvent.EventId = "T1";
            fta.FtaTopEvent.EventName = "火灾";
            fta.FtaTopEvent.CenterPoint = new Point(400, 60);
            FtaPanelCanvas canvas = new FtaPanelCanvas();
            canvas.Fta = fta;
            return canvas;
        }

        private static FtaMiddleBasicEventForm Open(FtaPanelCanvas canvas, FtaEvent ftaEvent, FtaEventOperationType type)
        {
            FtaMiddleBasicEventForm form = new FtaMiddleBasicEventForm();
            form.Tag = canvas;
            form.FtaSelectedEvent = ftaEvent;
            form.FtaEventOperationType = type;
            // Shown non-modal, so the call returns at once and the caller drives the form's
            // controls.
            form.Show();
            return form;
        }

        /// <summary>
        /// 经窗体添加子事件；id 为 null 时用窗体给出的建议编号。
        /// </summary>
        private static void AddChild(FtaPanelCanvas canvas, FtaTmEvent parent, bool isBasic, string id, string name, string probability)
        {
            FtaMiddleBasicEventForm form = Open(canvas, parent, FtaEventOperationType.AddChildEvent);
            Get<RadioButton>(form, isBasic ? "radioButtonBasicEvent" : "radioButtonMiddleEvent").Checked = true;
            if (id != null) { Get<TextBox>(form, "textBoxEventId").Text = id; }
            Get<TextBox>(form, "textBoxEventName").Text = name;
            Get<TextBox>(form, "textBoxProbability").Text = probability;
            Get<Button>(form, "buttonOK").PerformClick();
            // A closed non-modal form is disposed; if OK refuses the input, the form stays open
            // and this assertion fails.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void CreateTopEventBuildsANewTree()
        {
            FtaTopEventForm form = new FtaTopEventForm();
            form.FtaEventOperationType = FtaEventOperationType.CreateTopEvent;
            // Tag is a canvas without a tree; the new tree is read back from form.Fta.
            form.Tag = new FtaPanelCanvas();
            form.Show();
            Assert.Equal("T1", Get<TextBox>(form, "textBoxEventId").Text);
            Get<TextBox>(form, "textBoxEventName").Text = "火灾";
            Get<RadioButton>(form, "radioButtonOrGate").Checked = true;
            Get<TextBox>(form, "textBoxContingencyPlan").Text = "疏散";
            Get<Button>(form, "buttonOK").PerformClick();

            FtaTopEvent top = form.Fta.FtaTopEvent;
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("火灾", top.EventName);
            Assert.Equal(FtaLogicGateType.OrGate, top.Gate.FtaLogicGateType);
            Assert.Equal("疏散", top.ContingencyPlan);
            // Only lower bounds are checked for the new top event's position.
            Assert.True(top.CenterPoint.X >= 50 && top.CenterPoint.Y >= 60);
        }

        [Fact]
        public void AddedChildrenJoinTheTreeBelowAndRightOfSiblings()
        {
            FtaPanelCanvas canvas = NewCanvas();
            FtaTopEvent top = canvas.Fta.FtaTopEvent;
            // A middle event needs no probability, so an empty one is accepted; the proposed ids
            // come out as M1 and then X1.
            AddChild(canvas, top, false, null, "泄漏", "");
            AddChild(canvas, top, true, null, "明火", "0.1");

            FtaMiddleEvent m1 = top.GetMiddleEvents()[0];
            FtaBasicEvent x1 = top.GetBasicEvents()[0];
            Assert.Equal("M1", m1.EventId);
            Assert.Equal("X1", x1.EventId);
            Assert.Same(top, m1.ParentEvent);
            Assert.Same(top, x1.ParentEvent);
            // M1 sits 120 below T1 at (400, 60); X1 goes on the same row, 160 to the right of its
            // sibling M1.
            Assert.Equal(new Point(400, 180), m1.CenterPoint);
            Assert.Equal(new Point(560, 180), x1.CenterPoint);
            Assert.Equal(0.1M, x1.Probability);
            Assert.Single(top.AllUniqueMiddleEvents);
            Assert.Single(top.AllUniqueBasicEvents);
            Assert.True(top.IsChanged);
        }

        [Fact]
        public void RepeatedBasicIdAddsAnotherOccurrenceOfThatEvent()
        {
            FtaPanelCanvas canvas = NewCanvas();
            FtaTopEvent top = canvas.Fta.FtaTopEvent;
            AddChild(canvas, top, false, null, "泄漏", "");
            AddChild(canvas, top, true, null, "明火", "0.1");
            // X1 already exists, so the new occurrence under M1 takes its name and probability,
            // and the name and probability typed here are dropped.
            AddChild(canvas, top.GetMiddleEvents()[0], true, "X1", "别的名字", "0.9");

            FtaBasicEvent repeated = top.GetMiddleEvents()[0].GetBasicEvents()[0];
            Assert.Equal("明火", repeated.EventName);
            Assert.Equal(0.1M, repeated.Probability);
            Assert.Equal(2, FtaEvent.GetAllBasicEventsByEventId(top, "X1").Count);
            Assert.Single(top.AllUniqueBasicEvents);
        }

        [Fact]
        public void ModifiedBasicEventReachesEveryOccurrenceAndTheUniqueList()
        {
            FtaPanelCanvas canvas = NewCanvas();
            FtaTopEvent top = canvas.Fta.FtaTopEvent;
            AddChild(canvas, top, false, null, "泄漏", "");
            AddChild(canvas, top, true, null, "明火", "0.1");
            // An empty name and probability pass here because X1 already exists; BadInputIsRefused
            // shows that an empty name is refused otherwise.
            AddChild(canvas, top.GetMiddleEvents()[0], true, "X1", "", "");

            FtaMiddleBasicEventForm form = Open(canvas, top.GetBasicEvents()[0], FtaEventOperationType.ModifyEvent);
            // In modify mode the id cannot be edited, only the name and probability.
            Assert.True(Get<TextBox>(form, "textBoxEventId").ReadOnly);
            Get<TextBox>(form, "textBoxEventName").Text = "电火花";
            Get<TextBox>(form, "textBoxProbability").Text = "0.25";
            Get<Button>(form, "buttonOK").PerformClick();

            // Both occurrences, under T1 and under M1, must carry the new values.
            foreach (FtaBasicEvent basicEvent in FtaEvent.GetAllBasicEventsByEventId(top, "X1"))
            {
                Assert.Equal("电火花", basicEvent.EventName);
                Assert.Equal(0.25M, basicEvent.Probability);
            }
            Assert.Equal(0.25M, top.GetBasicEventFromAllUniqueBasicEvents("X1").Probability);
        }

        [Fact]
        public void BadInputIsRefused()
        {
            FtaPanelCanvas canvas = NewCanvas();
            FtaMiddleBasicEventForm form = Open(canvas, canvas.Fta.FtaTopEvent, FtaEventOperationType.AddChildEvent);
            // This private method returns the first error message, or an empty string when the
            // input is valid.
            MethodInfo checkInput = typeof(FtaMiddleBasicEventForm).GetMethod("CheckInput", BindingFlags.Instance | BindingFlags.NonPublic);
            TextBox id = Get<TextBox>(form, "textBoxEventId");
            TextBox name = Get<TextBox>(form, "textBoxEventName");
            TextBox probability = Get<TextBox>(form, "textBoxProbability");

            // Fields are made valid one at a time in the order name, id, probability, so each call
            // reports the next bad field.
            name.Text = "";
            probability.Text = "0.5";
            Assert.Equal("请输入事件名称", checkInput.Invoke(form, null));
            name.Text = "明火";
            id.Text = "B1";
            Assert.Equal("基本事件的编号应为X加数字，如X1", checkInput.Invoke(form, null));
            id.Text = "X1";
            probability.Text = "1.5";
            Assert.Equal("发生概率应为0到1之间的数字", checkInput.Invoke(form, null));
            probability.Text = "abc";
            Assert.Equal("发生概率应为0到1之间的数字", checkInput.Invoke(form, null));
            // 1 is accepted, so the upper bound is inclusive; 1.5 and a non-number share one
            // message.
            probability.Text = "1";
            Assert.Equal("", checkInput.Invoke(form, null));
            form.Close();
        }
    }
}
