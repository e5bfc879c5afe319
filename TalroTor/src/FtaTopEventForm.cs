/*
 * Dialog for entering the top event of an Fta: the caller sets FtaEventOperationType before
 * showing it, and in modify mode also sets Fta and puts the drawing canvas in Tag. On load it
 * either copies every field from the existing top event into the controls or presets the id to T1
 * with the AND gate. OK rejects a blank id or name, then either builds a new Fta or writes into
 * the existing one and redraws the canvas. In both cases it marks the top event changed and closes
 * with DialogResult.OK, so the caller can read Fta. Cancel closes without touching Fta.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalroTor
{
    /// <summary>
    /// 新建或修改顶上事件的窗体。Tag 是事故树的绘制面板。
    /// </summary>
    partial class FtaTopEventForm : Form
    {
        #region fields

        /// <summary>
        /// 新建时由“确定”按钮生成，修改时由调用者给出。
        /// </summary>
        private Fta fta;
        /// <summary>
        /// Picks the create or modify path in both Load and OK, so it must be set before the form
        /// is shown.
        /// </summary>
        private FtaEventOperationType ftaEventOperationType;

        #endregion

        #region properties

        /// <summary>
        /// In create mode the caller reads this after DialogResult.OK to get the new tree. In
        /// modify mode it must be set beforehand, because Load and OK both dereference it.
        /// </summary>
        internal Fta Fta
        {
            get { return fta; }
            set { fta = value; }
        }

        public FtaEventOperationType FtaEventOperationType
        {
            get { return ftaEventOperationType; }
            set { ftaEventOperationType = value; }
        }

        #endregion

        #region constructor

        public FtaTopEventForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体载入：新建时给出默认编号和与门，修改时显示顶上事件的现有内容。
        /// </summary>
        private void FtaTopEventForm_Load(object sender, EventArgs e)
        {
            // Load tests for ModifyEvent while OK tests for CreateTopEvent. Any other value
            // therefore shows the defaults here, but on OK it is written back into the existing
            // Fta.
            if (ftaEventOperationType == FtaEventOperationType.ModifyEvent)
            {
                FtaTopEvent ftaTopEvent = fta.FtaTopEvent;
                textBoxEventId.Text = ftaTopEvent.EventId;
                textBoxEventName.Text = ftaTopEvent.EventName;
                // Only OrGate ticks the OR button; every other gate type is shown as AND.
                radioButtonOrGate.Checked = ftaTopEvent.Gate.FtaLogicGateType == FtaLogicGateType.OrGate;
                radioButtonAndGate.Checked = !radioButtonOrGate.Checked;
                textBoxDamage.Text = ftaTopEvent.Damage;
                textBoxHappenCondition.Text = ftaTopEvent.HappenCondition;
                textBoxCommonHappenLocation.Text = ftaTopEvent.CommonHappenLocation;
                textBoxHappenOmen.Text = ftaTopEvent.HappenOmen;
                textBoxQualitativeAnalysis.Text = ftaTopEvent.QualitativeAnalysis;
                textBoxQuantitativeAnalysis.Text = ftaTopEvent.QuantitativeAnalysis;
                textBoxDirectPreventMeasure.Text = ftaTopEvent.DirectPreventMeasure;
                textBoxIndirectPreventMeasure.Text = ftaTopEvent.IndirectPreventMeasure;
                textBoxContingencyPlan.Text = ftaTopEvent.ContingencyPlan;
            }
            else
            {
                // Only the id and gate get defaults; the other boxes keep their designer text.
                textBoxEventId.Text = "T1";
                radioButtonAndGate.Checked = true;
            }
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// 确定：新建时生成一棵只有顶上事件的新事故树；修改时把内容写回顶上事件并刷新面板。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A non-empty message means invalid input; the form stays open so the user can correct
            // it.
            string strMessage = CheckInput();
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, this.Text);
                return;
            }

            if (ftaEventOperationType == FtaEventOperationType.CreateTopEvent)
            {
                fta = new Fta();
                //顶上事件放在面板上方，不越过拖动代码保持的左边50、上边60的边界
                fta.FtaTopEvent.CenterPoint = new Point(400, 60);
                // Relies on new Fta() already holding a top event to write into.
                SetTopEventValues(fta.FtaTopEvent);
            }
            else
            {
                // Tag must hold the FtaPanelCanvas here, or the cast on the next line fails;
                // create mode never reads Tag.
                SetTopEventValues(fta.FtaTopEvent);
                ((FtaPanelCanvas)this.Tag).Refresh();
            }
            // Set on both paths, after the values are written.
            fta.FtaTopEvent.IsChanged = true;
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
        /// 检查输入，返回提示文字；输入无误时返回空字符串。
        /// </summary>
        private string CheckInput()
        {
            // Trim makes whitespace-only input count as empty. The first failing check wins, so a
            // missing id is reported before a missing name.
            if (textBoxEventId.Text.Trim() == "")
            {
                return "请输入事件编号";
            }
            if (textBoxEventName.Text.Trim() == "")
            {
                return "请输入事件名称";
            }
            return "";
        }

        /// <summary>
        /// 把窗体上的内容写入顶上事件。
        /// </summary>
        private void SetTopEventValues(FtaTopEvent ftaTopEvent)
        {
            // The id and name are stored trimmed; the other texts are stored exactly as typed.
            ftaTopEvent.EventId = textBoxEventId.Text.Trim();
            ftaTopEvent.EventName = textBoxEventName.Text.Trim();
            // An unticked OR button always yields AndGate, so a tree saved from this form has only
            // these two gate types at its top.
            ftaTopEvent.Gate.FtaLogicGateType = radioButtonOrGate.Checked ? FtaLogicGateType.OrGate : FtaLogicGateType.AndGate;
            ftaTopEvent.Damage = textBoxDamage.Text;
            ftaTopEvent.HappenCondition = textBoxHappenCondition.Text;
            ftaTopEvent.CommonHappenLocation = textBoxCommonHappenLocation.Text;
            ftaTopEvent.HappenOmen = textBoxHappenOmen.Text;
            ftaTopEvent.QualitativeAnalysis = textBoxQualitativeAnalysis.Text;
            ftaTopEvent.QuantitativeAnalysis = textBoxQuantitativeAnalysis.Text;
            ftaTopEvent.DirectPreventMeasure = textBoxDirectPreventMeasure.Text;
            ftaTopEvent.IndirectPreventMeasure = textBoxIndirectPreventMeasure.Text;
            ftaTopEvent.ContingencyPlan = textBoxContingencyPlan.Text;
        }

        #endregion
    }
}
