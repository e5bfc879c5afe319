/*
 * Dialog that either adds a child event under a top or middle event, or edits an existing middle
 * or basic event, depending on FtaEventOperationType. The caller must set Tag to the drawing panel
 * and set FtaSelectedEvent and FtaEventOperationType before showing it, because Load and every
 * later step read them. Load prepares the controls, and the type radio and id box feed
 * SetEventTypeState and FillFromExistingBasicEvent. OK runs CheckInput, then AddChildEvent or
 * ModifyEvent, then marks the top event changed and repaints the panel. Edits are written to every
 * event sharing the id and to the unique-event lists.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// 添加子事件（中间事件或基本事件）或修改中间事件、基本事件的窗体。
    /// Tag 是事故树的绘制面板，面板的 Fta 持有顶上事件。
    /// </summary>
    partial class FtaMiddleBasicEventForm : Form
    {
        #region fields

        /// <summary>
        /// 添加子事件时是父事件（顶上事件或中间事件），修改时是被修改的事件。
        /// </summary>
        private FtaEvent ftaSelectedEvent;
        /// <summary>
        /// Any value other than AddChildEvent is handled as an edit of ftaSelectedEvent by Load,
        /// CheckInput and buttonOK_Click.
        /// </summary>
        private FtaEventOperationType ftaEventOperationType;

        #endregion

        #region properties

        internal FtaEvent FtaSelectedEvent
        {
            get { return ftaSelectedEvent; }
            set { ftaSelectedEvent = value; }
        }

        public FtaEventOperationType FtaEventOperationType
        {
            get { return ftaEventOperationType; }
            set { ftaEventOperationType = value; }
        }

        /// <summary>
        /// 面板上事故树的顶上事件。
        /// </summary>
        private FtaTopEvent FtaTopEvent
        {
            // Throws if Tag is not an FtaPanelCanvas, so Tag must be set before Load, which reads
            // this in add mode through SetEventTypeState.
            get { return ((FtaPanelCanvas)this.Tag).Fta.FtaTopEvent; }
        }

        #endregion

        #region constructor

        public FtaMiddleBasicEventForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体载入：添加时默认为基本事件并给出建议编号；修改时显示事件的现有内容，事件类型和编号不可改。
        /// </summary>
        private void FtaMiddleBasicEventForm_Load(object sender, EventArgs e)
        {
            if (ftaEventOperationType == FtaEventOperationType.AddChildEvent)
            {
                // AND is preselected as the gate so a middle event chosen later already has a
                // valid gate.
                radioButtonAndGate.Checked = true;
                radioButtonBasicEvent.Checked = true;
                // Called directly because setting Checked raises CheckedChanged only when the
                // value actually changes, so the first suggested id might otherwise never be
                // filled in.
                SetEventTypeState();
            }
            else
            {
                // Type and id are locked when editing because ModifyEvent matches other events by
                // the original id and keeps the event's class.
                groupBoxEventType.Enabled = false;
                textBoxEventId.ReadOnly = true;
                textBoxEventId.Text = ftaSelectedEvent.EventId;
                textBoxEventName.Text = ftaSelectedEvent.EventName;
                if (ftaSelectedEvent is FtaMiddleEvent)
                {
                    radioButtonMiddleEvent.Checked = true;
                    // Exactly one gate radio ends up checked: OR when the gate is OrGate, AND for
                    // any other gate type.
                    radioButtonOrGate.Checked = ((FtaMiddleEvent)ftaSelectedEvent).Gate.FtaLogicGateType == FtaLogicGateType.OrGate;
                    radioButtonAndGate.Checked = !radioButtonOrGate.Checked;
                    textBoxProbability.Enabled = false;
                }
                else
                {
                    radioButtonBasicEvent.Checked = true;
                    textBoxProbability.Text = ftaSelectedEvent.Probability.ToString();
                    groupBoxGate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 添加时切换事件类型：换建议编号，中间事件填逻辑门，基本事件填概率。
        /// </summary>
        private void radioButtonBasicEvent_CheckedChanged(object sender, EventArgs e)
        {
            // The guard matters because Load's edit branch sets these radios, which raises this
            // handler; without it SetEventTypeState would replace the shown id with a new
            // suggestion.
            if (ftaEventOperationType == FtaEventOperationType.AddChildEvent)
            {
                SetEventTypeState();
            }
        }

        /// <summary>
        /// 输入的编号若已是事故树中的基本事件，则显示该事件的名称和概率。
        /// </summary>
        private void textBoxEventId_Leave(object sender, EventArgs e)
        {
            if (ftaEventOperationType == FtaEventOperationType.AddChildEvent)
            {
                // Reusing an existing basic-event id fills in that event's name and probability,
                // so a repeated basic event keeps the same values everywhere in the tree.
                FillFromExistingBasicEvent();
            }
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// 确定：添加子事件，或把修改写到同编号的所有事件上，然后刷新面板。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (ftaEventOperationType == FtaEventOperationType.AddChildEvent)
            {
                // Repeated here so an id typed without the box losing focus still picks up the
                // existing event's values before validation.
                FillFromExistingBasicEvent();
            }
            string strMessage = CheckInput();
            if (strMessage != "")
            {
                // The dialog stays open so the user can correct the input.
                MessageBox.Show(strMessage, this.Text);
                return;
            }

            if (ftaEventOperationType == FtaEventOperationType.AddChildEvent)
            {
                AddChildEvent();
            }
            else
            {
                ModifyEvent();
            }
            // Marks the tree as modified, then repaints the panel so the new or changed event is
            // drawn at once.
            FtaTopEvent.IsChanged = true;
            ((FtaPanelCanvas)this.Tag).Refresh();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region methods

        /// <summary>
        /// 按事件类型设置逻辑门、概率输入框是否可用，并给出建议编号。
        /// 基本事件编号为 X 加数字（割集计算按此解析），中间事件编号为 M 加数字。
        /// </summary>
        private void SetEventTypeState()
        {
            // Basic events take a probability and no gate; middle events take a gate and no
            // probability.
            bool isBasicEvent = radioButtonBasicEvent.Checked;
            groupBoxGate.Enabled = !isBasicEvent;
            textBoxProbability.Enabled = isBasicEvent;
            if (isBasicEvent)
            {
                // The id is only a suggestion built from the tree's next sequence number; the user
                // may still edit it, and CheckInput enforces the format.
                textBoxEventId.Text = "X" + FtaTopEvent.GetNextBasicEventSequence();
            }
            else
            {
                textBoxEventId.Text = "M" + FtaTopEvent.GetNextMiddleEventSequence();
            }
        }

        /// <summary>
        /// 添加基本事件时，编号若已存在，名称和概率取自已有的事件。
        /// </summary>
        private void FillFromExistingBasicEvent()
        {
            if (radioButtonBasicEvent.Checked)
            {
                // The id is trimmed so that " X3" finds the same event as "X3"; nothing happens
                // for middle events or unknown ids.
                FtaBasicEvent existingEvent = FtaTopEvent.GetBasicEventFromAllUniqueBasicEvents(textBoxEventId.Text.Trim());
                if (existingEvent != null)
                {
                    textBoxEventName.Text = existingEvent.EventName;
                    textBoxProbability.Text = existingEvent.Probability.ToString();
                }
            }
        }

        /// <summary>
        /// 检查输入，返回提示文字；输入无误时返回空字符串。
        /// </summary>
        private string CheckInput()
        {
            string strEventId = textBoxEventId.Text.Trim();
            int intSequence;
            decimal decProbability;
            if (strEventId == "")
            {
                return "请输入事件编号";
            }
            if (textBoxEventName.Text.Trim() == "")
            {
                return "请输入事件名称";
            }
            //编号的格式只在添加时检查，修改时编号不可改
            bool isAdding = ftaEventOperationType == FtaEventOperationType.AddChildEvent;
            if (radioButtonBasicEvent.Checked)
            {
                // NumberStyles.None accepts digits only, so "X12" passes while "X", "X-1", "X 1"
                // and "x1" fail; the X must be upper case.
                if (isAdding && !(strEventId.StartsWith("X") && int.TryParse(strEventId.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out intSequence)))
                {
                    return "基本事件的编号应为X加数字，如X1";
                }
                // Parsed with the current culture, the same as decimal.Parse in AddChildEvent and
                // ModifyEvent; 0 and 1 themselves are accepted.
                if (!decimal.TryParse(textBoxProbability.Text.Trim(), out decProbability) || decProbability < 0 || decProbability > 1)
                {
                    return "发生概率应为0到1之间的数字";
                }
            }
            else
            {
                // Any single letter is accepted here, e.g. "A3" or "M10", and strEventId[0] is
                // safe because empty ids were rejected above.
                if (isAdding && !(char.IsLetter(strEventId[0]) && int.TryParse(strEventId.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out intSequence)))
                {
                    return "中间事件的编号应为一个字母加数字，如M1";
                }
            }
            // Only reached when every check passes; buttonOK_Click treats the empty string as
            // success.
            return "";
        }

        /// <summary>
        /// 在父事件下添加子事件：放在父事件下方120像素、已有子事件的右边，并更新唯一事件列表。
        /// </summary>
        private void AddChildEvent()
        {
            // The cast holds only when the selected event is a top or middle event, which adding a
            // child requires.
            FtaTmEvent parentEvent = (FtaTmEvent)ftaSelectedEvent;
            // The new event goes 160 pixels right of the rightmost existing child and 120 below
            // the parent, e.g. a parent at (400, 100) with its rightmost child at X 300 gives
            // (460, 220).
            Point centerPoint = new Point(parentEvent.GetChildEventMaxCenterPointX() + 160, parentEvent.CenterPoint.Y + 120);
            if (radioButtonBasicEvent.Checked)
            {
                FtaBasicEvent basicEvent = new FtaBasicEvent();
                basicEvent.EventId = textBoxEventId.Text.Trim();
                basicEvent.EventName = textBoxEventName.Text.Trim();
                // Safe to parse without checking because CheckInput has already validated the same
                // text.
                basicEvent.Probability = decimal.Parse(textBoxProbability.Text.Trim());
                basicEvent.CenterPoint = centerPoint;
                basicEvent.ParentEvent = parentEvent;
                parentEvent.AddBasicEvent(basicEvent);
            }
            else
            {
                FtaMiddleEvent middleEvent = new FtaMiddleEvent();
                middleEvent.EventId = textBoxEventId.Text.Trim();
                middleEvent.EventName = textBoxEventName.Text.Trim();
                middleEvent.Gate.FtaLogicGateType = radioButtonOrGate.Checked ? FtaLogicGateType.OrGate : FtaLogicGateType.AndGate;
                middleEvent.CenterPoint = centerPoint;
                middleEvent.ParentEvent = parentEvent;
                parentEvent.AddMiddleEvent(middleEvent);
            }
            // The unique-event lists are rebuilt after the child is attached, so they include it;
            // doing this first would leave the new id missing.
            FtaTopEvent.CreateAllUniqueBasicEvents(FtaTopEvent);
            FtaTopEvent.CreateAllUniqueMiddleEvents(FtaTopEvent);
        }

        /// <summary>
        /// 修改事件：改动写到树中同编号的每一个事件和唯一事件列表中的对应项。
        /// </summary>
        private void ModifyEvent()
        {
            // The stored id is used rather than the text box, though both match because the box is
            // read-only when editing.
            string strEventId = ftaSelectedEvent.EventId;
            string strEventName = textBoxEventName.Text.Trim();
            if (ftaSelectedEvent is FtaBasicEvent)
            {
                decimal decProbability = decimal.Parse(textBoxProbability.Text.Trim());
                // The same basic event can appear under several gates, so each copy found by id
                // gets the new name and probability, keeping them consistent.
                foreach (FtaBasicEvent basicEvent in FtaEvent.GetAllBasicEventsByEventId(FtaTopEvent, strEventId))
                {
                    basicEvent.EventName = strEventName;
                    basicEvent.Probability = decProbability;
                }
                // The unique-list entry is also updated, so id lookups such as
                // FillFromExistingBasicEvent return the new values.
                FtaBasicEvent uniqueEvent = FtaTopEvent.GetBasicEventFromAllUniqueBasicEvents(strEventId);
                if (uniqueEvent != null)
                {
                    uniqueEvent.EventName = strEventName;
                    uniqueEvent.Probability = decProbability;
                }
            }
            else
            {
                // The gate type is resolved once and applied to each middle event with this id, so
                // repeated copies keep the same logic.
                FtaLogicGateType ftaLogicGateType = radioButtonOrGate.Checked ? FtaLogicGateType.OrGate : FtaLogicGateType.AndGate;
                foreach (FtaMiddleEvent middleEvent in FtaEvent.GetAllMiddleEventsByEventId(FtaTopEvent, strEventId))
                {
                    middleEvent.EventName = strEventName;
                    middleEvent.Gate.FtaLogicGateType = ftaLogicGateType;
                }
                FtaMiddleEvent uniqueEvent = FtaTopEvent.GetMiddleEventFromAllUniqueMiddleEvents(strEventId);
                if (uniqueEvent != null)
                {
                    uniqueEvent.EventName = strEventName;
                    uniqueEvent.Gate.FtaLogicGateType = ftaLogicGateType;
                }
            }
        }

        #endregion
    }
}
