/*
 * Tests the fault-tree analysis windows by driving them as a user would. Most tests build
 * ExampleTree, T1 = X1 + X2*X3 with probabilities 0.1, 0.2 and 0.3, and change it with
 * TreeTests.AddBasic or AddMiddle. The analysis tests invoke a canvas menu handler through
 * reflection and read the result window's text box from a Forms timer, which can only tick while
 * the handler's modal windows pump messages. The other tests open a form with Show, fill controls
 * found by EventFormsTests.Get, press its buttons and call its private methods through Call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TalroTor;
using Xunit;
using FormsTimer = System.Windows.Forms.Timer;

namespace TalroTor.Tests
{
    public class AnalysisFormsTests
    {
        #region helpers

        /// <summary>
        /// Looks up non-public instance methods only, so a public or missing name gives null and
        /// then a NullReferenceException; exceptions thrown by the method arrive wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object obj, string method, params object[] args)
        {
            return obj.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }

        /// <summary>
        /// 或门顶事件 T1 下有 X1 和与门中间事件 M1，M1 下有 X2、X3；p = 0.1, 0.2, 0.3。
        /// </summary>
        private static Fta ExampleTree()
        {
            Fta fta = new Fta();
            FtaTopEvent top = fta.FtaTopEvent;
            top.EventId = "T1";
            top.EventName = "顶事件";
            top.CenterPoint = new Point(290, 60);
            top.Gate.FtaLogicGateType = FtaLogicGateType.OrGate;
            TreeTests.AddBasic(top, "X1", "甲", 0.1m, 130, 180);
            FtaMiddleEvent m1 = new FtaMiddleEvent();
            m1.EventId = "M1";
            m1.EventName = "中间";
            m1.CenterPoint = new Point(450, 180);
            m1.Gate.FtaLogicGateType = FtaLogicGateType.AndGate;
            m1.ParentEvent = top;
            top.AddMiddleEvent(m1);
            TreeTests.AddBasic(m1, "X2", "乙", 0.2m, 370, 300);
            TreeTests.AddBasic(m1, "X3", "丙", 0.3m, 530, 300);
            top.CreateAllUniqueBasicEvents(top);
            top.CreateAllUniqueMiddleEvents(top);
            return fta;
        }

        /// <summary>
        /// 运行一个画布菜单命令，收集它打开的结果窗体中的各行，并关闭结果窗体。
        /// </summary>
        private static List<string> RunAnalysis(FtaPanelCanvas canvas, string handler)
        {
            List<string> lines = null;
            // A Forms timer ticks on the UI thread, so it fires only while the invoked handler
            // pumps messages, as inside a modal dialog.
            FormsTimer timer = new FormsTimer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // OpenForms is copied first because Close removes the form from that collection
                // during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form is FtaCutPathSetsForm && form.Visible)
                    {
                        lines = EventFormsTests.Get<TextBox>(form, "textBoxResult").Lines.ToList();
                        form.Close();
                    }
                }
            };
            timer.Start();
            typeof(FtaPanelCanvas).GetMethod(handler).Invoke(canvas, new object[] { null, EventArgs.Empty });
            timer.Stop();
            // If no visible result form appeared before the handler returned, lines is still null
            // and the caller's lines.Count throws.
            return lines;
        }

        #endregion

        #region 计算提示窗体

        [Fact]
        public void TipFormClosesWithOkWhenThreadEndedAndAbortOnCancel()
        {
            // The thread is joined before the form opens, so the thread in Tag has already ended
            // and the form should close with OK by itself.
            Thread finished = new Thread(delegate () { });
            finished.Start();
            finished.Join();
            ComputingTipForm tipForm = new ComputingTipForm();
            tipForm.Tag = finished;
            // If the form never closes, this closes it after 5 s; ShowDialog then returns Cancel
            // and the test fails instead of hanging.
            FormsTimer safety = new FormsTimer();
            safety.Interval = 5000;
            safety.Tick += delegate { safety.Stop(); tipForm.Close(); };
            safety.Start();
            Assert.Equal(DialogResult.OK, tipForm.ShowDialog());
            safety.Stop();

            Thread running = new Thread(delegate () { while (true) { Thread.Sleep(20); } });
            running.IsBackground = true;
            running.Start();
            ComputingTipForm cancelForm = new ComputingTipForm();
            cancelForm.Tag = running;
            cancelForm.Shown += delegate { EventFormsTests.Get<Button>(cancelForm, "buttonCancel").PerformClick(); };
            Assert.Equal(DialogResult.Abort, cancelForm.ShowDialog());
            // Cancel gives Abort but leaves the worker thread running, so the test stops it
            // itself.
            Assert.True(running.IsAlive);
            running.Abort();
        }

        #endregion

        #region 结果窗体和各项分析

        /// <summary>
        /// 各项分析从画布的右键菜单命令开始，经计算线程和提示窗体，在结果窗体中显示。
        /// 以 “*” 结尾的期望行只比较开头。
        /// </summary>
        [Theory]
        [InlineData("BooleanExpression_Click", "X1+X2*X3")]
        [InlineData("MiniCutSets_Click", "(X1),X1:甲。|(X2*X3),X2:乙，X3:丙。")]
        [InlineData("MinPathSets_Click", "(X1*X2),X1:甲，X2:乙。|(X1*X3),X1:甲，X3:丙。")]
        [InlineData("StructureImportanceDegree_Click", "I(X1)>I(X3)=I(X2)")]
        [InlineData("TopEventProbility_Click", "0.1540")]
        [InlineData("ProbilityImportanceDegree_Click", "X1(0.940)|X2(0.270)|X3(0.180)")]
        [InlineData("CriticalImportanceDegree_Click", "X1(0.61*|X3(0.35*|X2(0.35*")]
        public void EachAnalysisShowsItsResult(string handler, string expected)
        {
            // P(T1) = 1 - 0.9*(1 - 0.2*0.3) = 0.154; probability importance is 0.94 for X1,
            // 0.9*0.3 = 0.27 for X2 and 0.9*0.2 = 0.18 for X3. Critical importance multiplies by p
            // and divides by 0.154: X1 gives 0.094/0.154 ≈ 0.610, and X2 and X3 both give
            // 0.054/0.154 ≈ 0.351, hence the prefix checks.
            FtaPanelCanvas canvas = new FtaPanelCanvas();
            canvas.Fta = ExampleTree();
            List<string> lines = RunAnalysis(canvas, handler);
            // Cut sets {X1} and {X2, X3} take one line each, as do the path sets {X1, X2} and {X1,
            // X3} from the dual X1'*(X2'+X3').
            string[] expectedLines = expected.Split('|');
            // Counting lines first makes a missing or extra line fail here, not as an index error
            // below.
            Assert.Equal(expectedLines.Length, lines.Count);
            for (int i = 0; i < expectedLines.Length; i++)
            {
                if (expectedLines[i].EndsWith("*"))
                {
                    Assert.StartsWith(expectedLines[i].TrimEnd('*'), lines[i]);
                }
                else
                {
                    Assert.Equal(expectedLines[i], lines[i]);
                }
            }
        }

        [Fact]
        public void EventWithOneChildMakesTheTreeIncomplete()
        {
            Fta fta = ExampleTree();
            FtaMiddleEvent m1 = fta.FtaTopEvent.GetMiddleEvents()[0];
            // Removing the second basic child, X3, leaves the AND event M1 with X2 alone; the
            // report names it as id:name followed by a full-width semicolon.
            m1.RemoveBasicEvent(m1.GetBasicEvents()[1]);
            Assert.Equal("M1:中间；", fta.FtaTopEvent.CheckFtaStructure(fta.FtaTopEvent));
        }

        [Fact]
        public void SuccessTreeExpressionBracketsAnAndEventWithOnlyMiddleChildren()
        {
            Fta fta = ExampleTree();
            FtaTopEvent top = fta.FtaTopEvent;
            // With the top now AND: T1 = X1 * M1 * M2, M1 = X2*X3, M2 holds only M3, and M3 = X4 +
            // X5. The success tree swaps AND and OR, so T1' = X1' + (X2' + X3') + (X4' * X5'),
            // where M2 adds nothing but the bracket around M3.
            top.Gate.FtaLogicGateType = FtaLogicGateType.AndGate;
            FtaMiddleEvent m2 = TreeTests.AddMiddle(top, "M2", FtaLogicGateType.AndGate, 600, 180);
            FtaMiddleEvent m3 = TreeTests.AddMiddle(m2, "M3", FtaLogicGateType.OrGate, 600, 300);
            TreeTests.AddBasic(m3, "X4", "丁", 0.4m, 600, 420);
            TreeTests.AddBasic(m3, "X5", "戊", 0.5m, 760, 420);
            Assert.Equal("X1+(X2+X3)+(X4*X5)", top.GetSuccessFtBooleanExpressionString(top));
        }

        #endregion

        #region 基本事件概率列表

        private static FtaBasicEventListForm OpenList(Fta fta)
        {
            // Show is non-modal, so the test can edit the grid and save through Call while the
            // form is open.
            FtaPanelCanvas canvas = new FtaPanelCanvas();
            canvas.Fta = fta;
            FtaBasicEventListForm form = new FtaBasicEventListForm();
            form.Tag = canvas;
            form.Fta = fta;
            form.Show();
            return form;
        }

        [Fact]
        public void ListWritesAnEditToTheUniqueEntryAndEveryOccurrence()
        {
            Fta fta = ExampleTree();
            FtaTopEvent top = fta.FtaTopEvent;
            // This is a second X1 occurrence under M1; the grid still lists one row per unique id.
            FtaBasicEvent secondX1 = TreeTests.AddBasic(top.GetMiddleEvents()[0], "X1", "甲", 0.1m, 690, 300);
            FtaBasicEventListForm form = OpenList(fta);
            DataGridView grid = EventFormsTests.Get<DataGridView>(form, "dataGridViewBasicEvents");
            Assert.Equal(3, grid.Rows.Count);
            // Row 0 is X1 and column 2 holds its probability, entered as text; an empty message
            // from the save means success.
            grid.Rows[0].Cells[2].Value = "0.4";

            Assert.Equal("", Call(form, "SaveProbabilities"));
            // The value reaches the unique entry and both occurrences, the one under T1 and the
            // one under M1.
            Assert.Equal(0.4m, top.GetBasicEventFromAllUniqueBasicEvents("X1").Probability);
            Assert.Equal(0.4m, top.GetBasicEvents()[0].Probability);
            Assert.Equal(0.4m, secondX1.Probability);
            Assert.True(top.IsChanged);
            // X1 + X2*X3*X1 = X1，下一次求顶上事件概率用的是新值
            Assert.Equal(0.4m, top.GetTopEventProbility());
            form.Close();
        }

        [Fact]
        public void ListRefusesANonNumberAndWritesNothing()
        {
            Fta fta = ExampleTree();
            FtaBasicEventListForm form = OpenList(fta);
            DataGridView grid = EventFormsTests.Get<DataGridView>(form, "dataGridViewBasicEvents");
            grid.Rows[0].Cells[2].Value = "0.4";
            // Row 1 is X2, while row 0 holds a valid 0.4.
            grid.Rows[1].Cells[2].Value = "abc";

            Assert.Contains("X2", (string)Call(form, "SaveProbabilities"));
            // The valid 0.4 is not written either and IsChanged stays false: the list saves all
            // rows or none.
            Assert.Equal(0.1m, fta.FtaTopEvent.AllUniqueBasicEvents[0].Probability);
            Assert.Equal(0.1m, fta.FtaTopEvent.GetBasicEvents()[0].Probability);
            Assert.False(fta.FtaTopEvent.IsChanged);
            form.Close();
        }

        #endregion

        #region 选项设置

        [Fact]
        public void OptionsOkStoresTheValuesAndCancelChangesNothing()
        {
            Fta fta = ExampleTree();
            FtaPanelCanvas canvas = new FtaPanelCanvas();
            canvas.Fta = fta;

            // Pass 0 ends with Cancel and pass 1 with OK, each on a new form over the same Fta.
            for (int pass = 0; pass < 2; pass++)
            {
                FtaOptionsForm form = new FtaOptionsForm();
                form.Tag = canvas;
                form.Fta = fta;
                form.Show();
                // The canvas color goes straight into the form's private field, while the other
                // values go through controls.
                typeof(FtaOptionsForm).GetField("canvasColor", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Color.Yellow);
                EventFormsTests.Get<NumericUpDown>(form, "numericUpDownLineWidth").Value = 2.5m;
                EventFormsTests.Get<CheckBox>(form, "checkBoxShowProbility").Checked = false;
                EventFormsTests.Get<Button>(form, pass == 0 ? "buttonCancel" : "buttonOK").PerformClick();
                form.Close();

                if (pass == 0)
                {
                    Assert.Equal(Color.White, fta.FtaOptions.CanvasColor);
                    Assert.Equal(1.0F, fta.FtaOptions.LineWidth);
                    Assert.True(fta.FtaOptions.ShowProbility);
                    Assert.False(fta.FtaOptions.IsChanged);
                }
            }
            Assert.Equal(Color.Yellow, fta.FtaOptions.CanvasColor);
            Assert.Equal(2.5F, fta.FtaOptions.LineWidth);
            Assert.False(fta.FtaOptions.ShowProbility);
            Assert.True(fta.FtaOptions.ShowEventId);
            Assert.True(fta.FtaOptions.IsChanged);
        }

        #endregion

        #region 打印

        [Fact]
        public void PrintPageDrawsAWideTreeScaledIntoTheMargins()
        {
            Fta fta = ExampleTree();
            // Centers run from x = 690 up to 530 + 160*9 = 1970, far wider than the 650-pixel
            // margin box, so the page must scale the tree down.
            for (int i = 4; i <= 12; i++)
            {
                TreeTests.AddBasic(fta.FtaTopEvent, "X" + i, "事件", 0.1m, 530 + 160 * (i - 3), 180);
            }
            FtaPrintForm form = new FtaPrintForm();
            form.Fta = fta;
            Rectangle margins = new Rectangle(100, 100, 650, 900);
            using (Bitmap page = new Bitmap(850, 1100))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Pixel;
                    Call(form, "printDocumentFta_PrintPage", null, new PrintPageEventArgs(g, margins, new Rectangle(0, 0, 850, 1100), null));
                }
                int inside = 0;
                int outside = 0;
                // Every second pixel is sampled. More than 100 non-white samples inside the
                // 100..750 by 100..1000 margin box, and none outside it, show that the tree was
                // drawn and fits.
                for (int x = 0; x < page.Width; x += 2)
                {
                    for (int y = 0; y < page.Height; y += 2)
                    {
                        if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                        {
                            if (margins.Contains(x, y)) { inside++; } else { outside++; }
                        }
                    }
                }
                Assert.True(inside > 100);
                Assert.Equal(0, outside);
            }
            form.Dispose();
        }

        #endregion
    }
}
